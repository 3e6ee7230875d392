/*
 * Holds a scrolling stack of list-display rows built from vector-output parameter proxies.
 * AddEditor creates and wires each row, sizes it to the container width minus the scroll bar
 * margin, and returns its index; OnResize keeps all rows at that width. Selection is exclusive: a
 * row click checks that row, unchecks the others, then re-raises Item_Clicked from the collection.
 * The stored account state is given to each new row and pushed to existing ones, and every row's
 * EditMenuChangeRequest is relayed upward unchanged.
 */
using System;
using System.ComponentModel;

using WinControls = System.Windows.Forms;
using Composition = Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// ListDisplayParamEditorCollection の概要の説明です。
    /// </summary>
    public class ListDisplayParamEditorCollection : Composition.ParamEditorCollection, IListDisplayParamEditorCollectionUI, IListDisplayParamEditorUIEvent
    {
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        public ListDisplayParamEditorCollection()
        {
            // この呼び出しは Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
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
            this.SuspendLayout();
            // 
            // ListDisplayParamEditorCollection
            // 
            this.Name = "ListDisplayParamEditorCollection";
            this.ResumeLayout(false);

        }
        #endregion
        #region IListDisplayParamEditorCollectionUI implementation
        #region IListDisplayParamEditorCollectionUIManipulator implementation

        /// <summary>
        /// Validates the proxy before any row is built: null throws ArgumentNullException, and a
        /// proxy that is not an IVectorOutputParamProxy throws ArgumentException.
        /// </summary>
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null)
            {
                throw new ArgumentNullException("argProxy");
            }
            else if (!(argProxy is IVectorOutputParamProxy))
            {
                throw new ArgumentException("argProxy");
            }

            ListDisplayParamEditor newEditorUI = new ListDisplayParamEditor();
            newEditorUI.Assign(argProxy as IVectorOutputParamProxy);
            newEditorUI.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            // Called before the menu event is subscribed, so the row only stores the account state
            // and sends no request yet.
            newEditorUI.SetEditMenu(userAccountState);
            newEditorUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

            newEditorUI.Width = this.Width - marginOfScrollBar;
            Controls.Add(newEditorUI);
            // Index is read after Controls.Add, so the row is already part of the collection when
            // its position is returned.
            return newEditorUI.Index;
        }
        #endregion IParamEditorCollectionUIManipulator implementation

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        #endregion IParamEditorCollectionUI implementation

        #region helper methods
        /// <summary>
        /// Holds the enum's default value until SetEditMenu is first called; AddEditor passes it to
        /// each new row.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            // The foreach casts every child to ListDisplayParamEditor, so a child of any other
            // type would throw InvalidCastException.
            foreach (ListDisplayParamEditor editor in this.Controls)
            {
                editor.SetEditMenu(userAccountState);
            }
        }

        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (EditMenuChangeRequest != null)
            {
                this.EditMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Checks only the row at index. For example, with Count 3 and index 1, rows 0 and 2 are
        /// unchecked; an index outside 0..Count-1, such as -1, unchecks every row.
        /// </summary>
        public void SelectSingleEditor(int index)
        {
            for (int ii = 0; ii < Count; ii++)
            {
                this[ii].Selected = (ii == index);
            }
        }

        /// <summary>
        /// Called when control redrawn.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            // Row widths are updated before base.OnResize raises Resize, so the pane's resize
            // handler sees the final layout.
            foreach (ListDisplayParamEditor editor in Controls)
            {
                editor.Width = this.Width - marginOfScrollBar;
            }
            base.OnResize(e);
        }

        /// <summary>
        /// Unchecks every row except the sender, so at most one row stays selected.
        /// </summary>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach (ListDisplayParamEditor editor in Controls)
            {
                if (editor.Equals(sender))
                {
                    editor.Selected = true;
                }
                else
                {
                    editor.Selected = false;
                }
            }
            // Re-raises with the original arguments, but the sender becomes the collection.
            OnItemClicked(target);
        }
        #endregion helper methods

        #region IListDisplayParamEditorUIEvent members
        public event Composition.ParamEditEventHandler Item_Clicked;
        protected void OnItemClicked(Composition.ParamEditEventArgs e)
        {
            if (Item_Clicked != null)
            {
                Item_Clicked(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Hides the base indexer with the list-display row interface; an index out of range throws
        /// from Controls.
        /// </summary>
        public new IListDisplayParamEditorUI this[int index]
        {
            get { return (IListDisplayParamEditorUI)Controls[index]; }
        }
    }
}
