using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A descriptor proxy over the model's accessor methods (the script ones may be null: no script).
	/// </summary>
	public class DescriptorProxy : IDescriptorProxy, IDescriptorProxyManip
	{
		public delegate void SetValueMethod(IDescriptor value);
		public delegate IDescriptor GetValueMethod();
		public delegate void SetScriptMethod(string script);
		public delegate string GetScriptMethod();
		public delegate IDescriptorSet EnumeratingMethod();

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly SetScriptMethod setScript;
		private readonly GetScriptMethod getScript;
		private readonly EnumeratingMethod enumerate;

		public event EventHandler ValueChangeAsserted;

		public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.setScript = setScript;
			this.getScript = getScript;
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

		public bool AcceptsScript
		{
			get { return setScript != null; }
		}

		public string GetScript()
		{
			return getScript == null ? null : getScript();
		}

		public void SetScript(string script)
		{
			setScript(script);
		}

		public void AssertValueChange()
		{
			if (ValueChangeAsserted != null)
			{
				ValueChangeAsserted(this, EventArgs.Empty);
			}
		}
	}
}
