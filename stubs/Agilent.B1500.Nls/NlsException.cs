// Stand-in for the application's Agilent.B1500.Nls assembly: an error whose message is in the user's language.
using System;

namespace Agilent.B1500.Nls
{
	public class NlsException : Exception
	{
		public NlsException(string message) : base(message)
		{
		}
	}
}
