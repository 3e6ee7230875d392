/*
 * Shows each notification in a WinForms message box. Plain strings, and NlsMessage through
 * ToString, appear in an ordinary box. Each exception overload shows only its Message through
 * ShowError, with an empty caption, an OK button and the error icon. The compiler picks the
 * overload with the most specific parameter type.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Tells the user a message or an error in a message box.
	/// </summary>
	public class MessageDialog : IMessenger
	{
		public void Notify(string message)
		{
			MessageBox.Show(message);
		}

		public void Notify(string message, string caption)
		{
			MessageBox.Show(message, caption);
		}

		public void Notify(Exception exception)
		{
			ShowError(exception.Message);
		}

		public void Notify(SystemException exception)
		{
			ShowError(exception.Message);
		}

		public void Notify(ApplicationException exception)
		{
			ShowError(exception.Message);
		}

		public void Notify(NlsMessage message)
		{
			MessageBox.Show(message.ToString());
		}

		public void Notify(NlsException exception)
		{
			ShowError(exception.Message);
		}

		private static void ShowError(string text)
		{
			MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
