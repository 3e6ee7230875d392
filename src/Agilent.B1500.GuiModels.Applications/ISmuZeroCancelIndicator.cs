/*
 * Declares a read-write Applied flag that holds the on/off state of the SMU zero-cancel indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface ISmuZeroCancelIndicator
    {
        bool Applied { get; set; }
    }
}
