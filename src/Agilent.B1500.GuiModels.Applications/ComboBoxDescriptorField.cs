using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A combo box showing a descriptor of the model: it lists the proxy's candidates (itemized) and shows the
	/// proxy's value (or its script). A picked candidate goes to the proxy at once; typed text (unless
	/// SelectionOnly) goes on Enter, on leaving the field or on ValidateField, as a candidate whose item it
	/// names or, where the proxy takes one, as a script.
	/// </summary>
	public class ComboBoxDescriptorField : ComboBox, IEditMenu
	{
		private readonly FieldCoordinator coordinator;

		public ComboBoxDescriptorField()
		{
			coordinator = new FieldCoordinator(this);
		}

		public IDescriptorFieldCoordinator Coordinator
		{
			get { return coordinator; }
		}

		public new object[] Items
		{
			get
			{
				object[] items = new object[base.Items.Count];
				base.Items.CopyTo(items, 0);
				return items;
			}
			set
			{
				base.Items.Clear();
				base.Items.AddRange(value);
			}
		}

		/// <summary>True: only a listed candidate can be chosen (no typing).</summary>
		public bool SelectionOnly
		{
			get { return DropDownStyle == ComboBoxStyle.DropDownList; }
			set { DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			coordinator.Pick();
		}

		protected override void OnLeave(EventArgs e)
		{
			coordinator.CommitOrShowValue();
			base.OnLeave(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && !coordinator.TryCommit())
			{
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#region IEditMenu
		public void Cut()
		{
			Copy();
			Delete();
		}

		public void Copy()
		{
			if (SelectionLength > 0)
			{
				Clipboard.SetText(SelectedText);
			}
		}

		public void Paste()
		{
			if (!SelectionOnly && Clipboard.ContainsText())
			{
				SelectedText = Clipboard.GetText();
			}
		}

		public void Delete()
		{
			if (!SelectionOnly)
			{
				SelectedText = string.Empty;
			}
		}

		public void Rename()
		{
		}

		public void DeleteAll()
		{
		}

		void IEditMenu.Select()
		{
		}

		public void UnSelectAll()
		{
		}

		public void Extended()
		{
		}

		public void RemarkFlag()
		{
		}
		#endregion IEditMenu

		private class FieldCoordinator : TextFieldCoordinator, IDescriptorFieldCoordinator
		{
			private readonly ComboBoxDescriptorField field;
			private IDescriptorProxy proxy;
			private IDescriptorSet candidates;
			private bool showing;

			public FieldCoordinator(ComboBoxDescriptorField field) : base(field)
			{
				this.field = field;
			}

			public IDescriptorProxy Proxy
			{
				get { return proxy; }
				set
				{
					proxy = value;
					Bind(value);
				}
			}

			/// <summary>The user picked a listed candidate.</summary>
			public void Pick()
			{
				if (showing || proxy == null || field.SelectedIndex < 0)
				{
					return;
				}
				SetValue(candidates[field.SelectedIndex]);
			}

			protected override void Commit(string text)
			{
				for (int i = 0; i < candidates.Count; i++)
				{
					if (Itemizer.Itemize(candidates[i]) == text)
					{
						SetValue(candidates[i]);
						return;
					}
				}
				if (!proxy.AcceptsScript)
				{
					throw new NlsException("\"" + text + "\" is not one of the choices.");
				}
				proxy.SetScript(text);
				OnValueChanged();
			}

			/// <summary>A chosen candidate replaces the model's script, if any.</summary>
			private void SetValue(IDescriptor value)
			{
				if (proxy.AcceptsScript)
				{
					proxy.SetScript(string.Empty);
				}
				proxy.SetValue(value);
				OnValueChanged();
			}

			/// <summary>Lists the candidates and shows the model's script, else its value.</summary>
			protected override void ShowValue()
			{
				showing = true;
				try
				{
					candidates = proxy.GetCandidates();
					ComboBox.ObjectCollection items = ((ComboBox)field).Items;
					field.BeginUpdate();
					items.Clear();
					for (int i = 0; i < candidates.Count; i++)
					{
						items.Add(Itemizer.Itemize(candidates[i]));
					}
					field.EndUpdate();

					string script = proxy.GetScript();
					IDescriptor value = proxy.GetValue();
					int index = candidates.IndexOf(value);
					if (!string.IsNullOrEmpty(script))
					{
						field.SelectedIndex = -1;
						field.Text = script;
					}
					else if (index < 0)
					{
						field.SelectedIndex = -1;
						field.Text = value == null ? string.Empty : Itemizer.Itemize(value);
					}
					else
					{
						field.SelectedIndex = index;
					}
					Shown();
				}
				finally
				{
					showing = false;
				}
			}
		}
	}
}
