/*
 * Describes one output parameter editor with manipulation, event, itemizing and messaging
 * features. It is bound to its model by passing an IScalarOutputParamProxy to Assign.
 */
using System.ComponentModel.Design;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IOutputParamEditorUI :
        IOutputParamEditorUIManipulator,
        IParamEditorUIManipulator,
        IOutputParamEditorUIEvent,
        IParamEditorUIEvent,
        IItemizing,
        IMessaging
    {
        //============================================================
        // for model to be connected to UI through Proxy...  
        //============================================================
        void Assign(IScalarOutputParamProxy proxy);

    }
}
