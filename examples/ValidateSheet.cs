using System;
using System.Windows.Forms;

/// <summary>
/// Opens the sheet validation window on one sheet of a workbook:
/// ValidateSheet.exe WORKBOOK SHEET
/// </summary>
internal static class ValidateSheet
{
    [STAThread]
    private static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: ValidateSheet.exe WORKBOOK SHEET");
            return;
        }

        Application.EnableVisualStyles();
        SheetValidationForm form = new SheetValidationForm(args[1]);
        form.SetFilePath(args[0]);
        form.SetSelectedSheet(args[1]);
        Application.Run(form);
    }
}
