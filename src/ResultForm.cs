using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Opened by MainForm's provider link when payments are due: shows the most days left before a
/// payment falls due and the table of payments, both handed in before ShowDialog.
/// </summary>
public sealed class ResultForm : Form
{
    private Label daysLabel;
    private DataGridView expensesGrid;

    public int CantidadDias;
    public DataTable TablaGastos;

    public ResultForm(MainForm optionsForm)
    {
        InitializeComponent();
    }

    private void ResultForm_Load(object sender, EventArgs e)
    {
        daysLabel.Text = CantidadDias.ToString();
        expensesGrid.DataSource = TablaGastos;
    }

    private void InitializeComponent()
    {
        daysLabel = new Label();
        expensesGrid = new DataGridView();
        SuspendLayout();

        daysLabel.Dock = DockStyle.Top;
        daysLabel.Font = new Font("Verdana", 10f, FontStyle.Bold);
        daysLabel.Name = "daysLabel";
        daysLabel.Size = new Size(640, 24);

        expensesGrid.AllowUserToAddRows = false;
        expensesGrid.Dock = DockStyle.Fill;
        expensesGrid.Name = "expensesGrid";
        expensesGrid.ReadOnly = true;

        ClientSize = new Size(640, 320);
        Controls.Add(expensesGrid);
        Controls.Add(daysLabel);
        Name = "ResultForm";
        StartPosition = FormStartPosition.CenterParent;
        Load += ResultForm_Load;

        ResumeLayout(false);
    }
}
