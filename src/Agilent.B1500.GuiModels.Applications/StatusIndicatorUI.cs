/*
 * A user control that fills itself with a status bar of eight indicator panels, hands each panel
 * out through an indicator interface so other code can set its state, and turns panel clicks into
 * its own Clicked events. The constructor must run InitializeComponent first, because the icon and
 * handler setup after it writes to the panels that call creates. Clicks arrive through the status
 * bar's PanelClick event and are matched to a panel by reference. Panels styled OwnerDraw are
 * painted by the nested status bar, which places the icon and text itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Summary description for StatusIndicator.
	/// </summary>
	public class StatusIndicatorUI : System.Windows.Forms.UserControl, IStatusIndicatorUI
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Agilent.B1500.GuiModels.Applications.SmuZeroCancelIndicator smuZeroStatusPanel;
		private Agilent.B1500.GuiModels.Applications.AutoExportIndicator autoExportStatusPanel;
		private Agilent.B1500.GuiModels.Applications.AutoRecordIndicator autoRecordStatusPanel;

		private TransparentIconColorSupportedStatusBar statusBar;
		private Agilent.B1500.GuiModels.Applications.StandbyStatusIndicator standbyStatusPanel;
		private Agilent.B1500.GuiModels.Applications.MultiDisplayIndicator multiDisplayPanel;
		private Agilent.B1500.GuiModels.Applications.WorkspaceIndicator workspacePanel;
		private Agilent.B1500.GuiModels.Applications.ThermometerIndicator thermometerStatusPanel;
		private Agilent.B1500.GuiModels.Applications.ReadOnlyStatusIndicator readOnlyStatusPanel;

		/// <summary>
		/// Each event adds to or removes from a private delegate field that the constructor
		/// pre-loads with Fallback; statusBar_PanelClick invokes the field directly rather than
		/// through the event.
		/// </summary>
		public event EventHandler SmuZeroCancelClicked {
			add { this.onSmuZeroCancelClick += value; }
			remove { this.onSmuZeroCancelClick -= value; }
		}

		public event EventHandler AutoExportClicked {
			add { this.onAutoExportClick += value; }
			remove { this.onAutoExportClick -= value; }
		}

		public event EventHandler AutoRecordClicked {
			add { this.onAutoRecordClick += value; }
			remove { this.onAutoRecordClick -= value; }
		}

		public event EventHandler StandbyClicked {
			add { onStandbyClick += value; }
			remove { onStandbyClick -= value; }
		}

		public event EventHandler MultiDisplayClicked {
			add { onMultiDisplayClick += value; }
			remove { onMultiDisplayClick -= value; }
		}

		public event EventHandler ThermometerClicked {
			add { onThermometerClick += value; }
			remove { onThermometerClick -= value; }
		}

		public event EventHandler ReadOnlyClicked {
			add { onReadOnlyClick += value; }
			remove { onReadOnlyClick -= value; }
		}

		public StatusIndicatorUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// InitializeComponent does not create a container here, so one is made afterwards for
			// Dispose to release.
			components = new System.ComponentModel.Container();

			// ステータスバーアイコンを再設定する
			multiDisplayPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "MultiDisplayOn.ico");
			multiDisplayPanel.StatusOffIcon = new Icon(typeof (StatusIndicatorUI), "MultiDisplayOff.ico");

			standbyStatusPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "StandbyOn.ico");
			standbyStatusPanel.StatusOffIcon = new Icon(typeof	(StatusIndicatorUI), "StandbyOff.ico");

			smuZeroStatusPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "SmuZeroCancelOn.ico");
			smuZeroStatusPanel.StatusOffIcon = new Icon(typeof	(StatusIndicatorUI), "SmuZeroCancelOff.ico");

			autoExportStatusPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "AutoExportOn.ico");
			autoExportStatusPanel.StatusOffIcon = new Icon(typeof (StatusIndicatorUI), "AutoExportOff.ico");

			autoRecordStatusPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "EnableAutoRecord.ico");
			autoRecordStatusPanel.StatusOffIcon = new Icon(typeof (StatusIndicatorUI), "DisableAutoRecord.ico");

			thermometerStatusPanel.StatusOnIcon = new Icon(typeof (StatusIndicatorUI), "EnableThermometer.ico");
			thermometerStatusPanel.StatusOffIcon = new Icon(typeof (StatusIndicatorUI), "DisableThermometer.ico");

			readOnlyStatusPanel.ReadOnlyOnIcon = new Icon(typeof (StatusIndicatorUI), "ReadOnlyOn.ico");
			readOnlyStatusPanel.ReadOnlyOffIcon = new Icon(typeof (StatusIndicatorUI), "ReadOnlyOff.ico");

			// Each handler starts as the no-op Fallback so the field is never null when
			// statusBar_PanelClick invokes it, even with no subscribers or after all of them
			// unsubscribe; Fallback is private, so outside code cannot remove it.
			this.onSmuZeroCancelClick = new EventHandler(Fallback);
			this.onAutoExportClick = new EventHandler(Fallback);
			this.onAutoRecordClick = new EventHandler(Fallback);
			this.onStandbyClick = new EventHandler(Fallback);
			this.onMultiDisplayClick = new EventHandler(Fallback);
			this.onThermometerClick = new EventHandler(Fallback);
			this.onReadOnlyClick = new EventHandler(Fallback);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not on the finalizer path
			// where disposing is false.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusIndicatorUI));
			this.statusBar = new Agilent.B1500.GuiModels.Applications.StatusIndicatorUI.TransparentIconColorSupportedStatusBar();
			this.workspacePanel = new Agilent.B1500.GuiModels.Applications.WorkspaceIndicator();
			this.thermometerStatusPanel = new Agilent.B1500.GuiModels.Applications.ThermometerIndicator();
			this.multiDisplayPanel = new Agilent.B1500.GuiModels.Applications.MultiDisplayIndicator();
			this.standbyStatusPanel = new Agilent.B1500.GuiModels.Applications.StandbyStatusIndicator();
			this.smuZeroStatusPanel = new Agilent.B1500.GuiModels.Applications.SmuZeroCancelIndicator();
			this.autoExportStatusPanel = new Agilent.B1500.GuiModels.Applications.AutoExportIndicator();
			this.autoRecordStatusPanel = new Agilent.B1500.GuiModels.Applications.AutoRecordIndicator();
			this.readOnlyStatusPanel = new Agilent.B1500.GuiModels.Applications.ReadOnlyStatusIndicator();
			((System.ComponentModel.ISupportInitialize)(this.workspacePanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thermometerStatusPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.multiDisplayPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.standbyStatusPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smuZeroStatusPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoExportStatusPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoRecordStatusPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.readOnlyStatusPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusBar.Location = new System.Drawing.Point(0, 0);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.workspacePanel,
																						  this.readOnlyStatusPanel,
																						  this.thermometerStatusPanel,
																						  this.multiDisplayPanel,
																						  this.standbyStatusPanel,
																						  this.smuZeroStatusPanel,
																						  this.autoExportStatusPanel,
																						  this.autoRecordStatusPanel});
			this.statusBar.Size = new System.Drawing.Size(960, 20);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 0;
			this.statusBar.TransparentIconColor = System.Drawing.Color.Transparent;
			this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
			// 
			// workspacePanel
			// 
			this.workspacePanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.workspacePanel.Name = "workspacePanel";
			this.workspacePanel.Width = 241;
			this.workspacePanel.WorkspaceName = "";
			// 
			// thermometerStatusPanel
			// 
			this.thermometerStatusPanel.Applied = false;
			this.thermometerStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("thermometerStatusPanel.Icon")));
			this.thermometerStatusPanel.Mode = 0;
			this.thermometerStatusPanel.Name = "thermometerStatusPanel";
			this.thermometerStatusPanel.StatusOffIcon = null;
			this.thermometerStatusPanel.StatusOnIcon = null;
			this.thermometerStatusPanel.T1 = double.NaN;
			this.thermometerStatusPanel.T2 = double.NaN;
			this.thermometerStatusPanel.Text = "Thermometer OFF";
			this.thermometerStatusPanel.ToolTipText = "Temperature";
			this.thermometerStatusPanel.Width = 115;
			// 
			// multiDisplayPanel
			// 
			this.multiDisplayPanel.Applied = false;
			this.multiDisplayPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.multiDisplayPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("multiDisplayPanel.Icon")));
			this.multiDisplayPanel.Name = "multiDisplayPanel";
			this.multiDisplayPanel.StatusOffIcon = null;
			this.multiDisplayPanel.StatusOnIcon = null;
			this.multiDisplayPanel.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.multiDisplayPanel.Text = "Multi Display OFF";
			this.multiDisplayPanel.ToolTipText = "Allocate Data Display for each test OFF";
			this.multiDisplayPanel.Width = 122;
			// 
			// standbyStatusPanel
			// 
			this.standbyStatusPanel.Applied = false;
			this.standbyStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.standbyStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("standbyStatusPanel.Icon")));
			this.standbyStatusPanel.Name = "standbyStatusPanel";
			this.standbyStatusPanel.StatusOffIcon = null;
			this.standbyStatusPanel.StatusOnIcon = null;
			this.standbyStatusPanel.Text = "Standby OFF";
			this.standbyStatusPanel.ToolTipText = "Standby OFF";
			this.standbyStatusPanel.Width = 99;
			// 
			// smuZeroStatusPanel
			// 
			this.smuZeroStatusPanel.Applied = false;
			this.smuZeroStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.smuZeroStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("smuZeroStatusPanel.Icon")));
			this.smuZeroStatusPanel.Name = "smuZeroStatusPanel";
			this.smuZeroStatusPanel.StatusOffIcon = null;
			this.smuZeroStatusPanel.StatusOnIcon = null;
			this.smuZeroStatusPanel.Text = "SMU Zero OFF";
			this.smuZeroStatusPanel.ToolTipText = "SMU I Offset Cancel OFF";
			this.smuZeroStatusPanel.Width = 107;
			// 
			// autoExportStatusPanel
			// 
			this.autoExportStatusPanel.Applied = false;
			this.autoExportStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.autoExportStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("autoExportStatusPanel.Icon")));
			this.autoExportStatusPanel.Name = "autoExportStatusPanel";
			this.autoExportStatusPanel.StatusOffIcon = null;
			this.autoExportStatusPanel.StatusOnIcon = null;
			this.autoExportStatusPanel.Text = "Auto Export OFF";
			this.autoExportStatusPanel.ToolTipText = "Automatic data export OFF";
			this.autoExportStatusPanel.Width = 117;
			// 
			// autoRecordStatusPanel
			// 
			this.autoRecordStatusPanel.Applied = false;
			this.autoRecordStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.autoRecordStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("autoRecordStatusPanel.Icon")));
			this.autoRecordStatusPanel.Name = "autoRecordStatusPanel";
			this.autoRecordStatusPanel.StatusOffIcon = null;
			this.autoRecordStatusPanel.StatusOnIcon = null;
			this.autoRecordStatusPanel.Text = "Auto Record OFF  ";
			this.autoRecordStatusPanel.ToolTipText = "Automatic data record OFF";
			this.autoRecordStatusPanel.Width = 120;
			// 
			// readOnlyStatusPanel
			// 
			this.readOnlyStatusPanel.Applied = false;
			this.readOnlyStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.readOnlyStatusPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("readOnlyStatusPanel.Icon")));
			this.readOnlyStatusPanel.Name = "readOnlyStatusPanel";
			this.readOnlyStatusPanel.ReadOnlyOffIcon = null;
			this.readOnlyStatusPanel.ReadOnlyOnIcon = null;
			this.readOnlyStatusPanel.Text = "Read Only OFF";
			this.readOnlyStatusPanel.ToolTipText = "Read Only OFF";
			this.readOnlyStatusPanel.Width = 99;
			// 
			// StatusIndicatorUI
			// 
			this.Controls.Add(this.statusBar);
			this.Name = "StatusIndicatorUI";
			this.Size = new System.Drawing.Size(960, 20);
			((System.ComponentModel.ISupportInitialize)(this.workspacePanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.thermometerStatusPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.multiDisplayPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.standbyStatusPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smuZeroStatusPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoExportStatusPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoRecordStatusPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.readOnlyStatusPanel)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The panels are returned as their indicator interfaces; callers change panel state
		/// through these, while clicks come back only through the events above.
		/// </summary>
		public IWorkspaceIndicator WorkspaceIndicator {
			get { return this.workspacePanel; }
		}

		public IMultiDisplayIndicator MultiDisplayIndicator {
			get { return this.multiDisplayPanel; }
		}
		
		public IStandbyStatusIndicator StandbyStatusIndicator {
			get { return this.standbyStatusPanel; }
		}

		public ISmuZeroCancelIndicator SmuZeroCancelIndicator {
			get { return this.smuZeroStatusPanel; }
		}

		public IAutoExportIndicator AutoExportIndicator {
			get { return autoExportStatusPanel; }
		}

		public IAutoRecordIndicator AutoRecordIndicator {
			get { return autoRecordStatusPanel; }
		}

		public IThermometerIndicator ThermometerIndicator {
			get { return this.thermometerStatusPanel; }
		}

		public IReadOnlyStatusIndicator ReadOnlyIndicator {
			get { return this.readOnlyStatusPanel; }
		}

		/// <summary>
		/// When this is false, the WinForms StatusBar shows its own Text instead of any panel.
		/// </summary>
		public bool ShowPanels {
			get { return statusBar.ShowPanels; }
			set { statusBar.ShowPanels = value; }
		}

		/// <summary>
		/// Rebuilds the panel list in the same order InitializeComponent uses, with the read-only
		/// panel second; clearing first means repeated calls do not add duplicates.
		/// </summary>
		public void AddReadOnlyIndicator() {
			this.statusBar.Panels.Clear();
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.workspacePanel,
				this.readOnlyStatusPanel,
				this.thermometerStatusPanel,
				this.multiDisplayPanel,
				this.standbyStatusPanel,
				this.smuZeroStatusPanel,
				this.autoExportStatusPanel,
				this.autoRecordStatusPanel});
		}

		/// <summary>
		/// Same order as AddReadOnlyIndicator but without the read-only panel; the panel object is
		/// kept, so ReadOnlyIndicator still returns it and a later AddReadOnlyIndicator can put it
		/// back.
		/// </summary>
		public void RemoveReadOnlyIndicator() {
			this.statusBar.Panels.Clear();
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.workspacePanel,
				this.thermometerStatusPanel,
				this.multiDisplayPanel,
				this.standbyStatusPanel,
				this.smuZeroStatusPanel,
				this.autoExportStatusPanel,
				this.autoRecordStatusPanel});
		}
		
		private void statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e) {
			// The wait cursor is shown while a subscriber runs, and the previous cursor is
			// restored in the finally block even if a handler throws.
			Cursor saveCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try {
				// Only one branch runs per click; a click on the workspace panel matches none and
				// raises nothing.
				if(e.StatusBarPanel == autoExportStatusPanel) {
					onAutoExportClick(this, EventArgs.Empty);
				}
				else if(e.StatusBarPanel == autoRecordStatusPanel) {
					onAutoRecordClick(this, EventArgs.Empty);
				}
				else if(e.StatusBarPanel == smuZeroStatusPanel) {
					onSmuZeroCancelClick(this, EventArgs.Empty);
				}
				else if (e.StatusBarPanel == this.standbyStatusPanel) {
					this.onStandbyClick(this, EventArgs.Empty);
				}
				else if (e.StatusBarPanel == this.multiDisplayPanel) {
					this.onMultiDisplayClick(this, EventArgs.Empty);
				}
				else if(e.StatusBarPanel == this.thermometerStatusPanel) {
					this.onThermometerClick(this, EventArgs.Empty);
				}
				else if (e.StatusBarPanel == this.readOnlyStatusPanel && readOnlyStatusPanel.Applied) {
					this.onReadOnlyClick(this, EventArgs.Empty);
				}
			} finally {
				Cursor.Current = saveCursor;
			}
		}

		private EventHandler onSmuZeroCancelClick;
		private EventHandler onAutoExportClick;
		private EventHandler onAutoRecordClick;
		private EventHandler onStandbyClick;
		private EventHandler onMultiDisplayClick;
		private EventHandler onThermometerClick;
		private EventHandler onReadOnlyClick;

		private static void Fallback(object sender, EventArgs e) {
		}

		/// <summary>
		/// A status bar that paints OwnerDraw panels itself, laying out an optional icon followed
		/// by the panel text; in this control multiDisplayPanel is set to OwnerDraw in
		/// InitializeComponent.
		/// </summary>
		private class TransparentIconColorSupportedStatusBar : StatusBar {
			private const int horizonMargin = 1;
			private const int topMargin = 2;
			private const int betweenMargin = 2;
			
			/// <summary>
			/// Pixels of exactly this color are made transparent when icons are drawn;
			/// InitializeComponent sets it to Color.Transparent.
			/// </summary>
			private Color transparentIconColor;

			public TransparentIconColorSupportedStatusBar() {
			}

			public Color TransparentIconColor { get { return this.transparentIconColor; } set { this.transparentIconColor = value; } }

			protected override void OnDrawItem(StatusBarDrawItemEventArgs sbdevent) {
				// Panels of any other style fall back to the base drawing.
				if(sbdevent.Panel.Style == StatusBarPanelStyle.OwnerDraw) {
					this.Draw(sbdevent.Panel, sbdevent.Bounds, sbdevent.Graphics, sbdevent.Font, sbdevent.ForeColor);
				}
				else {
					base.OnDrawItem(sbdevent);
				}
			}

			private void Draw(StatusBarPanel panel, Rectangle drawBounds, Graphics graphics, Font font, Color foreColor) {
				int locX = this.CalcLocationX(panel, drawBounds, font, graphics);
				if(panel.Icon != null) {
					this.DrawIcon(panel.Icon, drawBounds, locX, graphics, this.transparentIconColor);
					// Text starts after the icon width plus betweenMargin; for a 16-pixel icon at
					// locX 5 the text begins at x 23.
					this.DrawString(panel.Text, drawBounds, locX + panel.Icon.Size.Width + betweenMargin, graphics, font, foreColor);
				}
				else {
					this.DrawString(panel.Text, drawBounds, locX, graphics, font, foreColor);
				}
			}

			private void DrawIcon(Icon icon, Rectangle drawBounds, int locX, Graphics graphics, Color transparentColor) {
				// The vertical position is (top + height - iconHeight) / 2 plus topMargin; with
				// bounds Y 2, height 16 and a 16-pixel icon that gives (2 + 16 - 16) / 2 + 2 = 3.
				Rectangle iconBounds = new Rectangle(new Point(locX, (drawBounds.Y + drawBounds.Height - icon.Size.Height) / 2 + topMargin), icon.Size);
				using(System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes())
				using(Bitmap iconBitmap = icon.ToBitmap()) {
					// Using the same color as both the low and the high key makes only that exact
					// color transparent.
					imgAttr.SetColorKey(transparentColor, transparentColor, System.Drawing.Imaging.ColorAdjustType.Bitmap);
					graphics.DrawImage(iconBitmap, iconBounds, 0, 0, icon.Width, icon.Height, System.Drawing.GraphicsUnit.Pixel, imgAttr);
				}
			}

			private void DrawString(string text, Rectangle drawBounds, int locX, Graphics graphics, Font font, Color foreColor) {
				using(SolidBrush brush = new SolidBrush(foreColor)) {
					// Uses the same centring formula as DrawIcon with the font height; with bounds
					// Y 2, height 16 and a 13-pixel font, (2 + 16 - 13) / 2 + 2 = 4 after integer
					// division.
					graphics.DrawString(text, font,
						brush, locX, (drawBounds.Y + drawBounds.Height - font.Height) / 2 + topMargin);
				}
			}

			private int CalcLocationX(StatusBarPanel target, Rectangle drawBounds, Font font, Graphics graphics) {
				switch(target.Alignment) {
					// Left alignment indents by horizonMargin only when there is an icon; Center
					// and Right subtract the full icon-plus-text width. Example: bounds X 100,
					// width 122 and output 98 give 112 for Center and 124 for Right.
					case HorizontalAlignment.Left: return target.Icon == null ? drawBounds.X : drawBounds.X + horizonMargin;
					case HorizontalAlignment.Center: return drawBounds.X + (drawBounds.Width - this.CalcOutputWidth(target, font, graphics)) / 2;
					case HorizontalAlignment.Right: return drawBounds.X + drawBounds.Width - this.CalcOutputWidth(target, font, graphics);
					default: return drawBounds.X + horizonMargin;
				}
			}

			/// <summary>
			/// Width is the icon width plus betweenMargin when there is an icon, plus the measured
			/// text width rounded to an int; a 16-pixel icon and 79.6-pixel text give 16 + 2 + 80 =
			/// 98.
			/// </summary>
			private int CalcOutputWidth(StatusBarPanel target, Font font, Graphics graphics) {
				int result = 0;
				if(target.Icon != null) {
					result += target.Icon.Size.Width + betweenMargin;
				}
				// If converting the measured width to int overflows, the OverflowException is
				// swallowed and textWidth stays int.MaxValue.
				int textWidth = int.MaxValue;
				try {
					textWidth = Convert.ToInt32(graphics.MeasureString(target.Text, font).Width);
				}catch(OverflowException) {
				}
				result += textWidth;
				return result;
			}
		}
	}
}
