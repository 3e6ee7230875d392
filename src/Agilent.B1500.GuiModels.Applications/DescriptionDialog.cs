/*
 * Shows read-only description text in a resizable tool window. Text assigned to Description has
 * its line endings normalized and then passes through a LanguageFilter. The text box shows what
 * the filter returns, so reading Description can differ from what was assigned. Title maps to the
 * window caption and replaces null with an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DescriptionDialog : AutoForm
	{
		private LanguageFilter filter;
		private System.Windows.Forms.TextBox textBox_Description;
		private System.Windows.Forms.Button buttonClose;

		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_Description = new System.Windows.Forms.TextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox_Description
			// 
			this.textBox_Description.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.textBox_Description.Font = new System.Drawing.Font("Tahoma", 9F);
			this.textBox_Description.Location = new System.Drawing.Point(0, 0);
			this.textBox_Description.Multiline = true;
			this.textBox_Description.Name = "textBox_Description";
			this.textBox_Description.ReadOnly = true;
			this.textBox_Description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Description.Size = new System.Drawing.Size(512, 190);
			this.textBox_Description.TabIndex = 1;
			this.textBox_Description.TabStop = false;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9F);
			this.buttonClose.Location = new System.Drawing.Point(213, 192);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(86, 24);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Close";
			// 
			// DescriptionDialog
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(512, 221);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.textBox_Description);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "DescriptionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Description";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public string Description
		{
			get { return textBox_Description.Text; }

			set
			{
				// A null value becomes empty so the Replace calls below cannot fail.
				if(value == null)
					value = String.Empty;
				
				// Collapsing CRLF first keeps existing pairs from turning into CR CR LF in the
				// next step. For example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
				value = value.Replace("\r\n", "\n");
				value = value.Replace("\n", "\r\n");

				// The filter is called through SetText followed by GetProperText, in that order.
				filter.SetText(value);
				textBox_Description.Text = filter.GetProperText();
			}
		}


		public string Title
		{
			get { return Text; }
			set { Text = (value != null)? value : string.Empty; }
		}

		public DescriptionDialog()
		{
			InitializeComponent();

			filter = new LanguageFilter();

			buttonClose.Click += new EventHandler(buttonClose_Click);
		}


		/// <summary>
		/// Setting Owner lets the CenterParent start position center the dialog on that form.
		/// </summary>
		public DescriptionDialog(Form owner) : this()
		{
			this.Owner = owner;
		}


		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
