using System;

namespace Agilent.B1500.GuiModels.Composition
{
	public delegate void ParamEditSortEventHandler(object sender, ParamEditSortEventArgs e);

	/// <summary>
	/// A request to move the selected item: Direction 1 (Up) moves it one place up, 2 (Down) one place down.
	/// </summary>
	public class ParamEditSortEventArgs : EventArgs
	{
		private int direction;

		public int Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public static class SortDirection
		{
			public const int Up = 1;
			public const int Down = 2;
		}
	}
}
