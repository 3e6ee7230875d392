namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Turns a model value (a descriptor) into the text a field lists.
	/// </summary>
	public interface IItemizer
	{
	}

	public interface IItemizing
	{
		void SetItemizer(IItemizer itemizer);
	}
}
