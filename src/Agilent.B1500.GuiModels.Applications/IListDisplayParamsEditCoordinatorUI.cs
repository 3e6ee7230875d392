/*
 * Extends the generic edit coordinator with its list display parameter editor collection.
 */
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IListDisplayParamsEditCoordinatorUI : Composition.IParamsEditCoordinatorUI
    {
        IListDisplayParamEditorCollectionUI Editors { get; }
    }
}
