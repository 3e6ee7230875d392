using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Joins the model's scalar output parameters to the output parameter pane.
	/// </summary>
	public class OutputParamCollectionEditController : OutputDatumCollectionEditController
	{
		public OutputParamCollectionEditController(IOutputDatumSequence data, IOutputParamsEditCoordinatorUI gui) : base(data, gui, gui.Editors)
		{
		}

		protected override void AssignEditor(IParamEditorUI editor, ParamProxy proxy)
		{
			((IOutputParamEditorUI)editor).Assign((IScalarOutputParamProxy)proxy);
		}
	}
}
