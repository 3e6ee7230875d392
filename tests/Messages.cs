using System;
using System.Collections.Generic;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels.Tests
{
	// The tests' messenger: records what the code tells the user instead of showing a message box.
	internal class Messages : IMessenger
	{
		/// <summary>
		/// Collects messages in order, one entry per Notify call of any overload, so the tests can
		/// count them.
		/// </summary>
		public readonly List<string> Told = new List<string>();
		public void Notify(string message) { Told.Add(message); }
		/// <summary>
		/// The caption is dropped and only the message is recorded.
		/// </summary>
		public void Notify(string message, string caption) { Told.Add(message); }
		public void Notify(Exception exception) { Told.Add(exception.Message); }
		public void Notify(SystemException exception) { Told.Add(exception.Message); }
		public void Notify(ApplicationException exception) { Told.Add(exception.Message); }
		public void Notify(NlsMessage message) { Told.Add(message.ToString()); }
		public void Notify(NlsException exception) { Told.Add(exception.Message); }
	}
}
