using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A grid column that shows its cells' text and leaves editing to a field the grid lays over the current cell.
	/// A selected column (Select) is painted in the selection colours; the grid's creator row and column stay blank.
	/// </summary>
	public abstract class DataGridTextFieldColumn : DataGridTextBoxColumn
	{
		public delegate DataColumn GetCreativeColumn();
		public delegate DataRow GetCreativeRow();

		private readonly Control field;
		private readonly GetCreativeColumn getCreativeColumn;
		private readonly GetCreativeRow getCreativeRow;
		private bool select;

		protected DataGridTextFieldColumn(Control field, GetCreativeColumn getCreativeColumn, GetCreativeRow getCreativeRow)
		{
			this.field = field;
			this.getCreativeColumn = getCreativeColumn;
			this.getCreativeRow = getCreativeRow;
		}

		public bool Select
		{
			get { return select; }
			set { select = value; }
		}

		/// <summary>
		/// The grid's own text box is never shown: the overlaid field takes the input.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
			if (cellIsVisible)
			{
				field.Focus();
			}
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			if (select)
			{
				backBrush = SystemBrushes.Highlight;
				foreBrush = SystemBrushes.HighlightText;
			}
			if (IsCreative(source, rowNum))
			{
				PaintText(g, bounds, string.Empty, backBrush, foreBrush, alignToRight);
			}
			else
			{
				base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			}
		}

		private bool IsCreative(CurrencyManager source, int rowNum)
		{
			DataColumn column = getCreativeColumn();
			if (column != null && column.ColumnName == MappingName)
			{
				return true;
			}
			DataRow row = getCreativeRow();
			DataRowView view = source.List[rowNum] as DataRowView;
			return row != null && view != null && view.Row == row;
		}
	}
}
