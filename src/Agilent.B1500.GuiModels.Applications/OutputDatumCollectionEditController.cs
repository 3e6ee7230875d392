using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Joins a sequence of the model's output parameters to a pane listing them, one OutputParamProxy per row;
	/// the pane-specific subclasses say how a row takes a proxy.
	/// </summary>
	public abstract class OutputDatumCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
	{
		private IOutputDatumSequence data;

		protected OutputDatumCollectionEditController(IOutputDatumSequence data, IParamsEditCoordinatorUI gui, IParamEditorCollectionUI editors) : base(data)
		{
			this.data = data;

			JoinCollection(gui, editors);
			SynchronizeCollection();
		}

		public void SetItemizer(IItemizer itemizer)
		{
			SetEditorsItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger)
		{
			SetEditorsMessenger(messenger);
		}

		/// <summary>
		/// Shows another sequence of output parameters.
		/// </summary>
		public void Synchronize(IOutputDatumSequence data)
		{
			RenewAutoRefs(this.data = data);

			SynchronizeCollection();
		}

		protected override int ItemCount
		{
			get { return data.Count; }
		}

		protected override int MaxItemCount
		{
			get { return data.MaxCount; }
		}

		protected override ParamProxy ProxyOf(int index)
		{
			return new OutputParamProxy(data[index]);
		}

		protected override ParamProxy AddModelItem()
		{
			return new OutputParamProxy(data.Add());
		}

		protected override void RemoveModelItem(int index)
		{
			data.Remove(data[index]);
		}

		protected override void MoveModelItem(int index, int offset)
		{
			data.Move(data[index], offset);
		}
	}
}
