namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Base of the controllers joining a model collection to its pane. Keeps the model it edits referenced.
	/// </summary>
	public class ParamCollectionEditController
	{
		private object autoRef;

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
	}
}
