/*
 * Binds a numeric text field to a numeric proxy and its keypad.
 */
namespace Agilent.B1500.GuiModels
{
	public interface INumericTextFieldCoordinator : ITextFieldCoordinator
	{
		INumericProxy Proxy { get; set; }
		void SetKeypad(NumericKeyPad keypad);
	}
}
