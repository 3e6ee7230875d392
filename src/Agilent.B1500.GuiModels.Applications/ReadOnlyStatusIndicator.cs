/*
 * Shows a status bar panel that reports the read-only state as ON or OFF through text, a tooltip
 * and one of two icons. Setting Applied picks the matching set and then refreshes the panel if it
 * is owner-drawn. The setter copies the icon fields at that moment, so the icons must be assigned
 * before Applied is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	public class ReadOnlyStatusIndicator : StatusBarPanel, IReadOnlyStatusIndicator
	{
		#region Constants
		private const string TextReadOnlyOn = "Read Only ON";
		private const string TextReadOnlyOff = "Read Only OFF";
		private const string ToolTipTextReadOnlyOn = "Read Only ON";
		private const string ToolTipTextReadOnlyOff = "Read Only OFF";
		#endregion
		
		#region Fields
		private Icon readOnlyOffIcon;
		private Icon readOnlyOnIcon;
		private bool applied;
		#endregion

		#region Designer variables
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public ReadOnlyStatusIndicator() : base()
		{
			// The panel shows neither text nor icon until Applied is assigned for the first time.
			this.applied = false;
		}
		#endregion

		/// <summary>
		/// Ref. IReadOnlyStatusIndicator
		/// </summary>
		public bool Applied
		{
			get { return this.applied; }
			set
			{
				this.applied = value;
				if (this.applied)
				{
					this.SetReadOnlyOn();
				}
				else
				{
					this.SetReadOnlyOff();
				}
				// For an OwnerDraw panel, the style is switched to Text and back so the panel goes
				// through a style change and is redrawn with the new content. Panels in other
				// styles are left as they are.
				this.CorrectInternalStyleStateCompulsorily();
			}
		}

		/// <summary>
		/// A changed icon is shown only after the next assignment to Applied.
		/// </summary>
		public Icon ReadOnlyOffIcon
		{
			get { return this.readOnlyOffIcon; }
			set { this.readOnlyOffIcon = value; }
		}
		public Icon ReadOnlyOnIcon
		{
			get { return this.readOnlyOnIcon; }
			set { this.readOnlyOnIcon = value; }
		}

		private void SetReadOnlyOn()
		{
			this.Text = TextReadOnlyOn;
			this.ToolTipText = ToolTipTextReadOnlyOn;
			this.Icon = this.readOnlyOnIcon;
		}
		private void SetReadOnlyOff()
		{
			this.Text = TextReadOnlyOff;
			this.ToolTipText = ToolTipTextReadOnlyOff;
			this.Icon = this.readOnlyOffIcon;
		}

		private void CorrectInternalStyleStateCompulsorily()
		{
			if (this.Style == StatusBarPanelStyle.OwnerDraw)
			{
				this.Style = StatusBarPanelStyle.Text;
				this.Style = StatusBarPanelStyle.OwnerDraw;
			}
		}

		#region Clean-up
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
