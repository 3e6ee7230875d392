using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	public class StandbyStatusIndicator : StatusBarPanel, IStandbyStatusIndicator
	{
		private const string TextStatusOFF = "Standby OFF";
		private const string TextStatusON = "Standby ON";
		private const string ToolTipTextStatusOFF = "Standby OFF";
		private const string ToolTipTextStatusON = "Standby ON";
		private Icon statusOffIcon;
		private Icon statusOnIcon;

		private bool applied;

		public bool Applied
		{
			get { return applied; }
			set
			{
				applied = value;
				Text = applied ? TextStatusON : TextStatusOFF;
				ToolTipText = applied ? ToolTipTextStatusON : ToolTipTextStatusOFF;
				Icon = applied ? statusOnIcon : statusOffIcon;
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
			if(Style == StatusBarPanelStyle.OwnerDraw)
			{
				Style = StatusBarPanelStyle.Text;
				Style = StatusBarPanelStyle.OwnerDraw;
			}
		}
	}
}
