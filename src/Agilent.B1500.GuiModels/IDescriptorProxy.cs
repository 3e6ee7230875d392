using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A descriptor of the model as a field edits it: the value, its candidates and, where the model takes one, a script.
	/// </summary>
	public interface IDescriptorProxy : IScriptableProxy
	{
		IDescriptor GetValue();
		void SetValue(IDescriptor value);
		IDescriptorSet GetCandidates();
	}
}
