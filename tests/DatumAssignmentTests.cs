/*
 * xUnit tests that drive the Windows Forms datum-assignment editors against stub model sequences.
 * They open the setup dialog through its editor, read the private form by reflection, and click
 * controls found by name. After each click they pump messages with Application.DoEvents, then
 * check the model sequence together with the pane's rows, selection and button states. Two tests
 * need no dialog: one sets values through the proxy, and one moves and removes rows in the editor
 * collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class DatumAssignmentTests
	{

		/// <summary>
		/// Wraps names in angle brackets, so a test can tell itemized combo text from plain
		/// descriptor names.
		/// </summary>
		private class Bracketing : IItemizer
		{
			public string Itemize(IDescriptor descriptor) { return "<" + descriptor.Name + ">"; }
		}

		// External variables {Vth, Id}, measurement data {Vg, Id, Vd}.
		private static IExternalOutputDefinition Definition(int count, int maxCount)
		{
			// maxCount caps Add. The tests expect each new assignment to start on the first
			// candidate of each set, Vth on the left and Vg on the right.
			DatumAssignmentSequence assignments = new DatumAssignmentSequence(maxCount, new DescriptorSet("Vth", "Id"), new DescriptorSet("Vg", "Id", "Vd"));
			for (int i = 0; i < count; i++) assignments.Add();
			return new ExternalOutputDefinition(assignments);
		}

		// The dialog as the editor shows it (modeless here); nothing public reaches the editor's form.
		private static DatumAssignmentSetupForm FormOf(DatumAssignmentSetupFormEditor editor)
		{
			// GetField returns null if the field is renamed, so this line then fails with a
			// NullReferenceException rather than a clear message.
			DatumAssignmentSetupForm form = (DatumAssignmentSetupForm)typeof(DatumAssignmentSetupFormEditor)
				.GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
			form.Show();
			// Processes the messages queued by Show before the test reads or clicks controls.
			Application.DoEvents();
			return form;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants and takes the first match. A missing name throws
			// IndexOutOfRangeException.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static DatumAssignmentEditor[] Rows(DatumAssignmentCollectionEditPane pane)
		{
			// Row order is the child order of the "editors" control, which the tests treat as the
			// model's order.
			return Find<DatumAssignmentEditorCollection>(pane, "editors").Controls.Cast<DatumAssignmentEditor>().ToArray();
		}

		private static void Click(Control parent, string name)
		{
			Control control = Find<Control>(parent, name);
			// PerformClick runs the same Click handlers a user click would. DoEvents then handles
			// any messages those handlers posted.
			if (control is RadioButton radio) radio.PerformClick();
			else ((Button)control).PerformClick();
			Application.DoEvents();
		}

		private static void AssertButtons(DatumAssignmentCollectionEditPane pane, bool add, bool delete, bool up, bool down)
		{
			// Compares whole arrays, so a failure shows all four flags at once.
			Assert.Equal(new[] { add, delete, up, down }, new[] { pane.Add_Enabled, pane.Delete_Enabled, pane.Up_Enabled, pane.Down_Enabled });
		}

		[Fact]
		public void SetupDialogEditsTheDefinitionsAssignments()
		{
			// Two assignments with room for three, so Add starts enabled and turns off after one
			// Add.
			IExternalOutputDefinition definition = Definition(2, 3);
			IDatumAssignmentSequence model = definition.Assignments;
			Messages messages = new Messages();
			using (Form owner = new Form())
			{
				owner.Show();
				DatumAssignmentSetupFormEditor editor = new DatumAssignmentSetupFormEditor(definition, owner);
				editor.SetMessenger(messages);
				DatumAssignmentSetupForm form = FormOf(editor);
				DatumAssignmentCollectionEditPane pane = (DatumAssignmentCollectionEditPane)form.ExternalVarSetupUI;
				Assert.Equal(2, Rows(pane).Length);
				Assert.Equal("Vg", Find<Control>(Rows(pane)[0], "rhs").Text);

				Click(pane, "button_Add");
				Assert.Equal(3, model.Count);
				Assert.Equal(3, Rows(pane).Length);
				Assert.False(pane.Add_Enabled);

				// The new third row is selected and moved up. It lands in the middle, so Delete,
				// Up and Down are all enabled while Add stays off because the sequence is full.
				IDatumAssignment third = model[2];
				Click(Rows(pane)[2], "selection");
				Click(pane, "button_Up");
				Assert.Same(third, model[1]);
				Assert.Equal(new[] { 1 }, pane.Editors.SelectedIndices);
				AssertButtons(pane, false, true, true, true);

				// Delete acts on the selected row, which is the moved assignment. That frees a
				// place, so Add comes back.
				Click(pane, "button_Delete");
				Assert.Equal(2, model.Count);
				Assert.DoesNotContain(third, new[] { model[0], model[1] });
				Assert.Equal(2, Rows(pane).Length);
				Assert.True(pane.Add_Enabled);

				// Index 2 of the right-hand candidates {Vg, Id, Vd} is Vd.
				Find<ComboBoxDescriptorField>(Rows(pane)[1], "rhs").SelectedIndex = 2;
				Assert.Equal("Vd", model[1].Rhs.Name);

				// Refresh points the dialog at a second, full definition. Later edits reach that
				// definition while the first model keeps Vth.
				IExternalOutputDefinition other = Definition(2, 2);
				other.Assignments[1].Lhs = other.Assignments[1].LhsSet[1];
				editor.Refresh(other);
				Assert.Equal(new[] { "Vth", "Id" }, Rows(pane).Select(row => Find<Control>(row, "lhs").Text).ToArray());
				Assert.False(pane.Add_Enabled);
				Find<ComboBoxDescriptorField>(Rows(pane)[0], "lhs").SelectedIndex = 1;
				Assert.Equal("Id", other.Assignments[0].Lhs.Name);
				Assert.Equal("Vth", model[0].Lhs.Name);

				// Locking disables the whole pane and unlocking enables it again.
				editor.LockCurrentSetup();
				Assert.False(pane.Enabled);
				editor.UnlockCurrentSetup();
				Assert.True(pane.Enabled);

				// The itemizer and the earlier messenger must reach every combo on both sides of
				// every row, and the items must be re-rendered through the itemizer.
				Bracketing itemizer = new Bracketing();
				editor.SetItemizer(itemizer);
				foreach (DatumAssignmentEditor row in Rows(pane))
				{
					foreach (string side in new[] { "lhs", "rhs" })
					{
						ComboBoxDescriptorField field = Find<ComboBoxDescriptorField>(row, side);
						Assert.Same(itemizer, field.Coordinator.Itemizer);
						Assert.Same(messages, field.Coordinator.Messenger);
						Assert.StartsWith("<", (string)field.Items[0]);
					}
				}
				// The form was shown modeless and is not covered by the using block, so it is
				// disposed here.
				form.Dispose();
			}
		}

		[Fact]
		public void AssignButtonRaisesClick()
		{
			// A click on the inner button must surface as the user control's own Click event,
			// exactly once.
			using (Form host = new Form())
			{
				DatumAssignmentButtonUI button = new DatumAssignmentButtonUI();
				host.Controls.Add(button);
				host.Show();
				int clicks = 0;
				button.Click += delegate { clicks++; };
				Click(button, "datumAssignButton");
				Assert.Equal(1, clicks);
			}
		}

		[Fact]
		public void ButtonsAreEnabledOnlyWhereTheChangeIsPossible()
		{
			// A full 3-of-3 sequence with nothing selected, so all four buttons start off.
			IExternalOutputDefinition definition = Definition(3, 3);
			using (Form owner = new Form())
			{
				owner.Show();
				DatumAssignmentSetupFormEditor editor = new DatumAssignmentSetupFormEditor(definition, owner);
				editor.SetMessenger(new Messages());
				DatumAssignmentSetupForm form = FormOf(editor);
				DatumAssignmentCollectionEditPane pane = (DatumAssignmentCollectionEditPane)form.ExternalVarSetupUI;
				AssertButtons(pane, false, false, false, false);

				// The first row cannot move up and the last cannot move down. Add stays off while
				// the sequence is full.
				Click(Rows(pane)[0], "selection");
				AssertButtons(pane, false, true, false, true);
				Click(Rows(pane)[1], "selection");
				AssertButtons(pane, false, true, true, true);
				Click(Rows(pane)[2], "selection");
				AssertButtons(pane, false, true, true, false);

				// The second Delete works without a new selection, because a row is still selected
				// after the first Delete.
				Click(pane, "button_Delete");
				Click(pane, "button_Delete");
				Assert.Equal(1, definition.Assignments.Count);
				Click(Rows(pane)[0], "selection");
				AssertButtons(pane, true, true, false, false);

				// Deleting the last row leaves nothing to select, so only Add remains enabled.
				Click(pane, "button_Delete");
				Assert.Equal(0, definition.Assignments.Count);
				AssertButtons(pane, true, false, false, false);
				form.Dispose();
			}
		}

		[Fact]
		public void ProxyTakesOnlyCandidatesOfTheSet()
		{
			// The left-hand set is {Vth, Id} and the right-hand set is {Vg, Id, Vd}. "Vx" and
			// "Vth" are not in their sets, so both values stay unchanged.
			IDatumAssignment assignment = Definition(1, 1).Assignments[0];
			DatumAssignmentProxy proxy = new DatumAssignmentProxy(assignment);

			proxy.LhsProxy.SetValue(new Descriptor("Vx"));
			proxy.RhsProxy.SetValue(new Descriptor("Vth"));
			Assert.Equal("Vth", assignment.Lhs.Name);
			Assert.Equal("Vg", assignment.Rhs.Name);

			// The descriptors are new objects that match only by name. The assignment ends up
			// holding the set's own instances, not the ones passed in.
			proxy.LhsProxy.SetValue(new Descriptor("Id"));
			proxy.RhsProxy.SetValue(new Descriptor("Vd"));
			Assert.Same(assignment.LhsSet[1], assignment.Lhs);
			Assert.Same(assignment.RhsSet[2], assignment.Rhs);
		}

		[Fact]
		public void EditorCollectionMovesAndRemovesInPlace()
		{
			IDatumAssignmentSequence model = Definition(4, 4).Assignments;
			using (DatumAssignmentEditorCollection editors = new DatumAssignmentEditorCollection())
			{
				// Add returns the new row's index, 0 through 3 here.
				for (int i = 0; i < 4; i++) Assert.Equal(i, editors.Add(new DatumAssignmentProxy(model[i])));
				DatumAssignmentEditor[] rows = editors.Controls.Cast<DatumAssignmentEditor>().ToArray();

				// MoveTo(3, 0) gives the order 3,0,1,2. MoveTo(1, 2) then moves row 0 to index 2,
				// giving 3,1,0,2.
				editors.MoveTo(3, 0);
				editors.MoveTo(1, 2);
				DatumAssignmentEditor[] order = { rows[3], rows[1], rows[0], rows[2] };
				Assert.Equal(order, editors.Cast<DatumAssignmentEditor>().ToArray());
				Assert.Equal(new[] { 0, 1, 2, 3 }, order.Select(row => row.Index).ToArray());
				// Moved rows get new Index values and are laid out again in 32-pixel steps. They
				// are the same controls, so none is disposed.
				Assert.Equal(new[] { 0, 32, 64, 96 }, order.Select(row => row.Top).ToArray());
				Assert.DoesNotContain(order, row => row.IsDisposed);

				// The selected row shifts from index 2 to 1 when a row above it is removed. The
				// removed row is disposed and the remaining rows close up to 0, 32, 64.
				order[2].Selected = true;
				Assert.Equal(new[] { 2 }, editors.SelectedIndices);
				editors.RemoveAt(1);
				Assert.True(order[1].IsDisposed);
				Assert.Equal(new[] { order[0], order[2], order[3] }, editors.Cast<DatumAssignmentEditor>().ToArray());
				Assert.Equal(1, editors.IndexOf(order[2]));
				Assert.Equal(new[] { 1 }, editors.SelectedIndices);
				Assert.Equal(new[] { 0, 32, 64 }, editors.Cast<Control>().Select(row => row.Top).ToArray());
			}
		}
	}
}
