/*
 * Wraps five model accessors, given as delegates, behind IDescriptorProxy. GetValue, SetValue and
 * GetCandidates call their delegate directly, so a null one of these throws NullReferenceException
 * when used. The two script delegates are converted to Action<string> and Func<string> for
 * ScriptableProxy. A null one stays null, so AcceptsScript reports false and GetScript returns
 * null.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A descriptor proxy over the model's accessor methods (the script ones may be null: no script).
	/// </summary>
	public class DescriptorProxy : ScriptableProxy, IDescriptorProxy, IDescriptorProxyManip
	{
		public delegate void SetValueMethod(IDescriptor value);
		public delegate IDescriptor GetValueMethod();
		public delegate void SetScriptMethod(string script);
		public delegate string GetScriptMethod();
		public delegate IDescriptorSet EnumeratingMethod();

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly EnumeratingMethod enumerate;

		public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
			: base(setScript == null ? null : new Action<string>(setScript), getScript == null ? null : new Func<string>(getScript))
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.enumerate = enumerate;
		}

		public IDescriptor GetValue()
		{
			return getValue();
		}

		public void SetValue(IDescriptor value)
		{
			setValue(value);
		}

		public IDescriptorSet GetCandidates()
		{
			return enumerate();
		}
	}
}
