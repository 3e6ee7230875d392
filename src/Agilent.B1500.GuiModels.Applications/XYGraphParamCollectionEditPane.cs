/*
 * Lays out the XY graph pane and hands its two check boxes, the X axis editor and the Y axis
 * editor collection to a coordinator through IXYGraphParamsEditCoordinatorUI. When either box
 * changes, whether the user clicks it or ParamEnabled or AutoScaling is set, the matching changed
 * event is raised.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// XY graph pane: the X axis editor above the list of Y axis editors, under column labels,
	/// with the graph's enable and auto-scaling switches beside the Add/Delete/Up/Down buttons.
	/// </summary>
	public class XYGraphParamCollectionEditPane : TitledParamCollectionEditPane, IXYGraphParamsEditCoordinatorUI
	{
		/// <summary>
		/// Any components held here are disposed along with the pane.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox checkBox_ParamEnabled;
		private System.Windows.Forms.CheckBox checkBox_AutoScaling;
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.Label label_Group;
		private System.Windows.Forms.Label label_Scale;
		private System.Windows.Forms.Label label_Min;
		private System.Windows.Forms.Label label_Max;
		private System.Windows.Forms.Label label_AutoScale;
		private XYGraphParamEditor editor_XAxis;
		private XYGraphParamEditorCollection editors;

		public event EventHandler ParamEnabled_Changed;
		public event EventHandler AutoScaling_Changed;

		public XYGraphParamCollectionEditPane()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The column labels at y 32 sit above the X axis editor at y 50, and the scrolling Y axis
		/// list starts at y 84.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBox_ParamEnabled = new System.Windows.Forms.CheckBox();
			this.checkBox_AutoScaling = new System.Windows.Forms.CheckBox();
			this.label_Name = new System.Windows.Forms.Label();
			this.label_Group = new System.Windows.Forms.Label();
			this.label_Scale = new System.Windows.Forms.Label();
			this.label_Min = new System.Windows.Forms.Label();
			this.label_Max = new System.Windows.Forms.Label();
			this.label_AutoScale = new System.Windows.Forms.Label();
			this.editor_XAxis = new Agilent.B1500.GuiModels.Applications.XYGraphParamEditor();
			this.editors = new Agilent.B1500.GuiModels.Applications.XYGraphParamEditorCollection();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(680, 22);
			this.label_Caption.Text = "XY graph";
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(391, 3);
			this.button_Add.TabStop = true;
			// 
			// button_Delete
			// 
			this.button_Delete.Location = new System.Drawing.Point(463, 3);
			this.button_Delete.TabStop = true;
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(535, 3);
			this.button_Up.TabStop = true;
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(607, 3);
			this.button_Down.TabStop = true;
			// 
			// basepanel
			// 
			this.basepanel.Controls.Add(this.checkBox_ParamEnabled);
			this.basepanel.Controls.Add(this.checkBox_AutoScaling);
			this.basepanel.Controls.Add(this.label_Name);
			this.basepanel.Controls.Add(this.label_Group);
			this.basepanel.Controls.Add(this.label_Scale);
			this.basepanel.Controls.Add(this.label_Min);
			this.basepanel.Controls.Add(this.label_Max);
			this.basepanel.Controls.Add(this.label_AutoScale);
			this.basepanel.Controls.Add(this.editor_XAxis);
			this.basepanel.Controls.Add(this.editors);
			this.basepanel.Size = new System.Drawing.Size(680, 278);
			// 
			// checkBox_ParamEnabled
			// 
			this.checkBox_ParamEnabled.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkBox_ParamEnabled.Location = new System.Drawing.Point(8, 6);
			this.checkBox_ParamEnabled.Name = "checkBox_ParamEnabled";
			this.checkBox_ParamEnabled.Size = new System.Drawing.Size(80, 20);
			this.checkBox_ParamEnabled.TabIndex = 0;
			this.checkBox_ParamEnabled.Text = "Enable";
			this.checkBox_ParamEnabled.CheckedChanged += new System.EventHandler(this.checkBox_ParamEnabled_CheckedChanged);
			// 
			// checkBox_AutoScaling
			// 
			this.checkBox_AutoScaling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkBox_AutoScaling.Location = new System.Drawing.Point(96, 6);
			this.checkBox_AutoScaling.Name = "checkBox_AutoScaling";
			this.checkBox_AutoScaling.Size = new System.Drawing.Size(120, 20);
			this.checkBox_AutoScaling.TabIndex = 1;
			this.checkBox_AutoScaling.Text = "Auto scaling";
			this.checkBox_AutoScaling.CheckedChanged += new System.EventHandler(this.checkBox_AutoScaling_CheckedChanged);
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Name.Location = new System.Drawing.Point(78, 32);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(130, 16);
			this.label_Name.Text = "Name";
			// 
			// label_Group
			// 
			this.label_Group.AutoSize = true;
			this.label_Group.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Group.Location = new System.Drawing.Point(216, 32);
			this.label_Group.Name = "label_Group";
			this.label_Group.Size = new System.Drawing.Size(72, 16);
			this.label_Group.Text = "Group";
			// 
			// label_Scale
			// 
			this.label_Scale.AutoSize = true;
			this.label_Scale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Scale.Location = new System.Drawing.Point(296, 32);
			this.label_Scale.Name = "label_Scale";
			this.label_Scale.Size = new System.Drawing.Size(84, 16);
			this.label_Scale.Text = "Scale";
			// 
			// label_Min
			// 
			this.label_Min.AutoSize = true;
			this.label_Min.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Min.Location = new System.Drawing.Point(388, 32);
			this.label_Min.Name = "label_Min";
			this.label_Min.Size = new System.Drawing.Size(102, 16);
			this.label_Min.Text = "Min";
			// 
			// label_Max
			// 
			this.label_Max.AutoSize = true;
			this.label_Max.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Max.Location = new System.Drawing.Point(498, 32);
			this.label_Max.Name = "label_Max";
			this.label_Max.Size = new System.Drawing.Size(102, 16);
			this.label_Max.Text = "Max";
			// 
			// label_AutoScale
			// 
			this.label_AutoScale.AutoSize = true;
			this.label_AutoScale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_AutoScale.Location = new System.Drawing.Point(606, 32);
			this.label_AutoScale.Name = "label_AutoScale";
			this.label_AutoScale.Size = new System.Drawing.Size(44, 16);
			this.label_AutoScale.Text = "Auto";
			// 
			// editor_XAxis
			// 
			this.editor_XAxis.AxisName = "X";
			this.editor_XAxis.Location = new System.Drawing.Point(8, 50);
			this.editor_XAxis.Name = "editor_XAxis";
			this.editor_XAxis.Size = new System.Drawing.Size(644, 32);
			this.editor_XAxis.TabIndex = 2;
			// 
			// editors
			// 
			this.editors.AutoScroll = true;
			this.editors.Location = new System.Drawing.Point(8, 84);
			this.editors.Name = "editors";
			this.editors.Size = new System.Drawing.Size(664, 186);
			this.editors.TabIndex = 3;
			// 
			// XYGraphParamCollectionEditPane
			// 
			this.Name = "XYGraphParamCollectionEditPane";
			this.Size = new System.Drawing.Size(680, 300);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region IXYGraphParamsEditCoordinatorUI
		public bool ParamEnabled
		{
			get { return checkBox_ParamEnabled.Checked; }
			// Setting this from code also raises ParamEnabled_Changed whenever the value differs,
			// so a controller that writes the model's value here hears its own change.
			set { checkBox_ParamEnabled.Checked = value; }
		}

		public bool AutoScaling
		{
			get { return checkBox_AutoScaling.Checked; }
			set { checkBox_AutoScaling.Checked = value; }
		}

		public IXYGraphParamEditorUI XAxis_Editor
		{
			get { return editor_XAxis; }
		}

		public IXYGraphParamEditorCollectionUI YAxis_Editors
		{
			get { return editors; }
		}
		#endregion

		private void checkBox_ParamEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// With no subscribers the change is not passed on.
			if (ParamEnabled_Changed != null)
			{
				ParamEnabled_Changed(this, e);
			}
		}

		private void checkBox_AutoScaling_CheckedChanged(object sender, EventArgs e)
		{
			if (AutoScaling_Changed != null)
			{
				AutoScaling_Changed(this, e);
			}
		}
	}
}
