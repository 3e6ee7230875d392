/*
 * A borderless pop-up form that shows a Select button above a one-line test description and fits
 * its height to that text. Its background color equals its TransparencyKey, so any area not
 * covered by the button or the description panel is see-through. Setting Description filters the
 * text through LanguageFilter, keeps the first line and invalidates the form; the next OnPaint
 * then resizes the panel and the form. Pressing Select hides the form rather than closing it, so
 * the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels.Applications {
	/// <summary>
	/// Summary description for TestSelectForm.
	/// </summary>
	public class TestSelectForm : AutoForm {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Panel testDescPanel;
		private System.Windows.Forms.Label testDescLabel;
		private System.Windows.Forms.ImageList imageList;
		private LanguageFilter filter;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region フォーム デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSelectForm));
			this.selectButton = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.testDescPanel = new System.Windows.Forms.Panel();
			this.testDescLabel = new System.Windows.Forms.Label();
			this.testDescPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// selectButton
			// 
			this.selectButton.BackColor = System.Drawing.SystemColors.Control;
			this.selectButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.selectButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.selectButton.ImageIndex = 0;
			this.selectButton.ImageList = this.imageList;
			this.selectButton.Location = new System.Drawing.Point(0, 0);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(108, 24);
			this.selectButton.TabIndex = 0;
			this.selectButton.Text = "Select";
			this.selectButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.selectButton.UseVisualStyleBackColor = false;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// testDescPanel
			// 
			this.testDescPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.testDescPanel.Controls.Add(this.testDescLabel);
			this.testDescPanel.Location = new System.Drawing.Point(0, 24);
			this.testDescPanel.Name = "testDescPanel";
			this.testDescPanel.Size = new System.Drawing.Size(296, 48);
			this.testDescPanel.TabIndex = 1;
			// 
			// testDescLabel
			// 
			this.testDescLabel.BackColor = System.Drawing.Color.LemonChiffon;
			this.testDescLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testDescLabel.Location = new System.Drawing.Point(0, 0);
			this.testDescLabel.Name = "testDescLabel";
			this.testDescLabel.Size = new System.Drawing.Size(294, 46);
			this.testDescLabel.TabIndex = 0;
			// 
			// TestSelectForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(254)));
			this.ClientSize = new System.Drawing.Size(296, 72);
			this.Controls.Add(this.testDescPanel);
			this.Controls.Add(this.selectButton);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TestSelectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TestSelectForm";
			this.TransparencyKey = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(254)));
			this.testDescPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public TestSelectForm() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			filter = new LanguageFilter();
		}

		/// <summary>
		/// The getter returns the processed label text, not the value last assigned; null is
		/// treated as an empty string.
		/// </summary>
		public string Description {
			get { return this.testDescLabel.Text; }
			set {
				filter.SetText(value == null ? string.Empty : value);
				this.testDescLabel.Text = this.GetStringByLine(filter.GetProperText());
				base.Invalidate();
			}
		}

		public System.Windows.Forms.Button SelectButton {
			get { return this.selectButton; }
		}

		protected override void OnPaint(PaintEventArgs e) {
			SizeF size = e.Graphics.MeasureString(this.testDescLabel.Text, this.testDescLabel.Font, this.testDescLabel.ClientSize.Width);
			// Panel height becomes the wrapped text height plus the panel's border size (outer
			// minus client height, 48 - 46 = 2 at design size), and the form then ends at the
			// panel's bottom edge.
			this.testDescPanel.Height = (int)Math.Ceiling(size.Height) + this.testDescPanel.Height - this.testDescPanel.ClientSize.Height;
			this.Height = this.testDescPanel.Location.Y + this.testDescPanel.Height;
		}

		/// <summary>
		/// Trims, then keeps only the text before the first newline, so "  A\nB " becomes "A".
		/// </summary>
		private string GetStringByLine(string text) {
			text = text.Trim();
			int end = text.IndexOf("\n");
			if(end >= 0) {
				text = text.Substring(0, end);
			}
			return text;
		}

		private void selectButton_Click(object sender, System.EventArgs e) {
			base.Hide();
		}
	}
}
