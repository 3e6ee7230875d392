namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Numbers of rows and columns of a grid.
	/// </summary>
	public struct DataGridSize
	{
		private readonly int row;
		private readonly int column;

		public DataGridSize(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		public int Row
		{
			get { return row; }
		}

		public int Column
		{
			get { return column; }
		}
	}
}
