// Stand-in for the application's Agilent.B1500.Nls assembly: a message in the user's language.
namespace Agilent.B1500.Nls
{
	public class NlsMessage
	{
		private readonly string text;

		public NlsMessage(string text)
		{
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}
	}
}
