using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// What every field proxy offers beside its value: the model's script, where it takes one.
	/// </summary>
	public interface IScriptableProxy
	{
		/// <summary>True where the model takes a script instead of a value.</summary>
		bool AcceptsScript { get; }
		/// <summary>The model's script, null where it has none.</summary>
		string GetScript();
		void SetScript(string script);
		/// <summary>Raised by AssertValueChange: the fields bound to the proxy show the model's value again.</summary>
		event EventHandler ValueChangeAsserted;
	}
}
