/*
 * Extends the generic edit coordinator with its output parameter editor collection.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IOutputParamsEditCoordinatorUI : Composition.IParamsEditCoordinatorUI
    {
        IOutputParamEditorCollectionUI Editors { get; }
    }
}
