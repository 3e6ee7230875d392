/*
 * Builds a pane with a caption docked on top and a panel filling the rest, whose four buttons turn
 * clicks into collection edit events. Each click handler builds its arguments and passes them to a
 * protected raiser, which fires only when a listener is attached. Subclasses can call the same
 * raisers. The four *_Enabled properties read and write the buttons' own Enabled flags, so a
 * controller can grey out single commands.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// A titled pane editing a parameter collection: a caption on top and, below it, a panel holding the
	/// Add, Delete, Up and Down buttons (subclasses add their editors to the panel).
	/// The buttons raise AddItem, DeleteItem and SortItem (Up: Direction 1, Down: Direction 2).
	/// </summary>
	public class TitledParamCollectionEditPane : UserControl, IParamsEditCoordinatorUI
	{
		protected Panel basepanel;
		protected Label label_Caption;
		protected Button button_Add;
		protected Button button_Delete;
		protected Button button_Up;
		protected Button button_Down;

		public event ParamEditEventHandler AddItem;
		public event ParamEditEventHandler DeleteItem;
		public event ParamEditSortEventHandler SortItem;

		#region Component Designer generated code
		/// <summary>
		/// basepanel is added before label_Caption. WinForms docks later-added controls first, so
		/// the caption claims the top 22 pixels and the panel fills the remaining 258 of 280. The
		/// buttons sit at fixed points in the panel, and TabStop false keeps them out of the tab
		/// order.
		/// </summary>
		private void InitializeComponent()
		{
			this.basepanel = new System.Windows.Forms.Panel();
			this.label_Caption = new System.Windows.Forms.Label();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Delete = new System.Windows.Forms.Button();
			this.button_Up = new System.Windows.Forms.Button();
			this.button_Down = new System.Windows.Forms.Button();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.button_Add);
			this.basepanel.Controls.Add(this.button_Delete);
			this.basepanel.Controls.Add(this.button_Up);
			this.basepanel.Controls.Add(this.button_Down);
			this.basepanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basepanel.Location = new System.Drawing.Point(0, 22);
			this.basepanel.Name = "basepanel";
			this.basepanel.Size = new System.Drawing.Size(420, 258);
			this.basepanel.TabIndex = 1;
			// 
			// label_Caption
			// 
			this.label_Caption.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_Caption.Location = new System.Drawing.Point(0, 0);
			this.label_Caption.Name = "label_Caption";
			this.label_Caption.Size = new System.Drawing.Size(420, 22);
			this.label_Caption.TabIndex = 0;
			this.label_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_Add
			// 
			this.button_Add.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Add.Location = new System.Drawing.Point(131, 3);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(68, 24);
			this.button_Add.TabIndex = 0;
			this.button_Add.TabStop = false;
			this.button_Add.Text = "Add";
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Delete
			// 
			this.button_Delete.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Delete.Location = new System.Drawing.Point(203, 3);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.Size = new System.Drawing.Size(68, 24);
			this.button_Delete.TabIndex = 1;
			this.button_Delete.TabStop = false;
			this.button_Delete.Text = "Delete";
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// button_Up
			// 
			this.button_Up.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Up.Location = new System.Drawing.Point(275, 3);
			this.button_Up.Name = "button_Up";
			this.button_Up.Size = new System.Drawing.Size(68, 24);
			this.button_Up.TabIndex = 2;
			this.button_Up.TabStop = false;
			this.button_Up.Text = "Up";
			this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
			// 
			// button_Down
			// 
			this.button_Down.Font = new System.Drawing.Font("Tahoma", 9F);
			this.button_Down.Location = new System.Drawing.Point(347, 3);
			this.button_Down.Name = "button_Down";
			this.button_Down.Size = new System.Drawing.Size(68, 24);
			this.button_Down.TabIndex = 3;
			this.button_Down.TabStop = false;
			this.button_Down.Text = "Down";
			this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
			// 
			// TitledParamCollectionEditPane
			// 
			this.Controls.Add(this.basepanel);
			this.Controls.Add(this.label_Caption);
			this.Name = "TitledParamCollectionEditPane";
			this.Size = new System.Drawing.Size(420, 280);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public TitledParamCollectionEditPane()
		{
			InitializeComponent();
		}

		#region IParamsEditCoordinatorUI
		/// <summary>
		/// IParamsEditCoordinatorUI.Enabled itself is met by the inherited Control.Enabled, which
		/// switches the whole pane, not one button.
		/// </summary>
		public bool Add_Enabled
		{
			get { return button_Add.Enabled; }
			set { button_Add.Enabled = value; }
		}

		public bool Delete_Enabled
		{
			get { return button_Delete.Enabled; }
			set { button_Delete.Enabled = value; }
		}

		public bool Up_Enabled
		{
			get { return button_Up.Enabled; }
			set { button_Up.Enabled = value; }
		}

		public bool Down_Enabled
		{
			get { return button_Down.Enabled; }
			set { button_Down.Enabled = value; }
		}
		#endregion IParamsEditCoordinatorUI

		#region IEditMenu (Select is Control.Select)
		public void Cut()
		{
		}

		public void Copy()
		{
		}

		public void Paste()
		{
		}

		public void Rename()
		{
		}

		public void Delete()
		{
		}

		public void DeleteAll()
		{
		}

		public void SelectAll()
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

		#region Event raisers
		protected void OnAddItem()
		{
			if (AddItem != null)
			{
				// Target stays null, so a listener cannot learn from these arguments which editor,
				// if any, is selected.
				AddItem(this, new ParamEditEventArgs());
			}
		}

		protected void OnDeleteItem(ParamEditEventArgs e)
		{
			if (DeleteItem != null)
			{
				DeleteItem(this, e);
			}
		}

		protected void OnSortItem(ParamEditSortEventArgs e)
		{
			if (SortItem != null)
			{
				SortItem(this, e);
			}
		}
		#endregion Event raisers

		#region Private methods
		private void button_Add_Click(object sender, EventArgs e)
		{
			OnAddItem();
		}

		private void button_Delete_Click(object sender, EventArgs e)
		{
			// As with Add, the arguments carry a null Target.
			OnDeleteItem(new ParamEditEventArgs());
		}

		private void button_Up_Click(object sender, EventArgs e)
		{
			ParamEditSortEventArgs args = new ParamEditSortEventArgs();
			// Up is 1, the same value as ListSortDirections.up and SortDirection.Forward; Down
			// below is 2.
			args.Direction = ParamEditSortEventArgs.SortDirection.Up;
			OnSortItem(args);
		}

		private void button_Down_Click(object sender, EventArgs e)
		{
			ParamEditSortEventArgs args = new ParamEditSortEventArgs();
			args.Direction = ParamEditSortEventArgs.SortDirection.Down;
			OnSortItem(args);
		}
		#endregion Private methods
	}
}
