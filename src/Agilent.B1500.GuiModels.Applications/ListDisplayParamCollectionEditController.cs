using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Joins the model's vector output parameters to the list display pane.
	/// </summary>
	public class ListDisplayParamCollectionEditController : OutputDatumCollectionEditController
	{
		public ListDisplayParamCollectionEditController(IOutputDatumSequence data, IListDisplayParamsEditCoordinatorUI gui) : base(data, gui, gui.Editors)
		{
		}

		protected override void AssignEditor(IParamEditorUI editor, ParamProxy proxy)
		{
			((IListDisplayParamEditorUI)editor).Assign((IVectorOutputParamProxy)proxy);
		}
	}
}
