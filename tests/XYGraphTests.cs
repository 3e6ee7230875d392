/*
 * Builds graph output definitions whose X axis is Vg and whose Y axes are given in pairs. It shows
 * them in the XY graph edit pane under its controller, edits through the pane's named controls,
 * and checks both the visible editor rows and the definition behind them. Buttons and radio
 * buttons are pressed with PerformClick followed by DoEvents, so the controller's reaction lands
 * before the next assertion. The tests cover adding, moving and deleting Y axes, group names and
 * the "(None)" label, auto scale shared inside a group, button enabling, and refused numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class XYGraphTests
	{

		/// <summary>
		/// Group choices; the empty name means no group, which the proxy shows as "(None)".
		/// </summary>
		private static readonly string[] groups = { "", "A", "B" };

		// X = Vg; one Y axis per (datum, group) pair; at most 4 Y axes.
		private static IGraphicOutputDefinition Definition(params string[] yAxes)
		{
			DescriptorSet data = new DescriptorSet();
			data.Add(new Descriptor("Vg", "V"));
			data.Add(new Descriptor("Id", "A"));
			data.Add(new Descriptor("Gm", "S"));
			// The sequence is capped at 4 axes, which is why Add turns off once four exist.
			AxisDatumDefinitionSequence sequence = new AxisDatumDefinitionSequence(4, data, groups);
			for (int i = 0; i < yAxes.Length; i += 2)
			{
				IAxisDatumDefinition axis = sequence.Add();
				axis.Datum = new Descriptor(yAxes[i]);
				axis.GroupName = yAxes[i + 1];
			}
			// The X axis uses the first descriptor, Vg, with the empty group.
			return new GraphicOutputDefinition(new AxisDatumDefinition(data, data[0], groups, ""), sequence);
		}

		// The pane shown in a form, under its controller.
		private static XYGraphParamCollectionEditPane Show(Form host, IGraphicOutputDefinition definition, Messages messages)
		{
			XYGraphParamCollectionEditPane pane = new XYGraphParamCollectionEditPane();
			// The host is sized to the pane so every editor is laid out in view.
			host.ClientSize = pane.Size;
			host.Controls.Add(pane);
			host.Show();
			XYGraphParamCollectionEditController controller = new XYGraphParamCollectionEditController(pane);
			controller.SetMessenger(messages);
			// Refresh fills the pane from the definition. The messenger is set first, so messages
			// from validation reach it.
			controller.Refresh(definition);
			Application.DoEvents();
			return pane;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants; [0] throws IndexOutOfRangeException if no control has that
			// name.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static XYGraphParamEditor[] Rows(XYGraphParamCollectionEditPane pane)
		{
			return Find<XYGraphParamEditorCollection>(pane, "editors").Controls.Cast<XYGraphParamEditor>().ToArray();
		}

		private static string[] Names(XYGraphParamCollectionEditPane pane)
		{
			// Gives names such as "Y1 : Id", the trimmed axis label followed by the datum name.
			return Rows(pane).Select(row => row.AxisName.Trim() + " " + row.ParamName).ToArray();
		}

		private static void Click(Control parent, string name)
		{
			Control control = Find<Control>(parent, name);
			if (control is RadioButton radio) radio.PerformClick();
			else ((Button)control).PerformClick();
			Application.DoEvents();
		}

		private static void Type(Control row, string field, string text)
		{
			TextBoxNumericField box = Find<TextBoxNumericField>(row, field);
			box.Text = text;
			// Setting Text alone does not commit. ValidateField writes the value into the
			// definition, or throws NlsException for bad text, as the last test shows.
			box.Coordinator.ValidateField();
		}

		private static void AssertButtons(XYGraphParamCollectionEditPane pane, bool add, bool delete, bool up, bool down)
		{
			Assert.Equal(new[] { add, delete, up, down }, new[] { pane.Add_Enabled, pane.Delete_Enabled, pane.Up_Enabled, pane.Down_Enabled });
		}

		[Fact]
		public void PaneEditsTheGraphsAxes()
		{
			IGraphicOutputDefinition definition = Definition("Id", "A", "Gm", "A");
			IAxisDatumDefinitionSequence yAxes = definition.YAxes;
			using (Form host = new Form())
			{
				XYGraphParamCollectionEditPane pane = Show(host, definition, new Messages());
				Assert.Equal("X : Vg", Find<XYGraphParamEditor>(pane, "editor_XAxis").AxisName.Trim() + " " + pane.XAxis_Editor.ParamName);
				Assert.Equal(new[] { "Y1 : Id", "Y2 : Gm" }, Names(pane));

				// Add appends a third axis whose datum is Vg, the first descriptor.
				Click(pane, "button_Add");
				Assert.Equal(3, yAxes.Count);
				Assert.Equal(new[] { "Y1 : Id", "Y2 : Gm", "Y3 : Vg" }, Names(pane));
				IAxisDatumDefinition third = yAxes[2];
				// Up moves the same axis object (Assert.Same), not a copy. Delete then removes the
				// still-selected row, now Y2 : Vg.
				Click(Rows(pane)[2], "radioButton_Selected");
				Click(pane, "button_Up");
				Assert.Same(third, yAxes[1]);
				Assert.Equal(new[] { "Y1 : Id", "Y2 : Vg", "Y3 : Gm" }, Names(pane));
				Click(pane, "button_Delete");
				Assert.Equal(new[] { yAxes[0].Datum.Name, yAxes[1].Datum.Name }, new[] { "Id", "Gm" });
				Assert.Equal(new[] { "Y1 : Id", "Y2 : Gm" }, Names(pane));

				XYGraphParamEditor y1 = Rows(pane)[0];
				// Scale index 1 is LOG.
				Find<ComboBoxDescriptorField>(y1, "comboBox_Scale").SelectedIndex = 1;
				Assert.Equal("LOG", yAxes[0].Scale.Name);
				// A number goes into the axis value, while text that is not a number, such as
				// "vmin", is stored as a script instead of being refused.
				Type(y1, "textBox_Max", "1e-3");
				Assert.Equal(1e-3, yAxes[0].RightTop.Value);
				Type(y1, "textBox_Min", "vmin");
				Assert.Equal("vmin", yAxes[0].LeftBottomScript);

				// Both remaining axes are in group A, so auto scale on Y1 also switches on Y2 and
				// disables Y2's Max box.
				Find<CheckBox>(y1, "checkBox_AutoScale").Checked = true;
				Assert.True(Rows(pane)[1].AutoScale);
				Assert.True(yAxes[1].RunTimeAutoScale);
				Assert.False(Find<TextBoxNumericField>(Rows(pane)[1], "textBox_Max").Enabled);

				// Clearing ParamEnabled disables the definition and the Add button.
				Find<CheckBox>(pane, "checkBox_ParamEnabled").Checked = false;
				Assert.False(definition.Enabled);
				Assert.False(pane.Add_Enabled);
				Find<CheckBox>(pane, "checkBox_AutoScaling").Checked = true;
				Assert.True(definition.AutoScaling);
			}
		}

		[Fact]
		public void NoneLabelStandsForTheEmptyGroup()
		{
			IAxisDatumDefinition axis = Definition("Id", "").YAxes[0];
			GraphAxisParamProxy proxy = new GraphAxisParamProxy(axis);
			// The empty group appears among the candidates as "(None)", and an axis without a
			// group reports "(None)".
			Assert.Equal(new[] { "(None)", "A", "B" }, Enumerable.Range(0, 3).Select(i => proxy.GroupNameProxy.GetCandidates()[i].Name));
			Assert.Equal("(None)", proxy.GroupNameProxy.GetValue().Name);

			// A known group is stored. An unknown "C" is ignored, leaving "B". "(None)" maps back
			// to the empty string.
			proxy.GroupNameProxy.SetValue(new Descriptor("B"));
			Assert.Equal("B", axis.GroupName);
			proxy.GroupNameProxy.SetValue(new Descriptor("C"));
			Assert.Equal("B", axis.GroupName);
			proxy.GroupNameProxy.SetValue(new Descriptor("(None)"));
			Assert.Equal("", axis.GroupName);
		}

		[Fact]
		public void AutoScaleIsSharedInsideAGroupOnly()
		{
			// Y1 Id/A, Y2 Gm/A, Y3 Vg/no group, Y4 Id/B.
			IGraphicOutputDefinition definition = Definition("Id", "A", "Gm", "A", "Vg", "", "Id", "B");
			using (Form host = new Form())
			{
				XYGraphParamCollectionEditPane pane = Show(host, definition, new Messages());
				XYGraphParamEditor[] rows = Rows(pane);

				// Y3 shares with no other axis, so only it changes. Turning on Y2 also turns on
				// Y1, its partner in A.
				Find<CheckBox>(rows[2], "checkBox_AutoScale").Checked = true;
				Assert.Equal(new[] { false, false, true, false }, rows.Select(row => row.AutoScale));
				Find<CheckBox>(rows[1], "checkBox_AutoScale").Checked = true;
				Assert.Equal(new[] { true, true, true, false }, rows.Select(row => row.AutoScale));
				Assert.True(definition.YAxes[0].RunTimeAutoScale);
				Assert.False(Find<TextBoxNumericField>(rows[0], "textBox_Min").Enabled);

				// An axis joining group A takes the group's auto scale.
				Find<ComboBoxDescriptorField>(rows[3], "comboBox_Group").SelectedIndex = 1;
				Assert.True(rows[3].AutoScale);
				Assert.True(definition.YAxes[3].RunTimeAutoScale);

				// Turning Y1 off also turns off Y2 and Y4, which joined A above; Y3 keeps its own
				// setting.
				Find<CheckBox>(rows[0], "checkBox_AutoScale").Checked = false;
				Assert.Equal(new[] { false, false, true, false }, rows.Select(row => row.AutoScale));
				Assert.True(Find<TextBoxNumericField>(rows[1], "textBox_Max").Enabled);

				// An axis joining group B ahead of its only member takes that member's auto scale.
				Find<ComboBoxDescriptorField>(rows[3], "comboBox_Group").SelectedIndex = 2;
				Find<ComboBoxDescriptorField>(rows[2], "comboBox_Group").SelectedIndex = 2;
				Assert.False(rows[2].AutoScale);
			}
		}

		[Fact]
		public void EditorsAreRenumberedAfterMoveAndDelete()
		{
			IGraphicOutputDefinition definition = Definition("Id", "A", "Gm", "A", "Vg", "");
			using (Form host = new Form())
			{
				XYGraphParamCollectionEditPane pane = Show(host, definition, new Messages());

				// Moving Y1 down twice sends Id to the end. Rows are laid out again at 32-pixel
				// steps, and the selection follows the moved row to index 2.
				Click(Rows(pane)[0], "radioButton_Selected");
				Click(pane, "button_Down");
				Click(pane, "button_Down");
				Assert.Equal(new[] { "Y1 : Gm", "Y2 : Vg", "Y3 : Id" }, Names(pane));
				Assert.Equal(new[] { "Gm", "Vg", "Id" }, Enumerable.Range(0, 3).Select(i => definition.YAxes[i].Datum.Name));
				Assert.Equal(new[] { 0, 32, 64 }, Rows(pane).Select(row => row.Top));
				Assert.Equal(new[] { 2 }, pane.YAxis_Editors.SelectedIndices);

				Click(Rows(pane)[0], "radioButton_Selected");
				Click(pane, "button_Delete");
				Assert.Equal(new[] { "Y1 : Vg", "Y2 : Id" }, Names(pane));
				Assert.Equal(new[] { "Vg", "Id" }, Enumerable.Range(0, 2).Select(i => definition.YAxes[i].Datum.Name));
				Assert.Equal(new[] { 0, 32 }, Rows(pane).Select(row => row.Top));
			}
		}

		[Fact]
		public void EnableSwitchOffDisablesEveryButton()
		{
			IGraphicOutputDefinition definition = Definition("Id", "A", "Gm", "A", "Vg", "");
			using (Form host = new Form())
			{
				XYGraphParamCollectionEditPane pane = Show(host, definition, new Messages());
				// With nothing selected only Add is on; selecting the middle row enables all four
				// buttons.
				AssertButtons(pane, true, false, false, false);
				Click(Rows(pane)[1], "radioButton_Selected");
				AssertButtons(pane, true, true, true, true);

				CheckBox enable = Find<CheckBox>(pane, "checkBox_ParamEnabled");
				// Switching the definition off disables all four buttons; switching it back on
				// restores them, with the selection kept.
				enable.Checked = false;
				AssertButtons(pane, false, false, false, false);
				enable.Checked = true;
				Assert.True(definition.Enabled);
				AssertButtons(pane, true, true, true, true);

				// The fourth axis reaches the cap, so Add turns off.
				Click(pane, "button_Add");
				Assert.Equal(4, definition.YAxes.Count);
				Assert.False(pane.Add_Enabled);
			}
		}

		[Fact]
		public void InvalidNumberInMinOrMaxIsRefused()
		{
			IGraphicOutputDefinition definition = Definition("Id", "A");
			Messages messages = new Messages();
			using (Form host = new Form())
			{
				XYGraphParamCollectionEditPane pane = Show(host, definition, messages);
				XYGraphParamEditor y1 = Rows(pane)[0];
				// Unlike "vmin", this text is not kept as a script. It is refused with one
				// message, the minimum stays 0.0 and no script is stored.
				Assert.Throws<NlsException>(() => Type(y1, "textBox_Min", "1.2.3"));
				Assert.Single(messages.Told);
				Assert.Equal(0.0, definition.YAxes[0].LeftBottom.Value);
				Assert.Null(definition.YAxes[0].LeftBottomScript);
			}
		}
	}
}
