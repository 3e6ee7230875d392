// The caller's part, as the analyzer application plays it: one main window with the status bar, whose panels
// switch on and off when clicked, the XY graph, output and list-display panes under their controllers, and buttons
// that open the library's dialogs over the stand-in model.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Example
{
	public static class Program
	{
		/// <summary>
		/// One text is shared by the description dialog and the test select form, so both show the
		/// same sections, each opened by a bracketed culture name.
		/// </summary>
		private const string Description = "[en]\nId-Vg sweep\nMeasures the drain current while the gate voltage sweeps.\n[ja-JP]\nId-Vg 掃引\nゲート電圧を掃引してドレイン電流を測定します。";

		/// <summary>
		/// Windows Forms and the clipboard need the main thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Form main = new Form();
			main.Text = "GuiModels example";

			StatusIndicatorUI status = new StatusIndicatorUI();
			status.Dock = DockStyle.Bottom;
			status.ShowPanels = true;
			status.WorkspaceIndicator.WorkspaceName = "Example workspace";
			// Each click handler flips its own indicator's Applied flag, and setting Applied
			// redraws that panel's text, tool tip and icon.
			status.AutoExportClicked += delegate { status.AutoExportIndicator.Applied = !status.AutoExportIndicator.Applied; };
			status.AutoRecordClicked += delegate { status.AutoRecordIndicator.Applied = !status.AutoRecordIndicator.Applied; };
			status.StandbyClicked += delegate { status.StandbyStatusIndicator.Applied = !status.StandbyStatusIndicator.Applied; };
			status.MultiDisplayClicked += delegate { status.MultiDisplayIndicator.Applied = !status.MultiDisplayIndicator.Applied; };
			status.SmuZeroCancelClicked += delegate { status.SmuZeroCancelIndicator.Applied = !status.SmuZeroCancelIndicator.Applied; };
			status.ThermometerIndicator.T1 = 25;
			status.ThermometerClicked += delegate { status.ThermometerIndicator.Applied = !status.ThermometerIndicator.Applied; };
			// The read-only panel is added and turned on here, and a click removes it instead of
			// toggling it.
			status.AddReadOnlyIndicator();
			status.ReadOnlyIndicator.Applied = true;
			status.ReadOnlyClicked += delegate { status.RemoveReadOnlyIndicator(); };
			main.Controls.Add(status);

			DatumAssignmentSequence assignments = new DatumAssignmentSequence(3, new DescriptorSet("Vth", "Id"), new DescriptorSet("Vg", "Id", "Vd"));
			// One entry is added before the editor is built over the sequence.
			assignments.Add();
			DatumAssignmentSetupFormEditor externalVariables = new DatumAssignmentSetupFormEditor(new ExternalOutputDefinition(assignments), main);
			DatumAssignmentButtonUI assignButton = new DatumAssignmentButtonUI();
			// The editor is made once, so each click reopens the form on the same model.
			assignButton.Click += delegate { externalVariables.ShowForm(); };
			AddButton(main, assignButton);

			ThermoTriggerGrid thermoTriggers = new ThermoTriggerGrid();
			// The grid is given an empty list before its first showing, so its coordinator has a
			// list to edit.
			thermoTriggers.Coordinator.ThermoTriggers = new List<ThermoTrigger>();
			// OK and Cancel only hide the grid, so the next Show brings back the same grid and its
			// triggers.
			thermoTriggers.OkRequested += delegate { thermoTriggers.Hide(); };
			thermoTriggers.CancelRequested += delegate { thermoTriggers.Hide(); };
			AddButton(main, "Thermo triggers...", delegate { thermoTriggers.Show(main); });

			AddButton(main, "Description...", delegate
			{
				// Each click builds a new dialog and shows it modally.
				DescriptionDialog dialog = new DescriptionDialog(main);
				dialog.Title = "Id-Vg";
				dialog.Description = Description;
				dialog.ShowDialog();
			});
			TestSelectForm testSelect = new TestSelectForm();
			testSelect.Description = Description;
			AddButton(main, "Test select...", delegate
			{
				// The one form is moved to the mouse pointer each time it opens.
				testSelect.Location = Cursor.Position;
				testSelect.Show(main);
			});

			// The parent form is set before any Help click.
			HelpViewer.SetParentForm(main);
			AddButton(main, "Help", delegate { HelpViewer.ShowMainHelp(); });

			// A left edge of 220 clears the buttons, which start at x 10 and are 200 wide, ending
			// at 210.
			AddOutputSetup(main, 220);
			// The window is sized after every control is added, so it fits them all.
			main.ClientSize = main.PreferredSize;
			Application.Run(main);
		}

		// The XY graph pane above the output and list-display parameter panes, each under its controller.
		private static void AddOutputSetup(Form main, int left)
		{
			DescriptorSet data = new DescriptorSet();
			data.Add(new Descriptor("Vg", "V"));
			data.Add(new Descriptor("Id", "A"));
			string[] groups = { "", "A" };
			AxisDatumDefinitionSequence yAxes = new AxisDatumDefinitionSequence(4, data, groups);
			// One Y axis is added and set to data[1], Id, while the X axis below takes data[0],
			// Vg.
			yAxes.Add().Datum = data[1];
			XYGraphParamCollectionEditPane graph = new XYGraphParamCollectionEditPane();
			new XYGraphParamCollectionEditController(graph).Refresh(new GraphicOutputDefinition(new AxisDatumDefinition(data, data[0], groups, ""), yAxes));
			graph.Left = left;

			OutputParamCollectionEditPane outputs = new OutputParamCollectionEditPane();
			new OutputParamCollectionEditController(new OutputDatumSequence(3, new DescriptorSet("Vth", "Gm", "Ron")), outputs);
			// The output and list-display panes sit side by side under the graph: both start at
			// the graph's height, and the list display starts where the outputs pane ends.
			outputs.Top = graph.Height;
			outputs.Left = left;
			ListDisplayParamCollectionEditPane listDisplay = new ListDisplayParamCollectionEditPane();
			new ListDisplayParamCollectionEditController(new OutputDatumSequence(3, new DescriptorSet("Id", "Vg", "Gm")), listDisplay);
			listDisplay.Top = graph.Height;
			listDisplay.Left = left + outputs.Width;
			main.Controls.AddRange(new Control[] { graph, outputs, listDisplay });
		}

		private static void AddButton(Form form, string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Click += click;
			AddButton(form, button);
		}

		private static void AddButton(Form form, Control button)
		{
			// Buttons stack 30 pixels apart; Count-1 discounts the status bar added first, so the
			// first button lands at y 10 and the second at y 40.
			button.SetBounds(10, 10 + 30 * (form.Controls.Count - 1), 200, 24);
			form.Controls.Add(button);
		}
	}
}
