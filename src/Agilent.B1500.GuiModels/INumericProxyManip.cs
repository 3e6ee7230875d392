namespace Agilent.B1500.GuiModels
{
	public interface INumericProxyManip
	{
		/// <summary>Tells the fields bound to the proxy that the model's value has changed.</summary>
		void AssertValueChange();
	}
}
