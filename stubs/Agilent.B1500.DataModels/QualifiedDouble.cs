// Stand-in for the application's Agilent.B1500.DataModels assembly: a number and its resolution (0: any value).
namespace Agilent.B1500.DataModels
{
	public class QualifiedDouble : IQualifiedDouble
	{
		private double value;
		private readonly double resolution;

		public QualifiedDouble(double value) : this(value, 0)
		{
		}

		public QualifiedDouble(double value, double resolution)
		{
			this.value = value;
			this.resolution = resolution;
		}

		public double Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public double Resolution
		{
			get { return resolution; }
		}
	}
}
