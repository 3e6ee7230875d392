namespace Agilent.B1500.GuiModels.Applications
{
	public class StandbyStatusIndicator : OnOffStatusIndicator, IStandbyStatusIndicator
	{
		/// <summary>
		/// Standby uses the same string for panel text and tooltip, both on and off.
		/// </summary>
		public StandbyStatusIndicator()
			: base("Standby ON", "Standby OFF", "Standby ON", "Standby OFF")
		{
		}
	}
}
