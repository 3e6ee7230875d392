// Stand-in for the application's Agilent.B1500.DataModels assembly: the least and greatest value a number may take.
namespace Agilent.B1500.DataModels
{
	public interface IQualifiedDoubleRange
	{
		IQualifiedDouble MinValue { get; }
		IQualifiedDouble MaxValue { get; }
	}
}
