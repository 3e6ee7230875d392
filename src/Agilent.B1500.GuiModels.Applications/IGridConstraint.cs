namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// The least and greatest numbers of rows and columns a grid may have.
	/// </summary>
	public interface IGridConstraint
	{
		int RowMinValue { get; set; }
		int RowMaxValue { get; set; }
		int ColumnMinValue { get; set; }
		int ColumnMaxValue { get; set; }
	}
}
