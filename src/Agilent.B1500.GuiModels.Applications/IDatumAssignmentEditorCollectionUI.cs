/*
 * Describes a collection of datum assignment editors. It combines the generic parameter editor
 * collection and its events with IEnumerable, and adds a read-only indexer that returns each item
 * as an IDatumAssignmentEditorUI.
 */
using System.Collections.Generic;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IDatumAssignmentEditorCollectionUI :
        IParamEditorCollectionUI,
        System.Collections.IEnumerable,
        IDatumAssignmentEditorUIEvent,
        IParamEditorUIEvent
    {
        //============================================================
        // specific features of a datum assignment editor collection UI
        //============================================================
        IDatumAssignmentEditorUI this[int index] { get; }
    }
}
