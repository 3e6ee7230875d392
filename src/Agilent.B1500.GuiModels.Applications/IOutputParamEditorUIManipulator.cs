using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Assign the ParamName to the new value.
    /// </summary>
    public interface IOutputParamEditorUIManipulator : IParamEditorUIManipulator
    {
        /// <summary>
        /// This is the only member added to the base manipulator.
        /// </summary>
        string ParamName { get; set;}

    }
}
