/*
 * A status bar panel with fixed on and off texts and tool tips for the multi display function.
 */
namespace Agilent.B1500.GuiModels.Applications
{
	public class MultiDisplayIndicator : OnOffStatusIndicator, IMultiDisplayIndicator
	{
		public MultiDisplayIndicator()
			: base("Multi Display ON", "Multi Display OFF", "Allocate Data Display for each test ON", "Allocate Data Display for each test OFF")
		{
		}
	}
}
