using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A DataGrid that asks its owner before the user moves the current cell or a mouse-down is handled
	/// (either may be cancelled), and tells Ctrl+A, Ctrl+C and Ctrl+V as SelectAll, Copy and Paste.
	/// Cells moved by code (CurrentCell set) are not asked for.
	/// </summary>
	/// <remarks>
	/// Paint is raised after the grid has painted itself, as System.Windows.Forms.DataGrid does on .NET
	/// (Mono's never raises it); its owner paints the headers there.
	/// </remarks>
	public class DataGrid : System.Windows.Forms.DataGrid
	{
		private const int WM_KEYDOWN = 0x0100;

		public event CancelEventHandler CurrentCellChanging;
		public event CancelEventHandler MouseDowning;
		public event EventHandler SelectAll;
		public event EventHandler Copy;
		public event EventHandler Paste;
		public new event PaintEventHandler Paint;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Paint != null)
			{
				Paint(this, e);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (IsCancelled(MouseDowning))
			{
				return;
			}
			HitTestInfo info = HitTest(e.X, e.Y);
			if (info.Type == HitTestType.Cell || info.Type == HitTestType.RowHeader)
			{
				int column = info.Type == HitTestType.Cell ? info.Column : CurrentCell.ColumnNumber;
				if (!new DataGridCell(info.Row, column).Equals(CurrentCell) && IsCancelled(CurrentCellChanging))
				{
					return;
				}
			}
			base.OnMouseDown(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Control | Keys.A:
					Raise(SelectAll);
					return true;
				case Keys.Control | Keys.C:
					Raise(Copy);
					return true;
				case Keys.Control | Keys.V:
					Raise(Paste);
					return true;
			}
			if (IsMoveKey(keyData) && IsCancelled(CurrentCellChanging))
			{
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Keys typed in a child (the overlaid field) reach the grid here before the grid moves the cell.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WM_KEYDOWN && IsMoveKey((Keys)(int)m.WParam | ModifierKeys) && IsCancelled(CurrentCellChanging))
			{
				return true;
			}
			return base.ProcessKeyPreview(ref m);
		}

		private static bool IsMoveKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Tab:
				case Keys.Enter:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.End:
				case Keys.Home:
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
				default:
					return false;
			}
		}

		private bool IsCancelled(CancelEventHandler handler)
		{
			CancelEventArgs args = new CancelEventArgs();
			if (handler != null)
			{
				handler(this, args);
			}
			return args.Cancel;
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
