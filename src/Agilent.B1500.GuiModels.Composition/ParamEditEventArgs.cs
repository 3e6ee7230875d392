using System;

namespace Agilent.B1500.GuiModels.Composition
{
	public delegate void ParamEditEventHandler(object sender, ParamEditEventArgs e);

	/// <summary>
	/// An edit event of a parameter collection; Target is the editor it concerns (null for a pane button).
	/// </summary>
	public class ParamEditEventArgs : EventArgs
	{
		private IParamEditorUI target;

		public ParamEditEventArgs()
		{
		}

		public ParamEditEventArgs(IParamEditorUI target)
		{
			this.target = target;
		}

		public IParamEditorUI Target
		{
			get { return target; }
		}
	}
}
