/*
 * Keeps a graph output definition's X axis and its list of Y axes in step with one X-axis editor
 * and a collection of Y-axis editors on a pane. Refresh binds a definition; until then
 * serviceParams is null and the handlers skip their writes to it. Each add, delete or move changes
 * the editor collection and YAxes at the same index, so the two lists stay parallel. The itemizer,
 * messenger and keypad reach every current editor and each editor added later. Each change
 * recomputes the pane's Add, Delete, Up and Down buttons from a target index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.DataModels.Services.TestMethods;
using Agilent.B1500.InterOpModels.Applications.WorkSpace;
using Agilent.B1500.UI.Framework;
using Agilent.B1500.GUIModels.UTESTModels;
using Agilent.B1500.Common.Nls;

namespace Agilent.B1500.GuiModels.Applications
{
    public class XYGraphParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        /// <summary>
        /// Wires the pane's add, delete, sort, enabled and auto-scaling events and the Y editors'
        /// click event, and turns off the X editor's group name; no data is bound until Refresh.
        /// </summary>
        public XYGraphParamCollectionEditController(IXYGraphParamsEditCoordinatorUI argUIPane)
        {
            serviceParams = null;
            uiPane = argUIPane;
            uiYAxisEditors = argUIPane.YAxis_Editors;
            uiXAxisEditor = argUIPane.XAxis_Editor;

            uiPane.AddItem += new ParamEditEventHandler(uiPane_AddItem);
            uiPane.DeleteItem += new ParamEditEventHandler(uiPane_DeleteItem);
            uiPane.SortItem += new ParamEditSortEventHandler(uiPane_SortItem);

            uiPane.ParamEnabled_Changed += new EventHandler(uiPane_ParamEnabled_Changed);
            uiPane.AutoScaling_Changed += new EventHandler(uiPane_AutoScaling_Changed);
            
            uiYAxisEditors.Item_Clicked += 
                new ParamEditEventHandler(uiYAxisEditors_Item_Clicked);
            
            uiXAxisEditor.GroupNameEnabled = false;

            itemizer = null;
            messenger = null;
            keypad = null;
        }

        public void SetItemizer(IItemizer argItemizer)
        {
            // Stored so that editors created later in AddItem get the same itemizer; SetMessenger
            // and SetKeypad follow the same pattern.
            itemizer = argItemizer;
            uiXAxisEditor.SetItemizer(itemizer);
            foreach (IXYGraphParamEditorUI editor in uiYAxisEditors)
            {
                editor.SetItemizer(itemizer);
            }
        }
        public void SetMessenger(IMessenger argMessenger)
        {
            messenger = argMessenger;
            uiXAxisEditor.SetMessenger(messenger);
            foreach (IXYGraphParamEditorUI editor in uiYAxisEditors)
            {
                editor.SetMessenger(messenger);
            }
        }
        public void SetKeypad(NumericKeyPad argKeypad)
        {
            keypad = argKeypad;
            uiXAxisEditor.SetKeypad(keypad);
            foreach (IXYGraphParamEditorUI editor in uiYAxisEditors)
            {
                editor.SetKeypad(keypad);
            }
        }
        /// <summary>
        /// Existing Y editors are reused in order, extra axes get new editors, and surplus editors
        /// are removed from the end. Example: with 2 editors and 3 axes, editors 0 and 1 are
        /// reassigned and one is added; with 4 editors and 3 axes, editor 3 is removed.
        /// </summary>
        public void Refresh(IGraphicOutputDefinition argParams)
        {
            if (argParams == null)
            {
                throw new ArgumentNullException();
            }

            // The definition is stored before any proxy is built, because AddItem and the later
            // steps read serviceParams.
            RenewAutoRefs(serviceParams = argParams);
            //  argParams のデータをUIデータコレクションにセットする処理
            uiXAxisEditor.Assign(new GraphAxisParamProxy(serviceParams.XAxis));
            for (int i = 0; i < serviceParams.YAxes.Count; i++)
            { 
                if (i < uiYAxisEditors.Count)
                {
                    uiYAxisEditors[i].Assign(
                                 new GraphAxisParamProxy(serviceParams.YAxes[i]));
                    // Reused editors are deselected, matching the -1 target passed to
                    // UpdateButtonEnabled below.
                    uiYAxisEditors[i].Selected = false;
                }
                else
                {
                    AddItem(new GraphAxisParamProxy(serviceParams.YAxes[i]));
                }
            }
            // uiYAxisEditors のデータ数が多い場合はそのぶんのデータを削除する。
            if (serviceParams.YAxes.Count < uiYAxisEditors.Count)
            {
                // Removing from the highest index down keeps the lower indices valid while the
                // collection shrinks.
                for (int i = uiYAxisEditors.Count - 1; i >= serviceParams.YAxes.Count; i--)
                {
                    uiYAxisEditors.RemoveAt(i);
                }
            }
            //  GUIへの反映・ボタン使用可能状態の更新
            uiPane.ParamEnabled = serviceParams.Enabled;
            uiPane.AutoScaling = serviceParams.AutoScaling;
            UpdateButtonEnabled(-1);
        }

        #region  Primitive Methods (for Controll Flow)
        /// <summary>
        /// Appends a new axis to the definition and an editor bound to it, returning the editor
        /// index, or -1 when no definition is bound.
        /// </summary>
        private int AddItem()
        {
            if (serviceParams != null)
            {
                return AddItem(new GraphAxisParamProxy(serviceParams.YAxes.Add()));
            }
            return -1;
        }
        private int AddItem(GraphAxisParamProxy argProxy)
        {
            int idx = uiYAxisEditors.Add(argProxy);
            uiYAxisEditors[idx].SetItemizer(itemizer);
            uiYAxisEditors[idx].SetMessenger(messenger);
            uiYAxisEditors[idx].SetKeypad(keypad);

            // Add stays enabled only while the axis count is below MaxCount; UpdateButtonEnabled
            // also requires the definition to be enabled.
            uiPane.Add_Enabled = (serviceParams != null) && 
                                 (serviceParams.YAxes.Count < serviceParams.YAxes.MaxCount);
            return idx;
        }
        private void RemoveItem(int argIndex)
        {
            if (serviceParams == null)
            {
                return;
            }
            uiYAxisEditors.RemoveAt(argIndex);
            serviceParams.YAxes.Remove(serviceParams.YAxes[argIndex]);
        }
        private void SelectSingleItem(int index)
        { 
            uiYAxisEditors.SelectSingleEditor(index);
        }
        /// <summary>
        /// target is the chosen editor index, or negative for none. Example with 3 editors: target
        /// 0 enables Delete and Down but not Up; target 2 enables Delete and Up but not Down;
        /// target -1 disables all three.
        /// </summary>
        private void UpdateButtonEnabled(int target)
        {
            if (serviceParams == null)
            {
                return;
            }
            uiPane.Add_Enabled = (serviceParams.YAxes.Count < serviceParams.YAxes.MaxCount) && serviceParams.Enabled;
            uiPane.Delete_Enabled = (target >= 0);
            uiPane.Up_Enabled = (target >= 1) && !(uiYAxisEditors.Count < 2);
            uiPane.Down_Enabled = (target >= 0) && (target < uiYAxisEditors.Count - 1) && !(uiYAxisEditors.Count < 2);
        }
        #endregion

        #region  Controll Event Handler (UI Events)
        private IItemizer itemizer;
        private IMessenger messenger;
        private NumericKeyPad keypad;
        private IGraphicOutputDefinition serviceParams;

        private IXYGraphParamsEditCoordinatorUI uiPane;
        private IXYGraphParamEditorCollectionUI uiYAxisEditors;
        private IXYGraphParamEditorUI uiXAxisEditor;

        /// <summary>
        /// The clicked editor's index becomes the target, so the buttons reflect that item.
        /// </summary>
        private void uiYAxisEditors_Item_Clicked(object sender, ParamEditEventArgs e)
        {
            int index = uiYAxisEditors.IndexOf(e.Target);
            UpdateButtonEnabled(index);
        }

        private void uiPane_AddItem(object sender, ParamEditEventArgs e)
        {
            // The pane's enabled state is copied into the definition before the edit, because
            // UpdateButtonEnabled reads Enabled from the definition.
            if (serviceParams != null)
            {
                serviceParams.Enabled = uiPane.ParamEnabled;
            }

            int newItem = AddItem();
            uiYAxisEditors[newItem].Focus();

            // Buttons follow the first selected editor, or no target if nothing is selected.
            int[] indices = uiYAxisEditors.SelectedIndices;
            if (indices.Length > 0)
            {
                UpdateButtonEnabled(indices[0]);
            }
            else
            {
                UpdateButtonEnabled(-1);
            }
        }
        private void uiPane_DeleteItem(object sender, ParamEditEventArgs e)
        {
            if (serviceParams != null)
            {
                serviceParams.Enabled = uiPane.ParamEnabled;
            }

            // Deletion acts on the first selected editor only.
            int[] indices = uiYAxisEditors.SelectedIndices;
            int target = indices[0];

            // Focus moves to a neighbour before removal: the item above, or for the first item the
            // one below, which becomes index 0 once the removal is done.
            if (target > 0)
            {
                uiYAxisEditors[target - 1].Focus();
            }
            if (target == 0 && uiYAxisEditors.Count > 1)
            {
                uiYAxisEditors[target + 1].Focus();
            }
            RemoveItem(target);
            if (target == 0 && uiYAxisEditors.Count > 0)
            {
                uiYAxisEditors[0].Focus();
            }
            // After deleting index 0 the new first item stays the target; otherwise the item above
            // is. Example: deleting index 2 targets index 1; deleting the only item gives -1.
            UpdateButtonEnabled((target == 0 && uiYAxisEditors.Count > 0) ? target : target - 1);
        }
        private void uiPane_SortItem(object sender, ParamEditSortEventArgs e)
        {
            if (serviceParams == null)
            {
                return;
            }
            serviceParams.Enabled = uiPane.ParamEnabled;

            int[] indices = uiYAxisEditors.SelectedIndices;
            if (indices.Length < 1)
            {
                return;
            }

            int target = indices[0];
            // Moving up shifts the editor and its axis by one place toward the start and targets
            // the new index; the down branch mirrors this with +1.
            if (e.Direction == (int)ListSortDirections.up)
            {
                uiYAxisEditors.MoveTo(target, target - 1);
                serviceParams.YAxes.Move(serviceParams.YAxes[target], -1);
                UpdateButtonEnabled(target - 1);
            }
            if (e.Direction == (int)ListSortDirections.down)
            {
                uiYAxisEditors.MoveTo(target, target + 1);
                serviceParams.YAxes.Move(serviceParams.YAxes[target], 1);
                UpdateButtonEnabled(target + 1);
            }
        }
        private void uiPane_ParamEnabled_Changed(Object sender, EventArgs e)
        {
            if (serviceParams != null)
            {
                serviceParams.Enabled = uiPane.ParamEnabled;
            }
            // When the graph is disabled, -1 clears Delete, Up and Down, and Add turns off as well
            // because it requires Enabled.
            if (uiPane.ParamEnabled)
            {
                int[] indices = uiYAxisEditors.SelectedIndices;
                if (indices.Length < 1)
                {
                    UpdateButtonEnabled(-1);
                }
                else
                {
                    UpdateButtonEnabled(indices[0]);
                }
            }
            else
            {
                UpdateButtonEnabled(-1);
            }
        }
        private void uiPane_AutoScaling_Changed(object sender, EventArgs e)
        {
            // Only the definition's setting is written; no button state depends on auto scaling.
            if (serviceParams != null)
            {
                serviceParams.AutoScaling = uiPane.AutoScaling;
            }
        }
        #endregion
    }
}
