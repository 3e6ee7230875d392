using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A vector proxy bound to no model table: both sizes are 0.
	/// </summary>
	public class VectorProxy : IVectorProxy
	{
		private readonly IQualifiedDoubleRange dimension1Range = new QualifiedDoubleRange(0, 0);
		private readonly IQualifiedDoubleRange dimension2Range = new QualifiedDoubleRange(0, 0);

		public IQualifiedDoubleRange GetDimension1Range()
		{
			return dimension1Range;
		}

		public IQualifiedDoubleRange GetDimension2Range()
		{
			return dimension2Range;
		}
	}
}
