using System.IO;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Names the help page shipped with this library: Help/GuiModels.html beside the assembly.
	/// </summary>
	public class OnlineHelpProvider
	{
		public string HelpFilePath
		{
			get
			{
				string directory = Path.GetDirectoryName(typeof(OnlineHelpProvider).Assembly.Location);
				return Path.Combine(Path.Combine(directory, "Help"), "GuiModels.html");
			}
		}
	}
}
