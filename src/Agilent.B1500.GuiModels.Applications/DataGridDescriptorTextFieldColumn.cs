namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A grid column of choices, picked in an overlaid ComboBoxDescriptorField.
	/// </summary>
	public class DataGridDescriptorTextFieldColumn : DataGridTextFieldColumn
	{
		public DataGridDescriptorTextFieldColumn(ComboBoxDescriptorField field, GetCreativeColumn getCreativeColumn, GetCreativeRow getCreativeRow)
			: base(field, getCreativeColumn, getCreativeRow)
		{
		}
	}
}
