/*
 * Describes the XY graph editor collection: enumeration, an IXYGraphParamEditorUI indexer and
 * SelectSingleEditor. Unlike the other collections, it inherits only the generic editor events.
 */
using System.Collections.Generic;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IXYGraphParamEditorCollectionUI : 
        IParamEditorCollectionUI, 
        System.Collections.IEnumerable, 
        IParamEditorUIEvent
    {
        IXYGraphParamEditorUI this[int index] { get; }
        void SelectSingleEditor(int index);
    }
}
