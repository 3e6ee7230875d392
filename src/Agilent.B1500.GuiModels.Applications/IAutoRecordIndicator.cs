/*
 * Declares a read-write Applied flag that holds the on/off state of the auto-record indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IAutoRecordIndicator
    {
        bool Applied { get; set; }
    }
}
