using System;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Thrown where grid data would have more cells than the grid can hold.
	/// </summary>
	public class GridDataOutOfSizeException : Exception
	{
		public GridDataOutOfSizeException(int limit)
			: base("The grid data is larger than " + limit + " cells.")
		{
		}
	}
}
