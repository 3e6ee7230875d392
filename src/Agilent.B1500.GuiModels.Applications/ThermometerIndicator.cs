using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Status bar panel of the thermometer. When applied it shows the temperature Mode chooses:
	/// 0 = T1, 1 = T2, 2 = T1-T2 (the Temp choices of the thermo-trigger list); NaN shows "---".
	/// </summary>
	public class ThermometerIndicator : StatusBarPanel, IThermometerIndicator
	{
		private const string TextThermometerOFF = "Thermometer OFF";
		private const string ToolTipTextThermometer = "Temperature";
		private static readonly string[] modeNames = { "T1", "T2", "T1-T2" };
		private Icon statusOffIcon;
		private Icon statusOnIcon;

		private bool applied;
		private int mode;
		private double t1 = double.NaN;
		private double t2 = double.NaN;

		public bool Applied
		{
			get { return applied; }
			set
			{
				applied = value;
				ToolTipText = ToolTipTextThermometer;
				Icon = applied ? statusOnIcon : statusOffIcon;
				ShowTemperature();
				CorrectInternalStyleStateCompulsorily();
			}
		}

		public int Mode
		{
			get { return mode; }
			set { mode = value; ShowTemperature(); }
		}

		public double T1
		{
			get { return t1; }
			set { t1 = value; ShowTemperature(); }
		}

		public double T2
		{
			get { return t2; }
			set { t2 = value; ShowTemperature(); }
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

		private void ShowTemperature()
		{
			if(!applied)
			{
				Text = TextThermometerOFF;
				return;
			}
			double value = mode == 0 ? t1 : mode == 1 ? t2 : t1 - t2;
			Text = modeNames[mode] + ": " + (double.IsNaN(value) ? "---" : value.ToString("F1") + " \u00B0C");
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
