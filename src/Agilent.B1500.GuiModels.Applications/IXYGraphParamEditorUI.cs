/*
 * Describes one XY graph axis editor with manipulation, axis change events, itemizing and
 * messaging. It is bound to its model through an IGraphAxisParamProxy passed to Assign, and
 * receives a NumericKeyPad through SetKeypad.
 */
using System.ComponentModel.Design;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.ScopedModel;
using Agilent.B1500.Test.Methods;
using Elsys.Modules.GraphComposer;
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IXYGraphParamEditorUI :
        IXYGraphParamEditorUIManipulator,
        IParamEditorUIManipulator,
        IXYGraphParamEditorUIEvent,
        IParamEditorUIEvent,
        IItemizing,
        IMessaging
    {
        //============================================================
        // for model to be connected to UI through Proxy...  
        //============================================================
        void Assign(IGraphAxisParamProxy proxy);
        void SetKeypad(NumericKeyPad keypad);
    }
}
