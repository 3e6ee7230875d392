/*
 * Owns a modal setup form for an external output definition, plus a collection controller that
 * edits the definition's datum assignments inside that form. The form and the controller are
 * created once, in the constructor. Refresh points the auto reference and the controller at
 * another definition without rebuilding the form. The remaining methods forward itemizer,
 * messenger and lock requests to the controller.
 */
using System;
using System.Windows.Forms;

using Da = Agilent.B1500.Test.Methods.ServiceInterface.IDatumAssignment;
using Eods = Agilent.B1500.Test.Methods.ServiceInterface.IExternalOutputDefinition;

namespace Agilent.B1500.GuiModels.Applications
{
    public class DatumAssignmentSetupFormEditor : InterOpModels.SingleAutoRefHolder, IItemizing, IMessaging
    {
        private DatumAssignmentSetupForm form;
        private DatumAssignmentCollectionEditController datumAssignController;
        private Eods definition;

        public DatumAssignmentSetupFormEditor(Eods definition, Form owner) : base(definition)
        {
            if (definition == null || owner == null) throw new ArgumentNullException();

            this.definition = definition;

            form = new DatumAssignmentSetupForm();
            // Setting Owner ties the dialog to the calling form.
            form.Owner = owner;

            // The controller binds the definition's assignments to the form's setup UI.
            datumAssignController = new DatumAssignmentCollectionEditController(definition.Assignments, form.ExternalVarSetupUI);
        }

        public void Refresh(Eods definition)
        {
            // The field and the auto reference are updated before the controller resyncs to the
            // new definition's assignments.
            RenewAutoRef(this.definition = definition);
            datumAssignController.Synchronize(definition.Assignments);
        }

        public void ShowForm()
        {
            // ShowDialog blocks until the user closes the form.
            form.ShowDialog();
        }

        public void SetItemizer(IItemizer itemizer)
        {
            datumAssignController.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            datumAssignController.SetMessenger(messenger);
        }

        public void LockCurrentSetup()
        {
            datumAssignController.LockCurrentSetup();
        }

        public void UnlockCurrentSetup()
        {
            datumAssignController.UnlockCurrentSetup();
        }

    }
}
