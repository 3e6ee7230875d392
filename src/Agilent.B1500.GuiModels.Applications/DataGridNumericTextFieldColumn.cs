namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A grid column of numbers, edited in an overlaid TextBoxNumericField.
	/// </summary>
	public class DataGridNumericTextFieldColumn : DataGridTextFieldColumn
	{
		public DataGridNumericTextFieldColumn(TextBoxNumericField field, GetCreativeColumn getCreativeColumn, GetCreativeRow getCreativeRow)
			: base(field, getCreativeColumn, getCreativeRow)
		{
		}
	}
}
