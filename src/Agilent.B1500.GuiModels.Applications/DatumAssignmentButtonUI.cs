/*
 * Wraps a single docked button in a user control and sends the button's clicks to subscribers of
 * this control's own Click event, with this control as the sender. A private no-op handler keeps
 * the delegate chain non-empty, so a click is always dispatched without a null check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DatumAssignmentButtonUI : System.Windows.Forms.UserControl, IDatumAssignmentButtonUI
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button datumAssignButton;

		/// <summary>
		/// Holds the private delegate chain behind Click. The constructor seeds it with Fallback.
		/// </summary>
		protected EventHandler onClick;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.datumAssignButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// datumAssignButton
			// 
			this.datumAssignButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.datumAssignButton.Font = new System.Drawing.Font("Tahoma", 9F);
			this.datumAssignButton.Location = new System.Drawing.Point(0, 0);
			this.datumAssignButton.Name = "datumAssignButton";
			this.datumAssignButton.Size = new System.Drawing.Size(324, 24);
			this.datumAssignButton.TabIndex = 5;
			this.datumAssignButton.Text = "Assign to external variables...";
			this.datumAssignButton.Click += new System.EventHandler(this.datumAssignButton_Click);
			// 
			// DatumAssignmentButtonUI
			// 
			this.Controls.Add(this.datumAssignButton);
			this.Name = "DatumAssignmentButtonUI";
			this.Size = new System.Drawing.Size(324, 24);
			this.ResumeLayout(false);

		}
		#endregion


		public DatumAssignmentButtonUI()
		{
			InitializeComponent();
			
			// default handler
			onClick = Fallback;
		}


		#region Interfaces
		/// <summary>
		/// Subscribers here receive clicks from the inner button, not clicks on the control's own
		/// surface.
		/// </summary>
		public event EventHandler Click
		{
			add { onClick += value; }
			remove { onClick -= value; }
		}
		#endregion Interfaces


		#region Private methods
		private void datumAssignButton_Click(object sender, System.EventArgs e)
		{
			// Click's remove only takes out delegates that were added, so onClick still holds
			// Fallback here even when no subscribers remain.
			onClick(this, e);
		}

		private static void Fallback(Object sender, EventArgs args)
		{}
		#endregion Private methods
	}
}
