/*
 * Presents the datum assignment edit pane in a fixed dialog with a Close button.
 * ExternalVarSetupUI exposes the pane through its coordinator interface so other code can drive
 * the editors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DatumAssignmentSetupForm : AutoForm
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button button_Close;
		private DatumAssignmentCollectionEditPane datumAssignmentCollectionEditPane;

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
			this.button_Close = new System.Windows.Forms.Button();
			this.datumAssignmentCollectionEditPane = new DatumAssignmentCollectionEditPane();
			this.SuspendLayout();
			// 
			// button_Close
			// 
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Close.Font = new System.Drawing.Font("Tahoma", 9f);
			this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Close.Location = new System.Drawing.Point(217, 332);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(86, 24);
			this.button_Close.TabIndex = 3;
			this.button_Close.Text = "Close";
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// datumAssignmentCollectionEditPane
			// 
			this.datumAssignmentCollectionEditPane.Add_Enabled = true;
			this.datumAssignmentCollectionEditPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.datumAssignmentCollectionEditPane.Delete_Enabled = true;
			this.datumAssignmentCollectionEditPane.Down_Enabled = true;
			this.datumAssignmentCollectionEditPane.Font = new System.Drawing.Font("MS UI Gothic", 9f);
			this.datumAssignmentCollectionEditPane.Location = new System.Drawing.Point(0, 0);
			this.datumAssignmentCollectionEditPane.Name = "datumAssignmentCollectionEditPane";
			this.datumAssignmentCollectionEditPane.Size = new System.Drawing.Size(520, 314);
			this.datumAssignmentCollectionEditPane.TabIndex = 4;
			this.datumAssignmentCollectionEditPane.Up_Enabled = true;
			// 
			// DatumAssignmentSetupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(512, 372);
			this.ControlBox = false;
			this.Controls.Add(this.datumAssignmentCollectionEditPane);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DatumAssignmentSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "External Variable Setup";
			this.ResumeLayout(false);
		}
		#endregion

		public DatumAssignmentSetupForm()
		{
			InitializeComponent();
		}

		private void button_Close_Click(object sender, System.EventArgs e)
		{
			// The form is hidden rather than closed, so the same instance and its pane contents
			// can be shown again. Escape triggers this too, because the button is also the
			// CancelButton.
			this.Hide();
		}

		/// <summary>
		/// Returns the pane that this form holds, not a copy.
		/// </summary>
		public IDatumAssignmentsEditCoordinatorUI ExternalVarSetupUI
		{
			get	{ return datumAssignmentCollectionEditPane; }
		}
	}
}
