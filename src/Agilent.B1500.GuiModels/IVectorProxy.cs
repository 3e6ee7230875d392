using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Gives a two-dimensional table of the model to the GUI: the ranges its two sizes may take.
	/// </summary>
	public interface IVectorProxy
	{
		IQualifiedDoubleRange GetDimension1Range();
		IQualifiedDoubleRange GetDimension2Range();
	}
}
