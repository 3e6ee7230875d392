using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Editors stacked top to bottom; an editor's index is its position in Controls.
	/// Subclasses create the editors in AddEditor.
	/// </summary>
	public abstract class ParamEditorCollection : UserControl, IParamEditorCollectionUI, IEnumerable
	{
		/// <summary>
		/// Width left to the vertical scroll bar beside the editors.
		/// </summary>
		protected const int marginOfScrollBar = 20;

		protected ParamEditorCollection()
		{
			ControlAdded += new ControlEventHandler(Editors_ControlAdded);
			ControlRemoved += new ControlEventHandler(Editors_ControlRemoved);
		}

		public int Count
		{
			get { return Controls.Count; }
		}

		public int[] SelectedIndices
		{
			get
			{
				List<int> indices = new List<int>();
				for (int i = 0; i < Controls.Count; i++)
				{
					IParamEditorUIManipulator editor = Controls[i] as IParamEditorUIManipulator;
					if (editor != null && editor.Selected)
					{
						indices.Add(i);
					}
				}
				return indices.ToArray();
			}
		}

		/// <summary>
		/// Creates an editor for proxy, appends it and returns its index.
		/// </summary>
		public abstract int AddEditor(ParamProxy proxy);

		public int Add(ParamProxy proxy)
		{
			return AddEditor(proxy);
		}

		public void RemoveAt(int index)
		{
			Controls.RemoveAt(index);
		}

		public int IndexOf(IParamEditorUI editor)
		{
			return Controls.IndexOf(editor as Control);
		}

		public void MoveTo(int from, int to)
		{
			MoveEditor(from, to);
		}

		/// <summary>
		/// Moves the editor at src to dst; the editor stays in Controls (removing would dispose it).
		/// </summary>
		public virtual void MoveEditor(int src, int dst)
		{
			Controls.SetChildIndex(Controls[src], dst);
			ArrangeEditors();
		}

		public IEnumerator GetEnumerator()
		{
			return Controls.GetEnumerator();
		}

		protected virtual void Editors_ControlAdded(object sender, ControlEventArgs e)
		{
			ArrangeEditors();
			OnEditorAdded(e.Control as IParamEditorUI);
		}

		protected virtual void Editors_ControlRemoved(object sender, ControlEventArgs e)
		{
			e.Control.Dispose();
			ArrangeEditors();
		}

		/// <summary>
		/// Scrolls a newly added editor into view.
		/// </summary>
		protected void OnEditorAdded(IParamEditorUI editor)
		{
			Control control = editor as Control;
			if (control != null)
			{
				ScrollControlIntoView(control);
			}
		}

		private void ArrangeEditors()
		{
			int top = AutoScrollPosition.Y;
			foreach (Control editor in Controls)
			{
				editor.Top = top;
				top += editor.Height;
			}
		}
	}
}
