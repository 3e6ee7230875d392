// Stand-in for the application's Agilent.B1500.DataModels assembly: a number of the model with the step it is kept to.
namespace Agilent.B1500.DataModels
{
	public interface IQualifiedDouble
	{
		double Value { get; set; }
		double Resolution { get; }
	}
}
