// Stand-in for FarPoint Spread, which no registry serves. It holds only the members that the
// program's forms call: a workbook of sheets kept in memory, read from and written to Excel files
// through NPOI. It draws no grid; the cell types, styles and renderers are only stored.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FarPoint.Excel
{
    public enum ExcelOpenFlags
    {
        NoFlagsSet = 0
    }

    [Flags]
    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0,
        UseOOXMLFormat = 1
    }
}

namespace FarPoint.Win.Spread.Model
{
    public class CellRange
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType { }

    public interface IRenderer { }

    public class GeneralCellType : ICellType, IRenderer { }

    public class TextCellType : ICellType { }

    public class ColumnHeaderRenderer : IRenderer
    {
        public string Name { get; set; }
        public double TextRotationAngle { get; set; }
    }

    public class CornerRenderer : IRenderer { }

    public enum DateTimeFormat
    {
        ShortDate,
        UserDefined
    }

    public class DateTimeCellType : ICellType
    {
        public string DateSeparator { get; set; }
        public DateTimeFormat DateTimeFormat { get; set; }
        public DateTime MaximumDate { get; set; }
        public DateTime MinimumDate { get; set; }
        public bool SimpleEdit { get; set; }
        public string UserDefinedFormat { get; set; }
    }

    public class NumberCellType : ICellType
    {
        public int DecimalPlaces { get; set; }
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }
        public string Separator { get; set; }
        public bool ShowSeparator { get; set; }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { Center }

    public enum CellVerticalAlignment { Center }

    public enum NoteStyle { PopupStickyNote, StickyNote }

    public enum VerticalPosition { Nearest }

    public enum HorizontalPosition { Nearest }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    public class TriangleNoteIndicatorRenderer
    {
        public Color Color { get; set; }
    }

    public class NamedStyle
    {
        public NamedStyle(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public bool Locked { get; set; }
        public Color NoteIndicatorColor { get; set; }
        public NoteStyle NoteStyle { get; set; }
        public IRenderer Renderer { get; set; }
        public ICellType CellType { get; set; }
    }

    public class NamedStyleCollection : List<NamedStyle> { }

    /// <summary>
    /// The actions that an input map can bind to a keystroke.
    /// </summary>
    public static class SpreadActions
    {
        public static readonly object MoveToNextColumn = new object();
        public static readonly object MoveToPreviousSheet = new object();
        public static readonly object MoveToNextSheet = new object();
    }

    public class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers)
        {
            KeyData = keyCode | modifiers;
        }

        public Keys KeyData { get; private set; }
    }

    public class InputMap
    {
        private readonly Dictionary<Keys, object> actions = new Dictionary<Keys, object>();

        public void Put(Keystroke keystroke, object action)
        {
            actions[keystroke.KeyData] = action;
        }

        public object Get(Keys keyData)
        {
            object action;
            return actions.TryGetValue(keyData, out action) ? action : null;
        }
    }

    public class Row
    {
        public Row(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    public class Column
    {
        public Column(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
        public ICellType CellType { get; set; }
    }

    public class Cell
    {
        private readonly SheetView sheet;
        private object value;
        private string note;

        internal Cell(SheetView sheet, int row, int column)
        {
            this.sheet = sheet;
            Row = new Row(row);
            Column = sheet.Columns[column];
        }

        public Row Row { get; private set; }
        public Column Column { get; private set; }
        public ICellType CellType { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                sheet.Changed();
            }
        }

        /// <summary>
        /// The value as text; empty text clears the value.
        /// </summary>
        public string Text
        {
            get { return Convert.ToString(value); }
            set { Value = string.IsNullOrEmpty(value) ? null : value; }
        }

        public string Note
        {
            get { return note ?? string.Empty; }
            set { note = value; }
        }

        internal bool IsEmpty
        {
            get { return value == null || value as string == string.Empty; }
        }
    }

    public class CellCollection
    {
        private readonly SheetView sheet;
        private readonly Dictionary<Point, Cell> cells = new Dictionary<Point, Cell>();

        internal CellCollection(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int column]
        {
            get
            {
                Point key = new Point(column, row);
                Cell cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    cell = new Cell(sheet, row, column);
                    cells.Add(key, cell);
                }
                return cell;
            }
        }

        internal IEnumerable<Cell> Filled
        {
            get { return cells.Values.Where(cell => !cell.IsEmpty); }
        }
    }

    public class ColumnCollection
    {
        private readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

        public Column this[int column]
        {
            get
            {
                Column result;
                if (!columns.TryGetValue(column, out result))
                {
                    result = new Column(column);
                    columns.Add(column, result);
                }
                return result;
            }
        }
    }

    public class SheetView : ISupportInitialize
    {
        private int nonEmptyRowCount;
        private int nonEmptyColumnCount;
        private bool counted;
        private int activeRow;
        private int activeColumn;

        public SheetView()
        {
            Reset();
        }

        public string SheetName { get; set; }
        public bool Visible { get; set; }
        public int RowCount { get; set; }
        public CellCollection Cells { get; private set; }
        public ColumnCollection Columns { get; private set; }

        /// <summary>
        /// One past the last row that holds a value.
        /// </summary>
        public int NonEmptyRowCount
        {
            get
            {
                Count();
                return nonEmptyRowCount;
            }
        }

        /// <summary>
        /// One past the last column that holds a value.
        /// </summary>
        public int NonEmptyColumnCount
        {
            get
            {
                Count();
                return nonEmptyColumnCount;
            }
        }

        public Cell ActiveCell
        {
            get { return Cells[activeRow, activeColumn]; }
        }

        /// <summary>
        /// Clears every cell and column setting.
        /// </summary>
        public void Reset()
        {
            Columns = new ColumnCollection();
            Cells = new CellCollection(this);
            Visible = true;
            RowCount = 0;
            Changed();
        }

        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            // The clearSelection argument is ignored in this stub, which keeps no selection, and
            // the row and column are stored without a range check; in FarPoint Spread, passing
            // true also clears the selected ranges.
            activeRow = row;
            activeColumn = column;
        }

        /// <summary>
        /// No grid is drawn, so no range is ever selected.
        /// </summary>
        public CellRange GetSelection(int index)
        {
            return null;
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal void Changed()
        {
            counted = false;
        }

        private void Count()
        {
            if (counted)
            {
                return;
            }
            List<Cell> filled = Cells.Filled.ToList();
            nonEmptyRowCount = filled.Count == 0 ? 0 : filled.Max(cell => cell.Row.Index) + 1;
            nonEmptyColumnCount = filled.Count == 0 ? 0 : filled.Max(cell => cell.Column.Index) + 1;
            counted = true;
        }
    }

    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly List<SheetView> sheets = new List<SheetView>();

        public int Count
        {
            get { return sheets.Count; }
        }

        public SheetView this[int index]
        {
            get { return sheets[index]; }
        }

        /// <summary>
        /// The sheet of that name, or null.
        /// </summary>
        public SheetView this[string name]
        {
            get { return sheets.FirstOrDefault(sheet => sheet.SheetName == name); }
        }

        public void AddRange(SheetView[] items)
        {
            sheets.AddRange(items);
        }

        internal int IndexOf(SheetView sheet)
        {
            return sheets.IndexOf(sheet);
        }

        internal void Clear()
        {
            sheets.Clear();
        }

        public IEnumerator<SheetView> GetEnumerator()
        {
            return sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ChangeEventArgs : EventArgs { }
    public class LeaveCellEventArgs : EventArgs { }
    public class CellClickEventArgs : EventArgs { }
    public class ErrorEventArgs : EventArgs { }

    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

    /// <summary>
    /// A workbook of sheets. Keys go through the input map of the focused grid: Enter moves to the
    /// next column, and the sheet actions change the active sheet.
    /// </summary>
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly Dictionary<InputMapMode, InputMap> inputMaps = new Dictionary<InputMapMode, InputMap>();
        private int activeSheetIndex;

        public FpSpread()
        {
            Sheets = new SheetViewCollection();
            NamedStyles = new NamedStyleCollection();
        }

        public SheetViewCollection Sheets { get; private set; }
        public NamedStyleCollection NamedStyles { get; private set; }
        public TriangleNoteIndicatorRenderer CellNoteIndicatorRenderer { get; set; }
        public bool ClipboardPasteToFill { get; set; }
        public bool EditModeReplace { get; set; }
        public bool TabStripInsertTab { get; set; }
        public bool AllowUndo { get; set; }
        public bool AllowUserZoom { get; set; }
        public bool AutoClipboard { get; set; }

#pragma warning disable 67 // raised by edits in a drawn grid, which this stand-in has not
        public event ChangeEventHandler Change;
        public event LeaveCellEventHandler LeaveCell;
        public event CellClickEventHandler CellClick;
        public event ErrorEventHandler Error;
#pragma warning restore 67
        public event EnterCellEventHandler EnterCell;

        public SheetView ActiveSheet
        {
            get { return activeSheetIndex < Sheets.Count ? Sheets[activeSheetIndex] : null; }
            set { activeSheetIndex = Sheets.IndexOf(value); }
        }

        public InputMap GetInputMap(InputMapMode mode)
        {
            InputMap map;
            if (!inputMaps.TryGetValue(mode, out map))
            {
                map = new InputMap();
                inputMaps.Add(mode, map);
            }
            return map;
        }

        /// <summary>
        /// No grid is drawn, so there is nothing to scroll.
        /// </summary>
        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal) { }

        /// <summary>
        /// Replaces the sheets with those of the workbook at the path, .xls or .xlsx.
        /// </summary>
        public void OpenExcel(string fileName, ExcelOpenFlags flags)
        {
            IWorkbook workbook;
            using (FileStream stream = File.OpenRead(fileName))
            {
                workbook = WorkbookFactory.Create(stream);
            }
            Sheets.Clear();
            for (int index = 0; index < workbook.NumberOfSheets; index++)
            {
                ISheet source = workbook.GetSheetAt(index);
                SheetView sheet = new SheetView();
                sheet.SheetName = source.SheetName;
                sheet.Visible = !workbook.IsSheetHidden(index);
                foreach (IRow row in source)
                {
                    foreach (ICell cell in row)
                    {
                        sheet.Cells[cell.RowIndex, cell.ColumnIndex].Value = ReadValue(cell, cell.CellType == NPOI.SS.UserModel.CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
                    }
                }
                sheet.RowCount = sheet.NonEmptyRowCount;
                Sheets.AddRange(new[] { sheet });
            }
            activeSheetIndex = workbook.ActiveSheetIndex;
        }

        private static object ReadValue(ICell cell, NPOI.SS.UserModel.CellType type)
        {
            switch (type)
            {
                case NPOI.SS.UserModel.CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case NPOI.SS.UserModel.CellType.String:
                    return cell.StringCellValue;
                case NPOI.SS.UserModel.CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes every sheet, .xlsx with UseOOXMLFormat and .xls otherwise. False when the file
        /// can't be written.
        /// </summary>
        public bool SaveExcel(string fileName, ExcelSaveFlags flags)
        {
            IWorkbook workbook = (flags & ExcelSaveFlags.UseOOXMLFormat) != 0 ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd");
            foreach (SheetView sheet in Sheets)
            {
                ISheet target = workbook.CreateSheet(sheet.SheetName);
                workbook.SetSheetHidden(workbook.GetSheetIndex(target), sheet.Visible ? SheetState.Visible : SheetState.Hidden);
                for (int row = 0; row < sheet.NonEmptyRowCount; row++)
                {
                    IRow targetRow = target.CreateRow(row);
                    for (int column = 0; column < sheet.NonEmptyColumnCount; column++)
                    {
                        object value = sheet.Cells[row, column].Value;
                        if (value is DateTime)
                        {
                            ICell cell = targetRow.CreateCell(column);
                            cell.SetCellValue((DateTime)value);
                            cell.CellStyle = dateStyle;
                        }
                        else if (value is bool)
                        {
                            targetRow.CreateCell(column).SetCellValue((bool)value);
                        }
                        else if (value is IConvertible && !(value is string))
                        {
                            targetRow.CreateCell(column).SetCellValue(Convert.ToDouble(value));
                        }
                        else if (value != null)
                        {
                            targetRow.CreateCell(column).SetCellValue(Convert.ToString(value));
                        }
                    }
                }
            }
            workbook.SetActiveSheet(Math.Max(0, activeSheetIndex));
            try
            {
                using (FileStream stream = File.Create(fileName))
                {
                    workbook.Write(stream);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override bool IsInputKey(Keys keyData)
        {
            return GetInputMap(InputMapMode.WhenFocused).Get(keyData) != null || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            object action = GetInputMap(InputMapMode.WhenFocused).Get(e.KeyData);
            SheetView sheet = ActiveSheet;
            if (action == SpreadActions.MoveToNextColumn && sheet != null)
            {
                sheet.SetActiveCell(sheet.ActiveCell.Row.Index, sheet.ActiveCell.Column.Index + 1, true);
                EnterCell?.Invoke(this, new EnterCellEventArgs(sheet.ActiveCell.Row.Index, sheet.ActiveCell.Column.Index));
            }
            else if (action == SpreadActions.MoveToPreviousSheet || action == SpreadActions.MoveToNextSheet)
            {
                int step = action == SpreadActions.MoveToNextSheet ? 1 : -1;
                activeSheetIndex = Math.Max(0, Math.Min(Sheets.Count - 1, activeSheetIndex + step));
            }
        }
    }
}
