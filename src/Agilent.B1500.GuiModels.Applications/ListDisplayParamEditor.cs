/*
 * Provides one row of the list display: a radio button that marks the row as selected, and a
 * descriptor combo box whose text is the parameter name bound to the name part of an assigned
 * vector-output proxy. Clicking the radio button or entering the combo box raises the base
 * ItemClicked event with this row, so the owning collection can make it the selected row. Focus
 * changes inside the row raise EditMenuChangeRequest with a state list chosen from the stored
 * account state, and the combo box is always named as the menu target. The row owns its proxy: it
 * disposes the old proxy when a different one is assigned, and disposes the current one in
 * Dispose.
 */
using System;
using System.ComponentModel;
using WinControls = System.Windows.Forms;

using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// ListDisplayParamEditor の概要の説明です。
    /// </summary>
    public class ListDisplayParamEditor : ParamEditor, IListDisplayParamEditorUI
    {
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Checked value is what the Selected property reads and writes.
        /// </summary>
        private WinControls.RadioButton radioButton_Selected;
        /// <summary>
        /// Its Text is ParamName, and its Coordinator receives the name proxy, the itemizer and the
        /// messenger.
        /// </summary>
        private ComboBoxDescriptorField comboBox_Name;
        private MenuStateList stateList = new MenuStateList();
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// Owned by this row and disposed either on replacement in Assign or in Dispose.
        /// </summary>
        IVectorOutputParamProxy proxy;

        public ListDisplayParamEditor()
        {
            proxy = null;

            // この呼び出しは Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // Entering the combo box runs both editor_Click, wired here, and comboBox_Name_Enter,
            // wired in the designer, so the row is selected and a menu request is sent.
            this.radioButton_Selected.Click += new System.EventHandler(this.radioButton_Selected_Click);
            comboBox_Name.Enter += new EventHandler(this.editor_Click);
        }
        #region helper methods

        /// <summary>
        /// Does nothing without a subscriber. For a remote script operator the operator state is
        /// sent whether or not the combo box has focus; for other accounts a request is sent only
        /// while the combo box is focused. The collection calls this before subscribing, so that
        /// first call only stores the state.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            userAccountState = userState;
            if (EditMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.RemoteScriptOperator)
                {
                    this.EditMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Name);
                }
                else if (this.comboBox_Name.Focused)
                {
                    this.EditMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, comboBox_Name);
                }
            }
        }

        #endregion

        #region IListDisplayParamEditorUI implementation
        #region IListDisplayParamEditorUIManipulator implementation
        /// <summary>
        /// Maps row selection directly onto the radio button.
        /// </summary>
        public override bool Selected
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
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        #endregion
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

                // Releases the proxy last given to Assign, if any.
                if (proxy != null)
                {
                    proxy.Dispose();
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
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.comboBox_Name = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
            this.SuspendLayout();
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Selected.Location = new System.Drawing.Point(16, 7);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(16, 16);
            this.radioButton_Selected.TabIndex = 3;
            this.radioButton_Selected.Enter += new System.EventHandler(this.radioButton_Selected_Enter);
            // 
            // comboBox_Name
            // 
            this.comboBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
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
            this.comboBox_Name.TabIndex = 5;
            this.comboBox_Name.Enter += new System.EventHandler(this.comboBox_Name_Enter);
            // 
            // ListDisplayParamEditor
            // 
            this.Controls.Add(this.comboBox_Name);
            this.Controls.Add(this.radioButton_Selected);
            this.Name = "ListDisplayParamEditor";
            this.Size = new System.Drawing.Size(224, 32);
            this.Leave += new System.EventHandler(this.ListDisplayParamEditor_Leave);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Re-assigning the instance already held does not dispose it. Passing null disposes the
        /// previous proxy and clears the field, but the combo box coordinator is only updated for a
        /// non-null proxy.
        /// </summary>
        public void Assign(IVectorOutputParamProxy proxy)
        {
            // dispose the old Proxy
            if (this.proxy != null && !ReferenceEquals(this.proxy, proxy))
            {
                this.proxy.Dispose();
            }

            // The field is assigned inside the condition, so the coordinator is bound only when
            // the new proxy is not null.
            if ((this.proxy = proxy) != null)
            {
                comboBox_Name.Coordinator.Proxy = this.proxy.NameProxy;
            }
        }

        /// <summary>
        /// Passed straight to the combo box coordinator.
        /// </summary>
        public void SetItemizer(IItemizer argItemizer)
        {
            this.comboBox_Name.Coordinator.Itemizer = argItemizer; 
        }

        /// <summary>
        /// Passed straight to the combo box coordinator.
        /// </summary>
        public void SetMessenger(IMessenger argMessenger)
        {
            this.comboBox_Name.Coordinator.Messenger = argMessenger; 
        }

        #region Helper methods
        /// <summary>
        /// Called when control is clicked.
        /// </summary>
        private void radioButton_Selected_Click(object sender, System.EventArgs e)
        {
            // Passes this row as the event target so the collection can select it and uncheck the
            // other rows.
            OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// Called when control is clicked.
        /// </summary>
        private void editor_Click(object sender, System.EventArgs e)
        {
            OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// Sends the operator state for a remote script operator and the box-select state
        /// otherwise.
        /// </summary>
        private void comboBox_Name_Enter(object sender, EventArgs e)
        {
            if (EditMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.RemoteScriptOperator)
                {
                    this.EditMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Name);
                }
                else
                {
                    this.EditMenuChangeRequest(stateList.MenuEditVariousBoxSelectState, comboBox_Name);
                }
            }
        }

        /// <summary>
        /// When focus leaves the whole row, the menu returns to its initial state.
        /// </summary>
        private void ListDisplayParamEditor_Leave(object sender, EventArgs e)
        {
            if (EditMenuChangeRequest != null)
            {
                this.EditMenuChangeRequest(stateList.MenuEditInitState, comboBox_Name);
            }
        }

        /// <summary>
        /// Focusing the radio button also sends the initial state, because menu commands target
        /// only the combo box.
        /// </summary>
        private void radioButton_Selected_Enter(object sender, EventArgs e)
        {
            if (EditMenuChangeRequest != null)
            {
                this.EditMenuChangeRequest(stateList.MenuEditInitState, comboBox_Name);
            }
        }
        #endregion Helper methods
    }
}
