using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Base form of the application's dialogs.
	/// </summary>
	public class AutoForm : Form
	{
	}
}
