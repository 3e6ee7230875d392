using System;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Base of the proxies that connect one model object to its editor. Keeps the model object referenced until disposed.
	/// </summary>
	public class ParamProxy : IDisposable
	{
		private object model;

		public ParamProxy(object model)
		{
			this.model = model;
		}

		public void Dispose()
		{
			model = null;
		}
	}
}
