/*
 * Lets callers mark an item editor selected and move input focus to it.
 */
namespace Agilent.B1500.GuiModels.Composition
{
	public interface IParamEditorUIManipulator
	{
		bool Selected { get; set; }

		bool Focus();
	}
}
