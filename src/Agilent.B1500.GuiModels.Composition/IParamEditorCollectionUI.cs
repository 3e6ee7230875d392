namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Editors stacked top to bottom, one per model item, addressed by index.
	/// </summary>
	public interface IParamEditorCollectionUI
	{
		int Count { get; }

		int Add(ParamProxy proxy);
		void RemoveAt(int index);
		int IndexOf(IParamEditorUI editor);
		void MoveTo(int from, int to);

		int[] SelectedIndices { get; }
	}
}
