/*
 * Shows a status bar panel for automatic data recording whose text, tooltip and icon follow the
 * Applied flag. StatusOffIcon and StatusOnIcon only store the icons. The icons must be set before
 * Applied is assigned, because the icon is copied onto the panel only inside the Applied setter.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	public class AutoRecordIndicator : StatusBarPanel, IAutoRecordIndicator
	{
		const string TextAutoRecordStatusOFF = "Auto Record OFF";
		const string TextAutoRecordStatusON = "Auto Record ON";
		const string ToolTipTextAutoRecordStatusOFF = "Automatic data record OFF";
		const string ToolTipTextAutoRecordStatusON = "Automatic data record ON";
		private Icon statusOffIcon;
		private Icon statusOnIcon;

		private bool applied;
		public AutoRecordIndicator ()
		{
			applied = false;
		}

		public bool Applied 
		{
			get { return applied; }
			set
			{
				applied = value;
				Text = applied ? TextAutoRecordStatusON : TextAutoRecordStatusOFF;
				ToolTipText = applied ? ToolTipTextAutoRecordStatusON : ToolTipTextAutoRecordStatusOFF;
				Icon = applied ? statusOnIcon : statusOffIcon;
				// Reapplies the owner-drawn style so the changed text and icon take effect on the
				// panel.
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
			// Setting Text and then OwnerDraw again leaves the final style unchanged. Panels that
			// are not owner-drawn skip this step.
			if(Style == StatusBarPanelStyle.OwnerDraw)
			{
				Style = StatusBarPanelStyle.Text;
				Style = StatusBarPanelStyle.OwnerDraw;
			}
		}
	}
}
