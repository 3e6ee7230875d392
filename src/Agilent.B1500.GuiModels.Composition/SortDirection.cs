namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Values of ParamEditSortEventArgs.Direction: Forward moves up (1), Backward moves down (2).
	/// </summary>
	public static class SortDirection
	{
		public const int Forward = 1;
		public const int Backward = 2;
	}
}
