/*
 * Describes one list display parameter editor with manipulation, event, itemizing and messaging
 * features. It is bound to its model by passing an IVectorOutputParamProxy to Assign.
 */
using System.ComponentModel.Design;
using Agilent.B1500.GuiModels.Composition;
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IListDisplayParamEditorUI :
        IListDisplayParamEditorUIManipulator,
        IParamEditorUIManipulator,
        IListDisplayParamEditorUIEvent,
        IParamEditorUIEvent,
        IItemizing,
        IMessaging
    {
        //============================================================
        // for model to be connected to UI through Proxy...  
        //============================================================
        void Assign(IVectorOutputParamProxy proxy);

    }
}
