using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A grid of text cells that a coordinator fills and edits. Rows and columns are 1-based.
	/// </summary>
	public interface ITextGrid
	{
		event CancelEventHandler CurrentCellChanging;
		event EventHandler CurrentCellChanged;
		event GridCollectionChangeEventHandler RowChange;
		event CancelEventHandler Closing;

		DataGridCell CurrentCell { get; set; }
		DataGridSize EditSize { get; set; }
		IGridConstraint Constraint { get; }
		Rectangle Selection { get; }
		DialogResult DialogResult { get; set; }
		bool EnableCommit { get; set; }

		void SetCell(string value);
		void SetCell(int row, int column, string value);
		void Select();
	}
}
