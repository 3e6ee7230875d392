/*
 * Lists datum assignment editors inside a titled pane and shows a placeholder instruction label
 * only while the list is empty. The pane watches the editor collection's ControlAdded and
 * ControlRemoved events. Adding an editor removes the label. Removing the last editor puts the
 * label back in front and resets the Add, Delete, Up and Down buttons. Callers reach the editors
 * through Editors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DatumAssignmentCollectionEditPane : TitledParamCollectionEditPane, IDatumAssignmentsEditCoordinatorUI
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label instructions;
		private DatumAssignmentEditorCollection editors;
		private System.Windows.Forms.Label extVarLabel;
		private System.Windows.Forms.Label label1;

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
			this.instructions = new System.Windows.Forms.Label();
			this.extVarLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.editors = new Agilent.B1500.GuiModels.Applications.DatumAssignmentEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(520, 22);
			this.label_Caption.Text = "Variable assignments";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(222, 3);
			this.button_Add.TabStop = true;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(294, 3);
			this.button_Delete.TabStop = true;
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(366, 3);
			this.button_Up.TabStop = true;
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(438, 3);
			this.button_Down.TabStop = true;
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.label1);
			this.basepanel.Controls.Add(this.extVarLabel);
			this.basepanel.Controls.Add(this.instructions);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Size = new System.Drawing.Size(520, 266);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.instructions, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			this.basepanel.Controls.SetChildIndex(this.extVarLabel, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.label1, 0);
			// 
			// instructions
			// 
			this.instructions.Font = new System.Drawing.Font("Tahoma", 9.75f);
			this.instructions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.instructions.Location = new System.Drawing.Point(128, 96);
			this.instructions.Name = "instructions";
			this.instructions.Size = new System.Drawing.Size(264, 32);
			this.instructions.TabIndex = 17;
			this.instructions.Text = "To add an assignment, press the [Add] button in this area.";
			// 
			// extVarLabel
			// 
			this.extVarLabel.AutoSize = true;
			this.extVarLabel.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
			this.extVarLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.extVarLabel.Location = new System.Drawing.Point(56, 32);
			this.extVarLabel.Name = "extVarLabel";
			this.extVarLabel.Size = new System.Drawing.Size(126, 16);
			this.extVarLabel.TabIndex = 78;
			this.extVarLabel.Text = "External variable :";
			this.extVarLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(296, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 16);
			this.label1.TabIndex = 79;
			this.label1.Text = "Measurement data :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// editors
			// 
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(8, 56);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(496, 200);
			this.editors.TabIndex = 16;
			// 
			// DatumAssignmentCollectionEditPane
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9f);
			this.Name = "DatumAssignmentCollectionEditPane";
			this.Size = new System.Drawing.Size(520, 288);
			this.basepanel.ResumeLayout(false);
			this.basepanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion


		public DatumAssignmentCollectionEditPane()
		{
			InitializeComponent();

			// These handlers keep the placeholder label and the button states in step with the
			// editor list.
			editors.ControlAdded += HandleEditorAdded;
			editors.ControlRemoved += HandleEditorRemoved;
		}



		#region Interfaces
		public IDatumAssignmentEditorCollectionUI Editors
		{
			get	{ return editors; }
		}		
		#endregion Interfaces


		#region Private methods
		private void HandleEditorAdded(object sender, ControlEventArgs e)
		{
			// Only DatumAssignmentEditor children hide the label; any other control added to
			// editors leaves it in place.
			if(e.Control is DatumAssignmentEditor)
				basepanel.Controls.Remove(instructions);
		}
		

		private void HandleEditorRemoved(object sender, ControlEventArgs e)
		{
			// Once the count reaches 0, the label is re-added and moved to child index 0 so it
			// sits on top of the other controls in basepanel.
			if(0 == editors.Count)
			{
				basepanel.Controls.Add(instructions);
				basepanel.Controls.SetChildIndex(instructions, 0);
			}

			// Removing an editor leaves nothing selected, so only Add stays enabled. This runs for
			// every removal, not only the last one.
			Add_Enabled = true;
			Delete_Enabled = false;
			Up_Enabled = false;
			Down_Enabled = false;
		}
		#endregion Private methods
	}
}
