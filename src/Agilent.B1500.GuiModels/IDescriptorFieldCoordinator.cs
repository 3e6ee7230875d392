/*
 * Binds a text field to a descriptor proxy, replaceable through Proxy.
 */
namespace Agilent.B1500.GuiModels
{
	public interface IDescriptorFieldCoordinator : ITextFieldCoordinator
	{
		IDescriptorProxy Proxy { get; set; }
	}
}
