using System;
using System.IO;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Names the help page shipped with this library: Help/GuiModels.html beside the assembly
	/// (its code base: where it was loaded from, also when the loader runs a shadow copy).
	/// </summary>
	public class OnlineHelpProvider
	{
		public string HelpFilePath
		{
			get
			{
				string assemblyPath = new Uri(typeof(OnlineHelpProvider).Assembly.CodeBase).LocalPath;
				string directory = Path.GetDirectoryName(assemblyPath);
				return Path.Combine(Path.Combine(directory, "Help"), "GuiModels.html");
			}
		}
	}
}
