/*
 * Exports one sheet of a FarPoint spread to a comma-separated text file that the user picks, in
 * one of three row layouts chosen by the type string passed to the constructor. The caller builds
 * the form with the spread and the type, calls SetSelectedName, then shows it. Load puts that name
 * in the sheet list as its only, locked entry, except for ELK18A, which hides the list. btnFile
 * fills the read-only path box through a save dialog. btnCreate checks the inputs, finds the first
 * sheet that matches the list text or the type, turns its rows into lines, writes the file and
 * closes the form. Progress is shown on the UI thread by pumping messages with
 * Application.DoEvents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread;
using Telerik.WinControls.UI;

public sealed class SheetExportForm : RadForm
{
    /// <summary>
    /// Spread whose Sheets collection btnCreate_Click scans. It is supplied once by the constructor
    /// and only read afterwards.
    /// </summary>
    private FpSpread mySheet;
    /// <summary>
    /// Export type that drives the layout, the sheet match and the row format. Every comparison
    /// upper-cases it first, so "elk18a" behaves like "ELK18A". It must not be null, because each
    /// of those comparisons calls ToUpper on it.
    /// </summary>
    private string Type;
    public SheetValidationForm Host;
    /// <summary>
    /// Sheet name set by SetSelectedName and copied into the sheet list when the form loads.
    /// </summary>
    private string mySheetName;
    private IContainer components = null;

    private RadLabel lblSheet;
    private RadButton btnFile;
    private RadTextBox txtPath;
    private RadLabel lblFilePath;
    private RadButton btnCreate;
    private RadButton btnCancel;
    private RadGroupBox radGroupBox1;

    /// <summary>
    /// Holds at most one item, mySheetName, and is disabled after Load, so the user cannot change
    /// the choice.
    /// </summary>
    private RadDropDownList cmbSheetName;
    private RadProgressBar radProgressBar1;

    /// <summary>
    /// InitializeComponent has to run before ApplyTypeLayout, because ApplyTypeLayout changes
    /// controls that only exist once the designer code has created them.
    /// </summary>
    public SheetExportForm(FpSpread sSheet, string sType)
    {
        InitializeComponent();
        mySheet = sSheet;        
        Type = sType;
        ApplyTypeLayout();
       
    }

    /// <summary>
    /// For ELK18A and ELKP90A the sheet label and list are hidden and the path label names the file
    /// kind. Every other type keeps the designer text "View File  Path:" and a visible sheet list.
    /// </summary>
    private void ApplyTypeLayout()
    {
        if (Type.ToUpper() == "ELK18A"  || Type.ToUpper() == "ELKP90A" )
        {
            lblSheet.Visible = false;
            cmbSheetName.Visible = false;
            if (Type.ToUpper() == "ELK18A")
                lblFilePath.Text = "TXT File Path:";
            else if (Type.ToUpper() == "ELKP90A")
                lblFilePath.Text = "CSV File Path:";
        }
    }
    /// <summary>
    /// Must be called before the form is shown, because SheetExportForm_Load reads this value to
    /// fill the list. Calling it later changes only what GetSelectedName returns.
    /// </summary>
    public void SetSelectedName(string sheetName)
    {
        mySheetName = sheetName;
    }
    /// <summary>
    /// Returns the stored name, not the current list text, so the two can differ for ELK18A, whose
    /// list stays empty.
    /// </summary>
    public string GetSelectedName()
    {
        return mySheetName;
    }

    /// <summary>
    /// Exports the chosen sheet. It runs inline on the UI thread, so a large sheet blocks the form
    /// apart from the DoEvents calls in the row loop.
    /// </summary>
    private void btnCreate_Click(object sender, EventArgs e)
    {
        // The two fixed types skip the sheet check because their list is hidden. For ELK18A the
        // list is also never filled.
        if (Type.ToUpper() != "ELK18A" && Type.ToUpper() != "ELKP90A" && cmbSheetName.Text == string.Empty)
        {
            MessageBox.Show("Please Select Sheet Name", RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            cmbSheetName.Focus();
            return;
        }
        else if (CellValueHelper.Empty(txtPath.Text))
        {
            if (Type.ToUpper() == "ELK18A")
                MessageBox.Show("Please Select TXT File Path to Create", RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            else if (Type.ToUpper() == "ELKP90A")
                MessageBox.Show("Please Select CSV File Path to Create", RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("Please Select File Path to View", RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            txtPath.Focus();
            return;
        }
        // Collects every output line in memory. The file is written in one call only after all
        // rows are built.
        System.Text.StringBuilder sFirstLine = new System.Text.StringBuilder();
        bool FndSheet = false;
        for (int iSheet = 0; iSheet < mySheet.Sheets.Count; iSheet++)
        {
            string SheetName = CellValueHelper.CStr(mySheet.Sheets[iSheet].SheetName);
            // ELK18A leaves the list empty, so the sheet is also matched on the type, which the
            // caller passes as the chosen sheet's name. Case is ignored for the type.
            if (SheetName == cmbSheetName.Text || SheetName.ToUpper() == Type.ToUpper())
            {
                FndSheet = true;
                radProgressBar1.Visible = true;
                // For example, a NonEmptyRowCount of 25 gives the bar the range 1–25. The loop
                // below then handles rows 1 to 24 and updates the text at rows 10 and 20, as
                // "Processing... 10 of 25".
                radProgressBar1.Maximum = mySheet.Sheets[iSheet].NonEmptyRowCount;
                radProgressBar1.Minimum = 1;
                radProgressBar1.Value1 = 1;
                radProgressBar1.Refresh();

                // Lets the bar paint before the row loop ties up the UI thread.
                Application.DoEvents();
                // Starts at row 1, so row 0 is never written. A sheet whose NonEmptyRowCount is 0
                // or 1 produces no lines at all.
                for (int Rowindex = 1; Rowindex < mySheet.Sheets[iSheet].NonEmptyRowCount; Rowindex++)
                {
                    radProgressBar1.Value1 = Rowindex;
                    // The caption and message pump run only on every tenth row, which keeps the
                    // cost of repainting small on long sheets.
                    if ((Rowindex % 10) == 0)
                    {
                        radProgressBar1.Text = "Processing... " + Rowindex + " of " + radProgressBar1.Maximum;
                        Application.DoEvents();
                    }

                    // Default layout of eleven fields: columns 0–2 as text, then columns 3–10 as
                    // numbers. A row is dropped only when all eleven cells are empty.
                    if (Type.ToUpper() != "ELK18A" && Type.ToUpper() != "ELKP90A")
                    {
                        if (!(CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 4].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 5].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 6].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Text) && CellValueHelper.Empty (mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text) && CellValueHelper.Empty (mySheet.Sheets[iSheet].Cells[Rowindex, 9].Text) && CellValueHelper.Empty (mySheet.Sheets[iSheet].Cells[Rowindex, 10].Text)))
                        {
                            // Commas are stripped from text, since fields are joined by bare
                            // commas with no quoting. For example, "Smith, J" is written as "Smith
                            // J".
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            // Math.Truncate cuts toward zero, so a parsed 12.9 is written as 12
                            // and -3.7 as -3.
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 4].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 5].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 6].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 9].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 10].Text)).ToString().Replace(",", string.Empty));
                            sFirstLine.Append(Environment.NewLine);
                        }
                    }
                    else if (Type.ToUpper() == "ELK18A")
                    {
                        // A row is kept if any of columns 0–3, 7 or 8 has text. Column 4 is
                        // written below but plays no part in this test, and columns 5 and 6 are
                        // not exported.
                        if (!(CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text)))
                        {

                            // Seven fields: column 0 as a truncated number, then columns 1–4, 7
                            // and 8 as trimmed text.
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text)).ToString().Replace(",", string.Empty) + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 4].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text.ToString().Replace(",", string.Empty).Trim());
                            sFirstLine.Append(Environment.NewLine);
                        }
                    }
                    else if (Type.ToUpper() == "ELKP90A")
                    {
                        // A row is kept if any of its fourteen columns 0–13 has text.
                        if (!(CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 4].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 5].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 6].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 9].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 10].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 11].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 12].Text) && CellValueHelper.Empty(mySheet.Sheets[iSheet].Cells[Rowindex, 13].Text)))
                        {
                            // Column 0 is a truncated number and columns 1–6 are trimmed text.
                            // Columns 8 and 13 further on keep their spaces, because they are not
                            // trimmed.
                            sFirstLine.Append(System.Math.Truncate(CellValueHelper.VerifyNumber(mySheet.Sheets[iSheet].Cells[Rowindex, 0].Text)).ToString().Replace(",", string.Empty) + ",");                            
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 1].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 2].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 3].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 4].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 5].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 6].Text.ToString().Replace(",", string.Empty).Trim() + ",");
                            // Date columns 7 and 9–12 are read from the cell Value and written as
                            // two-digit month, two-digit day and four-digit year with slashes,
                            // whatever the user's culture. An empty cell still writes its comma,
                            // so later fields keep their positions.
                            if (CellValueHelper.CStr(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Value) != string.Empty)
                                sFirstLine.Append(CellValueHelper.CDte(mySheet.Sheets[iSheet].Cells[Rowindex, 7].Value).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",");
                            else
                                sFirstLine.Append(",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 8].Text.ToString().Replace(",", string.Empty) + ",");
                            if (CellValueHelper.CStr(mySheet.Sheets[iSheet].Cells[Rowindex, 9].Value) != string.Empty)
                                sFirstLine.Append(CellValueHelper.CDte(mySheet.Sheets[iSheet].Cells[Rowindex, 9].Value).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",");
                            else
                                sFirstLine.Append(",");
                            if (CellValueHelper.CStr(mySheet.Sheets[iSheet].Cells[Rowindex, 10].Value) != string.Empty)
                                sFirstLine.Append(CellValueHelper.CDte(mySheet.Sheets[iSheet].Cells[Rowindex, 10].Value).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",");
                            else
                                sFirstLine.Append(",");
                            if (CellValueHelper.CStr(mySheet.Sheets[iSheet].Cells[Rowindex, 11].Value) != string.Empty)
                                sFirstLine.Append(CellValueHelper.CDte(mySheet.Sheets[iSheet].Cells[Rowindex, 11].Value).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",");
                            else
                                sFirstLine.Append(",");
                            if (CellValueHelper.CStr(mySheet.Sheets[iSheet].Cells[Rowindex, 12].Value) != string.Empty)
                                sFirstLine.Append(CellValueHelper.CDte(mySheet.Sheets[iSheet].Cells[Rowindex, 12].Value).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",");
                            else
                                sFirstLine.Append(",");
                            sFirstLine.Append(mySheet.Sheets[iSheet].Cells[Rowindex, 13].Text.ToString().Replace(",", string.Empty));
                            sFirstLine.Append(Environment.NewLine);
                        }
                    }                    
                }

                // When the path box is hidden, nothing is written for this sheet and the loop goes
                // on to later sheets, reaching the close at the end of the method.
                if (txtPath.Visible)
                {
                    // The false argument overwrites any existing file at the path instead of
                    // appending to it.
                    System.IO.TextWriter tw = new StreamWriter(txtPath.Text, false);
                    // Dropping the final line break, the same Environment.NewLine that ends each
                    // row, keeps the file from ending in a blank line.
                    if (sFirstLine.Length > 2)
                    {
                        if (sFirstLine.ToString().EndsWith(Environment.NewLine))
                        {
                            sFirstLine = sFirstLine.Remove(sFirstLine.Length - Environment.NewLine.Length, Environment.NewLine.Length);
                        }
                    }
                    // If no row passed its emptiness test, this writes an empty file and still
                    // reports success.
                    tw.Write(sFirstLine.ToString());
                    tw.Close();
                    tw = null;

                    if (Type.ToUpper() == "ELK18A")
                        MessageBox.Show("File Created Successfully" + System.Environment.NewLine + txtPath.Text, RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    else if (Type.ToUpper() == "ELKP90A")
                        MessageBox.Show("CSV File Created Successfully" + System.Environment.NewLine + txtPath.Text, RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("Text File Created Successfully" + System.Environment.NewLine + txtPath.Text, RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);                       
                   
                    // Closing and returning here means only the first matching sheet is exported,
                    // and the not-found message below is skipped.
                    this.Close();
                    return;
                }
            }
        }
        // Reached only when no sheet matched, or when a match was found but the path box was
        // hidden.
        radProgressBar1.Visible = false;
        Application.DoEvents();
        // The form closes in either case, so a failed match cannot be retried without opening the
        // form again.
        if (!FndSheet)
        {
            MessageBox.Show(cmbSheetName.Text.ToString() + " sheet not found", RegistrationState.ConfigKeyName, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        }
        this.Close();
    }
    /// <summary>
    /// For ELK18A the list stays empty and hidden, so btnCreate_Click matches the sheet through the
    /// type alone. ELKP90A still gets the name here even though its list is hidden, so it can match
    /// by name or by type.
    /// </summary>
    private void SheetExportForm_Load(object sender, EventArgs e)
    {
        if (Type.ToUpper() == "ELK18A" )
        {
            lblSheet.Visible = false;
            cmbSheetName.Visible = false;
            return;
        }

        cmbSheetName.Items.Clear();
        cmbSheetName.Items.Add(mySheetName);
        // Selecting index 0 sets the list text that btnCreate_Click checks and compares against
        // sheet names. Disabling the list then locks that choice.
        cmbSheetName.SelectedIndex = 0;
        cmbSheetName.Enabled = false;
    }

    /// <summary>
    /// Disposes the designer's component container, when there is one, before the base form
    /// releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates and places the controls. The path box is disabled, so it is filled only through
    /// btnFile, and the progress bar stays hidden until an export starts.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblSheet = new Telerik.WinControls.UI.RadLabel();
        this.lblFilePath = new Telerik.WinControls.UI.RadLabel();
        this.txtPath = new Telerik.WinControls.UI.RadTextBox();
        this.btnFile = new Telerik.WinControls.UI.RadButton();
        this.btnCancel = new Telerik.WinControls.UI.RadButton();
        this.btnCreate = new Telerik.WinControls.UI.RadButton();
        this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
        this.cmbSheetName = new Telerik.WinControls.UI.RadDropDownList();
        this.radProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
        ((System.ComponentModel.ISupportInitialize)(this.lblSheet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblFilePath)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnFile)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCreate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
        this.radGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cmbSheetName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // lblSheet
        // 
        this.lblSheet.Location = new System.Drawing.Point(14, 16);
        this.lblSheet.Name = "lblSheet";
        this.lblSheet.Size = new System.Drawing.Size(45, 18);
        this.lblSheet.TabIndex = 5;
        this.lblSheet.Text = "Sheet Name:";
        // 
        // lblFilePath
        // 
        this.lblFilePath.Location = new System.Drawing.Point(14, 47);
        this.lblFilePath.Name = "lblFilePath";
        this.lblFilePath.Size = new System.Drawing.Size(97, 18);
        this.lblFilePath.TabIndex = 6;
        this.lblFilePath.Text = "View File  Path:";
        // 
        // txtPath
        // 
        this.txtPath.Enabled = false;
        this.txtPath.Location = new System.Drawing.Point(126, 47);
        this.txtPath.Name = "txtPath";
        this.txtPath.Size = new System.Drawing.Size(366, 20);
        this.txtPath.TabIndex = 3;
        this.txtPath.TabStop = false;
        // 
        // btnFile
        // 
        this.btnFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.btnFile.DialogResult = System.Windows.Forms.DialogResult.None;
        this.btnFile.Location = new System.Drawing.Point(501, 47);
        this.btnFile.Name = "btnFile";
        this.btnFile.Size = new System.Drawing.Size(83, 24);
        this.btnFile.TabIndex = 4;
        this.btnFile.Text = "Path...";
        this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(215, 84);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(83, 24);
        this.btnCancel.TabIndex = 6;
        this.btnCancel.Text = "&Exit";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnCreate
        // 
        this.btnCreate.Location = new System.Drawing.Point(126, 84);
        this.btnCreate.Name = "btnCreate";
        this.btnCreate.Size = new System.Drawing.Size(83, 24);
        this.btnCreate.TabIndex = 5;
        this.btnCreate.Text = "&Export";
        this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
        // 
        // radGroupBox1
        // 
        this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox1.Controls.Add(this.radProgressBar1);
        this.radGroupBox1.Controls.Add(this.cmbSheetName);
        this.radGroupBox1.Controls.Add(this.txtPath);
        this.radGroupBox1.Controls.Add(this.btnCreate);
        this.radGroupBox1.Controls.Add(this.btnFile);
        this.radGroupBox1.Controls.Add(this.btnCancel);
        this.radGroupBox1.Controls.Add(this.lblFilePath);
        this.radGroupBox1.Controls.Add(this.lblSheet);
        this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radGroupBox1.FooterImageIndex = -1;
        this.radGroupBox1.FooterImageKey = "";
        this.radGroupBox1.HeaderImageIndex = -1;
        this.radGroupBox1.HeaderImageKey = "";
        this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
        this.radGroupBox1.HeaderText = "";
        this.radGroupBox1.Location = new System.Drawing.Point(0, 0);
        this.radGroupBox1.Name = "radGroupBox1";
        this.radGroupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
        // 
        // radGroupBox1.RootElement
        // 
        this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
        this.radGroupBox1.Size = new System.Drawing.Size(642, 130);
        this.radGroupBox1.TabIndex = 9;
        this.radGroupBox1.Click += new System.EventHandler(this.radGroupBox1_Click);
        // 
        // cmbSheetName
        // 
        this.cmbSheetName.DropDownAnimationEnabled = true;
        this.cmbSheetName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cmbSheetName.Location = new System.Drawing.Point(126, 16);
        this.cmbSheetName.Name = "cmbSheetName";
        this.cmbSheetName.ShowImageInEditorArea = true;
        this.cmbSheetName.Size = new System.Drawing.Size(366, 20);
        this.cmbSheetName.TabIndex = 2;
        // 
        // radProgressBar1
        // 
        this.radProgressBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.radProgressBar1.ImageIndex = -1;
        this.radProgressBar1.ImageKey = "";
        this.radProgressBar1.ImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.radProgressBar1.Location = new System.Drawing.Point(336, 85);
        this.radProgressBar1.Name = "radProgressBar1";
        this.radProgressBar1.SeparatorColor1 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor2 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor3 = System.Drawing.Color.White;
        this.radProgressBar1.SeparatorColor4 = System.Drawing.Color.White;
        this.radProgressBar1.Size = new System.Drawing.Size(278, 23);
        this.radProgressBar1.TabIndex = 7;
        this.radProgressBar1.Text = "radProgressBar1";
        this.radProgressBar1.Visible = false;
        // 
        // SheetExportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(642, 130);
        this.Controls.Add(this.radGroupBox1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ucViewFile";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Export Support File";
        this.ThemeName = "ControlDefault";
        this.Load += new System.EventHandler(this.SheetExportForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.lblSheet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblFilePath)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnFile)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCreate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
        this.radGroupBox1.ResumeLayout(false);
        this.radGroupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cmbSheetName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radProgressBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The save dialog offers only *.txt files, whatever the type. Cancelling leaves any earlier
    /// path unchanged.
    /// </summary>
    private void btnFile_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
        saveFileDialog1.Title = "View File Name ";
        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        txtPath.Text = saveFileDialog1.FileName;
        // Brings this form back to the front after the modal dialog closes, so the user can go on
        // to Export.
        this.Activate();
        this.BringToFront();
        this.Focus();
        return;
    }
    /// <summary>
    /// Closes without writing anything. A file is only written from btnCreate_Click.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
        return;
    }
    private void radGroupBox1_Click(object sender, EventArgs e)
    {
        return;
    }
}
