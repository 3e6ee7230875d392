// Stand-in for the application's Agilent.B1500.DataModels assembly: a range between two numbers.
namespace Agilent.B1500.DataModels
{
	public class QualifiedDoubleRange : IQualifiedDoubleRange
	{
		private readonly IQualifiedDouble minValue;
		private readonly IQualifiedDouble maxValue;

		public QualifiedDoubleRange(double minValue, double maxValue)
		{
			this.minValue = new QualifiedDouble(minValue);
			this.maxValue = new QualifiedDouble(maxValue);
		}

		public IQualifiedDouble MinValue
		{
			get { return minValue; }
		}

		public IQualifiedDouble MaxValue
		{
			get { return maxValue; }
		}
	}
}
