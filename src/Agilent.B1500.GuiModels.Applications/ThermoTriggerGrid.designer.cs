namespace Agilent.B1500.GuiModels.Applications
{
	partial class ThermoTriggerGrid
	{
		/// <summary>
        /// Disposes resources used by the control.
		/// </summary>
		/// <remarks>
        /// Disposes resources used by the control.
        /// </remarks>
		/// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		#region AutoForm, Do not modify the code in this method.
		/// <summary>
        /// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.controlPanel = new System.Windows.Forms.Panel();
			this.button_Export = new System.Windows.Forms.Button();
			this.button_Import = new System.Windows.Forms.Button();
			this.button_Apply = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Ok = new System.Windows.Forms.Button();
			this.gridPanel = new System.Windows.Forms.Panel();
			this.dataGrid = new DataGrid();
			this.editPanel = new System.Windows.Forms.Panel();
			this.button_Down = new System.Windows.Forms.Button();
			this.button_Up = new System.Windows.Forms.Button();
			this.button_Delete = new System.Windows.Forms.Button();
			this.button_Add = new System.Windows.Forms.Button();
			this.openFileDialog_Import = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog_Export = new System.Windows.Forms.SaveFileDialog();
			this.controlPanel.SuspendLayout();
			this.gridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.editPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlPanel
			// 
			this.controlPanel.Controls.Add(this.button_Export);
			this.controlPanel.Controls.Add(this.button_Import);
			this.controlPanel.Controls.Add(this.button_Apply);
			this.controlPanel.Controls.Add(this.button_Cancel);
			this.controlPanel.Controls.Add(this.button_Ok);
			this.controlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.controlPanel.Location = new System.Drawing.Point(0, 283);
			this.controlPanel.Name = "controlPanel";
			this.controlPanel.Size = new System.Drawing.Size(492, 60);
			this.controlPanel.TabIndex = 3;
			// 
			// button_Export
			// 
			this.button_Export.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Export.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Export.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Export.Location = new System.Drawing.Point(12, 33);
			this.button_Export.Name = "button_Export";
			this.button_Export.Size = new System.Drawing.Size(86, 24);
			this.button_Export.TabIndex = 4;
			this.button_Export.Text = "Export...";
			this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
			// 
			// button_Import
			// 
			this.button_Import.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Import.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Import.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Import.Location = new System.Drawing.Point(12, 3);
			this.button_Import.Name = "button_Import";
			this.button_Import.Size = new System.Drawing.Size(86, 24);
			this.button_Import.TabIndex = 3;
			this.button_Import.Text = "Import...";
			this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
			// 
			// button_Apply
			// 
			this.button_Apply.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Apply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Apply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Apply.Location = new System.Drawing.Point(394, 24);
			this.button_Apply.Name = "button_Apply";
			this.button_Apply.Size = new System.Drawing.Size(86, 24);
			this.button_Apply.TabIndex = 2;
			this.button_Apply.Text = "Apply";
			this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Cancel.Location = new System.Drawing.Point(302, 24);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(86, 24);
			this.button_Cancel.TabIndex = 1;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Ok
			// 
			this.button_Ok.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Ok.Location = new System.Drawing.Point(210, 24);
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.Size = new System.Drawing.Size(86, 24);
			this.button_Ok.TabIndex = 0;
			this.button_Ok.Text = "Ok";
			this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
			// 
			// gridPanel
			// 
			this.gridPanel.Controls.Add(this.dataGrid);
			this.gridPanel.Controls.Add(this.editPanel);
			this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPanel.Location = new System.Drawing.Point(0, 0);
			this.gridPanel.Name = "gridPanel";
			this.gridPanel.Size = new System.Drawing.Size(492, 283);
			this.gridPanel.TabIndex = 1;
			// 
			// dataGrid
			// 
			this.dataGrid.AllowSorting = false;
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(0, 48);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.PreferredColumnWidth = 90;
			this.dataGrid.Size = new System.Drawing.Size(492, 235);
			this.dataGrid.TabIndex = 2;
			// 
			// editPanel
			// 
			this.editPanel.Controls.Add(this.button_Down);
			this.editPanel.Controls.Add(this.button_Up);
			this.editPanel.Controls.Add(this.button_Delete);
			this.editPanel.Controls.Add(this.button_Add);
			this.editPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.editPanel.Location = new System.Drawing.Point(0, 0);
			this.editPanel.Name = "editPanel";
			this.editPanel.Size = new System.Drawing.Size(492, 48);
			this.editPanel.TabIndex = 1;
			// 
			// button_Down
			// 
			this.button_Down.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Down.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Down.Enabled = false;
			this.button_Down.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Down.Location = new System.Drawing.Point(414, 12);
			this.button_Down.Name = "button_Down";
			this.button_Down.Size = new System.Drawing.Size(66, 24);
			this.button_Down.TabIndex = 3;
			this.button_Down.Text = "Down";
			this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
			// 
			// button_Up
			// 
			this.button_Up.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Up.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Up.Enabled = false;
			this.button_Up.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Up.Location = new System.Drawing.Point(342, 12);
			this.button_Up.Name = "button_Up";
			this.button_Up.Size = new System.Drawing.Size(66, 24);
			this.button_Up.TabIndex = 2;
			this.button_Up.Text = "Up";
			this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
			// 
			// button_Delete
			// 
			this.button_Delete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Delete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Delete.Enabled = false;
			this.button_Delete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Delete.Location = new System.Drawing.Point(270, 12);
			this.button_Delete.Name = "button_Delete";
			this.button_Delete.Size = new System.Drawing.Size(66, 24);
			this.button_Delete.TabIndex = 1;
			this.button_Delete.Text = "Delete";
			this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
			// 
			// button_Add
			// 
			this.button_Add.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_Add.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Add.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Add.Location = new System.Drawing.Point(198, 12);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(66, 24);
			this.button_Add.TabIndex = 0;
			this.button_Add.Text = "Add";
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// openFileDialog_Import
			// 
			this.openFileDialog_Import.Filter = "Xml Files|*.xml|Csv Files|*.csv";
			this.openFileDialog_Import.RestoreDirectory = true;
			this.openFileDialog_Import.DefaultExt = "xml";
			// 
			// saveFileDialog_Export
			// 
			this.saveFileDialog_Export.Filter = "Xml Files|*.xml|Csv Files|*.csv";
			this.saveFileDialog_Export.RestoreDirectory = true;
			this.saveFileDialog_Export.DefaultExt = "xml";
			// 
			// ThermoTriggerGrid
			// 
			this.AcceptButton = this.button_Ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(492, 343);
			this.ControlBox = false;
			this.Controls.Add(this.gridPanel);
			this.Controls.Add(this.controlPanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ThermoTriggerGrid";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Thermo-trigger List";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThermoTriggerGrid_FormClosing);
			this.controlPanel.ResumeLayout(false);
			this.gridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.editPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.Panel gridPanel;
		private System.Windows.Forms.Panel controlPanel;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_Ok;
		private System.Windows.Forms.Button button_Export;
		private System.Windows.Forms.Button button_Import;
		private System.Windows.Forms.Button button_Apply;
		private System.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.Button button_Down;
		private System.Windows.Forms.Button button_Up;
		private System.Windows.Forms.Button button_Delete;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.OpenFileDialog openFileDialog_Import;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_Export;
		private DataGrid dataGrid;
		private System.Data.DataTable table;
		private System.Windows.Forms.DataGridTableStyle tableStyle;
		private System.Data.DataView dataView;
		private System.Collections.Hashtable uniqueColumnNames;
		private System.Windows.Forms.DataGridCell currentCell;
		private System.Data.DataColumn creatorColumn;
		private System.Data.DataRow creatorRow;
		private ThermoTriggerGrid.GridConstraint constraint;
		private int columnHeaderHeight;
		private bool columnSelectioning;
		private int columnSelectionPivot;
		private ComboBoxDescriptorField tempField;
		private TextBoxNumericField centerField;
		private TextBoxNumericField radiusField;
		private TextBoxNumericField delayField;
		private ComboBoxDescriptorField actionField;
		private string[] headerStrings;
		private ThermoTriggerGridCoordinator coordinator;
		#region AutoForm, Do not modify the code in this method.
		private event System.ComponentModel.CancelEventHandler		onCurrentCellChanging;
		private event System.EventHandler							onCurrentCellChanged;
		private event GridCollectionChangeEventHandler				onRowChange;
		private event GridCollectionChangeEventHandler				onColumnChange;
		private event System.EventHandler							onCopy;
		private event System.EventHandler							onPaste;
		private event System.EventHandler							onInsert;
		private event System.EventHandler							onSelectAll;
		private event System.EventHandler							onDeleteAll;
		private event RowEditEventHandler							onRowUp;
		private event RowEditEventHandler							onRowDown;
		private event RowEditEventHandler							onRowInsert;
		private event System.EventHandler							okRequested;
		private event System.EventHandler							cancelRequested;
		private event System.EventHandler							applyRequested;
		private event System.EventHandler							importRequested;
		private event System.EventHandler							exportRequested;
		#endregion
		#endregion
	}
}
