using System;
using System.Windows.Forms;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// What the field coordinators share: the text last shown, when typed text goes to the proxy, and what is
	/// done with text the proxy cannot take (the messenger is told; ValidateField throws).
	/// </summary>
	public abstract class TextFieldCoordinator : ITextFieldCoordinator
	{
		private readonly Control field;
		private IScriptableProxy proxy;
		private IItemizer itemizer = new ItemizerBase();
		private IMessenger messenger;
		private string shownText;

		public event EventHandler ValueChanged;

		protected TextFieldCoordinator(Control field)
		{
			this.field = field;
		}

		/// <summary>Null gives the default itemizer; the field lists its items again.</summary>
		public IItemizer Itemizer
		{
			get { return itemizer; }
			set
			{
				itemizer = value == null ? new ItemizerBase() : value;
				if (proxy != null)
				{
					ShowValue();
				}
			}
		}

		public IMessenger Messenger
		{
			get { return messenger; }
			set { messenger = value; }
		}

		public void ValidateField()
		{
			try
			{
				CommitNewText();
			}
			catch (NlsException e)
			{
				Notify(e);
				throw;
			}
		}

		/// <summary>Enter: false where the text was refused (the field keeps it).</summary>
		public bool TryCommit()
		{
			try
			{
				CommitNewText();
				return true;
			}
			catch (NlsException e)
			{
				Notify(e);
				return false;
			}
		}

		/// <summary>Leaving the field: refused text gives way to the model's value.</summary>
		public void CommitOrShowValue()
		{
			if (!TryCommit())
			{
				ShowValue();
			}
		}

		/// <summary>Binds the field to a proxy and shows its value.</summary>
		protected void Bind(IScriptableProxy value)
		{
			if (proxy != null)
			{
				proxy.ValueChangeAsserted -= new EventHandler(Proxy_ValueChangeAsserted);
			}
			proxy = value;
			if (proxy != null)
			{
				proxy.ValueChangeAsserted += new EventHandler(Proxy_ValueChangeAsserted);
				ShowValue();
			}
		}

		/// <summary>Gives the field's text to the proxy; throws NlsException where it cannot take it.</summary>
		protected abstract void Commit(string text);

		/// <summary>Shows the model's value (or script) in the field.</summary>
		protected abstract void ShowValue();

		/// <summary>The field's text is what the model holds now.</summary>
		protected void Shown()
		{
			shownText = field.Text;
		}

		/// <summary>After a change reached the proxy: the field shows the model again, then tells its listeners.</summary>
		protected void OnValueChanged()
		{
			ShowValue();
			if (ValueChanged != null)
			{
				ValueChanged(field, EventArgs.Empty);
			}
		}

		private void CommitNewText()
		{
			if (proxy != null && field.Text != shownText)
			{
				Commit(field.Text);
			}
		}

		private void Proxy_ValueChangeAsserted(object sender, EventArgs e)
		{
			ShowValue();
		}

		private void Notify(NlsException e)
		{
			if (messenger != null)
			{
				messenger.Notify(e);
			}
		}
	}
}
