/*
 * Edits one assignment as a row made of a selection radio button and two combo box fields, a
 * left-hand and a right-hand side. SetProxy, SetItemizer and SetMessenger pass settings to the
 * coordinators of both fields: each field gets its own side's proxy, and both share the same
 * itemizer and messenger. Clicking the radio button or entering either field raises Item_Clicked
 * with this editor. The owning collection uses that event to decide which row is selected. The
 * hidden assignmentSymbol label only receives label styling when the control loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DatumAssignmentEditor : ParamEditor, IDatumAssignmentEditorUI
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton selection;
		private Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField lhs;
		private Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField rhs;
		/// <summary>
		/// This label is invisible, disabled and has a size of 0 by 0. Its only use is as the
		/// target of FieldLabelTraits in OnLoad.
		/// </summary>
		private System.Windows.Forms.Label assignmentSymbol;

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
			this.selection = new System.Windows.Forms.RadioButton();
			this.lhs = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
			this.rhs = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
			this.assignmentSymbol = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// selection
			// 
			this.selection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.selection.Location = new System.Drawing.Point(16, 2);
			this.selection.Name = "selection";
			this.selection.Size = new System.Drawing.Size(26, 25);
			this.selection.TabIndex = 4;
			// 
			// lhs
			// 
			this.lhs.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.lhs.Font = new System.Drawing.Font("Tahoma", 9f);
			this.lhs.Items = new object[0];
			this.lhs.Location = new System.Drawing.Point(48, 4);
			this.lhs.Name = "lhs";
			this.lhs.SelectedIndex = -1;
			this.lhs.SelectionLength = 0;
			this.lhs.SelectionOnly = false;
			this.lhs.SelectionStart = 0;
			this.lhs.Size = new System.Drawing.Size(176, 26);
			this.lhs.TabIndex = 5;
			this.lhs.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// rhs
			// 
			this.rhs.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.rhs.Font = new System.Drawing.Font("Tahoma", 9f);
			this.rhs.Items = new object[0];
			this.rhs.Location = new System.Drawing.Point(288, 4);
			this.rhs.Name = "rhs";
			this.rhs.SelectedIndex = -1;
			this.rhs.SelectionLength = 0;
			this.rhs.SelectionOnly = false;
			this.rhs.SelectionStart = 0;
			this.rhs.Size = new System.Drawing.Size(176, 26);
			this.rhs.TabIndex = 6;
			this.rhs.Enter += new System.EventHandler(this.editor_Enter);
			// 
			// assignmentSymbol
			// 
			this.assignmentSymbol.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.assignmentSymbol.Enabled = false;
			this.assignmentSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.assignmentSymbol.Location = new System.Drawing.Point(-8, 0);
			this.assignmentSymbol.Name = "assignmentSymbol";
			this.assignmentSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.assignmentSymbol.Size = new System.Drawing.Size(0, 0);
			this.assignmentSymbol.TabIndex = 0;
			this.assignmentSymbol.Visible = false;
			// 
			// DatumAssignmentEditor
			// 
			this.Controls.Add(this.assignmentSymbol);
			this.Controls.Add(this.rhs);
			this.Controls.Add(this.lhs);
			this.Controls.Add(this.selection);
			this.Name = "DatumAssignmentEditor";
			this.Size = new System.Drawing.Size(464, 32);
			this.ResumeLayout(false);

		}
		#endregion


		public DatumAssignmentEditor()
		{
			InitializeComponent();
			
			selection.Click += new EventHandler(HandleSelectionClicked);
		}		

		#region Overridden methods
		/// <summary>
		/// The selection state lives entirely in the radio button's Checked value.
		/// </summary>
		public override bool Selected
		{
			get { return selection.Checked; }
			set { selection.Checked = value; }
		}
		#endregion Overridden methods

		#region Interfaces
		public void SetProxy(DatumAssignmentProxy proxy)
		{
			// A null proxy is rejected before either field is touched.
			// DatumAssignmentEditorCollection passes its proxy through an "as" cast, so a proxy of
			// any other type also ends here.
			if(null == proxy) throw new ArgumentNullException();

			lhs.Coordinator.Proxy = proxy.LhsProxy;
			rhs.Coordinator.Proxy = proxy.RhsProxy;
		}


		public void SetItemizer(IItemizer itemizer)
		{
			// The same itemizer instance is shared by both sides.
			lhs.Coordinator.Itemizer = itemizer;
			rhs.Coordinator.Itemizer = itemizer;
		}


		public void SetMessenger(IMessenger messenger)
		{
			lhs.Coordinator.Messenger = messenger;
			rhs.Coordinator.Messenger = messenger;
		}
		#endregion Interfaces

		#region Overrides
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// A new traits object is applied on every load. It styles only assignmentSymbol.
			FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
			fieldLabelTraits.ApplyTo(assignmentSymbol);
		}
		#endregion Overrides

		#region Private methods
		private void HandleSelectionClicked(object sender, EventArgs e)
		{
			OnItemClicked( new ParamEditEventArgs(this) );
		}


		/// <summary>
		/// Lets tabbing or clicking into either combo box select the row just as a click on the
		/// radio button does.
		/// </summary>
		private void editor_Enter(object sender, EventArgs e) 
		{
			OnItemClicked( new ParamEditEventArgs(this) );
		}
		#endregion Private methods
	}
}
