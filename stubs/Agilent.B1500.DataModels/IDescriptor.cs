// Stand-in for the application's Agilent.B1500.DataModels assembly: a named model value (a datum, a scale, a choice).
namespace Agilent.B1500.DataModels
{
	public interface IDescriptor
	{
		string Name { get; }
		string Unit { get; }
	}
}
