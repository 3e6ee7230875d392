/*
 * Shows a status bar panel for automatic data export that switches its text, tooltip and icon
 * together whenever Applied is set. The icons must be assigned through StatusOffIcon and
 * StatusOnIcon before Applied is set, because the setter reads them only at that moment. Replacing
 * an icon later does not change the panel until Applied is set again.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	public class AutoExportIndicator : StatusBarPanel, IAutoExportIndicator
	{
		private const string TextAutoExportStatusOFF = "Auto Export OFF";
		private const string TextAutoExportStatusON = "Auto Export ON";
		private const string ToolTipTextAutoExportStatusOFF = "Automatic data export OFF";
		private const string ToolTipTextAutoExportStatusON = "Automatic data export ON";
		private Icon statusOffIcon;
		private Icon statusOnIcon;

		private bool applied;
		public AutoExportIndicator ()
		{
			applied = false;
		}

		public bool Applied 
		{
			get { return applied; }
			set
			{
				applied = value;
				Text = applied ? TextAutoExportStatusON : TextAutoExportStatusOFF;
				ToolTipText = applied ? ToolTipTextAutoExportStatusON : ToolTipTextAutoExportStatusOFF;
				Icon = applied ? statusOnIcon : statusOffIcon;
				// Reapplies the owner-drawn style after the text and icon change so the panel
				// shows the new state.
				CorrectInternalStyleStateCompulsorily();
			}
		}

		public Icon StatusOffIcon
		{
			get { return statusOffIcon; }
			set { statusOffIcon = value; }
		}

		public Icon StatusOnIcon
		{
			get { return statusOnIcon; }
			set { statusOnIcon = value; }
		}


		private void CorrectInternalStyleStateCompulsorily()
		{
			// The style is set to Text and then back to OwnerDraw. Panels in any other style are
			// left as they are.
			if(Style == StatusBarPanelStyle.OwnerDraw)
			{
				Style = StatusBarPanelStyle.Text;
				Style = StatusBarPanelStyle.OwnerDraw;
			}
		}
	}
}
