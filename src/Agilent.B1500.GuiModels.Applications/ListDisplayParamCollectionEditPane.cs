/*
 * Shows a titled area with Add, Delete, Up and Down buttons above a scrolling collection of
 * list-display parameter editors, plus a hint label that appears only while that collection is
 * empty. The pane listens to the collection's ControlAdded and ControlRemoved events to take the
 * hint away or put it back centred over the collection. Edit-menu state requests come from two
 * places: the pane's own buttons gaining or losing focus, and the collection, which relays them
 * from its rows. Both leave through this pane's EditMenuChangeRequest event. The account state
 * stored by SetEditMenu decides which state list a focused button asks for, and it is also pushed
 * down to the collection. The menu's Select command acts on whichever button has focus by raising
 * the base add, delete or sort events.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using WinControls = System.Windows.Forms;
using Composition = Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// ListDisplayParamCollectionEditPane の概要の説明です。
    /// </summary>
    public class ListDisplayParamCollectionEditPane : Composition.TitledParamCollectionEditPane,
        IListDisplayParamsEditCoordinatorUI, IEditMenu
    {
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent and exposed through Editors; the constructor subscribes
        /// to its events.
        /// </summary>
        protected ListDisplayParamEditorCollection editors;
        private System.Windows.Forms.Label label_NoEntry;

        /// <summary>
        /// Supplies the int[] menu state lists sent with every EditMenuChangeRequest.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Carries a state list and the IEditMenu that should receive menu commands; raised for the
        /// pane's own buttons and for requests relayed from the editors.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        /// <summary>
        /// Set only by SetEditMenu and read whenever a button gains focus; it holds the enum's
        /// default value until SetEditMenu is first called.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        public ListDisplayParamCollectionEditPane()
        {
            // この呼び出しは Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // These subscriptions must come after InitializeComponent, because editors is still
            // null before that call.
            editors.ControlAdded += new WinControls.ControlEventHandler(editors_EditorAdded);
            editors.ControlRemoved += new WinControls.ControlEventHandler(editors_EditorRemoved);
            editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Disposed explicitly because, while any editor exists, the label is removed from
                // basepanel.Controls and would not be reached through the control tree.
                label_NoEntry.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ生成コード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.editors = new Agilent.B1500.GuiModels.Applications.ListDisplayParamEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_Caption.Size = new System.Drawing.Size(420, 22);
            this.label_Caption.Text = "List Display";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Add.Location = new System.Drawing.Point(131, 3);
            this.button_Add.Enter += new System.EventHandler(this.button_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Delete.Location = new System.Drawing.Point(203, 3);
            this.button_Delete.Enter += new System.EventHandler(this.button_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Up.Location = new System.Drawing.Point(275, 3);
            this.button_Up.Enter += new System.EventHandler(this.button_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Down.Location = new System.Drawing.Point(347, 3);
            this.button_Down.Enter += new System.EventHandler(this.button_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Size = new System.Drawing.Size(420, 258);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(84, 111);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(248, 32);
            this.label_NoEntry.TabIndex = 21;
            this.label_NoEntry.Text = "To add a parameter, press the [Add] button in this area.";
            // 
            // editors
            // 
            this.editors.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(30, 41);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(356, 208);
            this.editors.TabIndex = 5;
            this.editors.Resize += new System.EventHandler(this.editors_Resize);
            // 
            // ListDisplayParamCollectionEditPane
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "ListDisplayParamCollectionEditPane";
            this.Size = new System.Drawing.Size(420, 280);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region IListDisplayParamsEditCoordinatorUI implementation
        /// <summary>
        /// Hands out the collection typed as the UI interface the coordinator works against.
        /// </summary>
        public IListDisplayParamEditorCollectionUI Editors
        {
            get { return editors; }
        }
        #endregion

        /// <summary>
        /// If one of the four buttons already has focus, the request is re-sent at once so the menu
        /// matches the new account. A remote script operator gets the initial state instead of the
        /// button-select state. The state is always passed on to the collection, whether or not a
        /// button has focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            if (button_Add.Focused || button_Delete.Focused || button_Up.Focused || button_Down.Focused)
            {
                if (userAccountState == MenuStateList.UserAccountState.RemoteScriptOperator)
                {
                    changeMenu(stateList.MenuEditInitState, this);
                }
                else
                {
                    changeMenu(stateList.MenuEditButtonSelectState, this);
                }
            }
            // The collection stores this state for rows added later and applies it to every
            // existing row.
            editors.SetEditMenu(userAccountState);
        }

        #region helper methods
        /// <summary>
        /// Called when control is really added.
        /// </summary>
        private void editors_EditorAdded(object sender, WinControls.ControlEventArgs e)
        {
            // Only editor rows hide the hint, so any other control added to the collection leaves
            // it in place.
            if (e.Control is ListDisplayParamEditor)
            {
                basepanel.Controls.Remove(label_NoEntry);
            }
        }

        /// <summary>
        /// Called when control is removed.
        /// </summary>
        private void editors_EditorRemoved(object sender, WinControls.ControlEventArgs e)
        {
            // Only removing the last editor brings the hint back; removals that leave editors in
            // place skip this block.
            if (editors.Count == 0)
            {
                basepanel.Controls.Add(label_NoEntry);
                // Index 0 moves the label to the front of the z-order, so it is drawn over the
                // empty collection.
                basepanel.Controls.SetChildIndex(label_NoEntry, 0);

                // Centres the label on the collection. With the designer sizes: 30 + 356/2 - 248/2
                // = 30 + 178 - 124 = 84, which matches the label's designed X position.
                label_NoEntry.Left = editors.Left + editors.Width / 2 - label_NoEntry.Width / 2;
                label_NoEntry.Top = editors.Top + editors.Height / 2 - label_NoEntry.Height / 2;

                button_Add.Focus();
            }

            // These run on every removal, even when editors remain, so after any delete only Add
            // stays enabled.
            base.Add_Enabled = true;
            base.Delete_Enabled = false;
            base.Up_Enabled = false;
            base.Down_Enabled = false;
        }

        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            changeMenu(list, menu);
        }

        /// <summary>
        /// Shared Enter handler for all four buttons; the state list depends on the stored account
        /// state.
        /// </summary>
        private void button_Enter(object sender, EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.RemoteScriptOperator)
            {
                changeMenu(stateList.MenuEditInitState, this);
            }
            else
            {
                changeMenu(stateList.MenuEditButtonSelectState, this);
            }
        }

        /// <summary>
        /// Leaving any of the buttons returns the menu to its initial state.
        /// </summary>
        private void button_Leave(object sender, EventArgs e)
        {
            changeMenu(stateList.MenuEditInitState, this);
        }

        /// <summary>
        /// Raises EditMenuChangeRequest only when there is a subscriber; invoking a null delegate
        /// would throw.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (this.EditMenuChangeRequest != null)
            {
                this.EditMenuChangeRequest(list, menu);
            }
        }
        #endregion

        #region IEditMenu Members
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

        /// <summary>
        /// The focus checks run in sequence, and only one control can hold focus, so at most one
        /// action is taken. Up sorts Forward and Down sorts Backward.
        /// </summary>
        void IEditMenu.Select()
        {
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
                ParamEditSortEventArgs args = new ParamEditSortEventArgs();
                args.Direction = SortDirection.Forward;
                OnSortItem(args);
            }
            if (button_Down.Focused)
            {
                ParamEditSortEventArgs args = new ParamEditSortEventArgs();
                args.Direction = SortDirection.Backward;
                OnSortItem(args);
            }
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
        #endregion

        /// <summary>
        /// Keeps the hint centred while the collection is empty, using the same formula as the
        /// removal handler.
        /// </summary>
        private void editors_Resize(object sender, System.EventArgs e)
        {
            if (editors.Count == 0)
            {
                label_NoEntry.Left = editors.Left + editors.Width / 2 - label_NoEntry.Width / 2;
                label_NoEntry.Top = editors.Top + editors.Height / 2 - label_NoEntry.Height / 2;
            }
        }
    }
}
