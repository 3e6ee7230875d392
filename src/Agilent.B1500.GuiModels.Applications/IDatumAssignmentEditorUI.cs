/*
 * Describes a single datum assignment editor. It can be manipulated, raises editor events,
 * supports itemizing and messaging, and is linked to its model by passing a DatumAssignmentProxy
 * to SetProxy.
 */
using System.ComponentModel.Design;
using Agilent.B1500.GuiModels.Composition;
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IDatumAssignmentEditorUI :
        IDatumAssignmentEditorUIManipulator,
        IParamEditorUIManipulator,
        IDatumAssignmentEditorUIEvent,
        IParamEditorUIEvent,
        IItemizing,
        IMessaging
    {
        //============================================================
        // for model to be connected to UI through Proxy...  
        //============================================================
        void SetProxy(DatumAssignmentProxy proxy);
    }
}
