namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// A pane editing a parameter collection: Add, Delete and Up/Down buttons.
	/// </summary>
	public interface IParamsEditCoordinatorUI : IEditMenu
	{
		event ParamEditEventHandler AddItem;
		event ParamEditEventHandler DeleteItem;
		event ParamEditSortEventHandler SortItem;

		bool Enabled { get; set; }

		bool Add_Enabled { get; set; }
		bool Delete_Enabled { get; set; }
		bool Up_Enabled { get; set; }
		bool Down_Enabled { get; set; }
	}
}
