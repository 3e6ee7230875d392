namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Commands of the application's Edit menu, carried out by the control that has the focus.
	/// </summary>
	public interface IEditMenu
	{
		void Cut();
		void Copy();
		void Paste();
		void Rename();
		void Delete();
		void DeleteAll();
		void Select();
		void SelectAll();
		void UnSelectAll();
		void Extended();
		void RemarkFlag();
	}
}
