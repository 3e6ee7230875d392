using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds a text field to a proxy of the model.
	/// </summary>
	public interface ITextFieldCoordinator
	{
		IItemizer Itemizer { get; set; }
		/// <summary>Told of text the proxy cannot take.</summary>
		IMessenger Messenger { get; set; }
		/// <summary>Raised after the user's choice or text has gone to the proxy.</summary>
		event EventHandler ValueChanged;
		/// <summary>Gives pending text to the proxy; throws (after telling the messenger) where the proxy cannot take it.</summary>
		void ValidateField();
	}
}
