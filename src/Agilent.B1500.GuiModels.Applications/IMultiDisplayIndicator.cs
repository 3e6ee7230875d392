/*
 * Declares a read-write Applied flag that holds the on/off state of the multi-display indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IMultiDisplayIndicator
    {
        bool Applied { get; set; }
    }
}
