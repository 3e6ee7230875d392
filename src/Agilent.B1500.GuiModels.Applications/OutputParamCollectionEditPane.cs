/*
 * Shows an editing pane for a list of output parameters: a titled panel holding an
 * OutputParamEditorCollection, the Add, Delete, Up and Down buttons, and a hint label that is
 * shown only while the list is empty. Menu-state requests from the editors and from the pane's own
 * buttons all leave through one EditMenuChangeRequest event. When the host calls IEditMenu.Select,
 * the focused button is turned into the base pane's add, delete or sort call. SetEditMenu stores
 * the user account state and passes it down to every editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Agilent.B1500.BasicTypes;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	public class OutputParamCollectionEditPane : TitledParamCollectionEditPane, IOutputParamsEditCoordinatorUI
	{
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		protected OutputParamEditorCollection editors;
		private System.Windows.Forms.Label label_NoEntry;
		#region Disposal and designer code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The label is disposed here because it is removed from basepanel whenever an
				// editor exists, so disposing the panel's controls would not reach it at that
				// point.
				label_NoEntry.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.editors = new OutputParamEditorCollection();
			this.label_NoEntry = new System.Windows.Forms.Label();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(420, 22);
			this.label_Caption.Text = "Parameters";
			// 
			// button_Add
			// 
			this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Add.Location = new System.Drawing.Point(131, 3);
			this.button_Add.Enter += new System.EventHandler(this.button_Enter);
			this.button_Add.Leave += new System.EventHandler(this.button_Leave);
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Delete.Location = new System.Drawing.Point(203, 3);
			this.button_Delete.Enter += new System.EventHandler(this.button_Enter);
			this.button_Delete.Leave += new System.EventHandler(this.button_Leave);
			// 
			// button_Up
			// 
			this.button_Up.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Up.Location = new System.Drawing.Point(275, 3);
			this.button_Up.Enter += new System.EventHandler(this.button_Enter);
			this.button_Up.Leave += new System.EventHandler(this.button_Leave);
			// 
			// button_Down
			// 
			this.button_Down.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.button_Down.Location = new System.Drawing.Point(347, 3);
			this.button_Down.Enter += new System.EventHandler(this.button_Enter);
			this.button_Down.Leave += new System.EventHandler(this.button_Leave);
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.label_NoEntry);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Size = new System.Drawing.Size(420, 258);
			this.basepanel.Controls.SetChildIndex(this.editors, 0);
			this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
			this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
			// 
			// editors
			// 
			this.editors.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(30, 41);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(356, 208);
			this.editors.TabIndex = 5;
			this.editors.Resize += new System.EventHandler(this.editors_Resize);
			// 
			// label_NoEntry
			// 
			this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_NoEntry.Location = new System.Drawing.Point(84, 111);
			this.label_NoEntry.Name = "label_NoEntry";
			this.label_NoEntry.Size = new System.Drawing.Size(248, 32);
			this.label_NoEntry.TabIndex = 19;
			this.label_NoEntry.Text = "To add a parameter, press the [Add] button in this area.";
			// 
			// OutputParamCollectionEditPane
			// 
			this.Name = "OutputParamCollectionEditPane";
			this.Size = new System.Drawing.Size(420, 280);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		public IOutputParamEditorCollectionUI Editors
		{
			get
			{
				return editors;
			}
		}

		#region Fields
		private MenuStateList stateList = new MenuStateList();

		private MenuStateList.UserAccountState	userAccountState;

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		#endregion

		#region Constructor
		public OutputParamCollectionEditPane()
		{
			#region Designer support
			InitializeComponent();
			#endregion

			#region Editors added and removed
			// These handlers show and hide the hint label, so they can only be attached after
			// InitializeComponent has created the editors.
			this.editors.ControlAdded += new ControlEventHandler(this.editors_EditorAdded);
			this.editors.ControlRemoved += new ControlEventHandler(this.editors_EditorRemoved);
			#endregion

			#region Edit menu requests of the editors
			editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
			#endregion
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

		#region Edit menu state
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;

			// If a button already has focus, the menu state is sent again at once so the new
			// account state applies without waiting for the next focus change. The editors are
			// updated either way.
			if (button_Add.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
			{
				if(userAccountState == MenuStateList.UserAccountState.Operator)
				{
					changeMenu(stateList.MenuEditInitState, this);
				}
				else
				{
					changeMenu(stateList.MenuEditButtonSelectState, this);
				}
			}
			editors.SetEditMenu(userAccountState);
		}
		#endregion

		#region Event handlers

		private void editors_EditorAdded(object sender, System.Windows.Forms.ControlEventArgs e)
		{
			// Only OutputParamEditor children count here. The label leaves basepanel as soon as
			// the first editor arrives.
			if (e.Control is OutputParamEditor)
			{
				//the panel remove 
				this.basepanel.Controls.Remove(label_NoEntry);
			}
		}

		private void editors_EditorRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
		{
			//The count of editors is zero?
			if (editors.Count == 0)
			{
				//the panel add
				this.basepanel.Controls.Add(label_NoEntry);
				// Index 0 brings the label to the front so the editors panel does not cover it. As
				// an example, centring with the designer sizes gives Left = 30 + 356/2 - 248/2 =
				// 84 and Top = 41 + 208/2 - 32/2 = 129.
				this.basepanel.Controls.SetChildIndex(label_NoEntry, 0);

				//position modify
				label_NoEntry.Left = editors.Left + (editors.Width / 2) - (label_NoEntry.Width / 2);
				label_NoEntry.Top  = editors.Top + (editors.Height / 2) - (label_NoEntry.Height / 2);

				button_Add.Focus();
			}

			// After any removal, the button states are reset: Add is on, and Delete, Up and Down
			// are off.
			Add_Enabled = true;
			Delete_Enabled = false;
			Up_Enabled = false;
			Down_Enabled = false;
		}

		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			changeMenu(list, menu);
		}

		#region GotFocus of the buttons
		private void button_Enter(object sender, System.EventArgs e)
		{
			// Operators get the initial menu state even when a button has focus. Other accounts
			// get the button-select state.
			if(userAccountState == MenuStateList.UserAccountState.Operator)
			{
				changeMenu(stateList.MenuEditInitState, this);
			}
			else
			{
				changeMenu(stateList.MenuEditButtonSelectState, this);
			}
		}
		#endregion 

		#region LostFocus of the buttons
		private void button_Leave(object sender, System.EventArgs e)
		{
			changeMenu(stateList.MenuEditInitState, this);
		}
		#endregion 

		#region Edit menu change request
		/// <summary>
		/// Requests from the buttons and those relayed from the editors all pass through here. With
		/// no subscriber, they are dropped.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
			{ 
				editMenuChangeRequest(list, menu);
			}
		}
		#endregion

		#region IEditMenu implementation
		public void Cut()
		{
			//nothing. 
		}

		public void Copy()
		{
			//nothing.
		}

		public void Paste()
		{
			//nothing.
		}

		public void Rename()
		{
			//nothing.
		}

		public void Delete()
		{
			//nothing.
		}

		public void DeleteAll()
		{
			//nothing.
		}

		void IEditMenu.Select()
		{
			// These are separate ifs, but only one control can hold focus, so at most one action
			// runs. If no button has focus, Select does nothing. Up and Down differ only in the
			// sort direction given to OnSortItem.
			if (button_Add.Focused)
			{
				OnAddItem();
			}
			if (button_Delete.Focused)
			{
				OnDeleteItem(new ParamEditEventArgs());
			}
			if (button_Up.Focused)
			{
				ParamEditSortEventArgs e = new ParamEditSortEventArgs();
				e.Direction = ParamEditSortEventArgs.SortDirection.Up;
				OnSortItem(e);
			}
			if (button_Down.Focused)
			{
				ParamEditSortEventArgs e = new ParamEditSortEventArgs();
				e.Direction = ParamEditSortEventArgs.SortDirection.Down;
				OnSortItem(e);
			}
		}

		public void SelectAll()
		{
			//nothing.
		}

		public void UnSelectAll()
		{
			//nothing.
		}

		public void Extended()
		{
			//nothing.
		}

		public void RemarkFlag()
		{
			//nothing.
		}
		#endregion

		private void editors_Resize(object sender, System.EventArgs e)
		{
			//The count of editors is zero?
			if (editors.Count == 0)
			{
				//position modify
				label_NoEntry.Left = editors.Left + (editors.Width / 2) - (label_NoEntry.Width / 2);
				label_NoEntry.Top  = editors.Top + (editors.Height / 2) - (label_NoEntry.Height / 2);
			}
		}

		#endregion
	}
}
