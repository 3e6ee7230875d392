using System;
using System.Globalization;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A text box showing a number of the model (or its script) with the proxy's unit. Typed text goes to the
	/// proxy on Enter, on leaving the field or on ValidateField: a number (invariant culture, the unit may
	/// follow) or, where the proxy takes one, a script.
	/// </summary>
	public class TextBoxNumericField : TextBox, IEditMenu
	{
		private readonly FieldCoordinator coordinator;

		public TextBoxNumericField()
		{
			coordinator = new FieldCoordinator(this);
		}

		public INumericTextFieldCoordinator Coordinator
		{
			get { return coordinator; }
		}

		/// <summary>Whether a press on the field opens the numeric keypad its coordinator keeps (SetKeypad).</summary>
		public bool ToggledNumericKeyPadButton { get; set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (ToggledNumericKeyPadButton)
			{
				coordinator.OpenKeypad();
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			coordinator.CommitOrShowValue();
			base.OnLeave(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && !coordinator.TryCommit())
			{
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#region IEditMenu (Cut, Copy, Paste and SelectAll are TextBoxBase's)
		public void Delete()
		{
			if (!ReadOnly)
			{
				SelectedText = string.Empty;
			}
		}

		public void Rename()
		{
		}

		public void DeleteAll()
		{
		}

		void IEditMenu.Select()
		{
		}

		public void UnSelectAll()
		{
		}

		public void Extended()
		{
		}

		public void RemarkFlag()
		{
		}
		#endregion IEditMenu

		private class FieldCoordinator : TextFieldCoordinator, INumericTextFieldCoordinator
		{
			private readonly TextBoxNumericField field;
			private INumericProxy proxy;
			private NumericKeyPad keypad;

			public FieldCoordinator(TextBoxNumericField field) : base(field)
			{
				this.field = field;
			}

			public INumericProxy Proxy
			{
				get { return proxy; }
				set
				{
					proxy = value;
					Bind(value);
				}
			}

			public void SetKeypad(NumericKeyPad keypad)
			{
				this.keypad = keypad;
			}

			/// <summary>Opens the keypad, where one was given, on the field.</summary>
			public void OpenKeypad()
			{
				if (keypad != null)
				{
					keypad.Open(field);
				}
			}

			/// <summary>A number replaces the model's script, if any.</summary>
			protected override void Commit(string text)
			{
				text = text.Trim();
				string number = text;
				string unit = proxy.GetUnit();
				if (!string.IsNullOrEmpty(unit) && number.EndsWith(unit, StringComparison.Ordinal))
				{
					number = number.Substring(0, number.Length - unit.Length);
				}
				double value;
				if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				{
					if (proxy.AcceptsScript)
					{
						proxy.SetScript(string.Empty);
					}
					proxy.SetValue(new QualifiedDouble(value));
				}
				else if (proxy.AcceptsScript)
				{
					proxy.SetScript(text);
				}
				else
				{
					throw new NlsException("\"" + text + "\" is not a number.");
				}
				OnValueChanged();
			}

			/// <summary>Shows the model's script, else its value and unit.</summary>
			protected override void ShowValue()
			{
				string script = proxy.GetScript();
				if (!string.IsNullOrEmpty(script))
				{
					field.Text = script;
				}
				else
				{
					string unit = proxy.GetUnit();
					string text = proxy.GetValue().Value.ToString(CultureInfo.InvariantCulture);
					field.Text = string.IsNullOrEmpty(unit) ? text : text + " " + unit;
				}
				Shown();
			}
		}
	}
}
