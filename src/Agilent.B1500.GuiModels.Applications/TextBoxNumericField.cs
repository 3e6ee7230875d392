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

		private class FieldCoordinator : INumericTextFieldCoordinator
		{
			private readonly TextBoxNumericField field;
			private INumericProxy proxy;
			private IItemizer itemizer = new ItemizerBase();
			private IMessenger messenger;
			private NumericKeyPad keypad;
			private string shownText;

			public event EventHandler ValueChanged;

			public FieldCoordinator(TextBoxNumericField field)
			{
				this.field = field;
			}

			public INumericProxy Proxy
			{
				get { return proxy; }
				set
				{
					if (proxy != null)
					{
						proxy.ValueChangeAsserted -= new EventHandler(Proxy_ValueChangeAsserted);
					}
					proxy = value;
					if (proxy != null)
					{
						proxy.ValueChangeAsserted += new EventHandler(Proxy_ValueChangeAsserted);
						ShowValue();
					}
				}
			}

			public IItemizer Itemizer
			{
				get { return itemizer; }
				set { itemizer = value; }
			}

			public IMessenger Messenger
			{
				get { return messenger; }
				set { messenger = value; }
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

			public void ValidateField()
			{
				try
				{
					Commit();
				}
				catch (NlsException e)
				{
					Notify(e);
					throw;
				}
			}

			/// <summary>Enter: false where the text was refused (the field keeps it).</summary>
			public bool TryCommit()
			{
				try
				{
					Commit();
					return true;
				}
				catch (NlsException e)
				{
					Notify(e);
					return false;
				}
			}

			/// <summary>Leaving the field: refused text gives way to the model's value.</summary>
			public void CommitOrShowValue()
			{
				if (!TryCommit())
				{
					ShowValue();
				}
			}

			/// <summary>A number replaces the model's script, if any.</summary>
			private void Commit()
			{
				if (proxy == null || field.Text == shownText)
				{
					return;
				}
				string text = field.Text.Trim();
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
				ShowValue();
				if (ValueChanged != null)
				{
					ValueChanged(field, EventArgs.Empty);
				}
			}

			/// <summary>Shows the model's script, else its value and unit.</summary>
			private void ShowValue()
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
				shownText = field.Text;
			}

			private void Proxy_ValueChangeAsserted(object sender, EventArgs e)
			{
				ShowValue();
			}

			private void Notify(NlsException e)
			{
				if (messenger != null)
				{
					messenger.Notify(e);
				}
			}
		}
	}
}
