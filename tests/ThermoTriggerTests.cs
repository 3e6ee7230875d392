/*
 * Drives the thermo trigger grid form the way a user would. It sends synthetic mouse clicks to
 * grid cells and row headers, types into the field the grid lays over the current cell, and
 * presses buttons found by their text. Every test opens the form through Open, which hands it a
 * two-trigger list. The grid edits that same list, so the tests compare List(list), the data, with
 * Rows(form), the display, to show the two stay in step. Control lookup walks the whole control
 * tree. Modal file dialogs are answered by a timer whose ticks run inside the dialog's own message
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels.Applications;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class ThermoTriggerTests
	{
		private static ThermoTrigger Trigger(string temp, string center, string radius, string delay, string action)
		{
			// All five fields are strings, the same text the grid shows and edits.
			return new ThermoTrigger { Temp = temp, Center = center, Radius = radius, Delay = delay, Action = action };
		}

		// As its caller does: two triggers, then shown modeless.
		private static ThermoTriggerGrid Open(out List<ThermoTrigger> list)
		{
			ThermoTriggerGrid form = new ThermoTriggerGrid();
			// T1 and T2 differ in every field, so a swap or an edit shows up in any column.
			list = new List<ThermoTrigger> { Trigger("T1", "25", "1", "0", "TRIG"), Trigger("T2", "80", "2", "5", "END") };
			// Later assertions read list directly and see the grid's edits, so the form works on
			// this list in place.
			form.Coordinator.ThermoTriggers = list;
			// DoEvents after Show lets the form lay out and create its grid before any click.
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static IEnumerable<Control> All(Control parent)
		{
			// Depth-first, each parent before its children, over every descendant.
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
				{
					yield return grandChild;
				}
			}
		}

		private static Applications.DataGrid Grid(Form form)
		{
			// Single throws if the form holds no grid or more than one.
			return All(form).OfType<Applications.DataGrid>().Single();
		}

		private static Button Button(Form form, string text)
		{
			// Button texts must be unique within the form, or Single throws.
			return All(form).OfType<Button>().Single(b => b.Text == text);
		}

		// The rows the grid shows, cells joined by "|"; without units: the number or choice alone.
		private static string[] Rows(ThermoTriggerGrid form, bool units = false)
		{
			// Without units, only the text before the first space is kept, so "25 °C" becomes "25"
			// and compares with the list's raw values. With units, the whole cell is kept,
			// trimmed. The row count comes from the DataTable behind the grid, and each row has
			// five columns.
			Applications.DataGrid grid = Grid(form);
			int rows = ((System.Data.DataTable)grid.DataSource).Rows.Count;
			return Enumerable.Range(0, rows)
				.Select(r => string.Join("|", Enumerable.Range(0, 5).Select(c => grid[r, c].ToString()).Select(c => units ? c.Trim() : c.Split(' ')[0])))
				.ToArray();
		}

		private static string[] List(List<ThermoTrigger> list)
		{
			return list.Select(t => string.Join("|", t.Temp, t.Center, t.Radius, t.Delay, t.Action)).ToArray();
		}

		private static void Mouse(Control control, string method, int x, int y)
		{
			// Finds the protected handler overload that takes MouseEventArgs and calls it with a
			// single left click at x, y, without real mouse input.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
				.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		// A click on a cell (0-based row; column 1-5) or, with column 0, on the row's header.
		private static void Click(ThermoTriggerGrid form, int row, int column)
		{
			Applications.DataGrid grid = Grid(form);
			// Cell columns are 1-based and map to grid columns 0-4; column 0 reuses the bounds of
			// grid column 0 only for its y and clicks at x = 3. For example, Click(form, 1, 3)
			// clicks 3 pixels inside the top-left corner of grid cell (1, 2).
			Rectangle cell = grid.GetCellBounds(row, Math.Max(column - 1, 0));
			int x = column == 0 ? 3 : cell.X + 3;
			Mouse(grid, "OnMouseDown", x, cell.Y + 3);
			Mouse(grid, "OnMouseUp", x, cell.Y + 3);
			Application.DoEvents();
		}

		private static void SelectRow(ThermoTriggerGrid form, int row)
		{
			Click(form, row, 0);
		}

		// The field the grid lays over the current cell.
		private static Control Field(ThermoTriggerGrid form)
		{
			return Grid(form).Controls.Cast<Control>().Single(c => c.Visible && (c is TextBoxNumericField || c is ComboBoxDescriptorField));
		}

		// The user clicks the cell, types, and clicks the next cell.
		private static void Type(ThermoTriggerGrid form, int row, int column, string text)
		{
			Click(form, row, column);
			// column % 5 + 1 moves to the next column and wraps 5 back to 1. That second click,
			// leaving the cell, is what commits the typed text.
			Field(form).Text = text;
			Click(form, row, column % 5 + 1);
		}

		private static void Pick(ThermoTriggerGrid form, int row, int column, int index)
		{
			// No click elsewhere follows: a change of selection is applied on its own, as the
			// Apply checks below rely on.
			Click(form, row, column);
			((ComboBox)Field(form)).SelectedIndex = index;
		}

		// File dialogs are modal: a timer inside their loop types the name and presses Open or Save.
		private static void ThroughFileDialog(Button button, string fileName)
		{
			// Ticks are raised through the UI thread's message loop, which the modal dialog keeps
			// pumping while PerformClick blocks.
			Timer timer = new Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += delegate
			{
				// Ticks before the dialog opens do nothing, and ticks are only counted while it is
				// open. After 50 of them, about five seconds, the dialog is cancelled so the test
				// ends instead of waiting.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null)
				{
					return;
				}
				if (++ticks > 50)
				{
					dialog.DialogResult = DialogResult.Cancel;
					return;
				}
				// The name box is the first control whose exact type is ComboBox with DropDown
				// style. The first button labelled Open or Save accepts the dialog.
				All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				All(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			};
			timer.Start();
			try
			{
				button.PerformClick();
			}
			finally
			{
				// Disposed in finally so no tick fires once the dialog is gone.
				timer.Dispose();
			}
		}

		[Fact]
		public void TheListIsShownEditedAndAnswered()
		{
			List<ThermoTrigger> list;
			using (ThermoTriggerGrid form = Open(out list))
			{
				// With units, temperatures and radius show °C and the delay shows s.
				Assert.Equal(new[] { "T1|25 °C|1 °C|0 s|TRIG", "T2|80 °C|2 °C|5 s|END" }, Rows(form, true));
				// Apply is cleared first, so its later True shows that the move alone enabled it.
				form.ApplyButtonEnabled = false;

				SelectRow(form, 0);
				Button(form, "Down").PerformClick();
				Assert.Equal(new[] { "T2|80|2|5|END", "T1|25|1|0|TRIG" }, List(list));
				Assert.True(form.ApplyButtonEnabled);

				List<string> events = new List<string>();
				form.OkRequested += delegate { events.Add("Ok"); };
				form.CancelRequested += delegate { events.Add("Cancel"); };
				form.ApplyRequested += delegate { events.Add("Apply"); };
				form.ImportRequested += delegate { events.Add("Import " + form.ImportFileName); };
				form.ExportRequested += delegate { events.Add("Export " + form.ExportFileName); };
				Button(form, "Ok").PerformClick();
				Button(form, "Cancel").PerformClick();
				Button(form, "Apply").PerformClick();
				// GetTempFileName creates a real file for the open dialog to pick; the export name
				// is new and unique.
				string import = Path.GetTempFileName();
				string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
				ThroughFileDialog(Button(form, "Import..."), import);
				ThroughFileDialog(Button(form, "Export..."), export);
				File.Delete(import);
				// Each button raises its own event, and Import and Export expose the name chosen
				// in the dialog through ImportFileName and ExportFileName.
				Assert.Equal(new[] { "Ok", "Cancel", "Apply", "Import " + import, "Export " + export }, events);

				// Lock disables Ok and the whole grid; unlocking enables Add again.
				form.Lock = true;
				Assert.False(Button(form, "Ok").Enabled);
				Assert.False(Grid(form).Enabled);
				form.Lock = false;
				Assert.True(Button(form, "Add").Enabled);
			}
		}

		[Fact]
		public void NumbersStopAtTheirLimitsAndTextIsRefused()
		{
			List<ThermoTrigger> list;
			using (ThermoTriggerGrid form = Open(out list))
			{
				// Values past their limits are clamped, not refused. The center -300 becomes
				// -273.15, the radius 0.1 becomes 0.5 and 100 becomes 50, and the delay -1 becomes
				// 0. In-range values such as -12.5 and 2.5 stay as typed.
				Type(form, 0, 2, "-300");
				Type(form, 0, 3, "0.1");
				Type(form, 0, 4, "-1");
				Type(form, 1, 2, "-12.5");
				Type(form, 1, 3, "100");
				Type(form, 1, 4, "2.5");
				Assert.Equal(new[] { "T1|-273.15|0.5|0|TRIG", "T2|-12.5|50|2.5|END" }, List(list));
				Assert.Equal(List(list), Rows(form));

				// Text that is no number keeps the user in the field: the click elsewhere is not handled.
				Messages messages = new Messages();
				// The messenger collects the single message the refused text produces.
				form.SetMessenger(messages);
				Click(form, 1, 2);
				Field(form).Text = "warm";
				Click(form, 0, 4);
				Assert.Equal(new DataGridCell(2, 2), ((ITextGrid)form).CurrentCell);
				Assert.Single(messages.Told);
				// The list keeps the last valid center, -12.5.
				Assert.Equal("-12.5", list[1].Center);
			}
		}

		[Fact]
		public void RowEditsKeepTheListAndTheGridInStep()
		{
			List<ThermoTrigger> list;
			using (ThermoTriggerGrid form = Open(out list))
			{
				SelectRow(form, 1);
				// Up on the second row moves it to the top. With the top row selected, Up is
				// disabled and Down stays enabled.
				Button(form, "Up").PerformClick();
				Assert.Equal(new[] { "T2|80|2|5|END", "T1|25|1|0|TRIG" }, List(list));
				Assert.Equal(List(list), Rows(form));
				Assert.False(Button(form, "Up").Enabled);
				Assert.True(Button(form, "Down").Enabled);

				SelectRow(form, 1);
				// Add inserts a new T1|25|1|0|NOP row after the selected one. Row 1 first gives
				// T2, TRIG, NOP; then row 0 gives T2, NOP, TRIG, NOP.
				Button(form, "Add").PerformClick();
				SelectRow(form, 0);
				Button(form, "Add").PerformClick();
				Assert.Equal(new[] { "T2|80|2|5|END", "T1|25|1|0|NOP", "T1|25|1|0|TRIG", "T1|25|1|0|NOP" }, List(list));
				Assert.Equal(List(list), Rows(form));

				SelectRow(form, 3);
				// Deleting row 3 and then row 0 leaves NOP, TRIG.
				Button(form, "Delete").PerformClick();
				SelectRow(form, 0);
				Button(form, "Delete").PerformClick();
				Assert.Equal(new[] { "T1|25|1|0|NOP", "T1|25|1|0|TRIG" }, List(list));
				Assert.Equal(List(list), Rows(form));

				// The Delete key removes the selected row, not all rows.
				SelectRow(form, 0);
				// The protected key handler is invoked directly with Delete while row 0 is
				// selected.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid(form), new object[] { new KeyEventArgs(Keys.Delete) });
				Assert.Equal(new[] { "T1|25|1|0|TRIG" }, List(list));
				Assert.Equal(List(list), Rows(form));

				// The last row stays.
				SelectRow(form, 0);
				// With a single row, Delete leaves it in place and the button is disabled once the
				// row is selected again.
				Button(form, "Delete").PerformClick();
				SelectRow(form, 0);
				Assert.False(Button(form, "Delete").Enabled);
				Assert.Equal(new[] { "T1|25|1|0|TRIG" }, List(list));
				Assert.Equal(List(list), Rows(form));
			}
		}

		[Fact]
		public void EveryChangeEnablesApplyAgain()
		{
			List<ThermoTrigger> list;
			using (ThermoTriggerGrid form = Open(out list))
			{
				// One edit of each kind: typed number, picked choice in columns 1 and 5, Add, Add
				// after selecting, Up and Delete. Apply is cleared before each, so each change is
				// checked alone.
				Action[] changes =
				{
					() => Type(form, 0, 2, "30"),
					() => Pick(form, 0, 1, 1),
					() => Pick(form, 0, 5, 2),
					() => Button(form, "Add").PerformClick(),
					() => { SelectRow(form, 0); Button(form, "Add").PerformClick(); },
					() => { SelectRow(form, 1); Button(form, "Up").PerformClick(); },
					() => { SelectRow(form, 0); Button(form, "Delete").PerformClick(); },
				};
				foreach (Action change in changes)
				{
					form.ApplyButtonEnabled = false;
					change();
					Assert.True(form.ApplyButtonEnabled);
				}

				// The same value again is no change.
				form.ApplyButtonEnabled = false;
				// Appending ".0" to the stored center gives the same number, e.g. 25 typed as
				// 25.0, so Apply stays off.
				Type(form, 0, 2, list[0].Center + ".0");
				Assert.False(form.ApplyButtonEnabled);
			}
		}
	}
}
