using System;
using System.Collections.Generic;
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
			return new ThermoTrigger { Temp = temp, Center = center, Radius = radius, Delay = delay, Action = action };
		}

		// As its caller does: two triggers, then shown modeless.
		private static ThermoTriggerGrid Open(out List<ThermoTrigger> list)
		{
			ThermoTriggerGrid form = new ThermoTriggerGrid();
			list = new List<ThermoTrigger> { Trigger("T1", "25", "1", "0", "TRIG"), Trigger("T2", "80", "2", "5", "END") };
			form.Coordinator.ThermoTriggers = list;
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static IEnumerable<Control> All(Control parent)
		{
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
			return All(form).OfType<Applications.DataGrid>().Single();
		}

		private static Button Button(Form form, string text)
		{
			return All(form).OfType<Button>().Single(b => b.Text == text);
		}

		private static string[] Rows(ThermoTriggerGrid form)
		{
			System.Data.DataTable table = (System.Data.DataTable)Grid(form).DataSource;
			return table.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray.Select(c => c.ToString().Trim()))).ToArray();
		}

		private static string[] List(List<ThermoTrigger> list)
		{
			return list.Select(t => string.Join("|", t.Temp, t.Center, t.Radius, t.Delay, t.Action)).ToArray();
		}

		private static void Mouse(Control control, string method, int x, int y)
		{
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
				.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		// A click on the row's header, as the user selects a row (0-based).
		private static void SelectRow(ThermoTriggerGrid form, int row)
		{
			Applications.DataGrid grid = Grid(form);
			int y = grid.GetCellBounds(row, 0).Y + 3;
			Mouse(grid, "OnMouseDown", 3, y);
			Mouse(grid, "OnMouseUp", 3, y);
			Application.DoEvents();
		}

		// The current cell moved to (row, column) (1-based), then the overlaid field of that column.
		private static Control Field(ThermoTriggerGrid form, int row, int column)
		{
			((ITextGrid)form).CurrentCell = new DataGridCell(row, column);
			return Grid(form).Controls.Cast<Control>().Single(c => c.Visible && (c is TextBoxNumericField || c is ComboBoxDescriptorField));
		}

		private static void Type(ThermoTriggerGrid form, int row, int column, string text)
		{
			Field(form, row, column).Text = text;
			IThermoTriggerGrid grid = form;
			ITextFieldCoordinator[] coordinators = { grid.TempFieldCoordinator, grid.CenterFieldCoordinator, grid.RadiusFieldCoordinator, grid.DelayFieldCoordinator, grid.ActionFieldCoordinator };
			coordinators[column - 1].ValidateField();
		}

		[Fact]
		public void TheListIsShownEditedAndAnswered()
		{
			List<ThermoTrigger> list;
			using (ThermoTriggerGrid form = Open(out list))
			{
				Assert.Equal(new[] { "T1|25 °C|1 °C|0 s|TRIG", "T2|80 °C|2 °C|5 s|END" }, Rows(form));
				form.ApplyButtonEnabled = false;

				SelectRow(form, 0);
				Button(form, "Down").PerformClick();
				Assert.Equal(new[] { "T2|80|2|5|END", "T1|25|1|0|TRIG" }, List(list));
				Assert.True(form.ApplyButtonEnabled);

				Type(form, 1, 3, "100");
				Type(form, 1, 2, "-300");
				((ComboBox)Field(form, 1, 1)).SelectedIndex = 2;
				((ComboBox)Field(form, 1, 5)).SelectedIndex = 1;
				Assert.Equal("T1-T2|-273.15|50|5|NOP", List(list)[0]);
				Assert.Equal("T1-T2|-273.15 °C|50 °C|5 s|NOP", Rows(form)[0]);

				List<string> events = new List<string>();
				form.OkRequested += delegate { events.Add("Ok"); };
				form.CancelRequested += delegate { events.Add("Cancel"); };
				form.ApplyRequested += delegate { events.Add("Apply"); };
				Button(form, "Ok").PerformClick();
				Button(form, "Cancel").PerformClick();
				Button(form, "Apply").PerformClick();
				Assert.Equal(new[] { "Ok", "Cancel", "Apply" }, events);
			}
		}
	}
}
