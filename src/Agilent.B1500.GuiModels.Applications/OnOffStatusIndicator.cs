/*
 * Keeps an applied flag and four fixed strings, and each set of Applied rewrites the panel's text,
 * tool tip and icon from them. Subclasses supply the strings and may override the text shown while
 * applied.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A status bar panel showing whether a function is applied, by its text, tool tip and icon.
	/// </summary>
	public class OnOffStatusIndicator : StatusBarPanel
	{
		private readonly string textStatusON;
		private readonly string textStatusOFF;
		private readonly string toolTipTextStatusON;
		private readonly string toolTipTextStatusOFF;
		/// <summary>
		/// Either icon may stay null, and the panel then shows no icon in that state.
		/// </summary>
		private Icon statusOffIcon;
		private Icon statusOnIcon;

		/// <summary>
		/// The flag starts false, but the panel stays blank until Applied is first set, because the
		/// constructor does not call ShowStatus.
		/// </summary>
		private bool applied;

		protected OnOffStatusIndicator(string textStatusON, string textStatusOFF, string toolTipTextStatusON, string toolTipTextStatusOFF)
		{
			this.textStatusON = textStatusON;
			this.textStatusOFF = textStatusOFF;
			this.toolTipTextStatusON = toolTipTextStatusON;
			this.toolTipTextStatusOFF = toolTipTextStatusOFF;
		}

		public bool Applied
		{
			get { return applied; }
			set
			{
				applied = value;
				ShowStatus();
			}
		}

		public Icon StatusOffIcon
		{
			get { return statusOffIcon; }
			set { statusOffIcon = value; }
		}

		public Icon StatusOnIcon
		{
			get { return statusOnIcon; }
			set { statusOnIcon = value; }
		}

		/// <summary>The text shown while applied.</summary>
		protected virtual string AppliedText
		{
			get { return textStatusON; }
		}

		protected void ShowStatus()
		{
			Text = applied ? AppliedText : textStatusOFF;
			ToolTipText = applied ? toolTipTextStatusON : toolTipTextStatusOFF;
			Icon = applied ? statusOnIcon : statusOffIcon;
			CorrectInternalStyleStateCompulsorily();
		}

		private void CorrectInternalStyleStateCompulsorily()
		{
			// Only owner-drawn panels are touched: the style is set to Text and back to OwnerDraw,
			// ending where it began.
			if(Style == StatusBarPanelStyle.OwnerDraw)
			{
				Style = StatusBarPanelStyle.Text;
				Style = StatusBarPanelStyle.OwnerDraw;
			}
		}
	}
}
