/*
 * Extends the generic edit coordinator with access to its datum assignment editor collection.
 */
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IDatumAssignmentsEditCoordinatorUI :
        IParamsEditCoordinatorUI
    {
        IDatumAssignmentEditorCollectionUI Editors { get; }
    }
}
