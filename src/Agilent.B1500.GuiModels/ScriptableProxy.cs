using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The part the field proxies share: the model's script, where it takes one, and the call that tells the
	/// fields bound to the proxy to show the model's value again.
	/// </summary>
	public abstract class ScriptableProxy : IScriptableProxy
	{
		private readonly Action<string> setScript;
		private readonly Func<string> getScript;

		public event EventHandler ValueChangeAsserted;

		protected ScriptableProxy(Action<string> setScript, Func<string> getScript)
		{
			this.setScript = setScript;
			this.getScript = getScript;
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
