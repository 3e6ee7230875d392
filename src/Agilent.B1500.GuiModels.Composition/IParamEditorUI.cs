/*
 * One type for an item editor: its selection and focus members plus its click event.
 */
namespace Agilent.B1500.GuiModels.Composition
{
	public interface IParamEditorUI : IParamEditorUIManipulator, IParamEditorUIEvent
	{
	}
}
