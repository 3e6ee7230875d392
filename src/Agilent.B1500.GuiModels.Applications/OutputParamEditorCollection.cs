/*
 * Holds the OutputParamEditor rows as child controls and creates one row per scalar
 * output-parameter proxy. It keeps each row sized to its own width minus marginOfScrollBar. It
 * passes the user account state down to every row and relays the rows' menu requests upward. On a
 * row click, it checks only that row and raises Item_Clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.BasicTypes;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	public class OutputParamEditorCollection : ParamEditorCollection, IOutputParamEditorCollectionUI
	{
		private System.ComponentModel.IContainer components = null;
		#region Fields
		private MenuStateList.UserAccountState	userAccountState;

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		#endregion

		#region Disposal
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OutputParamEditorCollection
			// 
			this.Name = "OutputParamEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion

		#region IOutputParamEditorUIEvent members

		public event ParamEditEventHandler Item_Clicked;

		//item clicked
		protected void OnItemClicked(ParamEditEventArgs e)
		{
			if(Item_Clicked != null)
			{
				Item_Clicked(this, e);
			}
		}
		#endregion
		public IOutputParamEditorUI this[int index]
		{
			get
			{
				// The child control is cast directly, so the index follows the order of Controls.
				return (IOutputParamEditorUI)(this.Controls[index]);
			}
		}
		public OutputParamEditorCollection()
		{
			InitializeComponent();
		}

		#region IOutputParamEditorCollectionUI members

		public override int AddEditor(ParamProxy argProxy)
		{
			// Only IScalarOutputParamProxy values are accepted: null throws ArgumentNullException,
			// and any other proxy type throws ArgumentException.
			if (argProxy == null) throw new ArgumentNullException("argProxy");
			if (! (argProxy is IScalarOutputParamProxy))throw new ArgumentException("argProxy");
			
			// render
			OutputParamEditor editor = new OutputParamEditor();
			editor.Assign(argProxy as IScalarOutputParamProxy);

			editor.Item_Clicked += new ParamEditEventHandler(this.editor_Item_Clicked);

			//the [MenuChangeRequest]
			editor.SetEditMenu(userAccountState);
			editor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

			// The margin keeps a vertical scroll bar from covering the row.
			editor.Width = this.Width - marginOfScrollBar;

			// cells add
			this.Controls.Add(editor);

			// Return the registered editor line number.
			return editor.Index;
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}
		#endregion

		#region Edit menu state
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			userAccountState = userState;

			//editors MenuChangeRequest something
			foreach (OutputParamEditor editor in this.Controls)
			{
				editor.SetEditMenu(userAccountState);
			}
		}
		#endregion

		#region Event handlers

		private void newEditor_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest!=null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

		/// <summary>
		/// The editor enters the single line selection state.
		/// </summary>
		/// <param name="index">Row index to be specified</param>
		public void SelectSingleEditor(int index)
		{
			// For example, with four editors and index 2, only the third editor is checked. Any
			// index outside 0 to Count-1 unchecks all of them.
			for(int i=0; i<Count; i++)
			{
				this[i].Selected = i == index;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			//Configure the size of the editor according to the size of cells.
			foreach (OutputParamEditor editor in this.Controls)
			{
				editor.Width = this.Width - marginOfScrollBar;
			}
			
			//Event firing 
			base.OnResize(e);
		}
		#endregion
		#region Item clicked
		private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
		{
			// The sender is checked and every other editor is unchecked, then the click is raised
			// again with the editor's own arguments.
			foreach(OutputParamEditor outeditor in this.Controls)
			{
				
				if(outeditor.Equals(sender))
				{
					outeditor.Selected = true;
				}
				else
				{
					outeditor.Selected = false;
				}
			}
			
			OnItemClicked(target);
		}
		#endregion
	}
}
