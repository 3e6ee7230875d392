/*
 * Adds change events for an axis editor's name, group, scale, min and max.
 * XYGraphParamEditorCollection uses group changes to sync auto-scale and the other four to refresh
 * grouped scales.
 */
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IXYGraphParamEditorUIEvent : IParamEditorUIEvent
    {
        event ParamEditEventHandler NameValueChanged;
        event ParamEditEventHandler GroupValueChanged;
        event ParamEditEventHandler ScaleValueChanged;
        event ParamEditEventHandler MinValueChanged;
        event ParamEditEventHandler MaxValueChanged;
    }
}
