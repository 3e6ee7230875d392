/*
 * Tests for the numeric text field and the descriptor combo field, each bound through its
 * coordinator to a proxy over a small in-test model. ValidateField sends the field's text to the
 * proxy. Accepted text updates the model, reformats the text and raises ValueChanged once. Refused
 * text throws NlsException, tells the messenger and leaves the model unchanged. Later tests cover
 * refreshing fields after a model change, validation when focus leaves a field, and entering a
 * number with the keypad.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using Xunit;

namespace Agilent.B1500.GuiModels.Tests
{
	public class FieldTests
	{

		// A model number with an optional script, as GraphAxisParamProxy and the thermo coordinator give them.
		private class Number
		{
			/// <summary>
			/// With Unit "V", this starting value first shows as "1.5 V".
			/// </summary>
			public IQualifiedDouble Value = new QualifiedDouble(1.5);
			public string Script = "";
			public IQualifiedDouble Get() { return Value; }
			/// <summary>
			/// Stores a new QualifiedDouble holding only the number from the given value.
			/// </summary>
			public void Set(IQualifiedDouble value) { Value = new QualifiedDouble(value.Value); }
			public string GetScript() { return Script; }
			public void SetScript(string script) { Script = script; }
			public string Unit() { return "V"; }
		}

		// A model choice, as DatumAssignmentProxy gives it.
		private class Choice
		{
			/// <summary>
			/// The value starts on V1, which is index 1 of the set, so the combo first selects
			/// index 1.
			/// </summary>
			public IDescriptorSet Set = new DescriptorSet("I1", "V1", "T");
			public IDescriptor Value = new Descriptor("V1");
			public IDescriptor Get() { return Value; }
			public void Put(IDescriptor value) { Value = value; }
			public IDescriptorSet Enum() { return Set; }
		}

		private static TextBoxNumericField NumericField(NumericProxy proxy, Messages messages, List<object> changes)
		{
			TextBoxNumericField field = new TextBoxNumericField();
			field.Coordinator.Proxy = proxy;
			field.Coordinator.Messenger = messages;
			// Records each sender, so a test can count changes and check which field raised them.
			field.Coordinator.ValueChanged += delegate(object sender, EventArgs e) { changes.Add(sender); };
			return field;
		}

		[Fact]
		public void NumericTextGoesToTheProxyAsNumberOrRefused()
		{
			Number model = new Number();
			Messages messages = new Messages();
			List<object> changes = new List<object>();
			// No script delegates are given, so any text that does not parse as a number is
			// refused.
			TextBoxNumericField field = NumericField(new NumericProxy(model.Set, model.Get, null, null, null, model.Unit), messages, changes);
			Assert.Equal("1.5 V", field.Text);

			// "2.5e-3 V" parses to 0.0025, and the field then shows the model's value in its own
			// format.
			field.Text = "2.5e-3 V";
			field.Coordinator.ValidateField();
			Assert.Equal(0.0025, model.Value.Value);
			Assert.Equal("0.0025 V", field.Text);
			Assert.Equal(new object[] { field }, changes);

			// Validating text that has not changed raises no second ValueChanged.
			field.Coordinator.ValidateField();
			Assert.Single(changes);

			// The refused text is left in the box as typed. The model keeps 0.0025, one message is
			// recorded and no change is raised.
			field.Text = "abc";
			Assert.Throws<NlsException>(() => field.Coordinator.ValidateField());
			Assert.Equal(0.0025, model.Value.Value);
			Assert.Single(messages.Told);
			Assert.Equal("abc", field.Text);
			Assert.Single(changes);
			field.Dispose();
		}

		[Fact]
		public void NumericTextIsAScriptWhereTheProxyTakesOne()
		{
			Number model = new Number();
			Messages messages = new Messages();
			List<object> changes = new List<object>();
			// With script delegates present, text that is not a number is stored as a script and
			// the value is left as it is.
			TextBoxNumericField field = NumericField(new NumericProxy(model.Set, model.Get, model.SetScript, model.GetScript, null, model.Unit), messages, changes);

			field.Text = "Vmax/2";
			field.Coordinator.ValidateField();
			Assert.Equal("Vmax/2", model.Script);
			Assert.Equal(1.5, model.Value.Value);
			Assert.Equal("Vmax/2", field.Text);

			// A plain number clears the script to "" and sets the value. Neither input produces a
			// message.
			field.Text = "3";
			field.Coordinator.ValidateField();
			Assert.Equal("", model.Script);
			Assert.Equal(3, model.Value.Value);
			Assert.Equal("3 V", field.Text);
			Assert.Equal(2, changes.Count);
			Assert.Empty(messages.Told);
			field.Dispose();
		}

		[Fact]
		public void ComboListsCandidatesAndPickingOneSetsTheProxy()
		{
			Choice model = new Choice();
			Messages messages = new Messages();
			List<object> changes = new List<object>();
			ComboBoxDescriptorField field = new ComboBoxDescriptorField();
			// SelectionOnly false lets text be typed. Setting the Proxy then fills the items from
			// Enum and selects the model's V1.
			field.Items = new object[0];
			field.SelectionOnly = false;
			field.Coordinator.Proxy = new DescriptorProxy(model.Put, model.Get, null, null, model.Enum);
			field.Coordinator.Messenger = messages;
			field.Coordinator.ValueChanged += delegate(object sender, EventArgs e) { changes.Add(sender); };
			Assert.Equal(new object[] { "I1", "V1", "T" }, field.Items);
			Assert.Equal(1, field.SelectedIndex);
			Assert.Equal("V1", field.Text);

			field.SelectedIndex = 2;
			Assert.Equal(new Descriptor("T"), model.Value);
			Assert.Equal(new object[] { field }, changes);

			// typed text: the item it names, else refused
			field.Text = "I1";
			field.Coordinator.ValidateField();
			Assert.Equal(new Descriptor("I1"), model.Value);
			Assert.Equal(2, changes.Count);

			// "X9" names no candidate, so the text is refused and the model keeps I1.
			field.Text = "X9";
			Assert.Throws<NlsException>(() => field.Coordinator.ValidateField());
			Assert.Equal(new Descriptor("I1"), model.Value);
			Assert.Single(messages.Told);
			field.Dispose();
		}

		[Fact]
		public void AssertValueChangeShowsTheModelAgainAndLeavingDropsRefusedText()
		{
			Number number = new Number();
			Choice choice = new Choice();
			Messages messages = new Messages();
			List<object> changes = new List<object>();
			NumericProxy numericProxy = new NumericProxy(number.Set, number.Get, null, null, null, number.Unit);
			DescriptorProxy descriptorProxy = new DescriptorProxy(choice.Put, choice.Get, null, null, choice.Enum);
			TextBoxNumericField numeric = NumericField(numericProxy, messages, changes);
			ComboBoxDescriptorField combo = new ComboBoxDescriptorField();
			combo.Coordinator.Proxy = descriptorProxy;

			// The models change behind the proxies. AssertValueChange refreshes both fields,
			// updating the combo's items as well as its text, and raises no ValueChanged.
			number.Value = new QualifiedDouble(-7);
			choice.Set = new DescriptorSet("A", "B");
			choice.Value = new Descriptor("B");
			numericProxy.AssertValueChange();
			descriptorProxy.AssertValueChange();
			Assert.Equal("-7 V", numeric.Text);
			Assert.Equal(new object[] { "A", "B" }, combo.Items);
			Assert.Equal("B", combo.Text);
			Assert.Empty(changes);

			Form form = new Form();
			form.Controls.Add(numeric);
			form.Controls.Add(combo);
			form.Show();
			numeric.Focus();
			Application.DoEvents();
			// Moving focus away validates the bad text. The error is told to the messenger instead
			// of being thrown, and the box goes back to the model's "-7 V".
			numeric.Text = "oops";
			combo.Focus();
			Application.DoEvents();
			Assert.Single(messages.Told);
			Assert.Equal("-7 V", numeric.Text);
			Assert.Equal(-7, number.Value.Value);
			form.Dispose();
		}

		[Fact]
		public void KeypadOpensOnAPressedFieldWhereToggledAndWritesTheKeyedNumber()
		{
			Number model = new Number();
			TextBoxNumericField field = NumericField(new NumericProxy(model.Set, model.Get, null, null, null, model.Unit), new Messages(), new List<object>());
			using (Form host = new Form())
			using (NumericKeyPad keypad = new NumericKeyPad())
			{
				host.Controls.Add(field);
				host.Show();
				field.Coordinator.SetKeypad(keypad);
				// OnMouseDown is protected, so it is called by reflection to press the field
				// without real mouse input.
				MethodInfo press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				press.Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
				Assert.False(keypad.Visible);

				// Only with the toggle on does a press open the keypad. The keys spell 2E-3, which
				// is 0.002, and OK writes it to the model and closes the keypad.
				field.ToggledNumericKeyPadButton = true;
				press.Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
				Assert.True(keypad.Visible);
				foreach (string key in new[] { "2", "E", "-", "3", "OK" })
				{
					((Button)keypad.Controls["key_" + key]).PerformClick();
				}
				Assert.Equal(0.002, model.Value.Value);
				Assert.Equal("0.002 V", field.Text);
				Assert.False(keypad.Visible);
			}
		}
	}
}
