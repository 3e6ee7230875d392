// Stand-in for the application's Agilent.B1500.DataModels assembly: one entry of the thermo-trigger list, its values as text.
namespace Agilent.B1500.DataModels
{
	public class ThermoTrigger
	{
		private string temp = "T1";
		private string center = "25";
		private string radius = "1";
		private string delay = "0";
		private string action = "NOP";

		public ThermoTrigger()
		{
		}

		/// <summary>Thermometer: T1, T2 or T1-T2.</summary>
		public string Temp
		{
			get { return temp; }
			set { temp = value; }
		}

		/// <summary>Temperature in degrees Celsius the trigger waits for.</summary>
		public string Center
		{
			get { return center; }
			set { center = value; }
		}

		/// <summary>Tolerance around Center in degrees Celsius.</summary>
		public string Radius
		{
			get { return radius; }
			set { radius = value; }
		}

		/// <summary>Wait in seconds once the temperature is reached.</summary>
		public string Delay
		{
			get { return delay; }
			set { delay = value; }
		}

		/// <summary>TRIG, NOP or END.</summary>
		public string Action
		{
			get { return action; }
			set { action = value; }
		}
	}
}
