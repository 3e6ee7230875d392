/*
 * Declares a read-write Applied flag that holds the on/off state of the auto-export indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IAutoExportIndicator
    {
        bool Applied { get; set; }
    }
}
