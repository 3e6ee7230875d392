using System;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Base of the controllers joining a model collection to its pane. Keeps the model it edits referenced.
	/// A subclass that calls JoinCollection has the pane's Add, Delete and Up/Down carried out here on the editors and,
	/// through the item hooks it overrides (ItemCount ... AssignEditor), on the model; the buttons are enabled only
	/// where the change is possible.
	/// </summary>
	public class ParamCollectionEditController
	{
		private object autoRef;

		private IParamsEditCoordinatorUI gui;
		private IParamEditorCollectionUI editors;
		private IItemizer itemizer;
		private IMessenger messenger;

		protected ParamCollectionEditController()
		{
		}

		protected ParamCollectionEditController(object model)
		{
			autoRef = model;
		}

		protected void RenewAutoRefs(object model)
		{
			autoRef = model;
		}

		#region Shared collection editing
		/// <summary>
		/// Runs the pane's buttons and its editors' selection (editors raise Item_Clicked) through this controller.
		/// </summary>
		protected void JoinCollection(IParamsEditCoordinatorUI gui, IParamEditorCollectionUI editors)
		{
			this.gui = gui;
			this.editors = editors;

			gui.AddItem += new ParamEditEventHandler(AddItem);
			gui.DeleteItem += new ParamEditEventHandler(DeleteItem);
			gui.SortItem += new ParamEditSortEventHandler(SortItem);
			((IParamEditorUIEvent)editors).Item_Clicked += new ParamEditEventHandler(HandleItemSelected);

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();
		}

		protected void SetEditorsItemizer(IItemizer itemizer)
		{
			for (int i = 0; i < editors.Count; i++) ((IItemizing)editors[i]).SetItemizer(itemizer);

			this.itemizer = (itemizer == null) ? new ItemizerBase() : itemizer;
		}

		protected void SetEditorsMessenger(IMessenger messenger)
		{
			for (int i = 0; i < editors.Count; i++) ((IMessaging)editors[i]).SetMessenger(messenger);

			this.messenger = (messenger == null) ? new MessageDialog() : messenger;
		}

		/// <summary>
		/// One editor per model item, in the model's order, none selected.
		/// </summary>
		protected void SynchronizeCollection()
		{
			int i = 0;
			int l = Math.Min(ItemCount, editors.Count);
			for (; i < l; i++)
			{
				AssignEditor(editors[i], ProxyOf(i));
				editors[i].Selected = false;
			}

			for (; i < ItemCount; i++) AppendEditor(ProxyOf(i));

			while (editors.Count > ItemCount) editors.RemoveAt(ItemCount);

			UpdateCollectionOperabilities(-1);
		}

		private int AppendEditor(ParamProxy proxy)
		{
			int index = editors.Add(proxy);
			((IItemizing)editors[index]).SetItemizer(itemizer);
			((IMessaging)editors[index]).SetMessenger(messenger);
			return index;
		}

		private void HandleItemSelected(object sender, ParamEditEventArgs e)
		{
			UpdateCollectionOperabilities(editors.IndexOf(e.Target));
		}

		private void AddItem(object sender, ParamEditEventArgs e)
		{
			int index = AppendEditor(AddModelItem());
			editors[index].Focus();

			UpdateCollectionOperabilities(index);
		}

		private void DeleteItem(object sender, ParamEditEventArgs e)
		{
			int[] indice = editors.SelectedIndices;

			if (indice.Length < 1) return;

			int index = indice[0];

			if (index > 0) editors[index - 1].Focus();
			if (index == 0 && editors.Count > 1) editors[index + 1].Focus();

			RemoveModelItem(index);

			editors.RemoveAt(index);

			UpdateCollectionOperabilities(index == 0 && editors.Count > 0 ? index : index - 1);
		}

		private void SortItem(object sender, ParamEditSortEventArgs e)
		{
			int[] indice = editors.SelectedIndices;

			if (indice.Length < 1) return;

			int index = indice[0];
			int offset = (e.Direction == ParamEditSortEventArgs.SortDirection.Up) ? -1 : +1;

			if (index + offset < 0 || index + offset >= editors.Count) return;

			MoveModelItem(index, offset);
			editors.MoveTo(index, index + offset);

			UpdateCollectionOperabilities(index + offset);
		}

		private void UpdateCollectionOperabilities(int selected)
		{
			gui.Add_Enabled = ItemCount < MaxItemCount;

			bool any = selected >= 0 && selected < editors.Count;
			gui.Delete_Enabled = any;
			gui.Up_Enabled = any && selected > 0;
			gui.Down_Enabled = any && selected < editors.Count - 1;
		}
		#endregion Shared collection editing

		#region Item hooks (overridden by the subclasses that call JoinCollection)
		protected virtual int ItemCount
		{
			get { throw new NotSupportedException(); }
		}

		protected virtual int MaxItemCount
		{
			get { throw new NotSupportedException(); }
		}

		/// <summary>A new proxy over the model's item at index.</summary>
		protected virtual ParamProxy ProxyOf(int index)
		{
			throw new NotSupportedException();
		}

		/// <summary>Appends a new item to the model; returns a proxy over it.</summary>
		protected virtual ParamProxy AddModelItem()
		{
			throw new NotSupportedException();
		}

		protected virtual void RemoveModelItem(int index)
		{
			throw new NotSupportedException();
		}

		/// <summary>Moves the model's item at index by offset places (-1 up, +1 down).</summary>
		protected virtual void MoveModelItem(int index, int offset)
		{
			throw new NotSupportedException();
		}

		/// <summary>Shows the item of proxy in an editor that showed another.</summary>
		protected virtual void AssignEditor(IParamEditorUI editor, ParamProxy proxy)
		{
			throw new NotSupportedException();
		}
		#endregion Item hooks
	}
}
