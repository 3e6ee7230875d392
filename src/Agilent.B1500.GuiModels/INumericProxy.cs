using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number of the model as a field edits it: the value, its unit and, where the model takes one, a script.
	/// </summary>
	public interface INumericProxy : IScriptableProxy
	{
		IQualifiedDouble GetValue();
		void SetValue(IQualifiedDouble value);
		string GetUnit();
	}
}
