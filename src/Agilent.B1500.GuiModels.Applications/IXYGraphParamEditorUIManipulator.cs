using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Min and Max are strings rather than numbers, so parsing and range checks fall to the
    /// implementer.
    /// </summary>
    public interface IXYGraphParamEditorUIManipulator : IParamEditorUIManipulator
    {
        /// <summary>
        /// Assign the AxisName to the new value.
        /// </summary>
        string AxisName { get; set; }

        /// <summary>
        /// Assign the GroupName to the new value.
        /// </summary>
        string GroupName { get; set; }

        /// <summary>
        /// Assign the ParamName to the new value.
        /// </summary>
        string ParamName { get; set; }

        /// <summary>
        /// Assign the ScaleType to the new value.
        /// </summary>
        string ScaleType { get; set; }

        /// <summary>
        /// Assign the Min to the new value.
        /// </summary>
        string Min { get; set; }

        /// <summary>
        /// Assign the Max to the new value.
        /// </summary>
        string Max { get; set; }
        /// <summary>
        /// 그룹을 활성화 또는 비활성화 한다.
        /// </summary>
        bool GroupNameEnabled { get; set; }
    }
}
