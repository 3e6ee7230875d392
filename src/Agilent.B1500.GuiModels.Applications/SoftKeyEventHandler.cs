/*
 * Declares the delegate signature for handlers that receive SoftKeyEventArgs from a sender.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public delegate void SoftKeyEventHandler(object sender, SoftKeyEventArgs e);
}
