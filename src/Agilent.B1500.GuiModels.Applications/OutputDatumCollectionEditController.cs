using System;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Joins a sequence of the model's output parameters to a pane listing them, one OutputParamProxy per row:
	/// the pane's Add, Delete and Up/Down change the rows and the model, the buttons enabled only where the change
	/// is possible. The pane-specific subclasses say how a row takes a proxy.
	/// </summary>
	public abstract class OutputDatumCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
	{
		private IOutputDatumSequence data;
		private IParamsEditCoordinatorUI gui;
		private IParamEditorCollectionUI editors;
		private IItemizer itemizer;
		private IMessenger messenger;

		/// <summary>
		/// The handlers are attached before Synchronize so the buttons and rows match the model
		/// from the start.
		/// </summary>
		protected OutputDatumCollectionEditController(IOutputDatumSequence data, IParamsEditCoordinatorUI gui, IParamEditorCollectionUI editors) : base(data)
		{
			this.data = data;
			this.gui = gui;
			this.editors = editors;

			gui.AddItem += new ParamEditEventHandler(AddItem);
			gui.DeleteItem += new ParamEditEventHandler(DeleteItem);
			gui.SortItem += new ParamEditSortEventHandler(SortItem);
			((IParamEditorUIEvent)editors).Item_Clicked += new ParamEditEventHandler(HandleItemSelected);

			itemizer = new ItemizerBase();
			messenger = new MessageDialog();

			Synchronize(data);
		}

		public void SetItemizer(IItemizer itemizer)
		{
			for (int i = 0; i < editors.Count; i++) ((IItemizing)editors[i]).SetItemizer(itemizer);

			// Rows already shown get the argument as passed, even null. Rows appended later get
			// the stored one, which falls back to a new ItemizerBase.
			this.itemizer = (itemizer == null) ? new ItemizerBase() : itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			for (int i = 0; i < editors.Count; i++) ((IMessaging)editors[i]).SetMessenger(messenger);

			this.messenger = (messenger == null) ? new MessageDialog() : messenger;
		}

		/// <summary>
		/// Shows another sequence of output parameters: one editor per item, in the model's order, none selected.
		/// </summary>
		public void Synchronize(IOutputDatumSequence data)
		{
			// this.data is replaced before RenewAutoRefs and the loops below read it.
			RenewAutoRefs(this.data = data);

			// Existing editors are reused for the first min(items, editors) entries, then rows are
			// appended or surplus rows dropped from the end. Example: 5 editors and 3 items
			// reassign rows 0 to 2 and remove rows 3 and 4.
			int i = 0;
			int l = Math.Min(data.Count, editors.Count);
			for (; i < l; i++)
			{
				AssignEditor(editors[i], new OutputParamProxy(data[i]));
				editors[i].Selected = false;
			}

			for (; i < data.Count; i++) AppendEditor(new OutputParamProxy(data[i]));

			while (editors.Count > data.Count) editors.RemoveAt(data.Count);

			// -1 means no row is selected, so Delete, Up and Down are disabled.
			UpdateCollectionOperabilities(-1);
		}

		/// <summary>Shows the item of proxy in an editor that showed another.</summary>
		protected abstract void AssignEditor(IParamEditorUI editor, ParamProxy proxy);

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
			int index = AppendEditor(new OutputParamProxy(data.Add()));
			editors[index].Focus();

			UpdateCollectionOperabilities(index);
		}

		private void DeleteItem(object sender, ParamEditEventArgs e)
		{
			int[] indices = editors.SelectedIndices;

			if (indices.Length < 1) return;

			int index = indices[0];

			// Focus moves to the row above, or to the row below when the first row is deleted,
			// before anything is removed.
			if (index > 0) editors[index - 1].Focus();
			if (index == 0 && editors.Count > 1) editors[index + 1].Focus();

			// The model item is removed first, looked up by the same index the row still has.
			data.Remove(data[index]);

			editors.RemoveAt(index);

			// Example: deleting row 2 selects row 1. Deleting row 0 selects the new row 0 if any
			// remain, otherwise -1 disables all three.
			UpdateCollectionOperabilities(index == 0 && editors.Count > 0 ? index : index - 1);
		}

		private void SortItem(object sender, ParamEditSortEventArgs e)
		{
			int[] indices = editors.SelectedIndices;

			if (indices.Length < 1) return;

			int index = indices[0];
			int offset = (e.Direction == ParamEditSortEventArgs.SortDirection.Up) ? -1 : +1;

			// A move past either end, such as Up on row 0, is ignored.
			if (index + offset < 0 || index + offset >= editors.Count) return;

			// The model and the rows move by the same offset so their orders stay equal.
			data.Move(data[index], offset);
			editors.MoveTo(index, index + offset);

			UpdateCollectionOperabilities(index + offset);
		}

		private void UpdateCollectionOperabilities(int selected)
		{
			// Add is enabled only while the model is below MaxCount.
			gui.Add_Enabled = data.Count < data.MaxCount;

			bool any = selected >= 0 && selected < editors.Count;
			gui.Delete_Enabled = any;
			gui.Up_Enabled = any && selected > 0;
			gui.Down_Enabled = any && selected < editors.Count - 1;
		}
	}
}
