/*
 * Builds small .xls workbooks with NPOI, opens them in an FpSpread and drives SheetExportForm
 * through its named controls, comparing the comma-separated lines it writes for each export type.
 * Export puts a decoy sheet first, selects the wanted sheet, sets txtPath, clicks btnCreate and
 * reads the file back. The path-button test instead shows the form modally and uses a WinForms
 * timer to close any other form that the click opens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

/// <summary>
/// Each export writes its file and then fails at the confirmation message, which needs a string
/// from the table that this source does not hold.
/// </summary>
public class SheetExportFormTests
{
    private static readonly DateTime Due = new DateTime(2024, 2, 29);

    [Fact]
    public void Elk18aWritesItsSevenColumnsAndSkipsRowsWithoutThem()
    {
        // Header row 0 is skipped, and the lowercase type still gets the seven-column layout of
        // columns 0 to 4, 7 and 8. In that layout 12.9 becomes 12, "a,b" loses its comma, " c " is
        // trimmed, and the row left blank in its first four columns writes nothing.
        string[] lines = Export("elk18a", "ELKP90A", "ELK18A",
            new object[] { "header" },
            new object[] { 12.9, "a,b", " c ", "d", "e", "not", "written", "g", "h" },
            new object[] { null, null, null, null, "untested", "column" },
            new object[] { -3.5, "n" });

        Assert.Equal(new[] { "12,ab,c,d,e,g,h", "-3,n,,,,," }, lines);
    }

    [Fact]
    public void Elkp90aWritesDatesFromValuesAndKeepsTheCommaOfAnEmptyDate()
    {
        string date = "02/29/2024";
        // All fourteen columns are kept and 7.9 becomes 7. The dates are expected as
        // month/day/year, not in the yyyy-mm-dd format the cells display.
        string[] lines = Export("ELKP90A", "ELK18A", "ELKP90A",
            new object[] { "header" },
            new object[] { 7.9, "b,1", "c", "d,x", "e", "f", "g", Due, "i,j", null, Due, Due, Due, "n,o" });

        Assert.Equal(new[] { "7,b1,c,dx,e,f,g," + date + ",ij,," + date + "," + date + "," + date + ",no" }, lines);
    }

    [Fact]
    public void OtherTypesExportTheChosenSheetWithWholeNumbersFromColumnThree()
    {
        // Any other type exports the chosen sheet and cuts its numbers to whole values: 3.7 gives
        // 3, -4.2 gives -4 and 10.9 gives 10. The row whose only value sits in column 11 writes no
        // line.
        string[] lines = Export("SUPPORT", "ELK18A", "Data",
            new object[] { "header" },
            new object[] { "a,1", "b", "c", 3.7, -4.2, 5.0, 6.0, 7.0, 8.0, 9.0, 10.9 },
            new object[] { null, null, null, null, null, null, null, null, null, null, null, "beyond" });

        Assert.Equal(new[] { "a1,b,c,3,-4,5,6,7,8,9,10" }, lines);
    }

    [Fact]
    public void ThePathButtonLeavesTheModalDialogOpen()
    {
        // The WinForms timer ticks inside the message loop of any nested modal form. Every 200 ms
        // it closes the first open form other than this one, which lets the click on btnFile
        // return.
        using (SheetExportForm form = new SheetExportForm(new FpSpread(), "ELK18A"))
        using (Timer closeSaveDialog = new Timer { Interval = 200 })
        {
            closeSaveDialog.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        open.Close();
                        return;
                    }
                }
            };
            form.Shown += (sender, e) =>
            {
                closeSaveDialog.Start();
                ((Button)form.Controls.Find("btnFile", true)[0]).PerformClick();
                closeSaveDialog.Stop();
                // BeginInvoke defers Close until this handler returns. A Cancel result from
                // ShowDialog then shows that the click neither closed the form nor set its
                // DialogResult.
                form.BeginInvoke(new Action(form.Close));
            };

            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
        }
    }

    /// <summary>
    /// The workbook opens on another report sheet, placed before the chosen one and filled with
    /// rows that must not be exported.
    /// </summary>
    private static string[] Export(string type, string activeSheetName, string sheetName, params object[][] rows)
    {
        string workbookPath = Path.GetTempFileName() + ".xls";
        string exportPath = Path.GetTempFileName();
        IWorkbook workbook = new HSSFWorkbook();
        // The decoy sheet is created first, and its fourteen cells cover the widest layout. If
        // this sheet were exported by mistake, it would add lines the expectations lack.
        IRow activeRow = workbook.CreateSheet(activeSheetName).CreateRow(1);
        for (int column = 0; column < 14; column++)
        {
            activeRow.CreateCell(column).SetCellValue("other");
        }
        ISheet sheet = workbook.CreateSheet(sheetName);
        ICellStyle dateStyle = workbook.CreateCellStyle();
        dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd");
        for (int row = 0; row < rows.Length; row++)
        {
            IRow sheetRow = sheet.CreateRow(row);
            for (int column = 0; column < rows[row].Length; column++)
            {
                object value = rows[row][column];
                ICell cell = sheetRow.CreateCell(column);
                if (value is double)
                {
                    cell.SetCellValue((double)value);
                }
                else if (value is DateTime)
                {
                    cell.SetCellValue((DateTime)value);
                    cell.CellStyle = dateStyle;
                }
                else if (value != null)
                {
                    cell.SetCellValue((string)value);
                }
            }
        }
        using (FileStream stream = File.Create(workbookPath))
        {
            workbook.Write(stream);
        }

        FpSpread spread = new FpSpread();
        spread.OpenExcel(workbookPath, ExcelOpenFlags.NoFlagsSet);
        using (SheetExportForm form = new SheetExportForm(spread, type))
        {
            form.SetSelectedName(sheetName);
            form.Show();
            form.Controls.Find("txtPath", true)[0].Text = exportPath;
            Button create = (Button)form.Controls.Find("btnCreate", true)[0];
            Assert.Throws<TypeInitializationException>(() => create.PerformClick());
        }
        // Splitting leaves an empty last element when the file ends with a newline. The expected
        // arrays therefore also require no newline after the last row.
        return File.ReadAllText(exportPath).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
    }
}
