// Stand-in for the application's Agilent.B1500.DataModels assembly: the unit second, written after times.
namespace Agilent.B1500.DataModels
{
	public class PhysicalUnitTime
	{
		public override string ToString()
		{
			return "s";
		}
	}
}
