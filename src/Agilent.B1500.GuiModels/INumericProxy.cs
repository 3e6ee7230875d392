using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number of the model as a field edits it: the value, its unit and, where the model takes one, a script.
	/// </summary>
	public interface INumericProxy
	{
		IQualifiedDouble GetValue();
		void SetValue(IQualifiedDouble value);
		string GetUnit();
		/// <summary>True where the model takes a script instead of a number.</summary>
		bool AcceptsScript { get; }
		/// <summary>The model's script, null where it has none.</summary>
		string GetScript();
		void SetScript(string script);
		/// <summary>Raised by AssertValueChange: the fields bound to the proxy show the model's value again.</summary>
		event EventHandler ValueChangeAsserted;
	}
}
