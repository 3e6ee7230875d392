using System;
using Elsys.Modules.GraphComposer;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IXYGraphParamsEditCoordinatorUI :
        IParamsEditCoordinatorUI
    {
        /// <summary>
        /// when param enabled property of the collection changed.
        /// </summary>
        event EventHandler ParamEnabled_Changed;
        /// <summary>
        /// param enable => true; param disable => false;
        /// </summary>
        bool ParamEnabled { get; set; }
        /// <summary>
        /// The Y axis can have several editors, while the X axis has exactly one.
        /// </summary>
        IXYGraphParamEditorCollectionUI YAxis_Editors { get; }
        IXYGraphParamEditorUI XAxis_Editor { get; }
        /// <summary>
        /// AutoScaling is paired with AutoScaling_Changed, just as ParamEnabled is paired with
        /// ParamEnabled_Changed.
        /// </summary>
        bool AutoScaling { get; set; }
        event EventHandler AutoScaling_Changed;
    }
}
