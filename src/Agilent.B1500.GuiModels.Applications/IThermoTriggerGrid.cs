/*
 * Declares a text grid for editing thermo trigger rows. It provides field coordinators for the
 * temperature, center, radius, delay and action columns, plus header text and a
 * ThermoTriggerGridCoordinator.
 */
using System;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public interface IThermoTriggerGrid : ITextGrid
    {
        ThermoTriggerGridCoordinator Coordinator { get; }
        IDescriptorFieldCoordinator TempFieldCoordinator { get; }
        INumericTextFieldCoordinator CenterFieldCoordinator { get; }
        INumericTextFieldCoordinator RadiusFieldCoordinator { get; }
        INumericTextFieldCoordinator DelayFieldCoordinator { get; }
        IDescriptorFieldCoordinator ActionFieldCoordinator { get; }
        string[] HeaderStrings { get; set; }

        /// <summary>
        /// Row up, down and insert use ThermoTriggerGrid.RowEditEventHandler, while the OK, cancel,
        /// apply, import and export requests use plain EventHandler.
        /// </summary>
        event ThermoTriggerGrid.RowEditEventHandler RowUp;
        event ThermoTriggerGrid.RowEditEventHandler RowDown;
        event ThermoTriggerGrid.RowEditEventHandler RowInsert;
        event EventHandler OkRequested;
        event EventHandler CancelRequested;
        event EventHandler ApplyRequested;
        event EventHandler ImportRequested;
        event EventHandler ExportRequested;

        bool ApplyButtonEnabled { get; set; }
        /// <summary>
        /// Lock can only be set and cannot be read back.
        /// </summary>
        bool Lock { set; }
        void SetEditSize(int rowSize, int columnSize);
    }
}
