using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Turns a model value (a descriptor) into the text a field lists.
	/// </summary>
	public interface IItemizer
	{
		string Itemize(IDescriptor descriptor);
	}

	public interface IItemizing
	{
		void SetItemizer(IItemizer itemizer);
	}
}
