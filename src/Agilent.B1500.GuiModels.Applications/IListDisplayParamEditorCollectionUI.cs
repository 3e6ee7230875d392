/*
 * Describes the list display parameter editor collection. It adds enumeration, an indexer typed as
 * IListDisplayParamEditorUI and a SelectSingleEditor call that takes an editor index to the
 * generic collection features and events.
 */
using System.Collections.Generic;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IListDisplayParamEditorCollectionUI :
        IParamEditorCollectionUI,
        System.Collections.IEnumerable,
        IListDisplayParamEditorUIEvent,
        IParamEditorUIEvent
    {
        //============================================================
        // specific features of a list display editor collection UI
        //============================================================
        IListDisplayParamEditorUI this[int index] { get; }

        void SelectSingleEditor(int index);
    }
}
