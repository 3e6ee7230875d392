using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A numeric proxy over the model's accessor methods (the script ones may be null: no script).
	/// </summary>
	public class NumericProxy : ScriptableProxy, INumericProxy, INumericProxyManip
	{
		public delegate void SetValueMethod(IQualifiedDouble value);
		public delegate IQualifiedDouble GetValueMethod();
		public delegate void SetScriptMethod(string script);
		public delegate string GetScriptMethod();
		/// <summary>Steps the value by a number of resolutions (the model's IncMin/DecMin hooks); no caller gives one.</summary>
		public delegate IQualifiedDouble SteppingMethod(uint steps);
		public delegate string GettingUnitMethod();

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly GettingUnitMethod gettingUnit;

		/// <param name="stepping">always null in the callers, not used</param>
		public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, SteppingMethod stepping, GettingUnitMethod gettingUnit)
			: base(setScript == null ? null : new Action<string>(setScript), getScript == null ? null : new Func<string>(getScript))
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.gettingUnit = gettingUnit;
		}

		public IQualifiedDouble GetValue()
		{
			return getValue();
		}

		public void SetValue(IQualifiedDouble value)
		{
			setValue(value);
		}

		public string GetUnit()
		{
			return gettingUnit();
		}
	}
}
