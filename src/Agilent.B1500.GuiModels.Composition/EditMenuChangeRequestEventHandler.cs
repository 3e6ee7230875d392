namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// Asks the application to set its Edit menu to the states in list (see MenuStateList) and to send the commands to menu.
	/// </summary>
	public delegate void EditMenuChangeRequestEventHandler(int[] list, IEditMenu menu);
}
