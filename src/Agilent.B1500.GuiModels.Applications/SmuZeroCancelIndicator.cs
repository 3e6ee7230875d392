using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	public class SmuZeroCancelIndicator : StatusBarPanel, ISmuZeroCancelIndicator
	{
		private const string TextStatusOFF = "SMU Zero OFF";
		private const string TextStatusON = "SMU Zero ON";
		private const string ToolTipTextStatusOFF = "SMU I Offset Cancel OFF";
		private const string ToolTipTextStatusON = "SMU I Offset Cancel ON";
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
