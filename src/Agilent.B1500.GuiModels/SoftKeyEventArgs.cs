using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Arguments of SoftKeyEventHandler (carries nothing).
	/// </summary>
	public class SoftKeyEventArgs : EventArgs
	{
	}
}
