using System.Globalization;
using System.Text.RegularExpressions;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Picks the part of a text written for the current UI language. A text may hold several
	/// parts, each started by a line holding only a language tag in brackets, e.g. "[en]" or
	/// "[ja-JP]"; a part runs to the next tag line. The part tagged with the full name of
	/// CultureInfo.CurrentUICulture wins, else the one tagged with its two-letter language
	/// (English for the invariant culture); a text without such a part is given back unchanged.
	/// </summary>
	public class LanguageFilter
	{
		private static readonly Regex tagLine = new Regex(@"^\[([A-Za-z]{2,3}(?:-[A-Za-z0-9]+)*)\]\r?$\n?", RegexOptions.Multiline);

		private string text = string.Empty;

		public void SetText(string text)
		{
			this.text = text;
		}

		public string GetProperText()
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			string[] parts = tagLine.Split(text);	// leading text, then tag and body pairs
			string proper = FindPart(parts, culture.Name);
			if(proper == null)
			{
				proper = FindPart(parts, culture.Name.Length == 0 ? "en" : culture.TwoLetterISOLanguageName);
			}
			return proper == null ? text : proper;
		}

		private static string FindPart(string[] parts, string name)
		{
			for(int i = 1; i + 1 < parts.Length; i += 2)
			{
				if(string.Compare(parts[i], name, true, CultureInfo.InvariantCulture) == 0)
				{
					string body = parts[i + 1];
					if(body.EndsWith("\n"))
					{
						body = body.Substring(0, body.Length - 1);
					}
					return body.EndsWith("\r") ? body.Substring(0, body.Length - 1) : body;
				}
			}
			return null;
		}
	}
}
