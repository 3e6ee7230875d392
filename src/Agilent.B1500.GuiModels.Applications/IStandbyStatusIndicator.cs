/*
 * Declares a read-write Applied flag that holds the on/off state of the standby status indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IStandbyStatusIndicator
    {
        bool Applied { get; set; }
    }
}
