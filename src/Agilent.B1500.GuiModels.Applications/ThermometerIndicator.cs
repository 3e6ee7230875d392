namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Status bar panel of the thermometer. When applied it shows the temperature Mode chooses:
	/// 0 = T1, 1 = T2, 2 = T1-T2 (the Temp choices of the thermo-trigger list); NaN shows "---".
	/// </summary>
	public class ThermometerIndicator : OnOffStatusIndicator, IThermometerIndicator
	{
		private static readonly string[] modeNames = { "T1", "T2", "T1-T2" };

		private int mode;
		private double t1 = double.NaN;
		private double t2 = double.NaN;

		public ThermometerIndicator()
			: base(null, "Thermometer OFF", "Temperature", "Temperature")
		{
		}

		public int Mode
		{
			get { return mode; }
			set { mode = value; ShowStatus(); }
		}

		public double T1
		{
			get { return t1; }
			set { t1 = value; ShowStatus(); }
		}

		public double T2
		{
			get { return t2; }
			set { t2 = value; ShowStatus(); }
		}

		protected override string AppliedText
		{
			get
			{
				double value = mode == 0 ? t1 : mode == 1 ? t2 : t1 - t2;
				return modeNames[mode] + ": " + (double.IsNaN(value) ? "---" : value.ToString("F1") + " \u00B0C");
			}
		}
	}
}
