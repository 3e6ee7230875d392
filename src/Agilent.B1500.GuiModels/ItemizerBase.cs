using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Lists a descriptor under its name.
	/// </summary>
	public class ItemizerBase : IItemizer
	{
		public virtual string Itemize(IDescriptor descriptor)
		{
			return descriptor.Name;
		}
	}
}
