using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	public class MultiDisplayIndicator : StatusBarPanel, IMultiDisplayIndicator
	{
		private const string TextStatusOFF = "Multi Display OFF";
		private const string TextStatusON = "Multi Display ON";
		private const string ToolTipTextStatusOFF = "Allocate Data Display for each test OFF";
		private const string ToolTipTextStatusON = "Allocate Data Display for each test ON";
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
