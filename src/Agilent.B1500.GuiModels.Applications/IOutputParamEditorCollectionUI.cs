/*
 * Describes the output parameter editor collection. It adds enumeration, an indexer typed as
 * IOutputParamEditorUI and a SelectSingleEditor call that takes an editor index to the generic
 * collection features and events.
 */
using System.Collections.Generic;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IOutputParamEditorCollectionUI :
        IParamEditorCollectionUI,
        System.Collections.IEnumerable,
        IOutputParamEditorUIEvent,
        IParamEditorUIEvent
    {
        //============================================================
        // specific features of a multi param ui
        //============================================================
        IOutputParamEditorUI this[int index] { get; }

        void SelectSingleEditor(int index);
    }
}
