// The caller's part, as the analyzer application plays it: a main window with the status bar, whose panels
// switch on and off when clicked, and buttons that open the library's dialogs over the stand-in model.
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
		[STAThread]
		public static void Main()
		{
			Form main = new Form();
			main.Text = "GuiModels example";
			main.Width = 960;

			StatusIndicatorUI status = new StatusIndicatorUI();
			status.Dock = DockStyle.Bottom;
			status.ShowPanels = true;
			status.WorkspaceIndicator.WorkspaceName = "Example workspace";
			status.AutoExportClicked += delegate { status.AutoExportIndicator.Applied = !status.AutoExportIndicator.Applied; };
			status.StandbyClicked += delegate { status.StandbyStatusIndicator.Applied = !status.StandbyStatusIndicator.Applied; };
			main.Controls.Add(status);

			DatumAssignmentSequence assignments = new DatumAssignmentSequence(3, new DescriptorSet("Vth", "Id"), new DescriptorSet("Vg", "Id", "Vd"));
			assignments.Add();
			DatumAssignmentSetupFormEditor externalVariables = new DatumAssignmentSetupFormEditor(new ExternalOutputDefinition(assignments), main);
			AddButton(main, "External variables...", delegate { externalVariables.ShowForm(); });

			ThermoTriggerGrid thermoTriggers = new ThermoTriggerGrid();
			thermoTriggers.Coordinator.ThermoTriggers = new List<ThermoTrigger>();
			thermoTriggers.OkRequested += delegate { thermoTriggers.Hide(); };
			thermoTriggers.CancelRequested += delegate { thermoTriggers.Hide(); };
			AddButton(main, "Thermo triggers...", delegate { thermoTriggers.Show(main); });

			AddButton(main, "Graph and outputs...", delegate { ShowOutputSetup(main); });

			HelpViewer.SetParentForm(main);
			AddButton(main, "Help", delegate { HelpViewer.ShowMainHelp(); });

			Application.Run(main);
		}

		// The XY graph pane above the output and list-display parameter panes, each under its controller.
		private static void ShowOutputSetup(Form owner)
		{
			DescriptorSet data = new DescriptorSet();
			data.Add(new Descriptor("Vg", "V"));
			data.Add(new Descriptor("Id", "A"));
			string[] groups = { "", "A" };
			AxisDatumDefinitionSequence yAxes = new AxisDatumDefinitionSequence(4, data, groups);
			yAxes.Add().Datum = data[1];
			XYGraphParamCollectionEditPane graph = new XYGraphParamCollectionEditPane();
			new XYGraphParamCollectionEditController(graph).Refresh(new GraphicOutputDefinition(new AxisDatumDefinition(data, data[0], groups, ""), yAxes));

			OutputParamCollectionEditPane outputs = new OutputParamCollectionEditPane();
			new OutputParamCollectionEditController(new OutputDatumSequence(3, new DescriptorSet("Vth", "Gm", "Ron")), outputs);
			outputs.Top = graph.Height;
			ListDisplayParamCollectionEditPane listDisplay = new ListDisplayParamCollectionEditPane();
			new ListDisplayParamCollectionEditController(new OutputDatumSequence(3, new DescriptorSet("Id", "Vg", "Gm")), listDisplay);
			listDisplay.Top = graph.Height;
			listDisplay.Left = outputs.Width;

			Form form = new Form();
			form.Text = "Graph and outputs";
			form.ClientSize = new System.Drawing.Size(Math.Max(graph.Width, 2 * outputs.Width), graph.Height + outputs.Height);
			form.Controls.AddRange(new Control[] { graph, outputs, listDisplay });
			form.Show(owner);
		}

		private static void AddButton(Form form, string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Width = 160;
			button.Top = 10 + 30 * (form.Controls.Count - 1);
			button.Left = 10;
			button.Click += click;
			form.Controls.Add(button);
		}
	}
}
