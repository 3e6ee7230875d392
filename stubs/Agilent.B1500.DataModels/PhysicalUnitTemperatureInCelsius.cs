// Stand-in for the application's Agilent.B1500.DataModels assembly: the unit degree Celsius, written after temperatures.
namespace Agilent.B1500.DataModels
{
	public class PhysicalUnitTemperatureInCelsius
	{
		public override string ToString()
		{
			return "\u00B0C";
		}
	}
}
