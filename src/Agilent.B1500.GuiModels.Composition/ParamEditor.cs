using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Base of the editors of one collection item (one row of a ParamEditorCollection).
	/// </summary>
	public class ParamEditor : UserControl, IParamEditorUI
	{
		private bool selected;

		public event ParamEditEventHandler Item_Clicked;

		public virtual bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}

		/// <summary>
		/// Position in the collection holding this editor; -1 outside any.
		/// </summary>
		public int Index
		{
			get { return Parent == null ? -1 : Parent.Controls.IndexOf(this); }
		}

		protected void OnItemClicked(ParamEditEventArgs e)
		{
			if (Item_Clicked != null)
			{
				Item_Clicked(this, e);
			}
		}
	}
}
