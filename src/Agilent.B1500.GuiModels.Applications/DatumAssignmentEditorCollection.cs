/*
 * Holds a scrolling stack of DatumAssignmentEditor rows and makes at most one of them selected.
 * AddEditor creates an editor from a proxy, subscribes to its Item_Clicked and adds it to
 * Controls. When an editor reports a click, HandleItemClicked checks only that editor, clears the
 * rest, and re-raises the same event args through this collection's own Item_Clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
	public class DatumAssignmentEditorCollection : ParamEditorCollection, IDatumAssignmentEditorCollectionUI
	{
		private System.ComponentModel.IContainer components = null;	
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DatumAssignmentEditorCollection
			// 
			this.Name = "DatumAssignmentEditorCollection";
			this.Size = new System.Drawing.Size(480, 240);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Starts as the no-op Fallback so OnItemClicked can invoke it without checking for null.
		/// </summary>
		private ParamEditEventHandler itemClicked;
		
		
		public DatumAssignmentEditorCollection()
		{
			InitializeComponent();

			itemClicked = new ParamEditEventHandler(Fallback);
		}
		

		#region Interfaces
		#region IParamEditorCollectionUI
		public new IDatumAssignmentEditorUI this[int index]
		{
			// Casts the child control directly. A child that does not implement
			// IDatumAssignmentEditorUI throws InvalidCastException.
			get { return (IDatumAssignmentEditorUI)Controls[index]; }
		}
		
		
		public override int AddEditor(ParamProxy proxy)
		{
			DatumAssignmentEditor newEditor = new DatumAssignmentEditor();
			// The "as" cast yields null for a proxy that is not a DatumAssignmentProxy. SetProxy
			// then throws before the editor is added to Controls.
			newEditor.SetProxy( proxy as DatumAssignmentProxy );
			newEditor.Item_Clicked += new ParamEditEventHandler(HandleItemClicked);

			Controls.Add(newEditor);
			// Index is read only after the editor joins Controls.
			return newEditor.Index;
		}
		#endregion IParamEditorCollectionUI
		#endregion Interfaces


		#region Private methods
		public event ParamEditEventHandler Item_Clicked
		{
			add { itemClicked += value; }
			remove { itemClicked -= value; }
		}
		

		protected void OnItemClicked(ParamEditEventArgs e)
		{
			itemClicked(this, e);
		}

		private void HandleItemClicked(object sender, ParamEditEventArgs e)
		{
			// The foreach casts every child, so any non-editor control in Controls would throw
			// here. For example, with three editors and the second one clicked, Selected becomes
			// false, true, false.
			foreach (DatumAssignmentEditor editor in Controls)
			{
				editor.Selected = editor.Equals(sender);
			}
			OnItemClicked(e);
		}
		
		private static void Fallback(Object sender, ParamEditEventArgs e)
		{}
		#endregion Private methods
	}
}
