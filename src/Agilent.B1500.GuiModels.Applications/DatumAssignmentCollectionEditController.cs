/*
 * Keeps a list of editor controls in step with a datum assignment sequence, and turns the
 * coordinator UI's add, delete and move requests into matching changes on both the sequence and
 * the editor list. The constructor subscribes to the UI events, installs a default itemizer and
 * messenger, and then builds the editors. Synchronize(Daas) later rebinds everything to another
 * sequence. After each change the Add, Delete, Up and Down buttons are recomputed from the index
 * of the item that should stay selected.
 */
using System;
using System.Collections.Generic;

using Agilent.B1500.GuiModels.Composition;
using Daas = Agilent.B1500.Test.Methods.ServiceInterface.IDatumAssignmentSequence;
using Da = Agilent.B1500.Test.Methods.ServiceInterface.IDatumAssignment;

namespace Agilent.B1500.GuiModels.Applications
{
    public class DatumAssignmentCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        /// <summary>
        /// The sequence being edited. Synchronize(Daas) can replace it, so every handler reads the
        /// current field when its event fires.
        /// </summary>
        private Daas assignments;
        private IDatumAssignmentsEditCoordinatorUI gui;
        private IDatumAssignmentEditorCollectionUI editors;

        /// <summary>
        /// Helpers handed to each editor created here. SetItemizer and SetMessenger replace them,
        /// and a null argument brings back a fresh default.
        /// </summary>
        private IItemizer itemizer;
        private IMessenger messenger;

        public DatumAssignmentCollectionEditController(Daas assignments, IDatumAssignmentsEditCoordinatorUI gui) : base(assignments)
        {
            // Both arguments are needed at once, because the UI events are wired and its editor
            // list is read right here.
            if (assignments == null || gui == null) throw new ArgumentNullException();

            this.assignments = assignments;
            this.gui = gui;

            this.gui.AddItem += new ParamEditEventHandler(AddItem);
            this.gui.DeleteItem += new ParamEditEventHandler(DeleteItem);
            this.gui.SortItem += new ParamEditSortEventHandler(SortItem);

            editors = gui.Editors;
            editors.Item_Clicked += new ParamEditEventHandler(HandleItemSelected);

            itemizer = new ItemizerBase();
            messenger = new MessageDialog();

            // Runs last because editors created during the first build receive the itemizer and
            // messenger set just above.
            Synchronize();
        }

        public void SetItemizer(IItemizer itemizer)
        {
            // Existing editors get the argument exactly as passed, while editors added later get
            // the stored field.
            foreach (IItemizing editor in editors) editor.SetItemizer(itemizer);

            this.itemizer = (itemizer == null) ? new ItemizerBase() : itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            foreach (IMessaging editor in editors) editor.SetMessenger(messenger);

            this.messenger = (messenger == null) ? new MessageDialog() : messenger;
        }

        public void LockCurrentSetup()
        {
            // Disabling the whole coordinator UI blocks adding, deleting, moving and editing until
            // UnlockCurrentSetup.
            gui.Enabled = false;
        }

        public void UnlockCurrentSetup()
        {
            gui.Enabled = true;
        }

        public void Synchronize(Daas assignments)
        {
            if (assignments == null) throw new ArgumentNullException();

            // The field is replaced before the rebuild, because Synchronize() reads the sequence
            // from the field.
            RenewAutoRefs(this.assignments = assignments);

            Synchronize();
        }

        private void Synchronize()
        {
            int i = 0;
            // l is how many existing editors can be reused just by rebinding them to a new proxy.
            int l = Math.Min(this.assignments.Count, editors.Count);
            for (; i < l; i++)
            {
                editors[i].SetProxy(new DatumAssignmentProxy(this.assignments[i]));
                editors[i].Selected = false;
            }

            // Extra assignments get new editors; otherwise surplus editors are removed from index
            // l until the counts match. Example: with 3 assignments and 5 editors, editors 0 to 2
            // are rebound and index 3 is removed twice.
            if (i < this.assignments.Count)
            {
                for (; i < this.assignments.Count; i++)
                {
                    int index = editors.Add(new DatumAssignmentProxy(this.assignments[i]));
                    editors[index].SetItemizer(itemizer);
                    editors[index].SetMessenger(messenger);
                }
            }
            else
            {
                while (editors.Count > l) editors.RemoveAt(i);
            }

            // No item is selected after a rebuild, so at most the Add button stays enabled.
            UpdateCollectionOperabilities(-1);
        }

        private void HandleItemSelected(object sender, ParamEditEventArgs e)
        {
            // IndexOf gives -1 for an editor not in the list, and that disables Delete, Up and
            // Down.
            UpdateCollectionOperabilities(editors.IndexOf(e.Target));
        }

        private void AddItem(object sender, ParamEditEventArgs e)
        {
            // Creates a new assignment in the model and an editor for it. The new editor gets
            // focus and sets the button states.
            int index = editors.Add(new DatumAssignmentProxy(assignments.Add()));
            editors[index].SetItemizer(itemizer);
            editors[index].SetMessenger(messenger);
            editors[index].Focus();

            UpdateCollectionOperabilities(index);
        }

        private void DeleteItem(object sender, ParamEditEventArgs e)
        {
            // Only the first selected editor is acted on. With nothing selected the request is
            // ignored.
            int[] indices = editors.SelectedIndices;

            if (indices.Length < 1) return;

            int index = indices[0];

            // Focus moves to a neighbour before the removal: the previous editor if there is one,
            // otherwise the next one.
            if (index > 0) editors[index - 1].Focus();
            if (index == 0 && editors.Count > 1) editors[index + 1].Focus();

            // The model entry and its editor are removed at the same index, model first.
            assignments.Remove(assignments[index]);

            editors.RemoveAt(index);

            // Example: deleting index 2 of 4 leaves 3 editors and index 1 selected. Deleting the
            // only editor gives -1, which disables Delete and the move buttons.
            UpdateCollectionOperabilities(index == 0 && editors.Count > 0 ? index : index - 1);
        }

        private void SortItem(object sender, ParamEditSortEventArgs e)
        {
            int[] indices = editors.SelectedIndices;

            if (indices.Length < 1) return;

            int index = indices[0];

            // Each move shifts the model entry and its editor one place in the same direction, and
            // the moved item keeps the selection. A move past either end does nothing.
            if (e.Direction == ParamEditSortEventArgs.SortDirection.Up && index > 0)
            {
                assignments.Move(assignments[index], -1);
                editors.MoveTo(index, index - 1);

                UpdateCollectionOperabilities(index - 1);
            }
            else if (e.Direction == ParamEditSortEventArgs.SortDirection.Down && index < editors.Count - 1)
            {
                assignments.Move(assignments[index], +1);
                editors.MoveTo(index, index + 1);

                UpdateCollectionOperabilities(index + 1);
            }
        }

        private void UpdateCollectionOperabilities(int selected)
        {
            // Add stays enabled until the sequence reaches its MaxCount.
            gui.Add_Enabled = assignments.Count < assignments.MaxCount;

            if (selected < 0 || selected >= editors.Count)
            {
                gui.Delete_Enabled = false;
                gui.Up_Enabled = false;
                gui.Down_Enabled = false;
            }
            else
            {
                gui.Delete_Enabled = true;
                // Example: with 3 editors and index 0 selected, Up is disabled and Down is
                // enabled.
                gui.Up_Enabled = editors.Count > 1 && selected > 0;
                gui.Down_Enabled = editors.Count > 1 && selected < editors.Count - 1;
            }
        }
    }
}
