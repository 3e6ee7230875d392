/*
 * Hosts the Y-axis editors of an XY graph panel as a vertical stack of XYGraphParamEditor
 * controls, each one bound to an IGraphAxisParamProxy by AddEditor. Adding an editor to Controls
 * fires Editors_ControlAdded, which places it under the previous editor, names it Y1, Y2 and so
 * on, and applies the stored edit-menu state. Removal and MoveEditor renumber the names by
 * position. Clicks make the clicked editor the only selected one and are re-raised as
 * Item_Clicked. Name, scale, min and max changes go to every other editor, and group or auto-scale
 * changes align AutoScale within a group.
 */
using System;
using Agilent.B1500.GuiModels.Composition;
using System.ComponentModel;
using Agilent.B1500.DataModels;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    public class XYGraphParamEditorCollection : ParamEditorCollection, IXYGraphParamEditorCollectionUI
    {

        /// <summary>
        /// Private backing event for EditMenuChangeRequest. It starts empty, so the forwarding
        /// handler checks it for null.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Backing event for Item_Clicked. The constructor subscribes Fallback, so OnItemClicked
        /// can invoke it without a null check and find at least one handler.
        /// </summary>
        private event ParamEditEventHandler item_Clicked;
        protected void OnItemClicked(ParamEditEventArgs e)
        {
            item_Clicked(this, e);
        }

        /// <summary>
        /// Casts the child control at index. Editors_ControlAdded throws for any added control that
        /// is not an XYGraphParamEditor.
        /// </summary>
        public IXYGraphParamEditorUI this[int index] { get { return (IXYGraphParamEditorUI)this.Controls[index]; } }

        /// <summary>
        /// After base.MoveEditor, each editor is renamed Y1..Yn from its index in Controls; if the
        /// third of three editors now sits at index 0, it becomes Y1.
        /// </summary>
        public override void MoveEditor(int argSrcIndex, int argDstIndex)
        {
            base.MoveEditor(argSrcIndex, argDstIndex);
            for (int i = 0; i < base.Count; ++i)
                this[i].AxisName = "Y" + (i + 1);
        }

        /// <summary>
        /// Does nothing...<br />Utility for preventing error
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="target"></param>
        private static void Fallback(object sender, ParamEditEventArgs target)
        {
        }

        /// <summary>
        /// default ctor.
        /// </summary>
        public XYGraphParamEditorCollection()
        {
            InitializeComponent();
            this.item_Clicked += new ParamEditEventHandler(Fallback);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null proxy and ArgumentException for a proxy that is
        /// not an IGraphAxisParamProxy, then builds an editor bound to it.
        /// </summary>
        public override int AddEditor(ParamProxy argProxy)
        {
            if (argProxy == null)
            {
                throw new ArgumentNullException("argProxy");
            }
            if (!(argProxy is IGraphAxisParamProxy))
            {
                throw new ArgumentException("argProxy");
            }

            XYGraphParamEditor newEditor = new XYGraphParamEditor();
            newEditor.Assign(argProxy as IGraphAxisParamProxy);
            // Every editor event is routed to a handler of this collection, so selection, grouping
            // and menu requests are coordinated here.
            newEditor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            newEditor.NameValueChanged += new ParamEditEventHandler(editor_NameValueChanged);
            newEditor.GroupValueChanged += new ParamEditEventHandler(editor_GroupValueChanged);
            newEditor.ScaleValueChanged += new ParamEditEventHandler(editor_ScaleValueChanged);
            newEditor.MinValueChanged += new ParamEditEventHandler(editor_MinValueChanged);
            newEditor.MaxValueChanged += new ParamEditEventHandler(editor_MaxValueChanged);
            newEditor.AutoScaleCheckedChanged += new ParamEditEventHandler(editor_AutoScaleCheckedChanged);
            newEditor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);
            // Leaves room for the scroll bar; OnResize applies the same width rule when the
            // collection is resized.
            newEditor.Width = Width - ParamEditorCollection.marginOfScrollBar;
            // Adding fires Editors_ControlAdded, which positions and names the editor and applies
            // the stored edit-menu state before the index is returned.
            Controls.Add(newEditor);
            return newEditor.Index;
        }
        private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // Forwards an editor's menu request to outside subscribers, if there are any.
            if (editMenuChangeRequest != null)
                editMenuChangeRequest(list, menu);
        }

        #region "IParamEditorCollectionUI implementation"
        /// <summary>
        /// The explicit accessors let outside code attach to the private events that the handlers
        /// here raise.
        /// </summary>
        public event ParamEditEventHandler Item_Clicked
        {
            add { this.item_Clicked += value; }
            remove { this.item_Clicked -= value; }
        }
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Marks only the editor at index as selected and clears all others; an index outside
        /// 0..Count-1, such as -1, leaves every editor unselected.
        /// </summary>
        public void SelectSingleEditor(int index)
        {
            for (int i = 0; i < Count; ++i)
            {
                this[i].Selected = (i == index);
            }
        }
        /// <summary>
        /// Stored so that editors added later receive the same menu state; until SetEditMenu runs,
        /// it holds the type's default value.
        /// </summary>
        MenuStateList.UserAccountState userAccountState;
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;
            // The foreach casts each child to XYGraphParamEditor.
            foreach (XYGraphParamEditor editor in Controls)
            {
                editor.SetEditMenu(this.userAccountState);
            }
        }


        /// <summary>
        /// Makes the clicking editor the only selected one, then re-raises the click through
        /// Item_Clicked with the same arguments.
        /// </summary>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach (XYGraphParamEditor editor in Controls)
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

            OnItemClicked(target);
        }

        /// <summary>
        /// Name, scale, min and max changes use the editor carried in the event arguments, while
        /// group and auto-scale changes use the sender.
        /// </summary>
        private void editor_NameValueChanged(object sender, ParamEditEventArgs target)
        {
            RefreshGroupedAxisScale(target.Target as XYGraphParamEditor);
        }
        private void editor_GroupValueChanged(object sender, ParamEditEventArgs target)
        {
            // With false, the editor that changed group adopts the AutoScale of an existing member
            // of its new group.
            SyncAutoScaleInSameGroup(sender as XYGraphParamEditor, false);
        }
        private void editor_ScaleValueChanged(object sender, ParamEditEventArgs target)
        {
            RefreshGroupedAxisScale(target.Target as XYGraphParamEditor);

        }
        private void editor_MinValueChanged(object sender, ParamEditEventArgs target)
        {
            RefreshGroupedAxisScale(target.Target as XYGraphParamEditor);

        }
        private void editor_MaxValueChanged(object sender, ParamEditEventArgs target)
        {
            RefreshGroupedAxisScale(target.Target as XYGraphParamEditor);

        }
        private void editor_AutoScaleCheckedChanged(object sender, ParamEditEventArgs target)
        {
            // With true, the editor whose auto-scale box was toggled pushes its AutoScale to the
            // rest of its group.
            SyncAutoScaleInSameGroup(sender as XYGraphParamEditor, true);
        }


        /// <summary>
        /// 특정 XYGraphParamEditor 의 Min/Max/Scale 요청이 왔을때, 
        /// 동일한 그룹의 AutoScale 속성이 True인 경우, 해당 반응을 시킨다.
        /// GraphEditor에 반응은 없고 모델만...
        /// </summary>
        /// <param name="source"></param>
        private void RefreshGroupedAxisScale(XYGraphParamEditor source)
        {
            // Returns without action when the arguments did not carry an XYGraphParamEditor.
            if (source == null)
                return;
            foreach (XYGraphParamEditor item in Controls)
            {
                // Every other editor receives the source; the source itself is skipped.
                if (!item.Equals(source))
                    item.RefreshGroupedAxisScale(source);
            }
        }
        protected override void OnResize(EventArgs e)
        {
            // Child widths are updated before the base resize handler runs.
            foreach (XYGraphParamEditor editor in this.Controls)
            {
                editor.Width = this.Width - ParamEditorCollection.marginOfScrollBar;
            }
            base.OnResize(e);
        }
        protected override void Editors_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // Each new editor is stacked directly under the previous last child: if the first sits
            // at Top 0 with Height 60, the second lands at Top 60.
            XYGraphParamEditor added_editor = e.Control as XYGraphParamEditor;

            // Only XYGraphParamEditor children are accepted; any other control type makes this
            // handler throw.
            if (added_editor == null)
                throw new ArgumentException("Invalid type of the component to be added.");
            else
            {
                int cnt = this.Controls.Count;
                if (cnt == 1)
                {
                    added_editor.Location = new System.Drawing.Point(0, 0);
                }
                else
                {
                    added_editor.Location = new System.Drawing.Point(0, this.Controls[cnt - 2].Top + this.Controls[cnt - 2].Height);
                }

                // Names follow the child count, so the third editor added becomes Y3.
                added_editor.AxisName = "Y" + cnt;
                added_editor.SetEditMenu(userAccountState);
                OnEditorAdded(added_editor);
            }
        }
        protected override void Editors_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // The removed editor is disposed here, so it cannot be added back afterwards.
            e.Control.Dispose();
            if (this.Controls.Count > 0)
            {
                // Restacks the remaining editors from the current scroll offset and renumbers them
                // Y1..Yn; removing Y2 of three moves the old Y3 up under Y1 and renames it Y2.
                this.Controls[0].Top = this.AutoScrollPosition.Y;
                this[0].AxisName = "Y1";
                for (int i = 1; i < this.Controls.Count; ++i)
                {
                    this.Controls[i].Top = this.Controls[i - 1].Top + this.Controls[i - 1].Height;
                    this[i].AxisName = "Y" + (i + 1);
                }
            }
        }
        /// <summary>
        /// 특정 editor 의 autoscale 속성을 수정했을 때, 
        /// 동일한 그룹의 다른 editor의 autoscale 속성을 수정.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isSourceBase">
        /// GraphEditor에 만들어지는 이벤트라면, true<br />
        /// Model에서 GroupProxy를 통해 만들어지는 이벤트라면, false
        /// </param>
        private void SyncAutoScaleInSameGroup(XYGraphParamEditor source, bool isSourceBase)
        {
            // Editors without a group never share their auto-scale setting.
            if (source.IsGroupNone)
                return;

            XYGraphParamEditor target;
            foreach (object item in Controls)
            {
                target = item as XYGraphParamEditor;
                // A match is another grouped editor whose GroupName equals the source's.
                if (target != null && !target.Equals(source) && !target.IsGroupNone
                    && target.GroupName == source.GroupName)
                {
                    if (isSourceBase)
                    {
                        // Pushes the value to every match; the loop keeps going.
                        target.AutoScale = source.AutoScale;
                    }
                    else
                    {
                        // Only the first match in Controls order is read; later members are not
                        // consulted.
                        source.AutoScale = target.AutoScale;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Dispose / Resource cleanup _________________________________________________________________
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit Dispose call, then lets the base class finish
        /// the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code ____________________________________________________________________

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // XYGraphParamEditorCollection
            // 
            this.Name = "XYGraphParamEditorCollection";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
