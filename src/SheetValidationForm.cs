/*
 * Loads a workbook into a spread grid, hides every sheet except the chosen one and two fixed
 * sheets, and checks the chosen sheet cell by cell when Check is clicked. The chosen sheet's
 * upper-cased name picks one of three rule sets: PrimarySheetName, SecondarySheetName, or a
 * general set for any other sheet. Each failing check writes a cell note and adds a numbered node
 * to the side tree, each passing check clears the note, and selecting a tree node moves the grid
 * to its cell. The caller must call SetFilePath and SetSelectedSheet before the form loads,
 * because Load opens that path and activates that sheet. Saving writes the workbook back to the
 * same path, and closing with unsaved edits first asks whether to save.
 */
#region Using directives

using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;

#endregion

public sealed class SheetValidationForm : RadForm
{
    private System.ComponentModel.IContainer components;
    private RadButton radButtonCheck;
    private RadGroupBox radGroupBox1;
    private RadButton radButtonClose;
    private RadButton radButtonProcess;
    private RadButton radButtonPassed;
    private RadSplitContainer radSplitContainer1;
    private SplitPanel splitPanel1;
    private FpSpread fpSpread1;
    private SheetView sheetView1;
    private SplitPanel splitPanel2;
    private RadTreeView radTreeView1;
    private System.Windows.Forms.Label label1;
    private RadButton radButtonValidate;
    private RadProgressBar radProgressBar1;

    /// <summary>
    /// Running number shown at the front of each error node; fillTreeView resets it to 0 and
    /// ErrorTreeNode increments it before use, so the first node of every run is numbered 1.
    /// </summary>
    private int iCount;
    /// <summary>
    /// Set by the grid's Change event and cleared only by a successful saveexpress; ExitSpreadSheet
    /// reads it to decide whether to ask about saving before the form closes.
    /// </summary>
    private bool IsDataChange;
    /// <summary>
    /// Workbook path from SetFilePath; Load opens it and saveexpress picks the save format from its
    /// extension and writes back to it.
    /// </summary>
    private string sFilename;
    /// <summary>
    /// Name of the sheet being validated, from SetSelectedSheet; Load, checkSheets, fillTreeView
    /// and several check methods read it, so it must be set before the form is shown.
    /// </summary>
    private string m_Sheetname;
    /// <summary>
    /// State shared between fillTreeView and the checks: CheckNumericRange, CheckKeyColumn and
    /// CheckDateOrder read this field directly instead of taking it as an argument, so their
    /// messages only carry the right header when called from that loop.
    /// </summary>
    private string MyrowIdx = string.Empty;

    /// <summary>
    /// Win32 SetParent from user32; the Process handler uses it to place the export window inside
    /// this form's window.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
    private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    /// <summary>
    /// Marker text every failing check returns; fillTreeView tests whether strType, trimmed, ends
    /// with it to decide whether the next check on the same cell runs. Each access calls
    /// StringDecoder.DecodeString again.
    /// </summary>
    private static string ErrorMark
    {
        get { return StringDecoder.DecodeString(-72739083); }
    }

    /// <summary>
    /// Returned by most checks on success and by CellMatching, so passing cells also append it to
    /// strType.
    /// </summary>
    private static string PassMark
    {
        get { return StringDecoder.DecodeString(-72740580); }
    }

    /// <summary>
    /// Compared with upper-cased sheet names to choose the first specific rule set, the Process
    /// button text, the column cell types and the columns that count as the rest of a row.
    /// </summary>
    private static string PrimarySheetName
    {
        get { return StringDecoder.DecodeString(-72729411); }
    }

    /// <summary>
    /// The second specific sheet name, compared the same way; this sheet has its own rules for
    /// columns 0 to 13, with dates in columns 7 and 9 to 12.
    /// </summary>
    private static string SecondarySheetName
    {
        get { return StringDecoder.DecodeString(-72729424); }
    }

    /// <summary>
    /// Together with SecondFixedSheetName, names a sheet that checkSheets never hides and that Load
    /// and EnterCell leave out of the column cell types; Delete never clears cells on this sheet.
    /// </summary>
    private static string FirstFixedSheetName
    {
        get { return StringDecoder.DecodeString(-72739337); }
    }

    /// <summary>
    /// The second always-visible sheet; on it Delete clears only cells below row 5 and right of
    /// column 1.
    /// </summary>
    private static string SecondFixedSheetName
    {
        get { return StringDecoder.DecodeString(-72739392); }
    }

    /// <summary>
    /// Removed from a column's header text before the rest is put at the front of error messages.
    /// </summary>
    private static string IndexMark
    {
        get { return StringDecoder.DecodeString(-72732563); }
    }

    ///<summary>
    ///Creates the form for the given sheet name.
    ///</summary>
    public SheetValidationForm(string pSheetName)
    {
        // Builds the controls first, because the following lines set text on radButtonProcess.
        this.InitializeComponent();

        // Only pSheetName is upper-cased for the comparison, and a null name throws here; a name
        // matching neither constant keeps the designer text on the Process button.
        if (pSheetName.ToUpper() == PrimarySheetName)
        {
            this.radButtonProcess.Text = StringDecoder.DecodeString(-72739778);
        }
        else if (pSheetName.ToUpper() == SecondarySheetName)
        {
            this.radButtonProcess.Text = StringDecoder.DecodeString(-72739838);
        }
    }

    ///<summary>
    ///Dispose of the resources (if any) used by the form.
    ///</summary>
    protected override void Dispose(bool disposing)
    {
        // components is released only on an explicit Dispose, not when called from a finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout: the grid fills the left split panel, the right panel holds a red label
    /// above the error tree and starts hidden, and a bottom bar holds the buttons and a hidden
    /// progress bar. Events are wired here: grid Change sets IsDataChange; Process shows the
    /// selected sheet in a SheetExportForm made a child window through SetParent, and since Show
    /// returns at once the buttons are swapped back immediately; selecting a tree node splits its
    /// Tag on '$' and moves the active cell there, relying on the separator ErrorTreeNode puts into
    /// Tag.
    /// </summary>
    private void InitializeComponent()
    {
        FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
        FarPoint.Win.Spread.TriangleNoteIndicatorRenderer triangleNoteIndicatorRenderer1 = new FarPoint.Win.Spread.TriangleNoteIndicatorRenderer();
        FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle(StringDecoder.DecodeString(-72737840));
        FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle(StringDecoder.DecodeString(-72737881));
        FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle(StringDecoder.DecodeString(-72737862));
        FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
        FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle(StringDecoder.DecodeString(-72737911));
        FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        this.radButtonCheck = new Telerik.WinControls.UI.RadButton();
        this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
        this.radProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
        this.radButtonValidate = new Telerik.WinControls.UI.RadButton();
        this.radButtonPassed = new Telerik.WinControls.UI.RadButton();
        this.radButtonClose = new Telerik.WinControls.UI.RadButton();
        this.radButtonProcess = new Telerik.WinControls.UI.RadButton();
        this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
        this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
        this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
        this.sheetView1 = new FarPoint.Win.Spread.SheetView();
        this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
        this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
        this.label1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonCheck)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
        this.radGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonValidate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonPassed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonClose)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonProcess)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
        this.radSplitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
        this.splitPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sheetView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
        this.splitPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // columnHeaderRenderer1
        // 
        columnHeaderRenderer1.Name = StringDecoder.DecodeString(-72737892);
        columnHeaderRenderer1.TextRotationAngle = 0D;
        // 
        // radButtonCheck
        // 
        this.radButtonCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radButtonCheck.Location = new System.Drawing.Point(617, 8);
        this.radButtonCheck.Name = StringDecoder.DecodeString(-72737952);
        this.radButtonCheck.Size = new System.Drawing.Size(129, 24);
        this.radButtonCheck.TabIndex = 2;
        this.radButtonCheck.Text = StringDecoder.DecodeString(-72737934);
        this.radButtonCheck.Click += new System.EventHandler(this.radButtonCheck_Click);
        // 
        // radGroupBox1
        // 
        this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox1.Controls.Add(this.radProgressBar1);
        this.radGroupBox1.Controls.Add(this.radButtonValidate);
        this.radGroupBox1.Controls.Add(this.radButtonPassed);
        this.radGroupBox1.Controls.Add(this.radButtonClose);
        this.radGroupBox1.Controls.Add(this.radButtonProcess);
        this.radGroupBox1.Controls.Add(this.radButtonCheck);
        this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.radGroupBox1.FooterImageIndex = -1;
        this.radGroupBox1.FooterImageKey = "";
        this.radGroupBox1.HeaderImageIndex = -1;
        this.radGroupBox1.HeaderImageKey = "";
        this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
        this.radGroupBox1.HeaderText = "";
        this.radGroupBox1.Location = new System.Drawing.Point(0, 638);
        this.radGroupBox1.Name = StringDecoder.DecodeString(-72728730);
        this.radGroupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
        // 
        // radGroupBox1.RootElement
        // 
        this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
        this.radGroupBox1.Size = new System.Drawing.Size(1028, 43);
        this.radGroupBox1.TabIndex = 2;
        // 
        // radProgressBar1
        // 
        this.radProgressBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.radProgressBar1.ImageIndex = -1;
        this.radProgressBar1.ImageKey = "";
        this.radProgressBar1.ImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.radProgressBar1.Location = new System.Drawing.Point(174, 8);
        this.radProgressBar1.Name = StringDecoder.DecodeString(-72728768);
        this.radProgressBar1.SeparatorColor1 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor2 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor3 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor4 = System.Drawing.Color.White;
        this.radProgressBar1.Size = new System.Drawing.Size(248, 23);
        this.radProgressBar1.TabIndex = 6;
        this.radProgressBar1.Text = StringDecoder.DecodeString(-72728749);
        this.radProgressBar1.Visible = false;
        // 
        // radButtonValidate
        // 
        this.radButtonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radButtonValidate.Image = ImageResources.GetSecondaryBitmap();
        this.radButtonValidate.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.radButtonValidate.Location = new System.Drawing.Point(482, 8);
        this.radButtonValidate.Name = StringDecoder.DecodeString(-72737982);
        this.radButtonValidate.Size = new System.Drawing.Size(129, 24);
        this.radButtonValidate.TabIndex = 5;
        this.radButtonValidate.Text = StringDecoder.DecodeString(-72737968);
        this.radButtonValidate.Visible = false;
        // 
        // radButtonPassed
        // 
        this.radButtonPassed.Location = new System.Drawing.Point(12, 8);
        this.radButtonPassed.Name = StringDecoder.DecodeString(-72738009);
        this.radButtonPassed.Size = new System.Drawing.Size(124, 24);
        this.radButtonPassed.TabIndex = 0;
        this.radButtonPassed.Text = StringDecoder.DecodeString(-72737995);
        this.radButtonPassed.Click += new System.EventHandler(this.radButtonPassed_Click);
        // 
        // radButtonClose
        // 
        this.radButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radButtonClose.Location = new System.Drawing.Point(920, 8);
        this.radButtonClose.Name = StringDecoder.DecodeString(-72738632);
        this.radButtonClose.Size = new System.Drawing.Size(80, 24);
        this.radButtonClose.TabIndex = 4;
        this.radButtonClose.Text = StringDecoder.DecodeString(-72738679);
        this.radButtonClose.Click += new System.EventHandler(this.radButtonClose_Click);
        // 
        // radButtonProcess
        // 
        this.radButtonProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radButtonProcess.Location = new System.Drawing.Point(752, 8);
        this.radButtonProcess.Name = StringDecoder.DecodeString(-72738048);
        this.radButtonProcess.Size = new System.Drawing.Size(162, 24);
        this.radButtonProcess.TabIndex = 3;
        this.radButtonProcess.Text = StringDecoder.DecodeString(-72739603);
        this.radButtonProcess.Click += new System.EventHandler((object sender, EventArgs e) =>
        {
            radButtonProcess.Visible = false;
            radButtonValidate.Visible = true;
            radButtonValidate.Left = radButtonProcess.Left;
            fpSpread1.ActiveSheet = fpSpread1.Sheets[GetSelectedSheet()];
            SheetExportForm childForm = new SheetExportForm(fpSpread1, GetSelectedSheet());
            SetParent(childForm.Handle, this.Handle);
            childForm.SetSelectedName(fpSpread1.ActiveSheet.SheetName.ToString());
            childForm.Show();
            radButtonProcess.Visible = true;
            radButtonValidate.Visible = false;
        });
        // 
        // radSplitContainer1
        // 
        this.radSplitContainer1.Controls.Add(this.splitPanel1);
        this.radSplitContainer1.Controls.Add(this.splitPanel2);
        this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
        this.radSplitContainer1.Name = StringDecoder.DecodeString(-72739593);
        this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.radSplitContainer1.Size = new System.Drawing.Size(1028, 638);
        this.radSplitContainer1.TabIndex = 3;
        this.radSplitContainer1.TabStop = false;
        this.radSplitContainer1.Text = StringDecoder.DecodeString(-72739593);
        // 
        // splitPanel1
        // 
        this.splitPanel1.Controls.Add(this.fpSpread1);
        this.splitPanel1.Location = new System.Drawing.Point(0, 0);
        this.splitPanel1.Name = StringDecoder.DecodeString(-72739618);
        this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel1.Size = new System.Drawing.Size(999, 638);
        this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.004020095F, 0F);
        this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(434, 0);
        this.splitPanel1.TabIndex = 0;
        this.splitPanel1.TabStop = false;
        this.splitPanel1.Text = StringDecoder.DecodeString(-72739618);
        // 
        // fpSpread1
        // 
        this.fpSpread1.AccessibleDescription = "";
        triangleNoteIndicatorRenderer1.Color = System.Drawing.Color.Empty;
        this.fpSpread1.CellNoteIndicatorRenderer = triangleNoteIndicatorRenderer1;
        this.fpSpread1.ClipboardPasteToFill = true;
        this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fpSpread1.EditModeReplace = true;
        this.fpSpread1.Location = new System.Drawing.Point(0, 0);
        this.fpSpread1.Name = StringDecoder.DecodeString(-72739672);
        namedStyle1.BackColor = System.Drawing.SystemColors.Control;
        namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle1.Locked = false;
        namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle1.NoteStyle = FarPoint.Win.Spread.NoteStyle.PopupStickyNote;
        namedStyle1.Renderer = columnHeaderRenderer1;
        namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle2.BackColor = System.Drawing.SystemColors.Control;
        namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle2.Locked = false;
        namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle2.Renderer = columnHeaderRenderer1;
        namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle3.BackColor = System.Drawing.SystemColors.Control;
        namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle3.Locked = false;
        namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle3.NoteStyle = FarPoint.Win.Spread.NoteStyle.StickyNote;
        namedStyle3.Renderer = cornerRenderer1;
        namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle4.BackColor = System.Drawing.SystemColors.Window;
        namedStyle4.CellType = generalCellType1;
        namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
        namedStyle4.Locked = false;
        namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle4.NoteStyle = FarPoint.Win.Spread.NoteStyle.StickyNote;
        namedStyle4.Renderer = generalCellType1;
        this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
        this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheetView1});
        this.fpSpread1.Size = new System.Drawing.Size(999, 638);
        this.fpSpread1.TabIndex = 5;
        this.fpSpread1.TabStripInsertTab = false;
        this.fpSpread1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpSpread1_KeyUp);
        this.fpSpread1.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.fpSpread1_Error);
        this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
        this.fpSpread1.Change += (object sender, FarPoint.Win.Spread.ChangeEventArgs e) =>
        {
            IsDataChange = true;
        };

        this.fpSpread1.LeaveCell += (object sender, FarPoint.Win.Spread.LeaveCellEventArgs e) =>
        {
        };
        this.fpSpread1.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread1_EnterCell);
        // 
        // sheetView1
        // 
        this.sheetView1.Reset();
        this.sheetView1.SheetName = StringDecoder.DecodeString(-72739650);
        // 
        // splitPanel2
        // 
        this.splitPanel2.Controls.Add(this.radTreeView1);
        this.splitPanel2.Controls.Add(this.label1);
        this.splitPanel2.Location = new System.Drawing.Point(1002, 0);
        this.splitPanel2.Name = StringDecoder.DecodeString(-72739699);
        this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel2.Size = new System.Drawing.Size(26, 638);
        this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(26, 200);
        this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2609756F, 0F);
        this.splitPanel2.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-434, 0);
        this.splitPanel2.TabIndex = 1;
        this.splitPanel2.TabStop = false;
        this.splitPanel2.Text = StringDecoder.DecodeString(-72739699);
        this.splitPanel2.Visible = false;
        // 
        // radTreeView1
        // 
        this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radTreeView1.HideSelection = false;
        this.radTreeView1.Location = new System.Drawing.Point(0, 19);
        this.radTreeView1.Name = StringDecoder.DecodeString(-72739681);
        // 
        // radTreeView1.RootElement
        // 
        this.radTreeView1.RootElement.Text = "";
        this.radTreeView1.ShowLines = true;
        this.radTreeView1.ShowNodeToolTips = true;
        this.radTreeView1.ShowRootLines = false;
        this.radTreeView1.Size = new System.Drawing.Size(26, 619);
        this.radTreeView1.SpacingBetweenNodes = -1;
        this.radTreeView1.TabIndex = 0;
        this.radTreeView1.Text = StringDecoder.DecodeString(-72739681);
        this.radTreeView1.TreeIndent = 10;
        this.radTreeView1.SelectedNodeChanged += (object sender, RadTreeViewEventArgs e) =>
        {
            if (e.Node != null)
            {
                if (e.Node.Tag != null)
                {
                    String cell = e.Node.Tag.ToString();
                    radTreeView1.AllowDragDrop = true;
                    string[] split = cell.Split(new Char[] { '$' });
                    fpSpread1.ActiveSheet.SetActiveCell(CellValueHelper.ToInt(split[0]), CellValueHelper.ToInt(split[1]), false);
                    fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);

                }
            }
        };
        this.radTreeView1.MouseEnter += new System.EventHandler(this.radTreeView1_MouseEnter);
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).ShowLines = true;
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).ShowRootLines = false;
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).TreeIndent = 10;
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).NodeSpacing = -1;

        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).Image = ImageResources.GetPrimaryBitmap();
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).ImageLayout = System.Windows.Forms.ImageLayout.None;
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).Text = "";
        ((Telerik.WinControls.UI.RadTreeViewElement)(this.radTreeView1.GetChildAt(0))).Font = new System.Drawing.Font(StringDecoder.DecodeString(-72730415), 8.25F);
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Dock = System.Windows.Forms.DockStyle.Top;
        this.label1.Font = new System.Drawing.Font(StringDecoder.DecodeString(-72730415), 10F, System.Drawing.FontStyle.Bold);
        this.label1.ForeColor = System.Drawing.Color.Red;
        this.label1.Location = new System.Drawing.Point(0, 0);
        this.label1.Name = StringDecoder.DecodeString(-72733110);
        this.label1.Size = new System.Drawing.Size(26, 19);
        this.label1.TabIndex = 1;
        this.label1.Text = StringDecoder.DecodeString(-72739736);
        // 
        // SheetValidationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1028, 681);
        this.Controls.Add(this.radSplitContainer1);
        this.Controls.Add(this.radGroupBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Name = StringDecoder.DecodeString(-72739717);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.Text = StringDecoder.DecodeString(-72739775);
        this.ThemeName = StringDecoder.DecodeString(-72730374);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.SheetValidationForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SheetValidationForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.radButtonCheck)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
        this.radGroupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonValidate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonPassed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonClose)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radButtonProcess)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
        this.radSplitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
        this.splitPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sheetView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
        this.splitPanel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }
    /// <summary>
    /// Stores the path; it must be called before the form is shown, because Load opens the workbook
    /// from it.
    /// </summary>
    public void SetFilePath(string pvalue)
    {
        this.sFilename = pvalue;
    }
    public string GetFilePath()
    {
        return this.sFilename;
    }
    /// <summary>
    /// Stores the sheet to validate; Load activates it by name and checkSheets upper-cases it, so a
    /// null name fails there.
    /// </summary>
    public void SetSelectedSheet(string pvalue)
    {
        this.m_Sheetname = pvalue;
    }
    public string GetSelectedSheet()
    {
        return this.m_Sheetname;
    }
    private void SheetValidationForm_Load(object sender, EventArgs e)
    {
        // The active sheet is looked up by this name right after opening, so it has to match a
        // sheet in the workbook.
        String SheetName = GetSelectedSheet();
        try
        {
            this.radTreeView1.AutoScroll = false;
            fpSpread1.OpenExcel(GetFilePath(), ExcelOpenFlags.NoFlagsSet);

            fpSpread1.ActiveSheet = fpSpread1.Sheets[SheetName];
            // Hides every sheet except the selected one and the two fixed ones before the user
            // sees the grid.
            checkSheets();
            // Typing replaces a cell's content instead of appending to it, paste can fill a larger
            // selection, and undo, zoom and clipboard keys are turned on.
            fpSpread1.EditModeReplace = true;

            fpSpread1.ClipboardPasteToFill = true;
            fpSpread1.AllowUndo = true;
            fpSpread1.AllowUserZoom = true;
            fpSpread1.AutoClipboard = true;
            // Adds 50 empty rows below the last used row of each sheet so new data can be typed
            // in; a sheet with 120 used rows ends up with 170 rows.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                fpSpread1.Sheets[i].RowCount = fpSpread1.Sheets[i].NonEmptyRowCount + 50;

            }

            // Sets column cell types: sheets other than the four named ones get date columns 18
            // and 20 to 23, whole-number columns 3 and 15 from 0 to 9999999999 with no separator,
            // and text in column 0.
            for (int z = 0; z < fpSpread1.Sheets.Count; z++)
            {
                if (fpSpread1.Sheets[z].SheetName.ToUpper() != FirstFixedSheetName && fpSpread1.Sheets[z].SheetName.ToUpper() != SecondFixedSheetName && fpSpread1.Sheets[z].SheetName.ToUpper() != PrimarySheetName && fpSpread1.Sheets[z].SheetName.ToUpper() != SecondarySheetName)
                {
                    SheetView sheet1 = fpSpread1.Sheets[z];
                    DateTimeCellType cellDateTimeFor = new DateTimeCellType();
                    cellDateTimeFor.DateSeparator = StringDecoder.DecodeString(-72732502);
                    cellDateTimeFor.DateTimeFormat = DateTimeFormat.UserDefined;
                    cellDateTimeFor.MaximumDate = new DateTime(2100, 1, 1);
                    cellDateTimeFor.MinimumDate = new DateTime(1800, 12, 31);
                    cellDateTimeFor.SimpleEdit = true;
                    cellDateTimeFor.UserDefinedFormat = StringDecoder.DecodeString(-72729295);
                    // Indexing Columns[23] needs a sheet with at least 24 columns; an exception
                    // from any step jumps to the catch, which skips the remaining setup, including
                    // the key bindings below.
                    sheet1.Columns[18].CellType = cellDateTimeFor;
                    sheet1.Columns[20].CellType = cellDateTimeFor;
                    sheet1.Columns[21].CellType = cellDateTimeFor;
                    sheet1.Columns[22].CellType = cellDateTimeFor;
                    sheet1.Columns[23].CellType = cellDateTimeFor;

                    NumberCellType cellDecimelFor = new NumberCellType();

                    cellDecimelFor.DecimalPlaces = 0;
                    cellDecimelFor.MinimumValue = 0;
                    cellDecimelFor.MaximumValue = 9999999999;
                    cellDecimelFor.Separator = string.Empty;
                    cellDecimelFor.ShowSeparator = false;
                    sheet1.Columns[3].CellType = cellDecimelFor;
                    sheet1.Columns[15].CellType = cellDecimelFor;

                    TextCellType cellTextFor = new TextCellType();
                    sheet1.Columns[0].CellType = cellTextFor;
                }
                else if (fpSpread1.Sheets[z].SheetName.ToUpper() == PrimarySheetName || fpSpread1.Sheets[z].SheetName.ToUpper() == SecondarySheetName)
                {
                    // The two specific sheets share a whole-number column 0 from 0 to 9999999;
                    // only the secondary sheet also gets date columns 7 and 9 to 12.
                    SheetView sheet1 = fpSpread1.Sheets[z];
                    NumberCellType cellDecimelFor = new NumberCellType();
                    cellDecimelFor.DecimalPlaces = 0;
                    cellDecimelFor.MaximumValue = 9999999;
                    cellDecimelFor.MinimumValue = 0;
                    cellDecimelFor.Separator = string.Empty;
                    cellDecimelFor.ShowSeparator = false;
                    sheet1.Columns[0].CellType = cellDecimelFor;
                    if (fpSpread1.Sheets[z].SheetName.ToUpper() == SecondarySheetName)
                    {
                        DateTimeCellType cellDateTimeFor = new DateTimeCellType();
                        cellDateTimeFor.DateSeparator = StringDecoder.DecodeString(-72732502);
                        cellDateTimeFor.DateTimeFormat = DateTimeFormat.UserDefined;
                        cellDateTimeFor.MaximumDate = new DateTime(2100, 1, 1);
                        cellDateTimeFor.MinimumDate = new DateTime(1800, 12, 31);
                        cellDateTimeFor.SimpleEdit = true;
                        cellDateTimeFor.UserDefinedFormat = StringDecoder.DecodeString(-72729295);
                        sheet1.Columns[7].CellType = cellDateTimeFor;
                        sheet1.Columns[9].CellType = cellDateTimeFor;
                        sheet1.Columns[10].CellType = cellDateTimeFor;
                        sheet1.Columns[11].CellType = cellDateTimeFor;
                        sheet1.Columns[12].CellType = cellDateTimeFor;
                    }

                }
            }

            // Enter moves to the next column instead of down, both when the grid has focus and
            // when a child of it has focus, such as an open cell editor.
            InputMap input = fpSpread1.GetInputMap(InputMapMode.WhenFocused);
            input.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.MoveToNextColumn);

            input = fpSpread1.GetInputMap(InputMapMode.WhenAncestorOfFocused);
            input.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.MoveToNextColumn);

            // Ctrl+PageUp and Ctrl+PageDown (Keys.Prior and Keys.Next) switch to the previous and
            // next sheet.
            input = fpSpread1.GetInputMap(InputMapMode.WhenFocused);
            input.Put(new Keystroke(Keys.Prior, Keys.Control), SpreadActions.MoveToPreviousSheet);

            input = fpSpread1.GetInputMap(InputMapMode.WhenFocused);
            input.Put(new Keystroke(Keys.Next, Keys.Control), SpreadActions.MoveToNextSheet);
        }
        catch (Exception ex)
        {
            // On failure the message shows the exception text; the form stays open with whatever
            // was loaded.
            MessageBox.Show(StringDecoder.DecodeString(-72739375), string.Concat(RegistrationState.ConfigKeyName, StringDecoder.DecodeString(-72734661), ex), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // Process stays disabled after every load, whether it succeeded or not, until a
        // fillTreeView run finds no errors.
        radButtonProcess.Enabled = false;

    }
    private void radButtonCheck_Click(object sender, EventArgs e)
    {
        // Shows the Validate button in Check's place while fillTreeView runs on the UI thread; the
        // DoEvents calls inside fillTreeView let this swap be painted before the buttons are
        // restored.
        radButtonCheck.Visible = false;
        radButtonValidate.Visible = true;
        radButtonValidate.Left = radButtonCheck.Left;
        fillTreeView();
        radButtonCheck.Visible = true;
        radButtonValidate.Visible = false;
    }
    private void radButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void radButtonPassed_Click(object sender, EventArgs e)
    {
        // saveexpress returns false both when SaveExcel fails and when the path has neither
        // recognised extension, so both cases show the failure message.
        if (saveexpress())
        {
            MessageBox.Show(StringDecoder.DecodeString(-72739425), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            MessageBox.Show(StringDecoder.DecodeString(-72739460), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
    /// <summary>
    /// Saves the whole workbook to the path it was opened from and reports whether the save worked.
    /// </summary>
    private bool saveexpress()
    {
        bool ispass = false;
        {
            // Every sheet is made visible before saving so the file keeps them shown; checkSheets
            // hides them again afterwards.
            foreach (SheetView item in fpSpread1.Sheets)
            {
                if (!item.Visible)
                {
                    item.Visible = true;
                }

            }
            // The ending of the trimmed, lower-cased path picks the format: one extension saves
            // with NoFlagsSet, the other with UseOOXMLFormat, and any other ending saves nothing
            // and leaves ispass false.
            if (GetFilePath().Trim().ToLower().EndsWith(StringDecoder.DecodeString(-72739092)))
            {
                ispass = fpSpread1.SaveExcel(GetFilePath(), ExcelSaveFlags.NoFlagsSet);

            }
            else if (GetFilePath().Trim().ToLower().EndsWith(StringDecoder.DecodeString(-72739103)))
            {
                ispass = fpSpread1.SaveExcel(GetFilePath(), ExcelSaveFlags.UseOOXMLFormat);

            }
            // Only a successful save clears the unsaved-changes flag, so after a failed save
            // closing still asks.
            if (ispass)
            {
                IsDataChange = false;

            }
            // Runs whether or not the save worked, restoring the hidden sheets.
            checkSheets();
        }
        return ispass;
    }
    /// <summary>
    /// Hides each sheet whose upper-cased name is neither fixed name nor the selected sheet; it
    /// never makes a sheet visible again, which is why saveexpress shows them itself.
    /// </summary>
    private void checkSheets()
    {
        {
            foreach (SheetView sheet in fpSpread1.Sheets)
            {
                if (sheet.SheetName.ToUpper() != FirstFixedSheetName && sheet.SheetName.ToUpper() != SecondFixedSheetName && sheet.SheetName.ToUpper() != this.GetSelectedSheet().ToUpper())
                {
                    sheet.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Checks every data row of the selected sheet and rebuilds the error tree. Row 0 holds headers
    /// and is skipped; each cell's value goes through the rule chain for its sheet and column, and
    /// every returned string is appended to strType. At the end strType decides whether the error
    /// panel is shown and whether Process is enabled.
    /// </summary>
    private void fillTreeView()
    {
        // Clearing the nodes and iCount means each run lists only its own errors, numbered from 1;
        // cell notes are not cleared here, each check clears its own cell's note when it passes.
        radTreeView1.Nodes.Clear();
        iCount = 0;
        string strType = string.Empty;
        string sheetName = GetSelectedSheet();
        // The check methods read fpSpread1.ActiveSheet, not this name, so the selected sheet has
        // to be made active before the loop.
        fpSpread1.ActiveSheet = fpSpread1.Sheets[sheetName];
        radProgressBar1.Visible = true;
        // The bar runs from 1 to NonEmptyRowCount; with 250 used rows Value1 goes from 1 to 249
        // and the text is updated at rows 10, 20 and so on up to 240.
        radProgressBar1.Maximum = fpSpread1.ActiveSheet.NonEmptyRowCount;
        radProgressBar1.Minimum = 1;
        radProgressBar1.Value1 = 1;
        radProgressBar1.Refresh();
        Application.DoEvents();
        // NonEmptyRowCount is a count, so i stops at the last used row index; row 0 is the header.
        for (int i = 1; i < fpSpread1.ActiveSheet.NonEmptyRowCount; i++)
        {
            radProgressBar1.Value1 = i;
            if (i % 10 == 0)
            {
                radProgressBar1.Text = string.Concat(StringDecoder.DecodeString(-72729227), i, StringDecoder.DecodeString(-72729299), radProgressBar1.Maximum);

                // DoEvents every 10 rows keeps the window painting during a long run; it also lets
                // other queued input, such as clicks, be handled in the middle of the loop.
                Application.DoEvents();
            }
            #region LoopforValidateData
            // j runs up to and including NonEmptyColumnCount; with 14 used columns that is indices
            // 0 to 14.
            for (int j = 0; j <= fpSpread1.ActiveSheet.NonEmptyColumnCount; j++)
            {
                // MyrowIdx takes the header text of column j on every row. The checks remove
                // IndexMark from it and use the rest to start their messages.
                MyrowIdx = CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[0, j].Text);
                // Value, not Text, is read here, so a date or number cell gives its stored value
                // through CellValueHelper.ToText; AreCellsEmpty and CountKeyRows read Text
                // instead.
                string strValue = CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[i, j].Value);

                // Primary sheet: column 0 is the key, columns 1 to 4 have required, character and
                // length rules, and columns 7 and 8 are required with length limits; other columns
                // are not checked.
                if (sheetName.ToUpper() == PrimarySheetName)
                {
                    if (j == 0)
                    {
                        strType += CheckKeyColumn(i, j, strValue);
                    }
                    else if (j == 1)
                    {
                        strType += CheckRequiredColumn1(i, j, strValue);
                        // The next check on a cell runs only if strType, trimmed, does not end
                        // with ErrorMark right after the previous append, so each cell usually
                        // reports one error at a time.
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            if (!CellValueHelper.IsEmpty(strValue))
                            {
                                strType += CHK010V44(MyrowIdx, i, j, strValue);
                                if (!strType.Trim().EndsWith(ErrorMark))
                                {
                                    strType += CHK070V44(i, j, strValue);
                                }
                            }
                            else
                            {
                                // An empty column 1 that passed the required check has its note
                                // cleared; CellMatching's return value is not added to strType.
                                CellMatching(i, j, strValue);
                            }
                        }
                    }
                    else if (j == 2)
                    {
                        strType += CheckRequiredColumn2(i, j, strValue);
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            strType += CHK030V44(MyrowIdx, i, j, strValue);
                            strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                        }
                    }
                    else if (j == 3)
                    {
                        strType += CheckRequiredColumn3(i, j, strValue);
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            strType += CHK010V44(MyrowIdx, i, j, strValue);
                            if (!strType.Trim().EndsWith(ErrorMark))
                            {
                                // For column 3 on this sheet CheckMaxLength applies the
                                // 85-character limit and then MatchCellPattern.
                                strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                            }
                        }
                    }
                    else if (j == 4)
                    {
                        // Column 4 has no required check: CheckNumericRange accepts 0 up to below
                        // 999999999999 on this sheet, then CHK010V44 allows digits only.
                        strType += CheckNumericRange(i, j, strValue);
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            strType += CHK010V44(MyrowIdx, i, j, strValue);
                        }
                    }
                    else if (j == 7)
                    {
                        // Columns 7 and 8 run both checks without the gate, so one cell can list
                        // two errors.
                        strType += CheckRequiredColumn7(i, j, strValue);
                        strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                    }
                    else if (j == 8)
                    {
                        strType += CheckRequiredColumn8(i, j, strValue);
                        strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                    }
                }
                else if (sheetName.ToUpper() == SecondarySheetName)
                {
                    // Secondary sheet: columns 0 to 2 use key and required checks, columns 3 to 6
                    // and 8 are checked only when filled, the date columns are checked for order,
                    // and column 13 depends on column 11.
                    if (j == 0)
                    {
                        strType += CheckKeyColumn(i, j, strValue);
                    }
                    else if (j == 1)
                    {
                        strType += CheckRequiredColumn1(i, j, strValue);
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            if (!CellValueHelper.IsEmpty(strValue))
                            {
                                strType += CHK010V44(MyrowIdx, i, j, strValue);
                                if (!strType.Trim().EndsWith(ErrorMark))
                                {
                                    strType += CHK070V44(i, j, strValue);
                                }
                            }
                            else
                            {
                                CellMatching(i, j, strValue);
                            }
                        }
                    }
                    else if (j == 2)
                    {
                        // Column 2 may be empty only on a blank row; a filled value must be one
                        // character and, through CheckAllowedValue, one of two values compared in
                        // upper case.
                        strType += CheckRequiredSecondaryColumn2(i, j, strValue);
                        if (!strType.Trim().EndsWith(ErrorMark))
                        {
                            if (!CellValueHelper.IsEmpty(strValue))
                            {
                                strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                                strType += CheckAllowedValue(MyrowIdx, i, j, strValue);
                            }
                            else
                            {
                                CellMatching(i, j, strValue);
                            }
                        }
                    }
                    else if (j == 3)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // Column 3, when filled: range check, then digits only, then the
                            // CHK020V44 prefix rule, each step gated on the previous one.
                            strType += CheckNumericRange(i, j, strValue);
                            if (!strType.Trim().EndsWith(ErrorMark))
                            {
                                strType += GC2CHKIDV44(MyrowIdx, i, j, strValue);
                                if (!strType.Trim().EndsWith(ErrorMark))
                                {
                                    strType += CHK020V44(MyrowIdx, i, j, strValue);
                                }
                            }
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 4)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // Column 4, when filled: at most 50 characters, then it must match the
                            // pattern in CheckPattern.
                            strType += CheckMaxLength(MyrowIdx, i, j, strValue);
                            if (!strType.Trim().EndsWith(ErrorMark))
                            {
                                strType += CheckPattern(MyrowIdx, i, j, strValue);
                            }
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 5)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // Column 5, when filled: ASCII letters, digits, spaces and dots only,
                            // then CHK060V44, which for this column only applies the 85-character
                            // limit.
                            strType += CHK01V44(MyrowIdx, i, j, strValue);
                            if (!strType.Trim().EndsWith(ErrorMark))
                            {
                                strType += CHK060V44(i, j, strValue);
                            }
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 6)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // Column 6, when filled: one character, one of two values in upper
                            // case.
                            strType += CheckSingleFlag(MyrowIdx, i, j, strValue);
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 8)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // Column 8 accepts three values in any case; an accepted value is
                            // written back in upper case.
                            string strUpper = CellValueHelper.ToText(strValue).Trim().ToUpper();
                            if (strUpper == StringDecoder.DecodeString(-72739166) || strUpper == StringDecoder.DecodeString(-72739142) || strUpper == StringDecoder.DecodeString(-72739150))
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Value = strValue.ToUpper();
                                CellMatching(i, j, strValue);
                            }
                            else
                            {
                                strType += SetCellError(i, j, StringDecoder.DecodeString(-72739190));
                            }
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 7 || j == 9 || j == 10 || j == 11 || j == 12)
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // A filled date column goes through CheckDateOrder; an empty one only
                            // has its note cleared.
                            strType += CheckDateOrder(i, j, strValue);
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else if (j == 13)
                    {
                        // Column 13 follows column 11 of the same row: with column 11 filled,
                        // column 13 is required and must be one of five values, stored back in
                        // upper case; with column 11 empty, column 13 must also be empty.
                        if (!CellValueHelper.IsEmpty(CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[i, 11].Value)))
                        {
                            string strUpper = CellValueHelper.ToText(strValue).Trim().ToUpper();
                            if (CellValueHelper.IsEmpty(CellValueHelper.ToText(strValue)))
                            {
                                strType += SetCellError(i, j, StringDecoder.DecodeString(-72739258));
                            }
                            else if (strUpper == StringDecoder.DecodeString(-72739301) || strUpper == StringDecoder.DecodeString(-72739309) || strUpper == StringDecoder.DecodeString(-72738837) || strUpper == StringDecoder.DecodeString(-72738845) || strUpper == StringDecoder.DecodeString(-72738821))
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Value = strValue.ToUpper();
                                CellMatching(i, j, strValue);
                            }
                            else
                            {
                                strType += SetCellError(i, j, StringDecoder.DecodeString(-72738829));
                            }
                        }
                        else
                        {
                            if (!CellValueHelper.IsEmpty(CellValueHelper.ToText(strValue)))
                            {
                                strType += SetCellError(i, j, StringDecoder.DecodeString(-72738954));
                            }
                            else
                            {
                                CellMatching(i, j, strValue);
                            }
                        }
                    }
                }
                else if (j == 0 || j == 1)
                {
                    strType += CheckRequiredColumn1(i, j, strValue);
                    if (!strType.Trim().EndsWith(ErrorMark))
                    {
                        if (!CellValueHelper.IsEmpty(strValue))
                        {
                            // CHK001V44 allows ASCII letters, digits, dots, hyphens and spaces;
                            // CHK070V44 then limits the length to 85 characters.
                            strType += CHK001V44(i, j, strValue);
                            if (!strType.Trim().EndsWith(ErrorMark))
                            {
                                strType += CHK070V44(i, j, strValue);
                            }
                        }
                        else
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                }
                else if (j == 3 || j == 2 || j == 5 || j == 6 || j == 7 || j == 8 || j == 14 || j == 15 || j == 16 || j == 13
                    || j == 12 || j == 4)
                {
                    // On these sheets the range is 0 up to below 9999999999 for every listed
                    // column, then DEPTCHKV44 requires the text to parse as a number.
                    strType += CheckNumericRange(i, j, strValue);
                    if (!strType.Trim().EndsWith(ErrorMark))
                    {
                        strType += DEPTCHKV44(MyrowIdx, i, j, strValue);
                    }

                }
                else if (j == 9)
                {
                    strType += DEPTCHKV44(MyrowIdx, i, j, strValue);
                    // The day limit comes from the sheet name: a given text is removed and the
                    // rest is parsed with DateTime.Parse, which throws if the rest is not a date,
                    // and nothing in this method catches it. For a sheet name giving February
                    // 2024, iDays is 29 and a value of 30 fails.
                    DateTime sheetDate = DateTime.Parse(CellValueHelper.ToText(fpSpread1.ActiveSheet.SheetName.Replace(StringDecoder.DecodeString(-72739018), string.Empty)));
                    int iDays = GetDaysInMonth(sheetDate.Month, sheetDate.Year);
                    // 0 is accepted along with 1 to iDays; a passing cell has its note cleared
                    // only if one is set.
                    if ((CellValueHelper.ToInt(strValue) >= 0) && CellValueHelper.ToInt(strValue) <= iDays)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Note != string.Empty)
                        {
                            CellMatching(i, j, strValue);
                        }
                    }
                    else
                    {
                        string strvar = string.Concat(StringDecoder.DecodeString(-72739058), iDays, StringDecoder.DecodeString(-72740632));
                        strType += SetCellError(i, j, strvar);
                    }
                }
                else if (j == 10 || j == 11)
                {
                    strType += CheckNumericRange(i, j, strValue);
                    if (!strType.Trim().EndsWith(ErrorMark))
                    {
                        strType += DEPTCHKV44(MyrowIdx, i, j, strValue);
                    }
                }
                else if (j == 18 || j == 20 || j == 21 || j == 22 || j == 23)
                {
                    if (!CellValueHelper.IsEmpty(strValue))
                    {
                        strType += CheckDateOrder(i, j, strValue);
                    }
                    else
                    {
                        CellMatching(i, j, strValue);
                    }
                }
                else
                {
                    // Any other column with a non-empty header shows a message box, once for each
                    // row, so such a column interrupts the run repeatedly.
                    if (!CellValueHelper.IsEmpty(MyrowIdx))
                    {
                        MessageBox.Show(MyrowIdx + StringDecoder.DecodeString(-72740609), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            #endregion

        }

        // Hides the progress bar and lets it repaint before a result message appears.
        radProgressBar1.Visible = false;
        Application.DoEvents();

        // Errors are detected by searching the whole strType for a marker text, not by counting
        // tree nodes.
        if (strType.Contains(StringDecoder.DecodeString(-72730852)))
        {
            MessageBox.Show(StringDecoder.DecodeString(-72740658), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            radButtonProcess.Enabled = false;
            // The error panel takes 30% of the container width: a 1000-pixel container gives a
            // 300-pixel panel.
            splitPanel2.SizeInfo.AbsoluteSize = new Size(((radSplitContainer1.Width * 30) / 100), splitPanel1.Height);
            splitPanel2.Visible = true;
        }
        else
        {
            // No errors: a message that depends on the rule set used, then Process is enabled and
            // the panel hidden.
            if (sheetName.ToUpper() == PrimarySheetName)
            {
                MessageBox.Show(StringDecoder.DecodeString(-72740735), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if (sheetName.ToUpper() == SecondarySheetName)
            {
                MessageBox.Show(StringDecoder.DecodeString(-72740819), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(StringDecoder.DecodeString(-72740402), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

            radButtonProcess.Enabled = true;
            splitPanel2.Visible = false;
            // While hidden the panel's absolute size shrinks to 1% of the width, 10 pixels for a
            // 1000-pixel container.
            splitPanel2.SizeInfo.AbsoluteSize = new Size(((radSplitContainer1.Width) / 100), splitPanel1.Height);
        }

    }

    /// <summary>
    /// Key column rules in order, stopping at the first failure: required unless the row is blank,
    /// numeric range, parses as a number, then unique in column 0. Returns ErrorMark on any failure
    /// and an empty string on success, after clearing the note.
    /// </summary>
    private string CheckKeyColumn(int irow, int icol, string strValue)
    {
        if (CheckRequiredColumn0(irow, icol, strValue).Trim().EndsWith(ErrorMark))
        {
            return ErrorMark;
        }
        if (CheckNumericRange(irow, icol, strValue).Trim().EndsWith(ErrorMark))
        {
            return ErrorMark;
        }
        if (DEPTCHKV44(MyrowIdx, irow, icol, strValue).EndsWith(ErrorMark))
        {
            return ErrorMark;
        }

        // CountKeyRows counts the data rows whose column 0 text equals this value, including
        // this row, so any count above 1 means a duplicate key. Every key rescans the whole sheet:
        // 2,000 rows means about 4 million cell reads.
        string sComputedValue = CountKeyRows(strValue);
        if (CellValueHelper.ToInt(sComputedValue) > 1)
        {
            return SetCellError(irow, icol, StringDecoder.DecodeString(-72739124));
        }

        CellMatching(irow, icol, strValue);
        return string.Empty;
    }

    /// <summary>
    /// Central failure path: puts the message in the cell's note, adds a numbered tree node
    /// pointing at the cell, and returns ErrorMark so the caller's gate skips further checks on
    /// that cell.
    /// </summary>
    private string SetCellError(int irow, int icol, string strNote)
    {
        fpSpread1.ActiveSheet.Cells[irow, icol].Note = strNote;
        ErrorTreeNode(irow, icol, strNote);
        return ErrorMark;
    }

    /// <summary>
    /// Reads the displayed text and stops at the first column for which CellValueHelper.IsEmpty is
    /// false.
    /// </summary>
    private bool AreCellsEmpty(int irow, params int[] columns)
    {
        foreach (int col in columns)
        {
            if (!CellValueHelper.IsEmpty(fpSpread1.ActiveSheet.Cells[irow, col].Text))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// ASCII letters and digits only; accented letters and other scripts fail, unlike
    /// char.IsLetterOrDigit.
    /// </summary>
    private static bool IsLetterOrDigit(char c)
    {
        return (c >= '0' && c <= '9')
            || (c >= 'A' && c <= 'Z')
            || (c >= 'a' && c <= 'z');
    }

    private static bool IsDigit(char c)
    {
        return c >= '0' && c <= '9';
    }

    /// <summary>
    /// Tests each character with isAllowed; the first one that fails sets errMsg on the cell and
    /// returns ErrorMark. Each allowed character clears the note, so a passing non-empty value ends
    /// with no note. An empty string skips the loop and returns PassMark without touching the note.
    /// With CHK01V44, "A1 B." passes and "A1-B" fails at '-'.
    /// </summary>
    private string CheckCharacters(int irow, int icol, string strValue, Func<char, bool> isAllowed, string errMsg)
    {
        foreach (char c in strValue)
        {
            if (isAllowed(c))
            {
                CellMatching(irow, icol, strValue);
            }
            else
            {
                return SetCellError(irow, icol, errMsg);
            }
        }
        return PassMark;
    }

    /// <summary>
    /// Values longer than one character fail with a length message; for column 6 the upper-cased
    /// value must equal one of two texts; any other column passes after the length test.
    /// </summary>
    private string CheckSingleFlag(string IdxValue, int irow, int icol, string strValue)
    {
        // Both messages start with the header text with IndexMark removed.
        string strLength = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72740455);
        string strAllowed = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72740495);
        if (strValue.Length > 1)
        {
            return SetCellError(irow, icol, strLength);
        }
        if (icol == 6)
        {
            if (strValue.ToUpper() == StringDecoder.DecodeString(-72739142) || strValue.ToUpper() == StringDecoder.DecodeString(-72739309))
            {
                CellMatching(irow, icol, strValue);
                return PassMark;
            }
            return SetCellError(irow, icol, strAllowed);
        }
        return PassMark;
    }

    /// <summary>
    /// Allows ASCII letters, digits, spaces and dots.
    /// </summary>
    private string CHK01V44(string IdxValue, int irow, int iCol, string strValue)
    {
        string errMsg = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72740588);
        return CheckCharacters(irow, iCol, strValue, c => IsLetterOrDigit(c) || c == ' ' || c == '.', errMsg);
    }

    private string CHK060V44(int irow, int icol, string strValue)
    {
        return CheckLengthAndPattern(irow, icol, strValue, StringDecoder.DecodeString(-72740102));
    }

    private string CHK070V44(int irow, int icol, string strValue)
    {
        return CheckLengthAndPattern(irow, icol, strValue, StringDecoder.DecodeString(-72741596));
    }

    /// <summary>
    /// Values over 85 characters fail with the given message (86 characters fail, 85 pass); only
    /// column 1 then gets the pattern check, so for other columns this is a length check alone.
    /// </summary>
    private string CheckLengthAndPattern(int irow, int icol, string strValue, string strLengthMessage)
    {
        if (strValue.Length > 85)
        {
            return SetCellError(irow, icol, strLengthMessage);
        }
        if (icol == 1)
        {
            return MatchCellPattern(irow, icol, strValue);
        }
        return PassMark;
    }

    /// <summary>
    /// Regex.Match finds the pattern anywhere in the value unless the pattern itself is anchored.
    /// On a match the note is cleared; with no match an empty value still passes and a non-empty
    /// one fails.
    /// </summary>
    private string MatchCellPattern(int irow, int icol, string strValue)
    {
        Regex r = new Regex(StringDecoder.DecodeString(-72740205));
        Match m = r.Match(strValue);
        if (m.Success)
        {
            if (fpSpread1.ActiveSheet.Cells[irow, icol].Note != string.Empty)
            {
                CellMatching(irow, icol, strValue);
            }
        }
        else if (!CellValueHelper.IsEmpty(strValue))
        {
            return SetCellError(irow, icol, StringDecoder.DecodeString(-72740167));
        }
        return PassMark;
    }

    /// <summary>
    /// Same search as MatchCellPattern with another pattern, but a non-matching value always fails
    /// here; fillTreeView only calls it for filled cells.
    /// </summary>
    private string CheckPattern(string IdxValue, int irow, int icol, string strValue)
    {
        string strValidation = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72740253);
        Regex r = new Regex(StringDecoder.DecodeString(-72740305));
        Match m = r.Match(strValue);
        if (m.Success)
        {
            CellMatching(irow, icol, strValue);
        }
        else
        {
            return SetCellError(irow, icol, strValidation);
        }
        return PassMark;
    }

    /// <summary>
    /// A value passes when it does not start with the first text or when it starts with the second;
    /// only a value starting with the first text and not the second fails.
    /// </summary>
    private string CHK020V44(string IdxValue, int irow, int icol, string strValue)
    {
        string errMsg = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72739869);
        if (!CellValueHelper.ToText(strValue).StartsWith(StringDecoder.DecodeString(-72739883)) || CellValueHelper.ToText(strValue).StartsWith(StringDecoder.DecodeString(-72730860)))
        {
            CellMatching(irow, icol, strValue);
        }
        else
        {
            return SetCellError(irow, icol, errMsg);
        }
        return PassMark;
    }

    /// <summary>
    /// Digits 0 to 9 only, so signs, decimal points and spaces fail.
    /// </summary>
    private string GC2CHKIDV44(string IdxValue, int iRow, int icol, string strValue)
    {
        string strVariable = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72740588);
        return CheckCharacters(iRow, icol, strValue, IsDigit, strVariable);
    }

    /// <summary>
    /// The upper-cased value must equal one of two texts; anything else gets a note built from the
    /// header text.
    /// </summary>
    private string CheckAllowedValue(string IdxValue, int irow, int icol, string strValue)
    {
        string strVar = IdxValue + StringDecoder.DecodeString(-72739924);
        if (CellValueHelper.ToText(strValue).ToUpper() == StringDecoder.DecodeString(-72739991) || CellValueHelper.ToText(strValue).ToUpper() == StringDecoder.DecodeString(-72739999))
        {
            CellMatching(irow, icol, strValue);
        }
        else
        {
            return SetCellError(irow, icol, strVar);
        }
        return PassMark;
    }

    /// <summary>
    /// An empty column 2 on the secondary sheet passes only when every listed cell of the row is
    /// empty, so blank rows below the data pass; a filled value passes here and the caller checks
    /// it further.
    /// </summary>
    private string CheckRequiredSecondaryColumn2(int irow, int icol, string strValue)
    {
        if (CellValueHelper.IsEmpty(strValue))
        {
            if (AreCellsEmpty(irow, 0, 1, 3, 4, 16, 6, 7, 9, 10, 11, 12, 13))
            {
                CellMatching(irow, icol, strValue);
                return PassMark;
            }
            return SetCellError(irow, icol, StringDecoder.DecodeString(-72739975));
        }
        return PassMark;
    }

    private string CHK030V44(string IdxValue, int irow, int iCol, string strValue)
    {
        // Allows ASCII letters, digits and '/'; the message starts with the full header text.
        string errMsg = IdxValue + StringDecoder.DecodeString(-72740060);
        return CheckCharacters(irow, iCol, strValue, c => IsLetterOrDigit(c) || c == '/', errMsg);
    }

    /// <summary>
    /// Scans rows 1 to NonEmptyRowCount - 1, the same range fillTreeView checks. A value found in
    /// rows 3 and 7 gives "2", so both rows get the note when each is checked. The count is
    /// returned as text and read back through CellValueHelper.ToInt.
    /// </summary>
    private string CountKeyRows(string cellData)
    {
        int ii = 0;
        for (int j = 1; j < fpSpread1.ActiveSheet.NonEmptyRowCount; j++)
        {
            string strCell = CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[j, 0].Text);
            // Empty values never count, so blank rows are not duplicates of each other; the
            // comparison is exact and case-sensitive.
            if (cellData == strCell && !CellValueHelper.IsEmpty(cellData) && !CellValueHelper.IsEmpty(strCell))
            {
                ii += 1;
            }
        }
        return ii.ToString();
    }

    /// <summary>
    /// Picks an upper bound and the columns with a special rule from the sheet and column, then
    /// accepts values where CellValueHelper.VerifyNumber gives at least 0 and less than the bound.
    /// The bound is exclusive: in column 0, 9999998 passes and 9999999 fails.
    /// </summary>
    private string CheckNumericRange(int irow, int icol, string strValue)
    {
        string strPrefix = MyrowIdx.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72741638);
        long maxValue;
        bool isLimitedColumn;
        string sheetName = GetSelectedSheet().ToUpper();
        // Primary sheet: key column 0 below 9999999, column 4 below 999999999999, every other
        // column below 9999999999.
        if (sheetName == PrimarySheetName)
        {
            isLimitedColumn = icol == 0 || icol == 4;
            if (icol == 0)
            {
                maxValue = 9999999L;
            }
            else if (icol == 4)
            {
                maxValue = 999999999999L;
            }
            else
            {
                maxValue = 9999999999L;
            }
        }
        else if (sheetName == SecondarySheetName)
        {
            isLimitedColumn = icol == 0 || icol == 3;
            maxValue = icol == 0 ? 9999999L : 9999999999L;
        }
        else
        {
            isLimitedColumn = icol == 0;
            maxValue = icol == 0 ? 9999999L : 9999999999L;
        }

        // In the special columns one exact text fails at once with the range message, before the
        // numeric test.
        if (isLimitedColumn && strValue == StringDecoder.DecodeString(-72730860))
        {
            return SetRangeError(irow, icol, strPrefix, maxValue);
        }

        if (CellValueHelper.VerifyNumber(strValue) >= 0d && CellValueHelper.VerifyNumber(strValue) < maxValue)
        {
            // A passing cell that still carries a note has it cleared.
            if (fpSpread1.ActiveSheet.Cells[irow, icol].Note != string.Empty)
            {
                CellMatching(irow, icol, strValue);
            }
            return PassMark;
        }
        return SetRangeError(irow, icol, strPrefix, maxValue);
    }

    /// <summary>
    /// The note gets the prefix, a joining text, the bound and a closing text; the tree node shows
    /// the same message without the closing text.
    /// </summary>
    private string SetRangeError(int irow, int icol, string strPrefix, long maxValue)
    {
        fpSpread1.ActiveSheet.Cells[irow, icol].Note = string.Concat(strPrefix, StringDecoder.DecodeString(-72730876), maxValue, StringDecoder.DecodeString(-72731563));
        ErrorTreeNode(irow, icol, string.Concat(strPrefix, StringDecoder.DecodeString(-72730876), maxValue));
        return ErrorMark;
    }

    /// <summary>
    /// True only when the first cell's date is strictly before the second's; equal dates return
    /// false and so fail the order checks.
    /// </summary>
    private bool IsEarlier(int irow, int firstCol, int secondCol)
    {
        string strFirst = CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[irow, firstCol].Value);
        string strSecond = CellValueHelper.ToText(fpSpread1.ActiveSheet.Cells[irow, secondCol].Value);
        return CellValueHelper.ToDate(strFirst) < CellValueHelper.ToDate(strSecond);
    }

    /// <summary>
    /// Dates after a threshold date are checked for parsing and order; dates at or before it fail
    /// unless they equal one other given date.
    /// </summary>
    private string CheckDateOrder(int irow, int icol, string strValue)
    {
        DateTime dtValue = CellValueHelper.ToDate(strValue);
        if (dtValue > CellValueHelper.ToDate(StringDecoder.DecodeString(-72741723)))
        {
            DateTime parsed;
            string strStartMsg = StringDecoder.DecodeString(-72741708);
            string strInvalid = StringDecoder.DecodeString(-72741765) + MyrowIdx + StringDecoder.DecodeString(-72741810);
            string strEndMsg = StringDecoder.DecodeString(-72741849);
            // DateTime.TryParse uses the current culture, so the accepted formats follow the
            // machine's settings.
            if (!DateTime.TryParse(strValue, out parsed))
            {
                return SetCellError(irow, icol, strInvalid);
            }

            if (fpSpread1.ActiveSheet.Cells[irow, icol].Note != string.Empty)
            {
                CellMatching(irow, icol, strValue);
            }

            // Secondary sheet: column 7 must be before column 9, column 11 after column 9, and
            // column 12 after column 10; columns 9 and 10 get no order check of their own.
            if (GetSelectedSheet().ToUpper() == SecondarySheetName)
            {
                if (icol == 7)
                {
                    if (IsEarlier(irow, 7, 9))
                    {
                        CellMatching(irow, icol, strValue);
                    }
                    else
                    {
                        return SetCellError(irow, icol, strStartMsg);
                    }
                }
                if (icol == 11)
                {
                    if (IsEarlier(irow, 9, 11))
                    {
                        CellMatching(irow, icol, strValue);
                    }
                    else
                    {
                        return SetCellError(irow, icol, strEndMsg);
                    }
                }
                if (icol == 12)
                {
                    if (IsEarlier(irow, 10, 12))
                    {
                        CellMatching(irow, icol, strValue);
                        return PassMark;
                    }
                    return SetCellError(irow, icol, strEndMsg);
                }
                return PassMark;
            }

            // Other sheets: column 18 before column 20, column 22 after column 20, and column 23
            // after column 21; columns 20 and 21 are only checked for parsing.
            if (icol == 18)
            {
                if (IsEarlier(irow, 18, 20))
                {
                    CellMatching(irow, icol, strValue);
                }
                else
                {
                    return SetCellError(irow, icol, strStartMsg);
                }
            }
            if (icol == 22)
            {
                if (IsEarlier(irow, 20, 22))
                {
                    CellMatching(irow, icol, strValue);
                }
                else
                {
                    return SetCellError(irow, icol, strEndMsg);
                }
            }
            if (icol == 23)
            {
                if (IsEarlier(irow, 21, 23))
                {
                    CellMatching(irow, icol, strValue);
                    return PassMark;
                }
                return SetCellError(irow, icol, strEndMsg);
            }
            return PassMark;
        }
        // Not after the threshold: fails unless it equals the second date; the note and the tree
        // node use different message texts.
        if (dtValue != CellValueHelper.ToDate(StringDecoder.DecodeString(-72741403)))
        {
            fpSpread1.ActiveSheet.Cells[irow, icol].Note = StringDecoder.DecodeString(-72741388);
            ErrorTreeNode(irow, icol, StringDecoder.DecodeString(-72741462));
            return ErrorMark;
        }
        return PassMark;
    }

    /// <summary>
    /// A value passes if double.TryParse accepts it, or if CellValueHelper.IsEmpty is true for it.
    /// TryParse follows the current culture's decimal and group separators.
    /// </summary>
    private string DEPTCHKV44(string IdxValue, int irow, int icol, string strValue)
    {
        string strTemp = IdxValue.Replace(IndexMark, string.Empty) + StringDecoder.DecodeString(-72741479);
        double a = 0;

        if (double.TryParse(strValue, out a))
        {
            CellMatching(irow, icol, strValue);
            return PassMark;
        }
        // A value that does not parse and has no note gets this check's message; if an earlier
        // check already left a note, that note stays and its text is listed again in the tree.
        if (!CellValueHelper.IsEmpty(strValue))
        {
            if (CellValueHelper.IsEmpty(fpSpread1.ActiveSheet.Cells[irow, icol].Note))
            {
                return SetCellError(irow, icol, strTemp);
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[irow, icol].Note = fpSpread1.ActiveSheet.Cells[irow, icol].Note;
                ErrorTreeNode(irow, icol, fpSpread1.ActiveSheet.Cells[irow, icol].Note);
                return ErrorMark;
            }
        }
        return PassMark;
    }

    /// <summary>
    /// Per-sheet length limits counted in characters: primary column 2 up to 16, 3 up to 85 then
    /// MatchCellPattern, 4 up to 12, 7 up to 15, 8 up to 11; secondary column 2 one, 4 up to 50, 5
    /// one. Any other sheet or column passes; 17 characters in primary column 2 fail.
    /// </summary>
    private string CheckMaxLength(string IdxValue, int irow, int icol, string strValue)
    {
        string strPrefix = IdxValue.Replace(IndexMark, string.Empty);
        string sheetName = GetSelectedSheet().ToUpper();
        if (sheetName == PrimarySheetName)
        {
            if (icol == 2)
            {
                if (strValue.Length > 16)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741611));
                }
                return PassMark;
            }
            if (icol == 3)
            {
                if (strValue.Length > 85)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741611));
                }
                return MatchCellPattern(irow, icol, strValue);
            }
            if (icol == 4)
            {
                if (strValue.Length > 12)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741130));
                }
                return PassMark;
            }
            if (icol == 7)
            {
                if (strValue.Length > 15)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741165));
                }
                return PassMark;
            }
            if (icol == 8)
            {
                if (strValue.Length > 11)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741236));
                }
                return PassMark;
            }
            return PassMark;
        }
        if (sheetName == SecondarySheetName)
        {
            if (icol == 2)
            {
                if (strValue.Length > 1)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741271));
                }
                return PassMark;
            }
            if (icol == 4)
            {
                if (strValue.Length > 50)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741301));
                }
                return PassMark;
            }
            if (icol == 5)
            {
                if (strValue.Length > 1)
                {
                    return SetCellError(irow, icol, strPrefix + StringDecoder.DecodeString(-72741340));
                }
                return PassMark;
            }
            return PassMark;
        }
        return PassMark;
    }

    /// <summary>
    /// Allows ASCII letters, digits, dots, hyphens and spaces; its message does not include the
    /// header text.
    /// </summary>
    private string CHK001V44(int irow, int iCol, string strValue)
    {
        string errMsg = StringDecoder.DecodeString(-72741375);
        return CheckCharacters(irow, iCol, strValue, c => IsLetterOrDigit(c) || c == '.' || c == '-' || c == ' ', errMsg);
    }

    /// <summary>
    /// Columns 1 and 3 allow ASCII letters, digits, dots and spaces, with the header text used
    /// twice in the message; column 4 allows digits only; other columns pass.
    /// </summary>
    private string CHK010V44(string IdxValue, int irow, int iCol, string strValue)
    {
        string strPrefix = IdxValue.Replace(IndexMark, string.Empty);
        if (iCol == 1 || iCol == 3)
        {
            string strValidation = strPrefix + StringDecoder.DecodeString(-72740952) + strPrefix;
            return CheckCharacters(irow, iCol, strValue, c => IsLetterOrDigit(c) || c == '.' || c == ' ', strValidation);
        }
        else if (iCol == 4)
        {
            string strValidation = strPrefix + StringDecoder.DecodeString(-72741024);
            return CheckCharacters(irow, iCol, strValue, IsDigit, strValidation);
        }

        return PassMark;
    }

    /// <summary>
    /// Marks a cell as passing by removing its note; the tree is left alone, since fillTreeView
    /// rebuilds it on each run.
    /// </summary>
    private string CellMatching(int irow, int icol, string strValue)
    {
        fpSpread1.ActiveSheet.Cells[irow, icol].Note = null;
        return PassMark;
    }

    /// <summary>
    /// Month lengths: 31 for months 1, 3, 5, 7, 8, 10 and 12, 30 for 4, 6, 9 and 11, and February
    /// 29 when the year divides by 4 and not by 100, unless it divides by 400. So 2000 and 2024
    /// give 29, 1900 and 2023 give 28.
    /// </summary>
    public int GetDaysInMonth(int month, int year)
    {
        // Months outside 1 to 12 throw ArgumentOutOfRangeException.
        if (month < 1 || month > 12)
        {
            throw new ArgumentOutOfRangeException(StringDecoder.DecodeString(-72742408), month, StringDecoder.DecodeString(-72742452));
        }
        if (1 == month
            || 3 == month
            || 5 == month
            || 7 == month
            || 8 == month
            || 10 == month
            || 12 == month)
        {
            return 31;
        }
        else
        {
            if (2 == month)
            {
                if (year % 4 == 0)
                {
                    if (year % 400 == 0)
                    {
                        return 29;
                    }
                    else
                    {
                        if (year % 100 == 0)
                        {
                            return 28;
                        }
                        else
                        {
                            return 29;
                        }
                    }
                }
                else
                {
                    return 28;

                }
            }
        }
        return 30;
    }

    /// <summary>
    /// Node text is the incremented iCount, a separator and the message; Tag joins row and column
    /// with another separator, which the tree's selection handler splits to move to the cell. Nodes
    /// are added in the order errors are found, row by row from left to right.
    /// </summary>
    private void ErrorTreeNode(int row, int col, string strErr)
    {
        RadTreeNode tNode = new RadTreeNode(string.Concat((iCount = iCount + 1), StringDecoder.DecodeString(-72742485), strErr));
        tNode.Tag = string.Concat(row, StringDecoder.DecodeString(-72742467), col);
        radTreeView1.Nodes.Add(tNode);
    }


    private void radTreeView1_MouseEnter(object sender, EventArgs e)
    {

    }

    private void fpSpread1_KeyUp(object sender, KeyEventArgs e)
    {
        // Delete clears every selected cell, or the active cell when nothing is selected. The
        // first fixed sheet is never cleared, the second fixed sheet only past row 5 and column 1,
        // and other sheets everywhere except the header row.
        if (e.KeyCode == Keys.Delete)
        {

            // GetSelection(0) gives only the first selection range, so further ranges of a
            // multi-selection are not cleared; with no selection the active cell is used.
            CellRange r = fpSpread1.ActiveSheet.GetSelection(0);
            int RowIdx = 0;
            int RowCount = 0;
            int ColIdx = 0;
            int ColCount = 0;
            if (r == null)
            {
                RowIdx = fpSpread1.ActiveSheet.ActiveCell.Row.Index;
                RowCount = 1;
                ColIdx = fpSpread1.ActiveSheet.ActiveCell.Column.Index;
                ColCount = 1;
            }
            else
            {
                RowIdx = r.Row;
                RowCount = r.RowCount;
                ColIdx = r.Column;
                ColCount = r.ColumnCount;
            }

            // On a general sheet, a selection of rows 0 to 2 in column 4 clears rows 1 and 2 and
            // keeps the header; on the second fixed sheet, row 6 column 2 is the first cell that
            // can be cleared.
            for (int i = RowIdx; i < RowIdx+RowCount; i++)
            {
                for (int j = ColIdx; j < ColIdx+ColCount; j++)
                {
                    if (!(fpSpread1.ActiveSheet.SheetName.ToUpper() == FirstFixedSheetName))
                    {
                        if ((fpSpread1.ActiveSheet.SheetName.ToUpper() == SecondFixedSheetName))
                        {
                            if (i > 5 && j > 1)
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = string.Empty;
                            }
                        }
                        else
                        {
                            if (i > 0)
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = string.Empty;
                            }
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// An empty key passes only when every listed column of the row is empty, so blank rows below
    /// the data pass; any filled cell in the list makes the empty key an error. A filled value
    /// returns PassMark and is checked further by the caller.
    /// </summary>
    private string CheckRequiredColumn0(int irow, int icol, string strValue)
    {
        if (CellValueHelper.IsEmpty(strValue))
        {
            bool rowEmpty;
            if (GetSelectedSheet().ToUpper() == PrimarySheetName)
            {
                rowEmpty = AreCellsEmpty(irow, 1, 2, 3, 4, 5, 6, 7, 8);
            }
            else if (GetSelectedSheet().ToUpper() == SecondarySheetName)
            {
                rowEmpty = AreCellsEmpty(irow, 1, 2, 3, 4, 16, 6, 7, 9, 10, 11, 12, 13);
            }
            else
            {
                // For other sheets the list leaves out column 2 and reaches as far as column 24.
                rowEmpty = AreCellsEmpty(irow, 1, 3, 4, 13, 14, 11, 15, 4, 6, 9, 7, 5, 8, 16, 19, 9, 24, 10, 17);
            }
            if (rowEmpty)
            {
                CellMatching(irow, icol, strValue);
                return PassMark;
            }
            return SetCellError(irow, icol, StringDecoder.DecodeString(-72742498));
        }
        return PassMark;
    }

    /// <summary>
    /// Same rule as CheckRequiredColumn0 for column 1, with column 0 in the lists in place of
    /// column 1, and its own message.
    /// </summary>
    private string CheckRequiredColumn1(int irow, int icol, string strValue)
    {
        if (CellValueHelper.IsEmpty(strValue))
        {
            bool rowEmpty;
            if (GetSelectedSheet().ToUpper() == PrimarySheetName)
            {
                rowEmpty = AreCellsEmpty(irow, 0, 2, 3, 4, 5, 6, 7, 8);
            }
            else if (GetSelectedSheet().ToUpper() == SecondarySheetName)
            {
                rowEmpty = AreCellsEmpty(irow, 0, 2, 3, 4, 16, 6, 7, 9, 10, 11, 12, 13);
            }
            else
            {
                rowEmpty = AreCellsEmpty(irow, 0, 3, 4, 13, 14, 11, 15, 4, 6, 9, 7, 5, 8, 16, 19, 9, 24, 10, 17);
            }
            if (rowEmpty)
            {
                CellMatching(irow, icol, strValue);
                return PassMark;
            }
            return SetCellError(irow, icol, StringDecoder.DecodeString(-72742534));
        }
        return PassMark;
    }

    private string CheckRequiredColumn2(int irow, int icol, string strValue)
    {
        // Primary column 2 is required unless columns 0, 1 and 3 to 8 are all empty; columns 3, 7
        // and 8 below follow the same pattern with their own message and column list.
        return CheckRequiredInRow(irow, icol, strValue, StringDecoder.DecodeString(-72742576), 0, 1, 3, 4, 5, 6, 7, 8);
    }

    private string CheckRequiredColumn3(int irow, int icol, string strValue)
    {
        return CheckRequiredInRow(irow, icol, strValue, StringDecoder.DecodeString(-72742647), 0, 1, 2, 4, 5, 6, 7, 8);
    }

    private string CheckRequiredColumn7(int irow, int icol, string strValue)
    {
        return CheckRequiredInRow(irow, icol, strValue, StringDecoder.DecodeString(-72742176), 0, 1, 2, 3, 4, 5, 6, 8);
    }

    private string CheckRequiredColumn8(int irow, int icol, string strValue)
    {
        return CheckRequiredInRow(irow, icol, strValue, StringDecoder.DecodeString(-72742183), 0, 1, 2, 3, 4, 5, 6, 7);
    }

    /// <summary>
    /// An empty value passes and clears its note only if every column in otherColumns is empty; a
    /// filled value returns PassMark without changing the note, leaving later checks to clear it.
    /// </summary>
    private string CheckRequiredInRow(int irow, int icol, string strValue, string strMessage, params int[] otherColumns)
    {
        if (CellValueHelper.IsEmpty(strValue))
        {
            if (AreCellsEmpty(irow, otherColumns))
            {
                CellMatching(irow, icol, strValue);
                return PassMark;
            }
            return SetCellError(irow, icol, strMessage);
        }
        return PassMark;
    }

    private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
    {

    }
    private void SheetValidationForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Cancelling the close keeps the form open when the user picks Cancel or the save fails.
        if (!ExitSpreadSheet())
        {
            e.Cancel = true;
            return;
        }
    }

    /// <summary>
    /// With no unsaved edits it allows closing at once. With edits: Yes saves and allows closing
    /// only if saveexpress succeeds, No closes without saving, Cancel keeps the form open, and any
    /// other result allows closing.
    /// </summary>
    private bool ExitSpreadSheet()
    {
        if (IsDataChange)
        {
            DialogResult result = MessageBox.Show(StringDecoder.DecodeString(-72742219), RegistrationState.ConfigKeyName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if (saveexpress())
                {
                    return true;

                }
                else
                {
                    MessageBox.Show(StringDecoder.DecodeString(-72739460), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

            }
            else if (result == DialogResult.No)
            {
                return true;
            }
            else if (result == DialogResult.Cancel)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Sets the cell type of the cell being entered, following the same rules as Load but per cell.
    /// On general sheets row 0 is left alone so headers keep their text; columns 18 and 20 to 23
    /// get dates, 3 to 15 whole numbers up to 9999999999, and 0 text. On the two specific sheets
    /// column 0 gets whole numbers up to 9999999, and the secondary sheet also gets dates in 7 and
    /// 9 to 12; fixed sheets are not changed.
    /// </summary>
    private void fpSpread1_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
    {
        if (fpSpread1.ActiveSheet.SheetName.ToUpper() != FirstFixedSheetName && fpSpread1.ActiveSheet.SheetName.ToUpper() != SecondFixedSheetName && fpSpread1.ActiveSheet.SheetName.ToUpper() != PrimarySheetName && fpSpread1.ActiveSheet.SheetName.ToUpper() != SecondarySheetName
            && e.Row > 0)
        {
            if (e.Column == 18 || e.Column == 20 || e.Column == 21 || e.Column == 22 || e.Column == 23)
            {
                // A new cell type object is created each time a cell is entered, with the same
                // date limits and format as in Load.
                DateTimeCellType cellDateTimeFor = new DateTimeCellType();
                cellDateTimeFor.DateSeparator = StringDecoder.DecodeString(-72732502);
                cellDateTimeFor.DateTimeFormat = DateTimeFormat.UserDefined;
                cellDateTimeFor.MaximumDate = new DateTime(2100, 1, 1);
                cellDateTimeFor.MinimumDate = new DateTime(1800, 12, 31);
                cellDateTimeFor.SimpleEdit = true;
                cellDateTimeFor.UserDefinedFormat = StringDecoder.DecodeString(-72729295);

                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellDateTimeFor;

            }
            else if (e.Column >= 3 && e.Column <= 15)
            {
                NumberCellType cellDecimelFor = new NumberCellType();

                cellDecimelFor.DecimalPlaces = 0;
                cellDecimelFor.MinimumValue = 0;
                cellDecimelFor.MaximumValue = 9999999999;
                cellDecimelFor.Separator = StringDecoder.DecodeString(-72729287);
                cellDecimelFor.ShowSeparator = false;

                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellDecimelFor;

            }
            else if (e.Column == 0)
            {
                TextCellType cellTextFor = new TextCellType();
                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellTextFor;
            }
        }
        else if (fpSpread1.ActiveSheet.SheetName.ToUpper() == PrimarySheetName)
        {
            if (e.Column == 0)
            {
                NumberCellType cellDecimelFor100 = new NumberCellType();
                cellDecimelFor100.DecimalPlaces = 0;
                cellDecimelFor100.MaximumValue = 9999999;
                cellDecimelFor100.MinimumValue = 0;
                cellDecimelFor100.Separator = StringDecoder.DecodeString(-72729287);
                cellDecimelFor100.ShowSeparator = false;
                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellDecimelFor100;
            }
        }

        else if (fpSpread1.ActiveSheet.SheetName.ToUpper() == SecondarySheetName)
        {
            if (e.Column == 0)
            {
                NumberCellType cellDecimelFor100 = new NumberCellType();
                cellDecimelFor100.DecimalPlaces = 0;
                cellDecimelFor100.MaximumValue = 9999999;
                cellDecimelFor100.MinimumValue = 0;
                cellDecimelFor100.Separator = StringDecoder.DecodeString(-72729287);
                cellDecimelFor100.ShowSeparator = false;
                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellDecimelFor100;
            }
            else if (e.Column == 7 || e.Column == 9 || e.Column == 10 || e.Column == 11 || e.Column == 12)
            {
                DateTimeCellType cellDateTimeFor = new DateTimeCellType();
                cellDateTimeFor.DateSeparator = StringDecoder.DecodeString(-72732502);
                cellDateTimeFor.DateTimeFormat = DateTimeFormat.UserDefined;
                cellDateTimeFor.MaximumDate = new DateTime(2100, 1, 1);
                cellDateTimeFor.MinimumDate = new DateTime(1800, 12, 31);
                cellDateTimeFor.SimpleEdit = true;
                cellDateTimeFor.UserDefinedFormat = StringDecoder.DecodeString(-72729295);

                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType = cellDateTimeFor;
            }
        }
    }
    private void fpSpread1_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
    {

    }
}
