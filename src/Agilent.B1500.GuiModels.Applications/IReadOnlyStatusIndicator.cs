/*
 * Declares a read-write Applied flag that holds the on/off state of the read-only status
 * indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IReadOnlyStatusIndicator
    {
        bool Applied { get; set; }
    }
}
