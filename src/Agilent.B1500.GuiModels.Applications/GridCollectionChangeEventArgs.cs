using System;
using System.ComponentModel;

namespace Agilent.B1500.GuiModels.Applications
{
	public delegate void GridCollectionChangeEventHandler(object sender, GridCollectionChangeEventArgs args);

	/// <summary>
	/// A row or column added to or removed from a grid, at the given index.
	/// </summary>
	public class GridCollectionChangeEventArgs : EventArgs
	{
		private readonly CollectionChangeAction action;
		private readonly int changeItemIndex;

		public GridCollectionChangeEventArgs(CollectionChangeAction action, int changeItemIndex)
		{
			this.action = action;
			this.changeItemIndex = changeItemIndex;
		}

		public CollectionChangeAction Action
		{
			get { return action; }
		}

		public int ChangeItemIndex
		{
			get { return changeItemIndex; }
		}
	}
}
