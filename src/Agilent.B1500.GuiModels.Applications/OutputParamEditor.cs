/*
 * Shows one output-parameter row: a radio button that marks the row as selected and a name combo
 * box bound to the NameProxy of an IScalarOutputParamProxy. The editor owns its assigned proxy and
 * disposes it when it is replaced or when the editor is disposed. Focus changes inside the row
 * raise EditMenuChangeRequest with a menu state chosen by the stored user account state, always
 * naming the combo box as the target. Clicking the radio button or entering the combo box reports
 * the row as clicked through the base OnItemClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.BasicTypes;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	public class OutputParamEditor: ParamEditor, IOutputParamEditorUI, IOutputParamEditorUIManipulator, IItemizing, IMessaging
	{
		/// <summary>
		/// 必要なデザイナ 
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private RadioButton radioButton_Selected;
		private ComboBoxDescriptorField comboBox_Name;
		#region Fields
		private MenuStateList stateList = new MenuStateList();
		private MenuStateList.UserAccountState	userAccountState;
		private IScalarOutputParamProxy proxy;

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (proxy != null) proxy.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.comboBox_Name = new ComboBoxDescriptorField();
			this.SuspendLayout();
			// 
			// radioButton_Selected
			// 
			this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton_Selected.Location = new System.Drawing.Point(16, 7);
			this.radioButton_Selected.Name = "radioButton_Selected";
			this.radioButton_Selected.Size = new System.Drawing.Size(16, 16);
			this.radioButton_Selected.TabIndex = 5;
			this.radioButton_Selected.Enter += new System.EventHandler(this.radioButton_Selected_Enter);
			// 
			// comboBox_Name
			// 
			this.comboBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.comboBox_Name.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Name.Items = new object[0];
			this.comboBox_Name.Location = new System.Drawing.Point(48, 4);
			this.comboBox_Name.Name = "comboBox_Name";
			this.comboBox_Name.SelectedIndex = -1;
			this.comboBox_Name.SelectionLength = 0;
			this.comboBox_Name.SelectionOnly = false;
			this.comboBox_Name.SelectionStart = 0;
			this.comboBox_Name.Size = new System.Drawing.Size(176, 26);
			this.comboBox_Name.TabIndex = 7;
			this.comboBox_Name.Enter += new System.EventHandler(this.comboBox_Name_Enter);
			// 
			// OutputParamEditor
			// 
			this.Controls.Add(this.comboBox_Name);
			this.Controls.Add(this.radioButton_Selected);
			this.Name = "OutputParamEditor";
			this.Size = new System.Drawing.Size(224, 32);
			this.Leave += new System.EventHandler(this.OutputParamEditor_Leave);
			this.ResumeLayout(false);

		}
		#endregion
	
		#region Constructor
		public OutputParamEditor()
		{
			proxy = null;
			InitializeComponent();



			this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
			comboBox_Name.Enter += new EventHandler(this.editor_Click);
		}
		#endregion
		
		#region IOutputParamEditorUIManipulator members
		/// <summary>
		/// The selection is held only by the radio button's check state, which the collection sets
		/// so that a single row is selected.
		/// </summary>
		override public bool Selected
		{
			get
			{
				return radioButton_Selected.Checked;
			}
			set
			{
				radioButton_Selected.Checked = value;
			}
		}

		public string ParamName
		{
			get
			{
				return comboBox_Name.Text;
			}
			set
			{
				comboBox_Name.Text = value;
			}
		}
		#endregion

		#region Edit menu state
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;
			if(editMenuChangeRequest != null)
			{

				// Operators always get the operator state, even without focus. Other accounts get
				// the box-select state only while the combo box has focus. With no subscriber,
				// nothing is sent.
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Name);		
				}
				else
				{

					if (comboBox_Name.Focused)
					{
						editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, comboBox_Name);		
					}
				}
			}
		}
		#endregion

		#region IOutputParamEditorUI members
		public void Assign(IScalarOutputParamProxy proxy)
		{
			// A different proxy replaces the old one, which is disposed first. Assigning the same
			// instance again keeps it alive. A non-null proxy has its NameProxy bound to the combo
			// box.
			if (this.proxy != null && ! object.ReferenceEquals(this.proxy, proxy)) this.proxy.Dispose();
			if ((this.proxy = proxy) != null)
			{
				comboBox_Name.Coordinator.Proxy = this.proxy.NameProxy;
			}
		}
		#endregion

		#region IItemizing members
		public void SetItemizer(IItemizer argItemizer)
		{
			// The itemizer and the messenger go straight to the combo box's coordinator.
			comboBox_Name.Coordinator.Itemizer = argItemizer;
		}
		#endregion

		#region IMessaging members
		public void SetMessenger(IMessenger argMessenger)
		{
			comboBox_Name.Coordinator.Messenger = argMessenger;
		}
		#endregion

		#region Edit menu change request event
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}
		#endregion 

		#region Item clicked
		private void radioButton_Selected_Click(object sender, System.EventArgs e)
		{
			// The radio button click and the combo box's Enter both report this editor as clicked.
			// The combo box's Enter also runs comboBox_Name_Enter.
			this.OnItemClicked(new ParamEditEventArgs(this));
		}

		private void editor_Click(object sender, System.EventArgs e)
		{
			this.OnItemClicked(new ParamEditEventArgs(this));
		}
		#endregion
		#region Focus events
		private void comboBox_Name_Enter(object sender, System.EventArgs e)
		{

			if(editMenuChangeRequest != null)
			{
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Name);
				}
				else
				{
					editMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, comboBox_Name);
				}
			}
		}
		private void OutputParamEditor_Leave(object sender, System.EventArgs e)
		{
			// Leaving the row or focusing its radio button returns the menu to its initial state,
			// still naming the combo box as the target.
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditInitState, comboBox_Name);
			}
		}
		private void radioButton_Selected_Enter(object sender, System.EventArgs e)
		{
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditInitState, comboBox_Name);
			}
		}
		#endregion
	}
}
