using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The on-screen numeric keypad a numeric field may open (see TextBoxNumericField.ToggledNumericKeyPadButton).
	/// Its keys build a number in its display; OK writes that number into the field, which gives it to its proxy.
	/// Closing the keypad only hides it, so that the fields keeping it can open it again.
	/// </summary>
	public class NumericKeyPad : AutoForm
	{
		private static readonly string[] keys = { "7", "8", "9", "BS", "4", "5", "6", "CL", "1", "2", "3", "E", "0", ".", "-", "OK" };

		private System.Windows.Forms.TextBox display;
		private TextBoxNumericField field;

		public NumericKeyPad()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the keypad below field, with an empty display.
		/// </summary>
		public void Open(TextBoxNumericField field)
		{
			this.field = field;
			display.Text = string.Empty;
			Location = field.PointToScreen(new Point(0, field.Height));
			Show();
			Activate();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}

		private void InitializeComponent()
		{
			this.display = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// display
			// 
			this.display.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.display.Location = new System.Drawing.Point(4, 4);
			this.display.Name = "display";
			this.display.ReadOnly = true;
			this.display.Size = new System.Drawing.Size(172, 24);
			this.display.TabStop = false;
			this.display.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// keys: four to a row
			// 
			for (int i = 0; i < keys.Length; i++)
			{
				Button key = new Button();
				key.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
				key.Location = new System.Drawing.Point(4 + (i % 4) * 44, 32 + (i / 4) * 36);
				key.Name = "key_" + keys[i];
				key.Size = new System.Drawing.Size(40, 32);
				key.Text = keys[i];
				key.Click += new System.EventHandler(this.key_Click);
				this.Controls.Add(key);
			}
			// 
			// NumericKeyPad
			// 
			this.ClientSize = new System.Drawing.Size(180, 176);
			this.Controls.Add(this.display);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NumericKeyPad";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Keypad";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		private void key_Click(object sender, EventArgs e)
		{
			string key = ((Button)sender).Text;
			if (key == "BS")
			{
				if (display.Text.Length > 0)
				{
					display.Text = display.Text.Substring(0, display.Text.Length - 1);
				}
			}
			else if (key == "CL")
			{
				display.Text = string.Empty;
			}
			else if (key == "OK")
			{
				WriteToField();
			}
			else
			{
				display.Text += key;
			}
		}

		/// <summary>
		/// The field takes the number and the keypad hides; a refused number (the field's messenger has said why)
		/// keeps the keypad open for correction.
		/// </summary>
		private void WriteToField()
		{
			field.Text = display.Text;
			try
			{
				field.Coordinator.ValidateField();
				Hide();
			}
			catch (NlsException)
			{
			}
		}
	}
}
