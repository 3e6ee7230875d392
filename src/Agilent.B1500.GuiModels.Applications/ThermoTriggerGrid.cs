/*
 * Runs a dialog that edits a list of rows in a Windows Forms DataGrid bound to a DataTable. Each
 * set of five columns pairs a table column with a column style that draws through one of five
 * editor controls: descriptor combo boxes for columns 0 and 4, and numeric text boxes for columns
 * 1 to 3. Outside callers size and fill the table through ITextGrid with 1-based row and column
 * numbers, which the form turns into 0-based grid indices. Clicks, the Delete key and the buttons
 * become events for listeners, and the form adds, inserts and deletes table rows itself while Up
 * and Down only move the selection and raise RowUp and RowDown. The cached currentCell decides
 * which editor is shown over the cell or pushed off-screen, and which one is validated, focused
 * and repainted. Row selection lives in the DataGrid, column selection lives in each style's
 * Select flag, and both are painted into the custom headers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// Descriptor module of grid type.
    /// </summary>
    public partial class ThermoTriggerGrid : AutoForm, IThermoTriggerGrid, ITextGrid, IItemizing, IMessaging
    {
		/// <summary>
		/// Header text drawn instead of a number for the creator row or creator column, the extra
		/// line held in creatorRow and creatorColumn that the editable counts leave out.
		/// </summary>
		private const string lineCreatorSymbol = "*";
		#region Constructor
		/// <summary>
        /// Constructor.
		/// </summary>
		public ThermoTriggerGrid() : base()
		{
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
            //
            // Constructor code after InitializeComponent follows.
            //
            this.Load += new System.EventHandler(this.ThermoTriggerGrid_Load);
            this.VisibleChanged += new System.EventHandler(this.ThermoTriggerGrid_VisibleChanged);
			// The grid handlers are wired after InitializeComponent because dataGrid is created
			// there; CurrentCellChanging, MouseDowning and Validating carry CancelEventArgs, which
			// this form or its listeners set to stop the grid from acting.
			this.dataGrid.CurrentCellChanging += new System.ComponentModel.CancelEventHandler(this.dataGrid_CurrentCellChanging);
			this.dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			this.dataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.dataGrid_Validating);
            this.dataGrid.SelectAll += new System.EventHandler(this.dataGrid_SelectAll);
            this.dataGrid.Copy += new System.EventHandler(this.dataGrid_Copy);
            this.dataGrid.Paste += new System.EventHandler(this.dataGrid_Paste);
            this.dataGrid.MouseDowning += new System.ComponentModel.CancelEventHandler(this.dataGrid_MouseDowning);
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseDown);
            this.dataGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseMove);
            this.dataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseUp);
            this.dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGrid_KeyDown);
            this.dataGrid.Scroll += new System.EventHandler(this.dataGrid_Scroll);
            this.dataGrid.SizeChanged += new System.EventHandler(this.dataGrid_SizeChanged);
            this.dataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
            this.dataGrid.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.dataGrid_Invalidated);
            // The default view refuses new and deleted rows, so the grid's own append row and row
            // deletion are blocked and row changes come from the Add and Delete buttons, the
            // Delete key or SetEditRows.
            this.table = new DataTable("table");
            this.table.DefaultView.AllowNew = false;
            this.table.DefaultView.AllowDelete = false;
            // The style is found by the grid through MappingName equal to the table name; sorting
            // is off so grid row indices keep matching table row indices, which the code relies on
            // when it indexes table.Rows by a grid row.
            this.tableStyle = new DataGridTableStyle();
            this.tableStyle.AllowSorting = false;
            this.tableStyle.MappingName = this.table.TableName;
            // Resolved and cached by GetDataView on first use.
            this.dataView = null;
            // Keys are the GUID strings used as column names; CreateUniqueName adds them and
            // RemoveColumn and RemoveCreatableColumn remove them.
            this.uniqueColumnNames = new Hashtable();
            this.creatorColumn = null;
            this.creatorRow = null;
            // A new constraint allows exactly 1 row and 1 column until a caller changes it through
            // ITextGrid.Constraint; resizing beyond the limits throws ArgumentOutOfRangeException.
            this.constraint = new GridConstraint();
            // -1 marks the header height as not measured yet; the first time the form becomes
            // visible it is read from the top of cell (0,0), and GetFirstVisibleRow hit-tests at
            // that height.
            this.columnHeaderHeight = -1;
            // columnSelectioning is set by SelectOneColumn and cleared on mouse up; the pivot is
            // the column that Shift-click and drag ranges extend from.
            this.columnSelectioning = false;
            this.columnSelectionPivot = 0;
            // Each editor is a child of the grid, so the cell bounds reported by the grid can be
            // used as its Bounds directly; only the editor of the current column is visible.
            this.tempField = new ComboBoxDescriptorField();
            this.tempField.Parent = this.dataGrid;
            this.centerField = new TextBoxNumericField();
            this.centerField.Parent = this.dataGrid;
            this.radiusField = new TextBoxNumericField();
            this.radiusField.Parent = this.dataGrid;
            this.delayField = new TextBoxNumericField();
            this.delayField.Parent = this.dataGrid;
            this.actionField = new ComboBoxDescriptorField();
            this.actionField.Parent = this.dataGrid;
            // Null makes column headers show 1-based column numbers instead of captions.
            this.headerStrings = null;
            // The same coordinator instance is returned by both Coordinator properties.
            this.coordinator = new ThermoTriggerGridCoordinator(this);
            // Every private event gets an empty handler, so the code below raises them directly
            // without a null check; without these, raising an event nobody subscribed to would
            // throw NullReferenceException.
            this.onCurrentCellChanging += new System.ComponentModel.CancelEventHandler(Fallback);
            this.onCurrentCellChanged += new System.EventHandler(Fallback);
            this.onRowChange += new GridCollectionChangeEventHandler(Fallback);
            this.onColumnChange += new GridCollectionChangeEventHandler(Fallback);
            this.onCopy += new System.EventHandler(Fallback);
            this.onPaste += new System.EventHandler(Fallback);
            this.onInsert += new System.EventHandler(Fallback);
            this.onSelectAll += new System.EventHandler(Fallback);
            this.onDeleteAll += new System.EventHandler(Fallback);
            this.onRowUp += new RowEditEventHandler(Fallback);
            this.onRowDown += new RowEditEventHandler(Fallback);
            this.onRowInsert += new RowEditEventHandler(Fallback);
            this.okRequested += new System.EventHandler(Fallback);
            this.cancelRequested += new System.EventHandler(Fallback);
            this.applyRequested += new System.EventHandler(Fallback);
            this.importRequested += new System.EventHandler(Fallback);
            this.exportRequested += new System.EventHandler(Fallback);

            // The table is bound and the table style added so the grid draws the columns through
            // the styles MakeColumns creates, matched by MappingName.
            this.dataGrid.DataSource = this.table;
			this.dataGrid.TableStyles.Add(this.tableStyle);
		}
		#endregion
		#region Events
		#region AutoForm, Do not modify the code in this method.
		/// <summary>
		/// Each public event forwards add and remove to a private event declared with the designer
		/// fields; the handlers in this class raise the private ones.
		/// </summary>
		public event System.ComponentModel.CancelEventHandler CurrentCellChanging
		{
			add { this.onCurrentCellChanging += value; }
			remove { this.onCurrentCellChanging -= value; }
		}
		public event System.EventHandler CurrentCellChanged
		{
			add { this.onCurrentCellChanged += value; }
			remove { this.onCurrentCellChanged -= value; }
		}
		public event GridCollectionChangeEventHandler RowChange
		{
			add { this.onRowChange += value; }
			remove { this.onRowChange -= value; }
		}
		public event GridCollectionChangeEventHandler ColumnChange
		{
			add { this.onColumnChange += value; }
			remove { this.onColumnChange -= value; }
		}
		public event System.EventHandler Copy
		{
			add { this.onCopy += value; }
			remove { this.onCopy -= value; }
		}
		public event System.EventHandler Paste
		{
			add { this.onPaste += value; }
			remove { this.onPaste -= value; }
		}
		public event System.EventHandler Insert
		{
			add { this.onInsert += value; }
			remove { this.onInsert -= value; }
		}
		public event System.EventHandler SelectAll
		{
			add { this.onSelectAll += value; }
			remove { this.onSelectAll -= value; }
		}
        public event System.EventHandler DeleteAll
		{
			add { this.onDeleteAll += value; }
			remove { this.onDeleteAll -= value; }
		}
        /// <summary>
        /// RowUp, RowDown and RowInsert pass a 0-based row index as an int instead of EventArgs:
        /// the selected row before it moves for RowUp and RowDown, and the new row's index for
        /// RowInsert.
        /// </summary>
        public event RowEditEventHandler RowUp
		{
			add { this.onRowUp += value; }
			remove { this.onRowUp -= value; }
		}
        public event RowEditEventHandler RowDown
		{
			add { this.onRowDown += value; }
			remove { this.onRowDown -= value; }
		}
        public event RowEditEventHandler RowInsert
		{
			add { this.onRowInsert += value; }
			remove { this.onRowInsert -= value; }
		}
        public event System.EventHandler OkRequested
		{
			add { this.okRequested += value; }
			remove { this.okRequested -= value; }
		}
        public event System.EventHandler CancelRequested
		{
			add { this.cancelRequested += value; }
			remove { this.cancelRequested -= value; }
		}
        public event System.EventHandler ApplyRequested
		{
			add { this.applyRequested += value; }
			remove { this.applyRequested -= value; }
		}
		/// <summary>
		/// ImportRequested and ExportRequested are raised only after the file dialog returns OK, so
		/// listeners can then read ImportFileName or ExportFileName.
		/// </summary>
		public event System.EventHandler ImportRequested
		{
			add { this.importRequested += value; }
			remove { this.importRequested -= value; }
		}
		public event System.EventHandler ExportRequested
		{
			add { this.exportRequested += value; }
			remove { this.exportRequested -= value; }
		}
		#endregion
		#endregion
		#region Properties
		#region AutoForm, Do not modify the code in this method.
		/// <summary>
		/// Reads and writes the same button state as ITextGrid.EnableCommit.
		/// </summary>
		public bool ApplyButtonEnabled
		{
			get { return this.button_Apply.Enabled; }
			set { this.button_Apply.Enabled = value; }
		}
		/// <summary>
		/// Write-only; true disables the edit-button panel, the grid panel and the dialog-button
		/// panel together, and false enables them again.
		/// </summary>
		public bool Lock
		{
			set 
			{
				this.editPanel.Enabled = !value;
				this.gridPanel.Enabled = !value;
				this.controlPanel.Enabled = !value;
			}
		}
        /// <summary>
        /// Translates between 1-based ITextGrid numbering and 0-based grid cells: the getter reads
        /// the cached currentCell, so grid cell (0,0) is reported as (1,1), and the setter also
        /// shows and places the editor of the new column.
        /// </summary>
        DataGridCell ITextGrid.CurrentCell
        {
            get
            {
                return new DataGridCell(this.currentCell.RowNumber + 1, this.currentCell.ColumnNumber + 1);
            }
            set
            {
                this.SetCurrentCell(value.RowNumber - 1, value.ColumnNumber - 1);
            }
        }
        /// <summary>
        /// Reports editable counts, which leave out any creator row or column; setting it resizes
        /// the table and then realigns the current editor and the edit buttons.
        /// </summary>
        DataGridSize ITextGrid.EditSize
        {
            get
            {
                return new DataGridSize(this.CountEditableRow(), this.CountEditableColumn());
            }
            set
            {
                this.SetEditSize(value);
            }
        }
        /// <summary>
        /// Returns the live constraint object, so limits set through it apply to the next add,
        /// remove or resize check.
        /// </summary>
        IGridConstraint ITextGrid.Constraint
        {
            get
            {
                return this.constraint;
            }
        }
        /// <summary>
        /// See GetSelection for the 1-based layout packed into the Rectangle.
        /// </summary>
        Rectangle ITextGrid.Selection
        {
            get
            {
                return this.GetSelection();
            }
        }
        DialogResult ITextGrid.DialogResult
        {
            get
            {
                return this.DialogResult;
            }
            set
            {
                this.DialogResult = value;
            }
        }
        event CancelEventHandler ITextGrid.Closing
        {
            add { this.Closing += value; }
            remove { this.Closing -= value; }
        }
        /// <summary>
        /// Same button as ApplyButtonEnabled.
        /// </summary>
        bool ITextGrid.EnableCommit
        {
            get { return this.button_Apply.Enabled; }
            set { this.button_Apply.Enabled = value; }
        }
        /// <summary>
        /// The cached current cell is already 0-based, so no index shift is applied on this path.
        /// </summary>
        void ITextGrid.SetCell(string value)
        {
            this.SetCell(value);
        }
        /// <summary>
        /// The interface is 1-based: (1,1) writes table row 0 in the column mapped by style 0.
        /// </summary>
        void ITextGrid.SetCell(int rowIndex, int columnIndex, string value)
        {
			this.SetCell(rowIndex-1, columnIndex-1, value);
        }
		/// <summary>
		/// Selecting through the interface selects every editable row and moves to cell (0,0)
		/// rather than selecting a single cell.
		/// </summary>
		void ITextGrid.Select()
		{
			this.SelectAllRows();
		}
		#endregion
		ThermoTriggerGridCoordinator IThermoTriggerGrid.Coordinator
		{
			get
			{
				return this.coordinator;
			}
		}
        /// <summary>
        /// Gets a coordinator for controling the descriptor field.
        /// </summary>
		public ThermoTriggerGridCoordinator Coordinator 
		{ 
			get
			{ 
				return this.coordinator;
			} 
		}
		/// <summary>
		/// Gets/sets column header grids string.
		/// </summary>
		public string[] HeaderStrings 
		{
			get
			{
				return this.headerStrings;
			}
			set
			{
				this.headerStrings = value;
			}	
		}
        /// <summary>
        /// Each of these hands out one editor's own coordinator, so callers configure each column's
        /// editor directly.
        /// </summary>
        IDescriptorFieldCoordinator IThermoTriggerGrid.TempFieldCoordinator
        {
            get
            {
                return this.tempField.Coordinator;
            }
        }
        INumericTextFieldCoordinator IThermoTriggerGrid.CenterFieldCoordinator
        {
            get
            {
                return this.centerField.Coordinator;
            }
        }
        INumericTextFieldCoordinator IThermoTriggerGrid.RadiusFieldCoordinator
        {
            get
            {
                return this.radiusField.Coordinator;
            }
        }
        INumericTextFieldCoordinator IThermoTriggerGrid.DelayFieldCoordinator
        {
            get
            {
                return this.delayField.Coordinator;
            }
        }
        IDescriptorFieldCoordinator IThermoTriggerGrid.ActionFieldCoordinator
        {
            get
            {
                return this.actionField.Coordinator;
            }
        }
		/// <summary>
		/// Gets an import file name.
		/// </summary>
		public string ImportFileName
		{
			get
			{
				// Holds the name picked in the last Import dialog; importRequested is raised only
				// when that dialog ends with OK.
				return this.openFileDialog_Import.FileName;
			}
		}
		/// <summary>
		/// Gets an export file name.
		/// </summary>
		public string ExportFileName
		{
			get
			{
				// Holds the name picked in the last Export dialog; exportRequested is raised only
				// when that dialog ends with OK.
				return this.saveFileDialog_Export.FileName;
			}
		}
		#endregion
		#region Operations
		#region AutoForm, Do not modify the code in this method.
		public DialogResult ShowDialog()
		{
			// Shows the form modally; ThermoTriggerGrid_FormClosing cancels each close request and
			// raises cancelRequested in its place.
			return base.ShowDialog();
		}
		#endregion
		/// <summary>
		/// Updates an appearance.
		/// </summary>
		public void Update()
		{
		}
        public void SetItemizer(IItemizer itemizer)
        {
            // The same itemizer goes to all five editor coordinators.
            this.tempField.Coordinator.Itemizer = itemizer;
            this.centerField.Coordinator.Itemizer = itemizer;
            this.radiusField.Coordinator.Itemizer = itemizer;
            this.delayField.Coordinator.Itemizer = itemizer;
            this.actionField.Coordinator.Itemizer = itemizer;
        }
        public void SetMessenger(IMessenger messenger)
        {
            // The same messenger goes to all five editor coordinators.
            this.tempField.Coordinator.Messenger = messenger;
            this.centerField.Coordinator.Messenger = messenger;
            this.radiusField.Coordinator.Messenger = messenger;
            this.delayField.Coordinator.Messenger = messenger;
            this.actionField.Coordinator.Messenger = messenger;
        }
        #region Common operations
		public void SetEditSize(int row, int column)
		{
			// Columns are resized before rows; unlike the DataGridSize overload, this one leaves
			// currentCell, the visible editor and the button states as they were.
			this.SetEditColumns(column);
			this.SetEditRows(row);
		}
		public void SelectRow(int row)
		{
            // Makes row the only selected editable row, touching only rows whose state differs,
            // then moves the current cell to that row and keeps the column.
            for (int i = 0; i < CountEditableRow(); ++i)
            {
                if (i == row)
                {
                    if (!this.dataGrid.IsSelected(i))
                    {
                        this.dataGrid.Select(i);
                    }
                }
                else if (this.dataGrid.IsSelected(i))
                {
                    this.dataGrid.UnSelect(i);
                }
            }
            this.SetCurrentCell(row, this.currentCell.ColumnNumber);
		}
		#endregion
		#region Editing cells
        private void SetEditSize(DataGridSize editSize)
        {
            // The table is resized first, and currentCell is re-read from the grid afterwards
            // because the table and its binding were just changed; the editor bounds, button
            // states, visible editor and editor position are then all derived from that re-read
            // cell.
            this.SetEditColumns(editSize.Column);
            this.SetEditRows(editSize.Row);
            this.currentCell = this.dataGrid.CurrentCell;
            this.SetCurrentFieldBounds(dataGrid.GetCurrentCellBounds());
			this.SetEditButtonEnabled();
			this.SetCurrentFieldVisible(this.currentCell.ColumnNumber);
            this.AdjustCurrentField();
        }
        private void SetCurrentFieldLocation()
        {
            switch (this.currentCell.ColumnNumber)
            {
                // Hides the editor by moving it to minus its own width and height, just above and
                // left of the grid's client area; a 90 by 20 editor goes to (-90, -20). Other
                // editors are left as they are.
                case 0: this.tempField.Location = new System.Drawing.Point(-this.tempField.Bounds.Width, -this.tempField.Bounds.Height); break;
                case 1: this.centerField.Location = new System.Drawing.Point(-this.centerField.Bounds.Width, -this.centerField.Bounds.Height); break;
                case 2: this.radiusField.Location = new System.Drawing.Point(-this.radiusField.Bounds.Width, -this.radiusField.Bounds.Height); break;
                case 3: this.delayField.Location = new System.Drawing.Point(-this.delayField.Bounds.Width, -this.delayField.Bounds.Height); break;
                case 4: this.actionField.Location = new System.Drawing.Point(-this.actionField.Bounds.Width, -this.actionField.Bounds.Height); break;
		    }

        }
        private void SetCurrentFieldBounds(System.Drawing.Rectangle rectangle)
        {
            // Places only the editor for the cached current column, so currentCell must already
            // name the wanted column; column numbers outside 0 to 4 leave every editor unchanged.
            switch (this.currentCell.ColumnNumber)
            {
                case 0: this.tempField.Bounds = rectangle; break;
                case 1: this.centerField.Bounds = rectangle; break;
                case 2: this.radiusField.Bounds = rectangle; break;
                case 3: this.delayField.Bounds = rectangle; break;
                case 4: this.actionField.Bounds = rectangle; break;
                default: return;
            }
        }
        private void SetEditColumns(int columnSize)
        {
            // Nothing happens when the editable column count already matches the request.
            if (columnSize != this.CountEditableColumn())
            {
                // While columns change, the Invalidated handler is detached and the grid unbound,
                // so AdjustCurrentField and InvalidateCurrentField do not run while table and
                // styles disagree; finally rebinds and reattaches even when adding or removing
                // throws.
                this.dataGrid.Invalidated -= new System.Windows.Forms.InvalidateEventHandler(this.dataGrid_Invalidated);
                try
                {
                    this.dataGrid.DataSource = null;
                    // The difference is taken against the style count, which includes any creator
                    // column. A positive difference calls MakeColumns once, which always adds one
                    // set of five columns, so a request for 5 columns on an empty table ends with
                    // 5.
                    int count = columnSize - this.tableStyle.GridColumnStyles.Count;
                    if (count > 0)
                    {
                        this.MakeColumns();
                    }
                    else if (count < 0)
                    {
                        // Removes that many columns from the right end, throwing
                        // ArgumentOutOfRangeException if the editable count would fall under
                        // ColumnMinValue.
                        this.RemoveColumns(-count);
                    }
                }
                finally
                {
                    this.dataGrid.DataSource = this.table;
                    this.dataGrid.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.dataGrid_Invalidated);
                }
            }
        }
        private void SetEditRows(int rowSize)
        {
            // Same unbind, change and rebind pattern as SetEditColumns, applied to table rows.
            if (rowSize != this.CountEditableRow())
            {
                this.dataGrid.Invalidated -= new System.Windows.Forms.InvalidateEventHandler(this.dataGrid_Invalidated);
                try
                {
                    this.dataGrid.DataSource = null;
                    // Example: with 3 table rows, rowSize 5 calls AddRows(2) and throws if 5
                    // exceeds RowMaxValue, while rowSize 1 removes the last two rows and throws if
                    // 1 is under RowMinValue.
                    int count = rowSize - this.table.Rows.Count;
                    if (count > 0)
                    {
                        this.AddRows(count);
                    }
                    else if (count < 0)
                    {
                        this.RemoveRows(-count);
                    }
                }
                finally
                {
                    this.dataGrid.DataSource = this.table;
                    this.dataGrid.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.dataGrid_Invalidated);
                }
            }
        }
        private void SetCurrentCell(int rowIndex, int columnIndex)
        {
            // currentCell is re-read after the assignment so it holds the cell the grid accepted,
            // while the editor shown and placed follows the requested columnIndex.
            this.dataGrid.CurrentCell = new DataGridCell(rowIndex, columnIndex);
            this.currentCell = this.dataGrid.CurrentCell;
            this.SetCurrentFieldVisible(columnIndex);
            this.AdjustCurrentField();
        }
        private void SetCurrentFieldVisible(int columnIndex)
        {
            // Every visible editor is hidden first, then exactly the one for columnIndex is shown:
            // columnIndex 2 shows only radiusField, and an index outside 0 to 4 leaves all five
            // hidden.
            if (this.tempField.Visible)
            {
                this.tempField.Visible = false;
            }
            if (this.centerField.Visible)
            {
                this.centerField.Visible = false;
            }
            if (this.radiusField.Visible)
            {
                this.radiusField.Visible = false;
            }
            if (this.delayField.Visible)
            {
                this.delayField.Visible = false;
            }
            if (this.actionField.Visible)
            {
                this.actionField.Visible = false;
            }
            this.tempField.Visible = columnIndex == 0;
            this.centerField.Visible = columnIndex == 1;
            this.radiusField.Visible = columnIndex == 2;
            this.delayField.Visible = columnIndex == 3;
            this.actionField.Visible = columnIndex == 4;
        }
        private void SetCell(string value)
        {
            this.SetCell(this.currentCell.RowNumber, this.currentCell.ColumnNumber, value);
        }
		private void SetCell(int rowIndex, int columnIndex, string value)
		{
			try
			{
				// Writes through the DataView's table and picks the column by the style's
				// MappingName, so style position decides the target column; indices out of range
				// raise exceptions that reach the caller.
				this.GetDataView().Table.Rows[rowIndex][this.GetColumnStyle(columnIndex).MappingName] = value;
			}
			catch (System.Exception e)
			{
				throw e;
			}
		
		}
        DataView GetDataView()
        {
            // Takes the list of the CurrencyManager bound to the grid's DataSource and DataMember
            // and caches it; SetEditRows and SetEditColumns rebind the same table object, so the
            // cached view's Table still refers to it.
            if (this.dataView == null)
            {
                CurrencyManager manager = this.BindingContext[this.dataGrid.DataSource, this.dataGrid.DataMember] as CurrencyManager;
                this.dataView = manager.List as DataView;
            }
            return this.dataView;
        }
        #endregion
        #region Selecting cells
        Rectangle GetSelection()
        {
            // Packs a 1-based range into X, Y, Width and Height as first column, first row, last
            // column and last row. A contiguous column selection is checked first and spans all
            // editable rows; a contiguous row selection spans all editable columns; anything else
            // gives all zeros. Example: columns 1 to 3 selected over 4 editable rows give (2, 1,
            // 4, 4).
            if (this.IsColumnContinuousSelect())
            {
                return new Rectangle(this.GetFirstSelectionOfColumn() + 1, 1, this.GetEndSelectionOfColumn() + 1, this.CountEditableRow());
            }
            else if (this.IsRowContinuousSelect())
            {
                return new Rectangle(1, this.GetFirstSelectionOfRow() + 1, this.CountEditableColumn(), this.GetEndSelectionOfRow() + 1);
            }
            else
            {
                return new Rectangle(0, 0, 0, 0);
            }
        }
        #endregion
        #region Adding a row
        private void MakeColumns()
        {
			// Builds one set of five columns in a fixed order: descriptor, three numerics,
			// descriptor. Each column gets a fresh GUID name and a style bound to the editor for
			// that position, along with delegates back to GetCreativeColumn and GetCreativeRow.
			// The casts in GetSelectColumnStyle and SetSelectColumnStyle depend on this order.
			System.Collections.ArrayList columns = new System.Collections.ArrayList();
			System.Collections.ArrayList columnStyles = new System.Collections.ArrayList();
            DataColumn newColumn;
			newColumn = new DataColumn(this.CreateUniqueName());
			columns.Add(newColumn);
			columnStyles.Add(this.CreateDescriptorStyle(this.tempField, newColumn.ColumnName));
            newColumn = new DataColumn(this.CreateUniqueName());
			columns.Add(newColumn);
			columnStyles.Add(this.CreateNumericStyle(this.centerField, newColumn.ColumnName));
            newColumn = new DataColumn(this.CreateUniqueName());
            columns.Add(newColumn);
            columnStyles.Add(this.CreateNumericStyle(this.radiusField, newColumn.ColumnName));
            newColumn = new DataColumn(this.CreateUniqueName());
            columns.Add(newColumn);
            columnStyles.Add(this.CreateNumericStyle(this.delayField, newColumn.ColumnName));
            newColumn = new DataColumn(this.CreateUniqueName());
            columns.Add(newColumn);
            columnStyles.Add(this.CreateDescriptorStyle(this.actionField, newColumn.ColumnName));
			// ToArray with the base type DataGridTextBoxColumn needs both style classes to be
			// assignable to it, otherwise it throws InvalidCastException; styles are added before
			// table columns.
			this.tableStyle.GridColumnStyles.AddRange((DataGridTextBoxColumn[])columnStyles.ToArray(typeof(DataGridTextBoxColumn)));
			this.table.Columns.AddRange((DataColumn[])columns.ToArray(typeof(DataColumn)));
        }
        private DataGridNumericTextFieldColumn CreateNumericStyle(TextBoxNumericField currentField, string mappingName)
		{
            // Binds the numeric style to one shared editor control and the table column named
            // mappingName.
            DataGridNumericTextFieldColumn style = new DataGridNumericTextFieldColumn(currentField, new DataGridNumericTextFieldColumn.GetCreativeColumn(this.GetCreativeColumn), new DataGridNumericTextFieldColumn.GetCreativeRow(this.GetCreativeRow));
            style.MappingName = mappingName;
            return style;
        }
        private DataGridDescriptorTextFieldColumn CreateDescriptorStyle(ComboBoxDescriptorField currentField, string mappingName)
        {
            // Binds the descriptor style to one shared editor control and the table column named
            // mappingName.
            DataGridDescriptorTextFieldColumn style = new DataGridDescriptorTextFieldColumn(currentField, new DataGridDescriptorTextFieldColumn.GetCreativeColumn(this.GetCreativeColumn), new DataGridDescriptorTextFieldColumn.GetCreativeRow(this.GetCreativeRow));
            style.MappingName = mappingName;
            return style;
        }
        private string CreateUniqueName()
		{
            // Draws GUIDs until one is not already a key, records it with a placeholder value of 0
            // and returns its string form; a repeated GUID is vanishingly unlikely, so the loop in
            // practice runs once.
            Guid guid = Guid.NewGuid();
            while (true)
            {
                if (!this.uniqueColumnNames.ContainsKey(guid.ToString()))
                {
                    this.uniqueColumnNames[guid.ToString()] = 0;
                    break;
                }
                else
                {
                    guid = Guid.NewGuid();
                }
            }
            return guid.ToString();
        }
		private void DeleteUniqueName(string name)
		{
			// Hashtable.Remove does nothing for a name that is not a key.
			this.uniqueColumnNames.Remove(name);
        }
        private void AddRows(int count)
        {
			// The whole batch is checked against RowMaxValue before adding, so a failing call
			// leaves the table unchanged: with a maximum of 10 and 9 editable rows, AddRows(2)
			// throws and adds nothing.
			if (this.CanRowAdd(count))
			{
				for (int rowIndex = 0; rowIndex < count; rowIndex++)
				{
					this.AddRow();
				}
			}
			else
			{
				throw new System.ArgumentOutOfRangeException("Row size of data is over the maximum.");
			}
		}
		private void AddCreatableRow()
		{
            // Appends a creator row only when none exists and the editable count is below
            // RowMaxValue, and remembers it in creatorRow.
            if (this.CanCreatableRowAdd())
			{
                this.creatorRow = this.AddRow();
			}
        }
		private DataRow AddRow()
		{
			// The new row has every column DBNull, since the columns are created without default
			// values.
			DataRow row = this.table.NewRow();
			this.table.Rows.Add(row);
			return row;
        }
        #endregion
        #region Removing a row
        private void Remove()
        {
            // Reached from the Delete key. When every editable column or every editable row is
            // selected, the grid is shrunk to its minimum size; otherwise only the selected rows
            // go. With no rows at all, IsAllRowSelect is true, so RemoveAll runs.
            if (this.IsAllColumnSelect() || this.IsAllRowSelect())
            {
                this.RemoveAll();
            }
            else
            {
                this.RemoveAny();
            }
        }
        private void RemoveAll()
        {
            // Keeps the first RowMinValue rows and ColumnMinValue columns, since the count-based
            // removals take from the end, then raises DeleteAll.
            this.SetEditSize(new DataGridSize(this.constraint.RowMinValue, this.constraint.ColumnMinValue));
            this.onDeleteAll(this, EventArgs.Empty);
        }
        private void RemoveAny()
        {
            // The landing cell is predicted before anything is removed, and the current cell is
            // parked at (0,0) while the selected rows are removed, selection cleared and headers
            // repainted.
            DataGridCell predictionCell = this.CalcPositionAfterDeletion();
            this.SetCurrentCell(0, 0);
            this.RemoveRows();
            this.UnSelectAll();
            this.UpdateColumnHeader();
            // Clamps the predicted cell into the new size: an index at or past the count moves
            // back one, and goes to 0 if that would be negative. Example: predicted row 4 with 4
            // rows left becomes row 3.
            this.SetCurrentCell(predictionCell.RowNumber < this.CountEditableRow() ? predictionCell.RowNumber : predictionCell.RowNumber - 1 >= 0 ? predictionCell.RowNumber - 1 : 0, predictionCell.ColumnNumber < this.CountEditableColumn() ? predictionCell.ColumnNumber : predictionCell.ColumnNumber - 1 >= 0 ? predictionCell.ColumnNumber - 1 : 0);
			this.FocusCurrentField();
            this.onCurrentCellChanged(this, EventArgs.Empty);
        }
		private void RemoveColumns(int count)
		{
			// Removes count columns from the right end, raising ColumnChange once per column; the
			// whole batch is first checked against ColumnMinValue.
			if (this.CanColumnsRemove(count))
			{
				int columnIndex = this.tableStyle.GridColumnStyles.Count - 1;
				for (int removeCount = 0; removeCount < count; removeCount++)
				{
					this.RemoveColumn(columnIndex);
					columnIndex--;
				}
			}
			else
			{
				throw new System.ArgumentOutOfRangeException("Columns size of data is under the minimum.");
			}
		}
		private void RemoveColumns()
		{
			// Selected columns are collected as DataColumn objects, not indices, because indices
			// shift after each removal and RemoveColumn(DataColumn) looks the current index up
			// each time; if the count would fall under ColumnMinValue nothing is removed and
			// nothing is thrown.
			System.Collections.ArrayList selectedColumns = new System.Collections.ArrayList();
			for (int columnIndex = 0; columnIndex < this.CountEditableColumn(); columnIndex++)
			{
                if (this.GetSelectColumnStyle(columnIndex))
				{
					selectedColumns.Add(this.table.Columns[columnIndex]);
				}
			}
			if (this.CanColumnsRemove(selectedColumns.Count))
			{
				foreach (DataColumn selectedColumn in selectedColumns)
				{
                    this.RemoveColumn(selectedColumn);
				}
			}
		}
		private void RemoveColumn(DataColumn column)
		{
            this.RemoveColumn(this.table.Columns.IndexOf(column));
		}
		private void RemoveColumn(int index)
		{
			// Name, style and table column are removed at the same index, which keeps styles and
			// table columns aligned position by position, and ColumnChange reports the removed
			// index.
			this.DeleteUniqueName(this.table.Columns[index].ColumnName);
			this.tableStyle.GridColumnStyles.RemoveAt(index);
			this.table.Columns.RemoveAt(index);
			this.onColumnChange(this, new GridCollectionChangeEventArgs(CollectionChangeAction.Remove, index));
		}
		private void RemoveCreatableColumn()
		{
			if (this.creatorColumn != null)
			{
				// creatorColumn is cleared before the removal, and no ColumnChange is raised for
				// the creator column.
				this.DeleteUniqueName(this.creatorColumn.ColumnName);
				int index = this.table.Columns.IndexOf(this.creatorColumn);
				this.creatorColumn = null;
				this.tableStyle.GridColumnStyles.RemoveAt(index);
				this.table.Columns.RemoveAt(index);
            }
        }
		private void RemoveRows(int count)
        {
			// Removes from the end: with 5 rows and count 2, indices 4 and then 3 go. The batch is
			// checked against RowMinValue first and throws ArgumentOutOfRangeException if it would
			// fall under it.
			if (this.CanRowsRemove(count))
			{
				int rowIndex = this.table.Rows.Count - 1;
				for (int removeCount=0; removeCount<count; removeCount++)
				{
					this.table.Rows.RemoveAt(rowIndex);
					rowIndex--;
				}
			}
			else
			{
				throw new System.ArgumentOutOfRangeException("Row size of data is under the minimum.");
			}
        }
		private void RemoveRows()
		{
			// Selected editable rows are collected as DataRow objects and removed one by one, each
			// found again by GetIndexOf. Example: with rows 1 and 3 of 5 selected, removing row 1
			// shifts the old row 3 to index 2, where it is still found. Nothing happens if the
			// count would fall under RowMinValue.
			System.Collections.ArrayList selectedRows = new System.Collections.ArrayList();
			for (int rowIndex = 0; rowIndex < this.CountEditableRow(); rowIndex++)
			{
				if (this.dataGrid.IsSelected(rowIndex))
				{
					selectedRows.Add(this.table.Rows[rowIndex]);
				}
			}
			if (this.CanRowsRemove(selectedRows.Count))
			{
				foreach (DataRow selectedRow in selectedRows)
				{
                    this.RemoveRow(selectedRow);
				}
			}
		}
		private void RemoveRow(DataRow row)
		{
			// change current cell position.
            DataGridCell predictionCell = this.dataGrid.CurrentCell;
            if (predictionCell.RowNumber == this.CountEditableRow() - 1)
            {
                this.SetCurrentCell(predictionCell.RowNumber - 1, predictionCell.ColumnNumber);
            }
			// remove the row.
            int index = this.GetIndexOf(row);
			this.table.Rows.RemoveAt(index);
            this.onRowChange(this, new GridCollectionChangeEventArgs(CollectionChangeAction.Remove, index));
            // After the removal the row now at the same index is selected, or the previous one
            // when the last row was removed: deleting index 4 of 5 leaves 4 rows, so row 3 is
            // selected.
            if (index == this.CountEditableRow())
            {
                this.dataGrid.Select(index - 1);
            }
            else
            {
                this.dataGrid.Select(index);
            }
		}
		private void RemoveCreatableRow()
		{
			if (this.creatorRow != null)
			{
                // creatorRow is cleared before the removal, and no RowChange is raised for it.
                int index = this.GetIndexOf(creatorRow);
                this.creatorRow = null;
				this.table.Rows.RemoveAt(index);
			}
		}
        #endregion
		#region Selecting cells by clicking
        private void SelectClicking(DataGrid.HitTestInfo info)
        {
            // After any left click the column headers are repainted and the edit buttons are
            // recomputed from the selection the grid now holds.
            if (this.IsLocationCell(info))
            {
            }
            else if (this.IsLocationRowHeader(info))
            {
                this.SelectRowForClick(info.Row);
            }
            else if (this.IsLocationColumnHeader(info))
            {
            }
            this.UpdateColumnHeader();
			this.SetEditButtonEnabled();
        }
        #endregion
        #region Selecting cells by dragging
        private void SelectDragging(DataGrid.HitTestInfo info)
        {
            // Extends the column range from the pivot to the column under the pointer, only while
            // columnSelectioning is set, which is between SelectOneColumn and the next mouse up.
            if (this.IsLocationColumnHeader(info))
            {
                if (this.columnSelectioning)
                {
                    this.SelectColumnForDrag(info.Column);
                    this.UpdateColumnHeader();
                }
            }
        }
        #endregion
        private void SelectCell()
        {
            // Runs on the grid's CurrentCellChanged event and copies the grid's current cell into
            // currentCell.
            this.SetCurrentFieldBounds(this.dataGrid.GetCurrentCellBounds());
            this.currentCell = this.dataGrid.CurrentCell;
            DataGridCell predictionCell = this.dataGrid.CurrentCell;

            // The handler is detached while SetCurrentCell applies the same cell again, so that
            // assignment cannot re-enter this method; finally reattaches it, repaints the active
            // editor and raises CurrentCellChanged to listeners.
            this.dataGrid.CurrentCellChanged -= new EventHandler(dataGrid_CurrentCellChanged);
            try
            {
            }
            finally
            {
                this.SetCurrentCell(predictionCell.RowNumber, predictionCell.ColumnNumber);
                this.dataGrid.CurrentCellChanged += new EventHandler(dataGrid_CurrentCellChanged);
                this.InvalidateCurrentField();
                this.onCurrentCellChanged(this, EventArgs.Empty);
            }
        }
        #region Selection cells by ctrl+a
        private void SelectAllRows()
        {
            // Clears column selection and selects each row below the editable count, then moves to
            // (0,0) and focuses the grid.
            this.UnSelectColumns();
            for (int rowIndex = 0; rowIndex < this.CountEditableRow(); ++rowIndex)
            {
                this.dataGrid.Select(rowIndex);
            }
            this.SetCurrentCell(0, 0);
            this.dataGrid.Focus();
        }
        #endregion
        #region Unselect all cells
        private void UnSelectAll()
        {
            // Clears column Select flags and grid row selection; it repaints nothing itself.
            this.UnSelectColumns();
            this.UnSelectRows();
        }
        #endregion
        #region Processing with selecting the column header
        private void SelectColumnForClick(int index)
        {
            // Row selection is cleared first. Shift extends from the pivot, Ctrl toggles one
            // column and moves the pivot there, and a plain click selects just that column and
            // starts a drag. Only exact modifier states count, so Shift and Ctrl together act as a
            // plain click.
            this.UnSelectRows();
            if (this.IsRangeSelectionalKeyOn())
            {
                this.SelectColumnRange(index);
            }
            else if (this.IsSelectionSwitchKeyOn())
            {
                this.SwitchColumnSelection(index);
            }
            else
            {
                this.SelectOneColumn(index);
            }
            this.SetCurrentCell(0, index);
			this.dataGrid.Focus();
        }
        private void SelectColumnForDrag(int index)
        {
			// The creator column cannot be part of a dragged range.
			if (this.IsCreatableColumn(index))
			{
				return;
			}
            this.UnSelectRows();
            this.SelectColumnRange(index);
        }
        private void UnSelectColumns()
        {
            for (int columnIndex = 0; columnIndex < this.CountEditableColumn(); ++columnIndex)
            {
                this.SetSelectColumnStyle(columnIndex, false);
            }
        }
        private void SelectColumnRange(int targetPoint)
        {
            // Orders pivot and target so the range runs low to high: pivot 3 and target 1 select
            // columns 1 to 3.
            if (targetPoint < this.columnSelectionPivot)
            {
                this.SelectColumnRange(targetPoint, this.columnSelectionPivot);
            }
            else
            {
                this.SelectColumnRange(this.columnSelectionPivot, targetPoint);
            }
        }
        private void SelectColumnRange(int selectStart, int selectEnd)
        {
            // Clears columns before the range, selects the range and clears after it up to the
            // last style; when selectStart is 0 the first call covers no columns.
            this.SelectColumnRange(0, selectStart - 1, false);
            this.SelectColumnRange(selectStart, selectEnd, true);
            this.SelectColumnRange(selectEnd + 1, this.tableStyle.GridColumnStyles.Count - 1, false);
        }
        private void SelectColumnRange(int start, int stop, bool select)
        {
            for (int index = start; index <= stop; index++)
            {
                // SetSelectColumnStyle ignores indices outside 0 to 4, so an empty or partly
                // invalid range changes nothing there.
                this.SetSelectColumnStyle(index, select);
            }
        
        }
        private void SwitchColumnSelection(int index)
        {
            // A Ctrl-click moves the pivot as well, so a later Shift-click extends from this
            // column.
            this.columnSelectionPivot = index;
            this.SetSelectColumnStyle(index, !this.GetSelectColumnStyle(index));
        }
		private void SelectOneColumn(int index)
		{
			// Clears every other column, selects this one, makes it the pivot and arms drag
			// selection until mouse up.
			this.UnSelectColumns();
			this.columnSelectioning = true;
			this.columnSelectionPivot = index;
			this.SetSelectColumnStyle(index, true);
        }
        #endregion
        #region Processing with selecting the row header
        private void SelectRowForClick(int index)
        {
        }
        private void UnSelectRows()
        {
            // Covers only indices below the editable count.
            for (int rowIndex = 0; rowIndex < this.CountEditableRow(); rowIndex++)
            {
                this.dataGrid.UnSelect(rowIndex);
            }
        }
		private void CancelRowSelection()
		{
			// Begins and then ends an edit on the current cell with shouldAbort false, which
			// commits the edit.
			this.dataGrid.BeginEdit(this.GetColumnStyle(this.currentCell.ColumnNumber), this.currentCell.RowNumber);
			this.dataGrid.EndEdit(this.GetColumnStyle(this.currentCell.ColumnNumber), this.currentCell.RowNumber, false);
		}
        #endregion
        private int GetIndexOf(DataRow row)
        {
            // DataRow does not override Equals, so this is a reference match; -1 means the row is
            // no longer in the table.
            for (int index = 0; index < this.table.Rows.Count; index++)
            {
                if (this.table.Rows[index].Equals(row))
                {
                    return index;
                }
            }
            // Fixed value
            return -1;
		}
		private void SwitchToEditableColumn()
		{
			// Turns the creator column into an ordinary one by raising ColumnChange Add with the
			// index one past the creator column's index, then forgetting it as creator.
			int creatableColumnIndex = this.table.Columns.IndexOf(this.creatorColumn);
			this.onColumnChange(this, new GridCollectionChangeEventArgs(CollectionChangeAction.Add, creatableColumnIndex + 1));
			this.creatorColumn = null;
		}
		private void SwitchToEditableRow()
		{
			// Raises RowChange Add with the current table row count, one past the last row's
			// index, then forgets the creator row.
			this.onRowChange(this, new GridCollectionChangeEventArgs(CollectionChangeAction.Add, this.table.Rows.Count));
			this.creatorRow = null;
        }
        private int CountEditableColumn()
        {
            // One less than the table count while a creator column exists: 6 table columns with a
            // creator column give 5.
            if (this.HasCreatableColumn())
            {
                return this.table.Columns.Count - 1;
            }
            else
            {
                return this.table.Columns.Count;
            }
        }
        private int CountEditableRow()
        {
            // One less than the table count while a creator row exists: 5 table rows with a
            // creator row give 4.
            if (this.HasCreatableRow())
            {
                return this.table.Rows.Count - 1;
            }
            else
            {
                return this.table.Rows.Count;
            }
        }
        private DataGridTextBoxColumn GetColumnStyle(DataColumn column)
        {
            return this.GetColumnStyle(this.table.Columns.IndexOf(column));
        }
        private DataGridTextBoxColumn GetColumnStyle(int index)
        {
            // The as-cast yields null for a style that is not a DataGridTextBoxColumn; an index
            // past the last style throws.
            return this.tableStyle.GridColumnStyles[index] as DataGridTextBoxColumn;
        }
        private bool GetSelectColumnStyle(int index)
        {
            #region Fixed-value.
            // Select is read through a cast chosen by position, matching the order MakeColumns
            // builds: 0 and 4 are descriptor styles and 1 to 3 numeric ones. Indices beyond 4
            // report unselected.
            switch (index)
            {
                case 0: return ((DataGridDescriptorTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select;
                case 1: return ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select;
                case 2: return ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select;
                case 3: return ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select;
                case 4: return ((DataGridDescriptorTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select;
                default: return false;

            }
            #endregion
        }
        private void SetSelectColumnStyle(int index, bool value)
        {
            #region Fixed-value.
            // Same positional casts as GetSelectColumnStyle; indices beyond 4 are ignored.
            switch (index)
            {
                case 0: ((DataGridDescriptorTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select = value; break;
                case 1: ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select = value; break;
                case 2: ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select = value; break;
                case 3: ((DataGridNumericTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select = value; break;
                case 4: ((DataGridDescriptorTextFieldColumn)this.tableStyle.GridColumnStyles[index]).Select = value; break;
                default: return;
            }
            #endregion                       
        }
        private DataColumn GetCreativeColumn()
        {
            // Passed as a delegate to every column style created in MakeColumns.
            return this.creatorColumn;
        }
        private DataRow GetCreativeRow()
        {
            return this.creatorRow;
        }
		private bool CanInsertRow()
		{
			// True only when exactly one row is selected, since the first and last selected rows
			// are then the same, and one more row fits under RowMaxValue.
			int selectStart = this.GetFirstSelectionOfRow();
			if (selectStart < 0)
			{
				return false;
			}
			return (this.CanRowAdd(1) && selectStart == this.GetEndSelectionOfRow());
		}
		private bool CanColumnAdd(int additionalColumnCount)
		{
			// Example: with ColumnMaxValue 5 and 5 editable columns, adding one is refused.
			return this.CountEditableColumn() + additionalColumnCount <= this.constraint.ColumnMaxValue;
		}
		private bool CanRowAdd(int additionalRowCount)
		{
            // Example: with RowMaxValue 10 and 9 editable rows, CanRowAdd(1) is true and
            // CanRowAdd(2) is false.
            return this.CountEditableRow() + additionalRowCount <= this.constraint.RowMaxValue;
		}
		private bool CanColumnsRemove(int removableColumnCount)
		{
			// Example: with ColumnMinValue 1 and 5 editable columns, removing 4 is allowed and
			// removing 5 is not.
			return this.CountEditableColumn() - removableColumnCount >= this.constraint.ColumnMinValue;
        }
		private bool CanRowsRemove(int removableRowCount)
		{
			// Example: with RowMinValue 1 and 3 editable rows, removing 2 is allowed and removing
			// 3 is not.
			return this.CountEditableRow() - removableRowCount >= this.constraint.RowMinValue;
        }
        private bool CanCreatableColumnAdd()
		{
            // Only one creator column can exist, and only while the editable columns are below the
            // maximum.
            return !this.HasCreatableColumn() && this.IsEditableColumnCountUnderMaximum();
        }
        private bool CanCreatableRowAdd()
		{
            // Only one creator row can exist, and only while the editable rows are below the
            // maximum.
            return !this.HasCreatableRow() && this.IsEditableRowCountUnderMaximum();
		}
		private bool HasCreatableColumn()
		{
			return !(this.creatorColumn==null);
		}
		private bool HasCreatableRow()
		{
			return !(this.creatorRow==null);
		}
		private bool IsCreatableColumn(int index)
		{
			// A reference match on the table column at index; false whenever no creator column
			// exists.
			return this.HasCreatableColumn() && this.table.Columns[index].Equals(this.creatorColumn);
		}
		private bool IsCreatableRow(int index)
		{
			// A reference match on the table row at index; false whenever no creator row exists.
			return this.HasCreatableRow() && this.table.Rows[index].Equals(this.creatorRow);
		}
		private bool IsEditableColumnCountUnderMaximum()
		{
			// Strict comparison: equal to the maximum counts as full.
			return (this.CountEditableColumn() < this.constraint.ColumnMaxValue);
		}
		private bool IsEditableRowCountUnderMaximum()
		{
			return (this.CountEditableRow() < this.constraint.RowMaxValue);
		}
		private bool IsEditableColumnCountOverMinimum()
		{
			// Strict comparison: equal to the minimum counts as not over it.
			return (this.constraint.ColumnMinValue < this.CountEditableColumn());
		}
		private bool IsEditableRowCountOverMinimum()
		{
			return (this.constraint.RowMinValue < this.CountEditableRow());
        }
		private bool IsRangeSelectionalKeyOn()
		{
			// Control.ModifierKeys must equal Shift alone; Shift with Ctrl or Alt fails this test.
			return (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);
        }
		private bool IsSelectionSwitchKeyOn()
		{
			// Control.ModifierKeys must equal Ctrl alone.
			return (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
        }
        private bool IsAllColumnSelect()
        {
            // The creator column is skipped and every other style's Select flag is required; with
            // no columns at all the result is true.
            for (int columnIndex = 0; columnIndex < this.tableStyle.GridColumnStyles.Count; columnIndex++)
            {
                if (!this.IsCreatableColumn(columnIndex))
                {
                    if (!this.GetSelectColumnStyle(columnIndex))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private bool IsColumnContinuousSelect()
        {
            // Checks that every column strictly between the first and last selected ones is
            // selected: columns 0, 1 and 3 selected gives first 0 and last 3, and the check fails
            // at column 2.
            int selectStart = this.GetFirstSelectionOfColumn();
            if (selectStart < 0)
            {
                return false;
            }
            int selectEnd = this.GetEndSelectionOfColumn();
            for (int columnIndex = selectStart + 1; columnIndex < selectEnd; columnIndex++)
            {
                if (!this.GetSelectColumnStyle(columnIndex))
                {
                    return false;
                }
            }
            return true;
        }
        private int GetFirstSelectionOfColumn()
        {
            // Scans from the left over all styles, creator included; -1 when none is selected.
            for (int columnIndex = 0; columnIndex < this.tableStyle.GridColumnStyles.Count; columnIndex++)
            {
                if (this.GetSelectColumnStyle(columnIndex))
                {
                    return columnIndex;
                }
            }
            return -1;
        }
        private int GetEndSelectionOfColumn()
        {
            // Scans from the right over all styles; -1 when none is selected.
            for (int columnIndex = this.tableStyle.GridColumnStyles.Count - 1; columnIndex >= 0; columnIndex--)
            {
                if (this.GetSelectColumnStyle(columnIndex))
                {
                    return columnIndex;
                }
            }
            return -1;

        }
        private bool IsAllRowSelect()
        {
            // The creator row is skipped and every other row must be selected; with no rows at all
            // the result is true.
            for (int rowIndex = 0; rowIndex < this.table.Rows.Count; rowIndex++)
            {
                if (!this.IsCreatableRow(rowIndex))
                {
                    if (!this.dataGrid.IsSelected(rowIndex))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool IsRowContinuousSelect()
        {
            // Same gap check as IsColumnContinuousSelect, using grid row selection instead of
            // style flags.
            int selectStart = this.GetFirstSelectionOfRow();
            if (selectStart < 0)
            {
                return false;
            }
            int selectEnd = this.GetEndSelectionOfRow();
            for (int rowIndex = selectStart + 1; rowIndex < selectEnd; rowIndex++)
            {
                if (!this.dataGrid.IsSelected(rowIndex))
                {
                    return false;
                }
            }
            return true;
        }


        private int GetFirstSelectionOfRow()
        {
            // Scans all table rows, creator row included; -1 when none is selected.
            for (int rowIndex = 0; rowIndex < this.table.Rows.Count; rowIndex++)
            {
                if (this.dataGrid.IsSelected(rowIndex))
                {
                    return rowIndex;
                }
            }
            return -1;
        }
        private int GetEndSelectionOfRow()
        {
            // Scans from the last table row upward; -1 when none is selected.
            for (int rowIndex = this.table.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                if (this.dataGrid.IsSelected(rowIndex))
                {
                    return rowIndex;
                }
            }
            return -1;

        }
		private bool IsLocationRowHeader(DataGrid.HitTestInfo info)
        {
            // Compares only the hit-test type; the row and column in info are not checked.
            return (info.Type == DataGrid.HitTestType.RowHeader);
        }
		private bool IsLocationColumnHeader(DataGrid.HitTestInfo info)
        {
            return (info.Type == DataGrid.HitTestType.ColumnHeader);
        }
		private bool IsLocationCell(DataGrid.HitTestInfo info)
        {
            return (info.Type == DataGrid.HitTestType.Cell);
        }
        DataGridCell CalcPositionAfterDeletion()
        {
            // Predicts the current cell after deletion by subtracting how many selected columns,
            // or, when no column is selected, how many selected rows, lie before it. Example:
            // current row 5 with rows 1 and 3 selected gives row 3.
            DataGridCell predictionCell = this.dataGrid.CurrentCell;
            //
            // selected columns
            int selectStart = this.GetFirstSelectionOfColumn();
            if (selectStart >= 0)
            {
                int changeAmount = 0;
                for (int columnIndex = 0; columnIndex < predictionCell.ColumnNumber; columnIndex++)
                {
                    if (this.GetSelectColumnStyle(columnIndex))
                    {
                        changeAmount++;
                    }
                }
                return new DataGridCell(predictionCell.RowNumber, predictionCell.ColumnNumber - changeAmount);
            }
            //
            // selected rows
            int selectRowStart = this.GetFirstSelectionOfRow();
            if (selectRowStart >= 0)
            {
                int changeAmount = 0;
                for (int rowIndex = 0; rowIndex < predictionCell.RowNumber; rowIndex++)
                {
                    if (this.dataGrid.IsSelected(rowIndex))
                    {
                        changeAmount++;
                    }
                }
                return new DataGridCell(predictionCell.RowNumber - changeAmount, predictionCell.ColumnNumber);
            }
            return predictionCell;
        }
        private void AdjustCurrentField()
        {
            //
            // Check whether the current cell lies in the visible range.
            if (this.dataGrid.RowHeaderWidth <= this.dataGrid.GetCellBounds(this.dataGrid.CurrentCell.RowNumber, this.dataGrid.CurrentCell.ColumnNumber).X)
            {
                if (this.dataGrid.CurrentCell.RowNumber >= this.GetFirstVisibleRow())
                {
                    if (this.dataGrid.CurrentCell.ColumnNumber >= this.dataGrid.FirstVisibleColumn)
                    {
                        if (this.dataGrid.CurrentCell.RowNumber >= this.GetFirstVisibleRow())
                        {
                            this.SetCurrentFieldBounds(this.dataGrid.GetCellBounds(this.dataGrid.CurrentCell.RowNumber, this.dataGrid.CurrentCell.ColumnNumber));
                        }
                    }
                    return;
                }
            }
            //
            // Move the field out of sight.
            this.SetCurrentFieldLocation(); 
        }
        private int GetFirstVisibleRow()
        {
            // Hit-tests just right of the row header at the measured header height, the top edge
            // of the first displayed row; a miss reports Row -1 and is mapped to 0.
            int rowIndex = this.dataGrid.HitTest(this.dataGrid.RowHeaderWidth, this.columnHeaderHeight).Row;
            if (rowIndex >= 0)
            {
                return rowIndex;
            }
            return 0;
        }
        #region Updating the appearance of column header
        private void UpdateColumnHeader()
		{
            // Invalidating only the header band also raises the grid's Invalidated event, which
            // re-runs AdjustCurrentField and repaints the editor.
            this.dataGrid.Invalidate(this.GetColumnHeaderRect());
        }
        #endregion
        #region Drawing elements
        private Rectangle GetColumnHeaderRect()
		{
			// A full-width band from the top of the grid down to the top of the first visible
			// cell.
			return new Rectangle(
				0,
				0,
				this.dataGrid.Width,
				this.dataGrid.GetCellBounds(this.GetFirstVisibleRow(), this.dataGrid.FirstVisibleColumn).Y);
        }
        private void PaintColumnHeader(System.Drawing.Graphics graphics)
        {
            // Draws over the grid's own column headers on each Paint: raised for an unselected
            // column, sunken for a selected one, each from the 3D border down to one pixel above
            // the first visible row; then the top-left corner is drawn.
            if (this.dataGrid.VisibleColumnCount <= 0 || this.dataGrid.FirstVisibleColumn < 0)
            {
                return;
            }
            // The loop is bounded by both the visible column count and the table column count.
            for (int columnIndex = this.dataGrid.FirstVisibleColumn; columnIndex < this.dataGrid.FirstVisibleColumn + this.dataGrid.VisibleColumnCount && columnIndex < this.table.Columns.Count; columnIndex++)
            {
                Rectangle cellBounds = this.dataGrid.GetCellBounds(0, columnIndex);
                Rectangle drawBounds =
                    new Rectangle(
                        cellBounds.X,
                        System.Windows.Forms.SystemInformation.Border3DSize.Height,
                        cellBounds.Width,
                        this.dataGrid.GetCellBounds(this.GetFirstVisibleRow(), columnIndex).Y - System.Windows.Forms.SystemInformation.Border3DSize.Height - 1);
                if (!this.GetSelectColumnStyle(columnIndex))
                {
                    this.PaintColumnHeader(graphics, drawBounds, columnIndex);
                }
                else
                {
                    this.PaintSelectedColumnHeader(graphics, drawBounds, columnIndex);
                }
            }
            this.PaintHeader(
                graphics,
                new Rectangle(
                    System.Windows.Forms.SystemInformation.Border3DSize.Width,
                    System.Windows.Forms.SystemInformation.Border3DSize.Height,
                    this.dataGrid.RowHeaderWidth - 1,
                    this.dataGrid.GetCellBounds(this.GetFirstVisibleRow(), 0).Y - System.Windows.Forms.SystemInformation.Border3DSize.Height - 1));
        }
        private void PaintRowHeader(System.Drawing.Graphics graphics)
        {
            // Visible rows are drawn raised, or sunken if selected, except the creator row, which
            // is drawn raised even when selected; two lines then close the bottom of the row
            // header column.
            if (this.dataGrid.VisibleRowCount <= 0)
            {
                return;
            }
            for (int rowIndex = this.GetFirstVisibleRow(); rowIndex < this.GetFirstVisibleRow() + this.dataGrid.VisibleRowCount && rowIndex < this.table.Rows.Count; rowIndex++)
            {
                Rectangle cellBounds = this.dataGrid.GetCellBounds(rowIndex, 0);
                Rectangle drawBounds =
                    new Rectangle(
                        System.Windows.Forms.SystemInformation.Border3DSize.Width,
                        cellBounds.Y,
                        this.dataGrid.RowHeaderWidth - 1,
                        cellBounds.Height);
                if (this.IsCreatableRow(rowIndex))
                {
                    this.PaintRowHeader(graphics, drawBounds, rowIndex);
                }
                else if (!this.dataGrid.IsSelected(rowIndex))
                {
                    this.PaintRowHeader(graphics, drawBounds, rowIndex);
                }
                else
                {
                    this.PaintSelectedRowHeader(graphics, drawBounds, rowIndex);
                }
            }
            //
            // Draw exterior thick line
            graphics.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlLight), 1, this.dataGrid.Height - 2, this.dataGrid.RowHeaderWidth + 1, this.dataGrid.Height - 2);
            graphics.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlLightLight), 0, this.dataGrid.Height - 1, this.dataGrid.RowHeaderWidth + 1, this.dataGrid.Height - 1);
        }
        private void PaintHeader(System.Drawing.Graphics graphics, Rectangle fillBounds)
        {
            // Draw exterior thick line
			this.DrawLightSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlLightLight);
			// Draw shade line.
			this.DrawShadeSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlDark);
			// Draw a face.
			this.FillFace(
				graphics, 
				fillBounds,
				System.Drawing.SystemColors.Control);
            // Besides the raised look shared with the column headers, the corner gets two vertical
            // lines along x 0 and 1.
            graphics.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark), 0, fillBounds.Y, 0, fillBounds.Y + fillBounds.Height);
            graphics.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlDarkDark), 1, fillBounds.Y, 1, fillBounds.Y + fillBounds.Height);
        }
        private void PaintColumnHeader(System.Drawing.Graphics graphics, Rectangle fillBounds, int columnIndex)
        {
            // Draw exterior thick line
			this.DrawLightSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlLightLight);
			// Draw shade line.
			this.DrawShadeSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlDark);
			// Draw a face.
			this.FillFace(
				graphics, 
				fillBounds,
				System.Drawing.SystemColors.Control);
            //
            // Draw column header name.
            this.DrawColumnHeaderName(graphics, fillBounds, columnIndex);
        }
        private void PaintSelectedColumnHeader(System.Drawing.Graphics graphics, Rectangle fillBounds, int columnIndex)
        {
			// Sunken look: the edge colors are swapped and the face is darkened, the same scheme
			// as a selected row header.
			this.DrawLightSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlDarkDark);
			// Draw shade line.
			this.DrawShadeSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlLight);
			// Draw a face.
			this.FillFace(
				graphics, 
				fillBounds,
				System.Drawing.SystemColors.ControlDark);
            //
            // Draw column header name.
            this.DrawColumnHeaderName(graphics, fillBounds, columnIndex);
        }
		private void PaintRowHeader(System.Drawing.Graphics graphics, Rectangle fillBounds, int rowIndex)
        {
            // Draw exterior thick line
			this.DrawLightSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlLightLight);
			// Draw shade line.
			this.DrawShadeSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlDark);
			// Draw a face.
			this.FillFace(
				graphics, 
				fillBounds,
				System.Drawing.SystemColors.Control);
            //
            // Draw row header name.
            this.DrawRowHeaderName(graphics, fillBounds, rowIndex);
        }
        private void PaintSelectedRowHeader(System.Drawing.Graphics graphics, Rectangle fillBounds, int rowIndex)
        {
            // Draw exterior thick line
			this.DrawLightSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlDarkDark);
			// Draw shade line.
			this.DrawShadeSideLine(
				graphics, 
				fillBounds, 
				System.Drawing.SystemColors.ControlLight);
			// Draw a face.
			this.FillFace(
				graphics, 
				fillBounds,
				System.Drawing.SystemColors.ControlDark);
            //
            // Draw row header name.
            this.DrawRowHeaderName(graphics, fillBounds, rowIndex);
        }
        private void DrawColumnHeaderName(System.Drawing.Graphics graphics, Rectangle drawBounds, int columnIndex)
        {
            string headerTag;
            // Uses the caption at the same index when headerStrings covers it, otherwise the
            // 1-based number; the creator column shows lineCreatorSymbol either way. Example: with
            // null headerStrings column 2 reads "3".
            if (this.headerStrings!=null && columnIndex < this.headerStrings.Length)
            {
                headerTag = this.IsCreatableColumn(columnIndex) ? ThermoTriggerGrid.lineCreatorSymbol : this.headerStrings[columnIndex].ToString();
            }
            else
            {
                headerTag = this.IsCreatableColumn(columnIndex) ? ThermoTriggerGrid.lineCreatorSymbol : (columnIndex + 1).ToString();
            }
            graphics.DrawString(headerTag, dataGrid.HeaderFont, new SolidBrush(dataGrid.ForeColor), drawBounds);
        }
        private void DrawRowHeaderName(System.Drawing.Graphics graphics, Rectangle drawBounds, int rowIndex)
        {
            // Right-aligns the label: with header width 40 and text width 12, rightAlignedX is 28,
            // and since the bounds width of 39 exceeds it the label starts at x 28.
            string tagHeader = this.IsCreatableRow(rowIndex) ? ThermoTriggerGrid.lineCreatorSymbol : (rowIndex + 1).ToString();
            int rightAlignedX = this.dataGrid.RowHeaderWidth - graphics.MeasureString(tagHeader, this.dataGrid.HeaderFont).ToSize().Width;
            drawBounds.X = drawBounds.Width > rightAlignedX ? rightAlignedX : drawBounds.X;
            graphics.DrawString(tagHeader, this.dataGrid.HeaderFont, new SolidBrush(this.dataGrid.ForeColor), drawBounds);

        }
        private void DrawLightSideLine(System.Drawing.Graphics graphics, Rectangle fillBounds, System.Drawing.Color lineColor)
		{
			// Draws the top and left edges; a new Pen is made for each call.
			System.Drawing.Pen linePen = new System.Drawing.Pen(lineColor);
			graphics.DrawLine(linePen, fillBounds.X, fillBounds.Y, fillBounds.X+fillBounds.Width, fillBounds.Y);
			graphics.DrawLine(linePen, fillBounds.X, fillBounds.Y, fillBounds.X, fillBounds.Y+fillBounds.Height);
        }
        private void DrawShadeSideLine(System.Drawing.Graphics graphics, Rectangle fillBounds, System.Drawing.Color lineColor)
        {
            // Draws the right edge at X+Width and the bottom edge at Y+Height.
            System.Drawing.Pen linePen = new System.Drawing.Pen(lineColor);
            graphics.DrawLine(linePen, fillBounds.X + fillBounds.Width, fillBounds.Y, fillBounds.X + fillBounds.Width, fillBounds.Y + fillBounds.Height);
            graphics.DrawLine(linePen, fillBounds.X, fillBounds.Y + fillBounds.Height, fillBounds.X + fillBounds.Width, fillBounds.Y + fillBounds.Height);
        }
        private void FillFace(System.Drawing.Graphics graphics, Rectangle fillBounds, System.Drawing.Color fillColor)
        {
            // Fills from one pixel inside the top-left corner, shrinking width and height by one,
            // so the right and bottom edge lines at X+Width and Y+Height stay visible.
            graphics.FillRectangle(new SolidBrush(fillColor), fillBounds.X + 1, fillBounds.Y + 1, fillBounds.Width - 1, fillBounds.Height - 1);

        }
        #endregion
        #endregion
		#region Global events
        private void ThermoTriggerGrid_Load(object sender, EventArgs args)
        {
            // Places the editor for the cached current column over the grid's current cell once
            // the form loads.
            this.SetCurrentFieldBounds(this.dataGrid.GetCurrentCellBounds());
        }
		private void ThermoTriggerGrid_VisibleChanged(object sender, EventArgs e)
		{
			// Each time the form becomes visible it returns to cell (0,0) with nothing selected;
			// the header height is measured only on the first showing.
			if(this.Visible)
			{
                this.SetCurrentCell(0, 0);
                this.UnSelectAll();
                if (this.columnHeaderHeight < 0)
                {
                    this.columnHeaderHeight = this.dataGrid.GetCellBounds(0, 0).Y;
                }
			}
        }
		#endregion
        #region Local events
        #region DataGrid
        /// <summary>
        /// Listeners receive the grid's own CancelEventArgs, so setting Cancel there stops the
        /// grid's move.
        /// </summary>
        private void dataGrid_CurrentCellChanging(object sender, CancelEventArgs args)
		{
			// It doesn't correspond from the last cell, and is notified. 
			this.onCurrentCellChanging(this, args);
			if (!args.Cancel)
			{
				// Cancel the earlier selection of columns and rows
				// and update the column header appearance.
				this.UnSelectColumns();
				this.UpdateColumnHeader();
				this.UnSelectRows();
            }
        }
		private void dataGrid_CurrentCellChanged(object sender, EventArgs args)
		{
			this.SelectCell();
        }
		private void dataGrid_Validating(object sender, CancelEventArgs args)
		{
			// Any exception from the active editor's validation cancels the Validating event,
			// which keeps focus in the grid.
			try 
			{
				this.ValidateCurrentField();
			}
			catch
			{
				args.Cancel = true;
			}
		}
		private void dataGrid_SelectAll(object sender, EventArgs args)
		{
			// Only repaints the headers and notifies listeners; the selection itself is whatever
			// the grid already made.
			this.UpdateColumnHeader();
			this.onSelectAll(this, EventArgs.Empty);
		}
        private void dataGrid_Copy(object sender, System.EventArgs args)
        {
            this.onCopy(this, EventArgs.Empty);
        }
        private void dataGrid_Paste(object sender, System.EventArgs args)
        {
            this.onPaste(this, EventArgs.Empty);
        }
        private void dataGrid_MouseDowning(object sender, CancelEventArgs args)
        {
            // The active editor is validated before the grid acts on a mouse press; on failure the
            // press is cancelled and focus goes back to that editor.
            try
            {
                this.ValidateCurrentField();
            }
            catch
            {
                args.Cancel = true;
                this.FocusCurrentField();
            }
        }
        private void dataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            // Only the left button changes selection.
            if (args.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.SelectClicking(this.dataGrid.HitTest(args.X, args.Y));
            }
        }
        private void dataGrid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs args)
        {
        }
        private void dataGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs args)
        {
            // Ends any column drag and removes the creator row from the grid's selection before
            // the edit buttons are recomputed.
            this.columnSelectioning = false;
            if (this.HasCreatableRow())
            {
                this.dataGrid.UnSelect(this.GetIndexOf(this.creatorRow));
            }
            this.SetEditButtonEnabled();
        }
        private void dataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs args)
        {
            // KeyData includes modifier bits, so only a bare Delete press removes anything.
            if (args.KeyData.Equals(System.Windows.Forms.Keys.Delete))
            {
                this.Remove();
            }
        }
        private void dataGrid_Scroll(object sender, EventArgs args)
        {
            // Scrolling moves cells, so the editor is re-placed or moved off-screen.
            this.AdjustCurrentField();
        }
        private void dataGrid_SizeChanged(object sender, EventArgs args)
        {
            // A resize can change which cells are visible, so the editor is re-placed.
            this.AdjustCurrentField();
        }
        private void dataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs args)
        {
            // Row headers are painted before column headers, so the corner drawn by
            // PaintColumnHeader ends on top.
            this.PaintRowHeader(args.Graphics);
            this.PaintColumnHeader(args.Graphics);
        }
        private void dataGrid_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs args)
		{
			// Detached during SetEditRows and SetEditColumns so it does not run against a
			// half-changed table.
			this.AdjustCurrentField();
            this.InvalidateCurrentField();
		}
        private void InvalidateCurrentField()
        {
            switch (this.currentCell.ColumnNumber)
            {
                // Passing true also repaints the editor's child controls.
                case 0: this.tempField.Invalidate(true); break;
                case 1: this.centerField.Invalidate(true); break;
                case 2: this.radiusField.Invalidate(true); break;
                case 3: this.delayField.Invalidate(true); break;
                case 4: this.actionField.Invalidate(true); break;
                default: break;
            }
        }
        private void ValidateCurrentField()
        {
			// Exceptions from the coordinator's ValidateField propagate to the caller;
			// dataGrid_Validating and dataGrid_MouseDowning turn them into cancellation.
			switch (this.currentCell.ColumnNumber)
			{
				case 0: this.tempField.Coordinator.ValidateField(); break;
				case 1: this.centerField.Coordinator.ValidateField(); break;
				case 2: this.radiusField.Coordinator.ValidateField(); break;
				case 3: this.delayField.Coordinator.ValidateField(); break;
				case 4: this.actionField.Coordinator.ValidateField(); break;
                default: return;
            }
        }
        private void FocusCurrentField()
        {
            // Focuses the editor for the cached current column; column numbers outside 0 to 4 do
            // nothing.
            switch (this.currentCell.ColumnNumber)
            {
                case 0: this.tempField.Focus(); break;
                case 1: this.centerField.Focus(); break;
                case 2: this.radiusField.Focus(); break;
                case 3: this.delayField.Focus(); break;
                case 4: this.actionField.Focus(); break;
                default: return;
            }
        }
        #endregion
		#region Buttons
		private void button_Ok_Click(object sender, System.EventArgs e)
		{
            // Only raises okRequested; what happens next is left to listeners.
            this.okRequested(this, EventArgs.Empty);
		}
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
            this.cancelRequested(this, EventArgs.Empty);

		}
		private void button_Apply_Click(object sender, System.EventArgs e)
		{
			this.applyRequested(this, EventArgs.Empty);
		}
		private void button_Import_Click(object sender, System.EventArgs e)
		{
			// importRequested is raised only when the file dialog ends with OK; ImportFileName
			// then holds the chosen name.
			this.openFileDialog_Import.RestoreDirectory = true;
			if (this.openFileDialog_Import.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.importRequested(this, EventArgs.Empty);
			}
		}
		private void button_Export_Click(object sender, System.EventArgs e)
		{
            // exportRequested is raised only when the file dialog ends with OK; ExportFileName
            // then holds the chosen name.
            this.saveFileDialog_Export.RestoreDirectory = true;
			if (this.saveFileDialog_Export.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.exportRequested(this, EventArgs.Empty);
			}
		}
        #endregion
        #region Fallback
        /// <summary>
        /// Four empty handlers, one per delegate shape used by the private events; the int overload
        /// matches RowEditEventHandler.
        /// </summary>
        static void Fallback(object sender, EventArgs args) { }
        static void Fallback(object sender, CancelEventArgs args) { }
        static void Fallback(object sender, GridCollectionChangeEventArgs args) { }
        static void Fallback(object sender, int args) { }
        #endregion
        #endregion
        #region Buttons
        private void button_Add_Click(object sender, EventArgs e)
        {
            // With no selection, or with the last editable row selected, a row is appended; with
            // another row selected, a row is inserted after the first selected one.
            int selectStart = this.GetFirstSelectionOfRow();
            if (selectStart < 0 || selectStart == this.CountEditableRow() - 1)
            {
                // AddRows throws ArgumentOutOfRangeException if the table is full; RowChange then
                // gets the table row count after adding, one past the new row's index, and the new
                // last row becomes current and selected.
                this.AddRows(1);
                this.onRowChange(this, new GridCollectionChangeEventArgs(CollectionChangeAction.Add, this.table.Rows.Count));
                this.SetCurrentCell(this.CountEditableRow() - 1, 0);
                this.dataGrid.Select(this.CountEditableRow() - 1);
                this.SetEditButtonEnabled();
            }
            else if (this.CanRowAdd(1))
            {
                // Example: with row 2 selected among 5 rows, a new empty row goes in at index 3,
                // RowInsert reports 3, and row 3 becomes current and selected.
                this.table.Rows.InsertAt(this.table.NewRow(), selectStart + 1);
                this.onRowInsert(this, selectStart + 1);
                this.SetCurrentCell(selectStart + 1, 0);
                this.dataGrid.Select(selectStart + 1);
                this.SetEditButtonEnabled();
            }
        }
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Removes the selected rows unless that would fall under RowMinValue, then repaints
            // the editor, notifies listeners and updates the buttons.
            this.RemoveRows();
            this.InvalidateCurrentField();
            this.onCurrentCellChanged(this, EventArgs.Empty);
            this.SetEditButtonEnabled();
        }
        private void button_Up_Click(object sender, EventArgs e)
        {
            // Acts on the first selected row from index 1 on, since row 0 cannot move up; RowUp
            // reports its current index, and only the current cell and selection move up, the
            // table itself is not reordered here.
            for (int rowIndex = 1; rowIndex < this.CountEditableRow(); rowIndex++)
            {
                if (this.dataGrid.IsSelected(rowIndex))
                {
                    this.onRowUp(this, rowIndex);
                    this.SetCurrentCell(rowIndex - 1, 0);
                    this.dataGrid.UnSelect(rowIndex);
                    this.dataGrid.Select(rowIndex - 1);
                    break;
                }
            }
            this.InvalidateCurrentField();
            this.onCurrentCellChanged(this, EventArgs.Empty);
            this.SetEditButtonEnabled();
        }
        private void button_Down_Click(object sender, EventArgs e)
        {
            // Acts on the first selected row before the last editable one; RowDown reports its
            // current index, and only the current cell and selection move down.
            for (int rowIndex = 0; rowIndex < this.CountEditableRow() - 1; rowIndex++)
            {
                if (this.dataGrid.IsSelected(rowIndex))
                {
                    this.onRowDown(this, rowIndex);
                    this.SetCurrentCell(rowIndex + 1, 0);
                    this.dataGrid.UnSelect(rowIndex);
                    this.dataGrid.Select(rowIndex + 1);
                    break;
                }
            }
            this.InvalidateCurrentField();
            this.onCurrentCellChanged(this, EventArgs.Empty);
            this.SetEditButtonEnabled();
        }
        private void SetEditButtonEnabled()
        {
            // Counts selected editable rows. None enables only Add, when a row fits. One enables
            // Delete unless it is the only row, Up unless it is first and Down unless it is last.
            // Several allow only Delete, unless every row is selected. Example: with 4 rows and
            // row 3 alone selected, Up is on and Down is off.
            int selectCount = 0;
            int selectIndex = -1;
            for (int rowIndex = 0; rowIndex < this.CountEditableRow(); rowIndex++)
            {
                if (this.dataGrid.IsSelected(rowIndex))
                {
                    selectCount++;
                    selectIndex = rowIndex;
                }
            }
            if (selectCount == 0)
            {
                button_Add.Enabled = this.CanRowAdd(1);
                button_Delete.Enabled = false;
                button_Up.Enabled = false;
                button_Down.Enabled = false;
            }
            else if (selectCount == 1)
            {
                button_Add.Enabled = this.CanRowAdd(1);
                button_Delete.Enabled = selectCount < this.CountEditableRow();
                button_Up.Enabled = (selectIndex != 0);
                button_Down.Enabled = (selectIndex != this.CountEditableRow() - 1);
            }
            else
            {
                button_Add.Enabled = false;
                button_Delete.Enabled = selectCount < this.CountEditableRow();
                button_Up.Enabled = false;
                button_Down.Enabled = false;
            }
        }
        private void callonInsert()
        {
            // Raises Insert with empty arguments.
            this.onInsert(this, EventArgs.Empty);
        }
        #endregion
        private void ThermoTriggerGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled and reported as cancelRequested instead.
            e.Cancel = true;
            this.cancelRequested(this, EventArgs.Empty);
        }
        #region Nested types
        /// <summary>
        /// Row and column limits of the grid.
        /// </summary>
        public class GridConstraint : IGridConstraint
		{
			/// <summary>
			/// Row and column limits are each held in a Dimension, which clips values to at least 1
			/// and keeps min from exceeding max.
			/// </summary>
			private Dimension rowDimension;
			private Dimension columnDimension;
			public GridConstraint()
			{
                this.rowDimension = new Dimension();
				this.columnDimension = new Dimension();
			}
			public int RowMinValue
			{
				get
				{
					return this.rowDimension.Min;
				}
				set
				{
					this.rowDimension.Min = value;
				}
			}
			public int RowMaxValue
			{
				get
				{
					return this.rowDimension.Max;
				}
				set
				{
					this.rowDimension.Max = value;
				}
			}
			public int ColumnMinValue
			{
				get
				{
					return this.columnDimension.Min;
				}
				set
				{
					this.columnDimension.Min = value;
				}
			}
			public int ColumnMaxValue
			{
				get
				{
					return this.columnDimension.Max;
				}
				set
				{
					this.columnDimension.Max = value;
				}
			}
		}
        /// <summary>
        /// Minimum and maximum of one grid dimension, each at least 1.
        /// </summary>
        public class Dimension
        {
            private int min;
            private int max;
            public Dimension()
            {
                // Both limits start at 1, so a fresh dimension is fixed at exactly one.
                this.min = 1;
                this.max = 1;
            }
            public int Min
            {
                get
                {
                    return this.min;
                }
                set
                {
                    this.SetMin(value);
                }
            }
            public int Max
            {
                get
                {
                    return this.max;
                }
                set
                {
                    this.SetMax(value);
                }
            }
            /// <summary>
            /// True when min equals max, as for the default 1 and 1.
            /// </summary>
            public bool Fixative
            {
                get
                {
                    return this.min == this.max;
                }
            }
            private void SetMin(int value)
            {
                // A min above max is not kept: with max 5, setting min to 8 leaves min at 5.
                this.min = this.Clip(value);
                this.AdjustConsistency();
            }
            private void SetMax(int value)
            {
                // Lowering max below min pulls min down with it: with min 4, setting max to 2
                // gives min 2 and max 2.
                this.max = this.Clip(value);
                this.AdjustConsistency();
            }
            private void AdjustConsistency()
            {
                if (this.max < this.min)
                {
                    this.min = this.max;
                }
            }
            private int Clip(int value)
            {
                // Values below 1, including 0 and negatives, become 1.
                if (value >= 1)
                {
                    return value;
                }
                return 1;
            }
        }
        private delegate DataGridCell ChangeCurrentCellMethod(DataGrid.HitTestInfo info);
        /// <summary>
        /// The int carries a 0-based row index.
        /// </summary>
        public delegate void RowEditEventHandler(object sender, int args);
        #endregion
    }
}
