/*
 * Keeps an editable grid of thermo trigger rows in step with a list of ThermoTrigger objects,
 * where each row holds a temperature choice, center, radius, delay and action. The grid raises
 * events for cell moves, row add, remove, insert and reorder, and field edits; the handlers change
 * the list and redraw only the affected cells. Each column's field editor gets a proxy whose get
 * and set delegates read or write the list entry under the grid's current cell. Grid rows and
 * columns are 1-based, so grid row r maps to list entry r - 1, and columns map through the Column
 * enum. Any change that alters stored data turns on the grid's commit flag.
 */
namespace Agilent.B1500.GuiModels.Applications {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.ServiceInterface;
    using Agilent.B1500.Nls;

    using Log = System.Diagnostics.Debug;

    /// <summary>
    /// Grid
    /// </summary>
    public class ThermoTriggerGridCoordinator  {
        /// <summary>
        /// Fixed choices for the Temp column; the static constructor fills Set in the order T1, T2,
        /// T1-T2.
        /// </summary>
        public class Temperatures {
            public static readonly IDescriptor T1;
            public static readonly IDescriptor T2;
            public static readonly IDescriptor T1_T2;
            public static readonly IDescriptorSet Set;
            static Temperatures() {
                DescriptorSet set = new DescriptorSet();
                set.Add(T1 = new Descriptor("T1"));
                set.Add(T2 = new Descriptor("T2"));
                set.Add(T1_T2 = new Descriptor("T1-T2"));
                Set = set;
            }
            /// <summary>
            /// Does a linear, case-sensitive match on each descriptor's text, so "T1-T2" yields
            /// T1_T2 while "t1" or any other text yields null.
            /// </summary>
            public static IDescriptor FindInSet(string value) {
                for (int i = 0; i < Set.Count; ++i) {
                    if (Set[i].ToString() == value) {
                        return Set[i];
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Fixed choices for the Action column, held in Set in the order TRIG, NOP, END.
        /// </summary>
        public class Actions {
            public static readonly IDescriptor Trig;
            public static readonly IDescriptor Nop;
            public static readonly IDescriptor End;
            public static readonly IDescriptorSet Set;
            static Actions() {
                DescriptorSet set = new DescriptorSet();
                set.Add(Trig = new Descriptor("TRIG"));
                set.Add(Nop = new Descriptor("NOP"));
                set.Add(End = new Descriptor("END"));
                Set = set;
            }
            /// <summary>
            /// Matches by exact text like Temperatures.FindInSet and returns null when no action
            /// has that text.
            /// </summary>
            public static IDescriptor FindInSet(string value) {
                for (int i = 0; i < Set.Count; ++i) {
                    if (Set[i].ToString() == value) {
                        return Set[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Starts at 1 so a grid column number casts straight to its member: column 1 is Temp and
        /// column 5 is Action.
        /// </summary>
        private enum Column {
            Temp = 1,
            Center,
            Radius,
            Delay,
            Action,
        }
        /// <summary>
        /// Number of columns per row, one for each Column member.
        /// </summary>
        private static readonly int thermoTriggerItemCount = 5;
        /// <summary>
        /// Largest cell count SetGridConstraints accepts, compared against rows times columns.
        /// </summary>
        private static readonly int GridDataLimitSize = 10000;
        private static readonly PhysicalUnitTemperatureInCelsius tempUnit = new PhysicalUnitTemperatureInCelsius();
        private static readonly PhysicalUnitTime timeUnit = new PhysicalUnitTime();
        /// <summary>
        /// Center is clamped at or above -273.15 degrees Celsius, absolute zero, with no upper
        /// limit.
        /// </summary>
        private static readonly double centerMin = -273.15;
        private static readonly double centerMax = double.MaxValue;
        /// <summary>
        /// Radius is clamped to 0.5 through 50, and delay to zero or more.
        /// </summary>
        private static readonly double radiusMin = 0.5;
        private static readonly double radiusMax = 50;
        private static readonly double delayMin = 0;
        private static readonly double delayMax = double.MaxValue;
        private IThermoTriggerGrid grid;
        private IVectorProxy proxy;
        private DescriptorProxy tempProxy;
        private NumericProxy centerProxy;
        private NumericProxy radiusProxy;
        private NumericProxy delayProxy;
        private DescriptorProxy actionProxy;
        /// <summary>
        /// Scratch value reused by GetQdValue and Adjust; each call overwrites it, so a returned
        /// reference changes on the next read.
        /// </summary>
        private IQualifiedDouble baseValue;
        /// <summary>
        /// Backing list with one ThermoTrigger per grid row; every cell value is stored as text.
        /// </summary>
        private System.Collections.Generic.List<ThermoTrigger> workTable;
        /// <summary>
        /// Bounds used by Adjust; they are infinite here, so Adjust returns its input unchanged.
        /// </summary>
        private double maximum;
        private double minimum;
        private string unit;
        private IMessenger messenger;
        private IItemizer itemizer;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="grid">a grid object which is displaying the Thermo data table.</param>
        /// <see cref="DescriptorProxy"/>
        /// <see cref="NumericProxy"/>
        public ThermoTriggerGridCoordinator(IThermoTriggerGrid grid) {
            // The constructor subscribes to the grid's events at once, so a null grid has to be
            // rejected first.
            if (grid == null) {
                throw new ArgumentNullException();
            }
            this.grid = grid;
            grid.CurrentCellChanging += new CancelEventHandler(grid_CurrentCellChanging);
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.RowChange += new GridCollectionChangeEventHandler(grid_RowChange);
            grid.RowUp += new ThermoTriggerGrid.RowEditEventHandler(grid_RowUp);
            grid.RowDown += new ThermoTriggerGrid.RowEditEventHandler(grid_RowDown);
            grid.RowInsert += new ThermoTriggerGrid.RowEditEventHandler(grid_RowInsert);
            // All five field editors share one handler, which redraws whichever cell is current.
            grid.TempFieldCoordinator.ValueChanged += new EventHandler(CurrentFieldCoordinator_ValueChanged);
            grid.CenterFieldCoordinator.ValueChanged += new EventHandler(CurrentFieldCoordinator_ValueChanged);
            grid.RadiusFieldCoordinator.ValueChanged += new EventHandler(CurrentFieldCoordinator_ValueChanged);
            grid.DelayFieldCoordinator.ValueChanged += new EventHandler(CurrentFieldCoordinator_ValueChanged);
            grid.ActionFieldCoordinator.ValueChanged += new EventHandler(CurrentFieldCoordinator_ValueChanged);

            proxy = new VectorProxy();
            tempProxy = null;
            centerProxy = null;
            radiusProxy = null;
            delayProxy = null;
            actionProxy = null;
            baseValue = new QualifiedDouble(0);
            workTable = new System.Collections.Generic.List<ThermoTrigger>();
            maximum = double.PositiveInfinity;
            minimum = double.NegativeInfinity;
            unit = string.Empty;
            messenger = new MessageDialog();
            itemizer = new ItemizerBase();

            // Allows 0 to 1001 rows and exactly five columns; the grid starts with one row until
            // ThermoTriggers is assigned.
            grid.Constraint.RowMinValue = 0;
            grid.Constraint.RowMaxValue = 1001;
            grid.Constraint.ColumnMinValue = thermoTriggerItemCount;
            grid.Constraint.ColumnMaxValue = thermoTriggerItemCount;
            SetGridSize(1, thermoTriggerItemCount);
            grid.HeaderStrings = new string[] {"Temp", "Center", "Radius", "Delay", "Action"};
        }
        /// <summary>assign thermoTrigger entries</summary>
        public System.Collections.Generic.List<ThermoTrigger> ThermoTriggers {
            get {
                return workTable;
            }
            // Takes the caller's list itself rather than a copy, so later edits through the grid
            // change that list.
            set {
                workTable = value;
                // Adds one default row to an empty list so the grid always has a current row for
                // the proxies to read.
                if (workTable.Count == 0) {
                    workTable.Add(new ThermoTrigger());
                }
                // Resizes the grid, draws every cell, then gives each field editor its proxy.
                SetGridSize(workTable.Count, thermoTriggerItemCount);
                SetGridCells(1, workTable.Count, 1, thermoTriggerItemCount);
                SetGridProxy();
            }
        }

        /// <summary>
        /// Reads row and column bounds from the vector proxy, rounds them to integers, and applies
        /// them to the grid. For example, 2001 rows times 5 columns is 10005 cells, which is over
        /// the 10000 limit, so GridDataOutOfSizeException is thrown before any bound changes.
        /// </summary>
        private void SetGridConstraints() {
            IQualifiedDoubleRange rowRange = proxy.GetDimension1Range();
            int rowMax = (int)(Math.Round(rowRange.MaxValue.Value));
            int rowMin = (int)(Math.Round(rowRange.MinValue.Value));
            IQualifiedDoubleRange columnRange = proxy.GetDimension2Range();
            int columnMax = (int)(Math.Round(columnRange.MaxValue.Value));
            int columnMin = (int)(Math.Round(columnRange.MinValue.Value));
            if (GridDataLimitSize < (rowMax * columnMax)) {
                throw new GridDataOutOfSizeException(GridDataLimitSize);
            }
            grid.Constraint.RowMaxValue = rowMax;
            grid.Constraint.RowMinValue = rowMin;
            grid.Constraint.ColumnMaxValue = columnMax;
            grid.Constraint.ColumnMinValue = columnMin;
        }

        /// <summary>
        /// Builds a jagged array of dim2Size arrays, each dim1Size long, with every element set to
        /// Adjust(0), which is 0 with the current infinite bounds.
        /// </summary>
        private double[][] CreateData(int dim1Size, int dim2Size) {
            double[][] table = new double[dim2Size][];
            for (int r = 0; r < dim2Size; ++r) {
                table[r] = new double[dim1Size];
                for (int c = 0; c < dim1Size; ++c) {
                    table[r][c] = Adjust(0);
                }
            }
            return table;
        }

        void SetGridSize(int rowSize, int columnSize) {
            grid.EditSize = new DataGridSize(rowSize, columnSize);
        }

        /// <summary>
        /// Shows the stored text, a space, then the column's unit; Temp and Action have an empty
        /// unit, so their text ends in a space.
        /// </summary>
        void SetGridCell(int dim1Index, int dim2Index) {
            grid.SetCell(dim1Index, dim2Index, GetValue(dim1Index, dim2Index) + " " + GetUnitValue(dim2Index));
        }
        /// <summary>
        /// Redraws a block of cells with inclusive 1-based bounds, one column at a time.
        /// </summary>
        void SetGridCells(int dim1Start, int dim1End, int dim2Start, int dim2End) {
            for (int c = dim2Start; c <= dim2End; ++c) {
                for (int r = dim1Start; r <= dim1End; ++r) {
                    grid.SetCell(r, c, GetValue(r, c) + " " + GetUnitValue(c));
                }
            }
        }

        private void SetGridProxy() {
            grid.TempFieldCoordinator.Proxy = GetTempProxy();
            grid.CenterFieldCoordinator.Proxy = GetCenterProxy();
            grid.RadiusFieldCoordinator.Proxy = GetRadiusProxy();
            grid.DelayFieldCoordinator.Proxy = GetDelayProxy();
            grid.ActionFieldCoordinator.Proxy = GetActionProxy();
        }
        /// <summary>
        /// Sets the commit flag only when it is off, so the grid sees no redundant assignment.
        /// </summary>
        void EnableGridCommitting() {
            if (!grid.EnableCommit) {
                grid.EnableCommit = true;
            }
        }
        /// <summary>
        /// Runs after the current cell moves and has the new column's proxy assert a value change,
        /// so its editor reloads from the new row. The proxy is cast to the manip interface that
        /// matches its kind, and column numbers outside 1 to 5 are ignored.
        /// </summary>
        void UpdateCurrentField() {
            DataGridCell cell = grid.CurrentCell;
            switch ((Column)cell.ColumnNumber) {
                case Column.Temp:
                    ((IDescriptorProxyManip)grid.TempFieldCoordinator.Proxy).AssertValueChange();
                    break;
                case Column.Center:
                    ((INumericProxyManip)grid.CenterFieldCoordinator.Proxy).AssertValueChange();
                    break;
                case Column.Radius:
                    ((INumericProxyManip)grid.RadiusFieldCoordinator.Proxy).AssertValueChange();
                    break;
                case Column.Delay:
                    ((INumericProxyManip)grid.DelayFieldCoordinator.Proxy).AssertValueChange();
                    break;
                case Column.Action:
                    ((IDescriptorProxyManip)grid.ActionFieldCoordinator.Proxy).AssertValueChange();
                    break;
            }
        }

        /// <summary>
        /// Returns the stored proxy when one is set; otherwise it builds one whose get, set and
        /// unit delegates act on the Center cell of the current row.
        /// </summary>
        private INumericProxy GetCenterProxy() {
            if (centerProxy != null) return centerProxy;
            return new NumericProxy(
                new NumericProxy.SetValueMethod(SetCenterValue),
                new NumericProxy.GetValueMethod(GetCenterValue),
                null, null, null,
                new NumericProxy.GettingUnitMethod(GetCenterUnit));
        }
        /// <summary>
        /// Clamps to the center range before storing, so the caller's value object also holds the
        /// clamped number afterwards.
        /// </summary>
        private void SetCenterValue(IQualifiedDouble value) {
            SetQdValue(grid.CurrentCell.RowNumber, (int)Column.Center, value, centerMin, centerMax);
        }
        private IQualifiedDouble GetCenterValue() {
            return GetQdValue(grid.CurrentCell.RowNumber, (int)Column.Center);
        }
        /// <summary>
        /// Gives the editor the shared unit field, which the constructor sets to an empty string;
        /// the grid text gets its unit from GetUnitValue instead.
        /// </summary>
        private string GetCenterUnit() {
            return unit;
        }

        private INumericProxy GetRadiusProxy() {
            if (radiusProxy != null) return radiusProxy;
            return new NumericProxy(
                new NumericProxy.SetValueMethod(SetRadiusValue),
                new NumericProxy.GetValueMethod(GetRadiusValue),
                null, null, null,
                new NumericProxy.GettingUnitMethod(GetRadiusUnit));
        }
        /// <summary>
        /// Clamps to 0.5 through 50; for example, 60 is stored as "50" and 0.2 as "0.5".
        /// </summary>
        private void SetRadiusValue(IQualifiedDouble value) {
            SetQdValue(grid.CurrentCell.RowNumber, (int)Column.Radius, value, radiusMin, radiusMax);
        }
        private IQualifiedDouble GetRadiusValue() {
            return GetQdValue(grid.CurrentCell.RowNumber, (int)Column.Radius);
        }
        private string GetRadiusUnit() {
            return unit;
        }

        private INumericProxy GetDelayProxy() {
            if (delayProxy != null) return delayProxy;
            return new NumericProxy(
                new NumericProxy.SetValueMethod(SetDelayValue),
                new NumericProxy.GetValueMethod(GetDelayValue),
                null, null, null,
                new NumericProxy.GettingUnitMethod(GetDelayUnit));
        }
        /// <summary>
        /// Clamps negative delays to 0 and leaves any positive value as it is.
        /// </summary>
        private void SetDelayValue(IQualifiedDouble value) {
            SetQdValue(grid.CurrentCell.RowNumber, (int)Column.Delay, value, delayMin, delayMax);
        }
        private IQualifiedDouble GetDelayValue() {
            return GetQdValue(grid.CurrentCell.RowNumber, (int)Column.Delay);
        }
        string GetDelayUnit() {
            return unit;
        }

        /// <summary>
        /// Descriptor proxy for the Temp column, offering the choices in Temperatures.Set.
        /// </summary>
        private IDescriptorProxy GetTempProxy() {
            if (tempProxy != null) return tempProxy;
            return new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetTempValue),
                new DescriptorProxy.GetValueMethod(GetTempValue),
                null, null,
                new DescriptorProxy.EnumeratingMethod(EnumTemp));
        }
        /// <summary>
        /// Stores the descriptor's text rather than the descriptor, so the cell holds "T1", "T2" or
        /// "T1-T2".
        /// </summary>
        private void SetTempValue(IDescriptor value) {
            SetValue(grid.CurrentCell.RowNumber, (int)Column.Temp, value.ToString());
        }
        /// <summary>
        /// Maps the stored text back to a descriptor and returns null when the text matches none of
        /// the three choices.
        /// </summary>
        private IDescriptor GetTempValue() {
            return Temperatures.FindInSet(GetValue(grid.CurrentCell.RowNumber, (int)Column.Temp));
        }
        /// <summary>
        /// Writes raw text without checking it against Temperatures.Set.
        /// </summary>
        private void SetTempScript(string value) {
            SetValue(grid.CurrentCell.RowNumber, (int)Column.Temp, value);
        }
        private string GetTempScript() {
            return GetValue(grid.CurrentCell.RowNumber, (int)Column.Temp);
        }
        private IDescriptorSet EnumTemp() {
            return Temperatures.Set;
        }

        /// <summary>
        /// Descriptor proxy for the Action column, offering the choices in Actions.Set.
        /// </summary>
        private IDescriptorProxy GetActionProxy() {
            if (actionProxy != null) return actionProxy;
            return new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetActionValue),
                new DescriptorProxy.GetValueMethod(GetActionValue),
                null, null,
                new DescriptorProxy.EnumeratingMethod(EnumAction));
        }
        /// <summary>
        /// Stores the action's text, such as "TRIG", in the current row.
        /// </summary>
        private void SetActionValue(IDescriptor value) {
            SetValue(grid.CurrentCell.RowNumber, (int)Column.Action, value.ToString());
        }
        private IDescriptor GetActionValue() {
            return Actions.FindInSet(GetValue(grid.CurrentCell.RowNumber, (int)Column.Action));
        }
        private void SetActionScript(string value) {
            SetValue(grid.CurrentCell.RowNumber, (int)Column.Action, value);
        }
        private string GetActionScript() {
            return GetValue(grid.CurrentCell.RowNumber, (int)Column.Action);
        }
        private IDescriptorSet EnumAction() {
            return Actions.Set;
        }

        /// <summary>
        /// Stores the number as text with no range clamp.
        /// </summary>
        private void SetQdValue(int dim1Index, int dim2Index, IQualifiedDouble value) {
            SetValue(dim1Index, dim2Index, value.Value.ToString());
        }

        private void SetQdValue(int dim1Index, int dim2Index, IQualifiedDouble value, double min, double max) {
            value.Value = RoundMinMax(min, value.Value, max);
            SetValue(dim1Index, dim2Index, value.Value.ToString());
        }

        /// <summary>
        /// Clamps value into min through max; a NaN passes through unchanged because both
        /// comparisons are false.
        /// </summary>
        private static double RoundMinMax(double min, double value, double max) {
            if (value < min) {
                return min;
            } else if (max < value) {
                return max;
            }
            return value;
        }

        /// <summary>
        /// Writes into the list entry for 1-based row dim1Index and turns on committing only when
        /// the text actually differs, so setting an equal value leaves the commit flag alone. A
        /// column outside 1 to 5 throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetValue(int dim1Index, int dim2Index, string value) {
            ThermoTrigger trigger = workTable[dim1Index - 1];
            switch ((Column)dim2Index) {
                case Column.Temp:
                    if (trigger.Temp != value) {
                        trigger.Temp = value;
                        EnableGridCommitting();
                    }
                    break;
                case Column.Center:
                    if (trigger.Center != value) {
                        trigger.Center = value;
                        EnableGridCommitting();
                    }
                    break;
                case Column.Radius:
                    if (trigger.Radius != value) {
                        trigger.Radius = value;
                        EnableGridCommitting();
                    }
                    break;
                case Column.Delay:
                    if (trigger.Delay != value) {
                        trigger.Delay = value;
                        EnableGridCommitting();
                    }
                    break;
                case Column.Action:
                    if (trigger.Action != value) {
                        trigger.Action = value;
                        EnableGridCommitting();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Parses the stored text with double.Parse under the current culture, so text that is not
        /// a number throws here.
        /// </summary>
        private IQualifiedDouble GetQdValue(int dim1Index, int dim2Index) {
            baseValue.Value = double.Parse(GetValue(dim1Index, dim2Index));
            return baseValue;
        }
        /// <summary>
        /// Reads one field of the list entry for 1-based row dim1Index and throws
        /// ArgumentOutOfRangeException for an unknown column.
        /// </summary>
        private string GetValue(int dim1Index, int dim2Index) {
            switch ((Column)dim2Index) {
                case Column.Temp:
                    return workTable[dim1Index - 1].Temp;
                case Column.Center:
                    return workTable[dim1Index - 1].Center;
                case Column.Radius:
                    return workTable[dim1Index - 1].Radius;
                case Column.Delay:
                    return workTable[dim1Index - 1].Delay;
                case Column.Action:
                    return workTable[dim1Index - 1].Action;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Center and Radius show the Celsius temperature unit, Delay shows the time unit, and Temp
        /// and Action show none.
        /// </summary>
        private string GetUnitValue(int dim2Index) {
            switch ((Column)dim2Index) {
                case Column.Temp:
                case Column.Action:
                    return string.Empty;
                case Column.Center:
                case Column.Radius:
                    return tempUnit.ToString();
                case Column.Delay:
                    return timeUnit.ToString();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Limits value to minimum through maximum by way of the shared baseValue and returns the
        /// stored number.
        /// </summary>
        private double Adjust(double value) {
            double temp = value;
            if (maximum < temp) {
                temp = maximum;
            } else if (minimum > temp) {
                temp = minimum;
            }
            baseValue.Value = temp;
            return baseValue.Value;
        }

        int GetWorkDimension1Size() {
            return workTable.Count;
        }
        int GetWorkDimension2Size() {
            return thermoTriggerItemCount;
        }
        /// <summary>
        /// Appends a default trigger and draws only the new last row.
        /// </summary>
        void AddDimension1() {
            workTable.Add(new ThermoTrigger());
            EnableGridCommitting();
            SetGridCells(GetWorkDimension1Size(), GetWorkDimension1Size(), 1, GetWorkDimension2Size());
        }
        /// <summary>
        /// Takes a 0-based list index, so index 2 puts the new trigger at list position 2 and draws
        /// grid row 3; only that row is redrawn here.
        /// </summary>
        void InsertDimension1(int index) {
            workTable.Insert(index, new ThermoTrigger());
            EnableGridCommitting();
            SetGridCells(index + 1, index + 1, 1, GetWorkDimension2Size());
        }
        /// <summary>
        /// Drops the list entry at the 0-based index and marks the data as changed without
        /// redrawing any cell.
        /// </summary>
        void RemoveDimension1(int index) {
            workTable.RemoveAt(index);
            EnableGridCommitting();
        }
        /// <summary>
        /// Moves the trigger at 0-based index up one place; for example, index 3 moves to position
        /// 2, and grid rows 3 and 4, which are list positions 2 and 3, are redrawn. Index 0 is
        /// already at the top and does nothing.
        /// </summary>
        void UpDimension1(int index) {
            if (0 < index) {
                var trigger = workTable[index];
                workTable.RemoveAt(index);
                workTable.Insert(index - 1, trigger);
                SetGridCells(index, index + 1, 1, thermoTriggerItemCount);
                EnableGridCommitting();
            }
        }
        /// <summary>
        /// Moves the trigger down one place and redraws grid rows index+1 and index+2; the last
        /// entry does nothing.
        /// </summary>
        void DownDimension1(int index) {
            if (index < workTable.Count - 1) {
                var trigger = workTable[index];
                workTable.RemoveAt(index);
                workTable.Insert(index + 1, trigger);
                SetGridCells(index + 1, index + 2, 1, thermoTriggerItemCount);
                EnableGridCommitting();
            }
        }

#region grid
        /// <summary>
        /// Validates the editor of the column being left; any exception cancels the move, so focus
        /// stays on the field holding invalid input.
        /// </summary>
        private void grid_CurrentCellChanging(object sender, CancelEventArgs args) {
            try {
                DataGridCell cell = grid.CurrentCell;
                switch ((Column)cell.ColumnNumber) {
                    case Column.Temp:
                        grid.TempFieldCoordinator.ValidateField();
                        break;
                    case Column.Center:
                        grid.CenterFieldCoordinator.ValidateField();
                        break;
                    case Column.Radius:
                        grid.RadiusFieldCoordinator.ValidateField();
                        break;
                    case Column.Delay:
                        grid.DelayFieldCoordinator.ValidateField();
                        break;
                    case Column.Action:
                        grid.ActionFieldCoordinator.ValidateField();
                        break;
                }
            } catch (NlsException) { // don't move away from current field
                args.Cancel = true;
            } catch (Exception ) {
                args.Cancel = true;
            }
        }
        private void grid_CurrentCellChanged(object sender, EventArgs args) {
            UpdateCurrentField();
        }
        /// <summary>
        /// Add always appends at the end regardless of position, Remove uses the reported index,
        /// and any other action is ignored.
        /// </summary>
        private void grid_RowChange(object sender, GridCollectionChangeEventArgs args) {
            if (args.Action == CollectionChangeAction.Add) {
                AddDimension1();
            } else if (args.Action == CollectionChangeAction.Remove) {
                RemoveDimension1(args.ChangeItemIndex);
            }
        }
        /// <summary>
        /// The row argument is passed straight through as a 0-based list index.
        /// </summary>
        private void grid_RowUp(object sender, int row) {
            UpDimension1(row);
        }
        private void grid_RowDown(object sender, int row) {
            DownDimension1(row);
        }
        private void grid_RowInsert(object sender, int row) {
            InsertDimension1(row);
        }
        /// <summary>
        /// After an editor stores a value through its proxy, redraws the current cell from the list
        /// so the grid shows the stored, possibly clamped, text.
        /// </summary>
        private void CurrentFieldCoordinator_ValueChanged(object sender, EventArgs args) {
            SetGridCell(grid.CurrentCell.RowNumber, grid.CurrentCell.ColumnNumber);
        }
#endregion // grid

        /// <summary>
        /// Messenger that drops plain and NLS messages but rethrows every exception passed to it,
        /// so errors reach the caller instead of being shown.
        /// </summary>
        private class RethrowMessenger : IMessenger {
            void IMessenger.Notify(string message) {}
            void IMessenger.Notify(string message, string caption) {}
            void IMessenger.Notify(Exception exception) { throw exception; }
            void IMessenger.Notify(SystemException exception) { throw exception; }
            void IMessenger.Notify(ApplicationException exception) { throw exception; }
            void IMessenger.Notify(NlsMessage message) {}
            void IMessenger.Notify(NlsException exception) { throw exception; }
        }
    }
}
