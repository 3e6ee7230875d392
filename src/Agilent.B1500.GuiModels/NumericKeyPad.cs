namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The on-screen numeric keypad a numeric field may open.
	/// </summary>
	public class NumericKeyPad
	{
	}
}
