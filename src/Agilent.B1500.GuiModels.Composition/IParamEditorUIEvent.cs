/*
 * Declares the click event an item editor raises through ParamEditEventHandler.
 */
namespace Agilent.B1500.GuiModels.Composition
{
	public interface IParamEditorUIEvent
	{
		event ParamEditEventHandler Item_Clicked;
	}
}
