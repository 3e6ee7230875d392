using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Tells the user a message or an error.
	/// </summary>
	public interface IMessenger
	{
		void Notify(string message);
		void Notify(string message, string caption);
		void Notify(Exception exception);
		void Notify(SystemException exception);
		void Notify(ApplicationException exception);
		void Notify(NlsMessage message);
		void Notify(NlsException exception);
	}

	public interface IMessaging
	{
		void SetMessenger(IMessenger messenger);
	}
}
