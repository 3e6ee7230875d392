namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// The first two strings match the designer's panel text, the last two its tooltip text.
	/// </summary>
	public class SmuZeroCancelIndicator : OnOffStatusIndicator, ISmuZeroCancelIndicator
	{
		public SmuZeroCancelIndicator()
			: base("SMU Zero ON", "SMU Zero OFF", "SMU I Offset Cancel ON", "SMU I Offset Cancel OFF")
		{
		}
	}
}
