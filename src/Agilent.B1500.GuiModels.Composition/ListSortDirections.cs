namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Directions of a move in a parameter list, on the scale of ParamEditSortEventArgs.Direction (up = 1, down = 2).
	/// </summary>
	public enum ListSortDirections
	{
		up = 1,
		down = 2
	}
}
