/*
 * Tests of the output-parameter edit panes, with each Theory running once for the scalar pane and
 * once for the list display pane. Bench builds the model sequence, the pane and its controller,
 * and shows them in a host form. Tests click buttons and rows by control name and check the model,
 * the rows and the button states. Bench also records each EditMenuChangeRequest as a named menu
 * state plus its source, so tests can check the edit menu as focus and the user account change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class OutputParamTests
	{
		private class Bracketing : ItemizerBase
		{
			public override string Itemize(IDescriptor descriptor) { return "<" + descriptor.Name + ">"; }
		}

		// A shown pane of either kind (vector: the list display) joined by its controller to a model holding the
		// first count candidates, at most 3; EditMenuChangeRequest is logged as "State@pane" or "State@box".
		private sealed class Bench : IDisposable
		{
			/// <summary>
			/// OperatorAccount is the account for which the edit menu takes its reduced states. It
			/// is RemoteScriptOperator for the list display and Operator for the scalar pane.
			/// </summary>
			public readonly Form Host = new Form();
			public readonly TitledParamCollectionEditPane Pane;
			public readonly OutputDatumCollectionEditController Controller;
			public readonly IDescriptorSet Candidates;
			public readonly IOutputDatumSequence Model;
			public readonly MenuStateList.UserAccountState OperatorAccount;
			public readonly Action<MenuStateList.UserAccountState> SetEditMenu;
			public readonly List<string> Menu = new List<string>();

			public Bench(bool vector, int count)
			{
				// Each pane kind has its own three candidates. The model holds the first count of
				// them.
				Candidates = vector ? new DescriptorSet("Id", "Vg", "Gm") : new DescriptorSet("Vth", "Gm", "Ron");
				Model = Sequence(Candidates, count);
				if (vector)
				{
					ListDisplayParamCollectionEditPane pane = new ListDisplayParamCollectionEditPane();
					pane.EditMenuChangeRequest += Log;
					Controller = new ListDisplayParamCollectionEditController(Model, pane);
					OperatorAccount = MenuStateList.UserAccountState.RemoteScriptOperator;
					SetEditMenu = pane.SetEditMenu;
					Pane = pane;
				}
				else
				{
					OutputParamCollectionEditPane pane = new OutputParamCollectionEditPane();
					pane.EditMenuChangeRequest += Log;
					Controller = new OutputParamCollectionEditController(Model, pane);
					OperatorAccount = MenuStateList.UserAccountState.Operator;
					SetEditMenu = pane.SetEditMenu;
					Pane = pane;
				}
				Host.Controls.Add(Pane);
				Host.Show();
				// Processes the messages queued by Show before any test reads the pane.
				Application.DoEvents();
			}

			public Control[] Rows
			{
				get { return Pane.Controls.Find("editors", true)[0].Controls.Cast<Control>().ToArray(); }
			}

			public bool NoEntryShown
			{
				// The label counts as shown whenever it is found among the pane's descendants. Its
				// Visible property is not checked.
				get { return Pane.Controls.Find("label_NoEntry", true).Length == 1; }
			}

			public ComboBoxDescriptorField Box(int row)
			{
				return (ComboBoxDescriptorField)Rows[row].Controls.Find("comboBox_Name", true)[0];
			}

			public void Click(string button)
			{
				((Button)Pane.Controls.Find(button, true)[0]).PerformClick();
				Application.DoEvents();
			}

			public void SelectRow(int row)
			{
				((RadioButton)Rows[row].Controls.Find("radioButton_Selected", true)[0]).PerformClick();
				Application.DoEvents();
			}

			public void Focus(Control control)
			{
				control.Focus();
				Application.DoEvents();
			}

			public void AssertButtons(bool add, bool delete, bool up, bool down)
			{
				Assert.Equal(new[] { add, delete, up, down }, new[] { Pane.Add_Enabled, Pane.Delete_Enabled, Pane.Up_Enabled, Pane.Down_Enabled });
			}

			private void Log(int[] list, IEditMenu menu)
			{
				MenuStateList states = new MenuStateList();
				// Matches the reported array against MenuStateList's known states, giving "?" when
				// none matches.
				string name = list.SequenceEqual(states.MenuEditInitState) ? "Init"
					: list.SequenceEqual(states.MenuEditButtonSelectState) ? "ButtonSelect"
					: list.SequenceEqual(states.MenuEditVariousBoxSelectState) ? "BoxSelect"
					: list.SequenceEqual(states.MenuEditVariousBoxSelectOperatorState) ? "BoxSelectOperator" : "?";
				// The source is told apart by reference: the pane itself, or one of the combo
				// rows.
				Menu.Add(name + (menu == Pane ? "@pane" : menu is ComboBoxDescriptorField ? "@box" : "@?"));
			}

			public void Dispose()
			{
				// Disposing the host also disposes the pane and its rows.
				Host.Dispose();
			}
		}

		private static IOutputDatumSequence Sequence(IDescriptorSet candidates, int count)
		{
			// Room for three, and row i is set to candidate i. A count above 3 fails at Add.
			OutputDatumSequence data = new OutputDatumSequence(3, candidates);
			for (int i = 0; i < count; i++) data.Add().Datum = candidates[i];
			return data;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PaneEditsTheModelsOutputParameters(bool vector)
		{
			using (Bench bench = new Bench(vector, 2))
			{
				IOutputDatumSequence model = bench.Model;
				Assert.Equal(2, bench.Rows.Length);
				Assert.Equal(new[] { bench.Candidates[0].Name, bench.Candidates[1].Name }, new[] { bench.Box(0).Text, bench.Box(1).Text });
				Assert.False(bench.NoEntryShown);

				bench.Click("button_Add");
				Assert.Equal(3, model.Count);
				Assert.Equal(3, bench.Rows.Length);
				Assert.False(bench.NoEntryShown);
				Assert.False(bench.Pane.Add_Enabled);

				IOutputDatum third = model[2];
				bench.SelectRow(2);
				bench.Click("button_Up");
				Assert.Same(third, model[1]);
				// Down works without reselecting, because the selection follows the moved row.
				bench.Click("button_Down");
				Assert.Same(third, model[2]);

				bench.Box(0).SelectedIndex = 2;
				Assert.Same(bench.Candidates[2], model[0].Datum);

				// The moved third parameter is still selected, so Delete removes it.
				bench.Click("button_Delete");
				Assert.Equal(2, model.Count);
				Assert.DoesNotContain(third, new[] { model[0], model[1] });

				// Focusing Add reports ButtonSelect. Select through IEditMenu then acts as Add,
				// bringing the count back to 3.
				bench.Focus(bench.Pane.Controls.Find("button_Add", true)[0]);
				Assert.Equal("ButtonSelect@pane", bench.Menu.Last());
				((IEditMenu)bench.Pane).Select();
				Assert.Equal(3, model.Count);
				Assert.Equal(3, bench.Rows.Length);

				// Deletes by always selecting row 0, until the empty pane shows its label.
				while (model.Count > 0)
				{
					bench.SelectRow(0);
					bench.Click("button_Delete");
				}
				Assert.Empty(bench.Rows);
				Assert.True(bench.NoEntryShown);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ButtonsAreEnabledOnlyWhereTheChangeIsPossible(bool vector)
		{
			using (Bench bench = new Bench(vector, 3))
			{
				bench.SelectRow(0);
				bench.AssertButtons(false, true, false, true);
				bench.SelectRow(1);
				bench.AssertButtons(false, true, true, true);
				bench.SelectRow(2);
				bench.AssertButtons(false, true, true, false);

				// After the last row is deleted, the selection moves to the new last row. Up and
				// Delete stay enabled, Down goes off, and Add returns.
				bench.Click("button_Delete");
				bench.AssertButtons(true, true, true, false);
				bench.SelectRow(0);
				bench.Click("button_Delete");
				bench.SelectRow(0);
				bench.AssertButtons(true, true, false, false);
				bench.Click("button_Delete");
				bench.AssertButtons(true, false, false, false);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SynchronizeShowsAnotherListItemizedAndTheLabelOnlyForAnEmptyOne(bool vector)
		{
			using (Bench bench = new Bench(vector, 0))
			{
				// An empty model shows the label and leaves only Add enabled.
				Assert.True(bench.NoEntryShown);
				bench.AssertButtons(true, false, false, false);

				bench.Controller.Synchronize(Sequence(bench.Candidates, 2));
				Assert.False(bench.NoEntryShown);
				IOutputDatumSequence other = Sequence(bench.Candidates, 3);
				// The itemizer is set before Synchronize, so the rows come up bracketed.
				// Candidates 2, 1, 2 are shown. With nothing selected and the sequence full, every
				// button is off, and editing row 0 writes to the new sequence.
				other[0].Datum = bench.Candidates[2];
				bench.Controller.SetItemizer(new Bracketing());
				bench.Controller.Synchronize(other);
				Assert.Equal(new[] { 2, 1, 2 }.Select(i => "<" + bench.Candidates[i].Name + ">"), bench.Rows.Select((row, i) => bench.Box(i).Text));
				bench.AssertButtons(false, false, false, false);
				bench.Box(0).SelectedIndex = 1;
				Assert.Same(bench.Candidates[1], other[0].Datum);

				// Synchronizing to an empty sequence removes every row and brings the label back.
				bench.Controller.Synchronize(Sequence(bench.Candidates, 0));
				Assert.Empty(bench.Rows);
				Assert.True(bench.NoEntryShown);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void EditMenuStateFollowsTheFocusAndTheUserAccount(bool vector)
		{
			using (Bench bench = new Bench(vector, 1))
			{
				Control button = bench.Pane.Controls.Find("button_Add", true)[0];
				foreach (MenuStateList.UserAccountState account in Enum.GetValues(typeof(MenuStateList.UserAccountState)))
				{
					// Under the operator account, focusing Add reports Init. Setting the menu
					// again reports the pane's Init and then the combo's reduced state. Other
					// accounts report ButtonSelect once.
					bool isOperator = account == bench.OperatorAccount;
					bench.SetEditMenu(account);

					bench.Focus(button);
					Assert.Equal(isOperator ? "Init@pane" : "ButtonSelect@pane", bench.Menu.Last());
					bench.Menu.Clear();
					bench.SetEditMenu(account);
					Assert.Equal(isOperator ? new[] { "Init@pane", "BoxSelectOperator@box" } : new[] { "ButtonSelect@pane" }, bench.Menu);

					// With the combo focused, the operator account gets BoxSelectOperator and the
					// others BoxSelect. Setting the menu again repeats that one state.
					bench.Focus(bench.Box(0));
					Assert.Equal(isOperator ? "BoxSelectOperator@box" : "BoxSelect@box", bench.Menu.Last());
					bench.Menu.Clear();
					bench.SetEditMenu(account);
					Assert.Equal(new[] { isOperator ? "BoxSelectOperator@box" : "BoxSelect@box" }, bench.Menu);
				}
			}
		}
	}
}
