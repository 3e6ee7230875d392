/*
 * Declares the status indicator bar. It exposes eight indicator objects, seven click events, a
 * ShowPanels switch, and calls that add or remove the read-only indicator.
 */
using System;
using System.ComponentModel.Design;
namespace Agilent.B1500.GuiModels.Applications
{
    public interface IStatusIndicatorUI
    {
        /// <summary>
        /// Each indicator below except WorkspaceIndicator has a matching Clicked event; the
        /// workspace indicator has no click event.
        /// </summary>
        event EventHandler MultiDisplayClicked;
        event EventHandler StandbyClicked;
        event EventHandler SmuZeroCancelClicked;
        event EventHandler AutoExportClicked;
        event EventHandler AutoRecordClicked;
        event EventHandler ThermometerClicked;
        event EventHandler ReadOnlyClicked;

        IWorkspaceIndicator WorkspaceIndicator { get; }
        IThermometerIndicator ThermometerIndicator { get; }
        IMultiDisplayIndicator MultiDisplayIndicator { get; }
        IStandbyStatusIndicator StandbyStatusIndicator { get; }
        ISmuZeroCancelIndicator SmuZeroCancelIndicator { get; }
        IAutoExportIndicator AutoExportIndicator { get; }
        IAutoRecordIndicator AutoRecordIndicator { get; }
        IReadOnlyStatusIndicator ReadOnlyIndicator { get; }
        bool ShowPanels { get; set; }

        /// <summary>
        /// Adding and removing are separate calls, so the read-only indicator does not have to be
        /// present all the time.
        /// </summary>
        void AddReadOnlyIndicator();
        void RemoveReadOnlyIndicator();
    }
}
