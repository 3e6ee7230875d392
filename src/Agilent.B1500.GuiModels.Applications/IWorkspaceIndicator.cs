/*
 * Declares the read-write WorkspaceName string held by the workspace indicator.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IWorkspaceIndicator
    {
        string WorkspaceName { get; set; }
    }
}
