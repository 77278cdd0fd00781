using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shown inside MainForm by its provider link while the system is not activated. Activating sends
/// MainForm's online registration request, whose reply sets the activation. Its texts and art are
/// not part of this source, so they are blank.
/// </summary>
public sealed class ActivationForm : Form
{
    private Button activateButton;

    public MainForm OptionsForm;

    public ActivationForm()
    {
        InitializeComponent();
    }

    private void ActivateButton_Click(object sender, EventArgs e)
    {
        OptionsForm.SendRegistrationRequest();
        Close();
    }

    private void InitializeComponent()
    {
        activateButton = new Button();
        SuspendLayout();

        activateButton.Location = new Point(137, 59);
        activateButton.Name = "activateButton";
        activateButton.Size = new Size(75, 23);
        activateButton.TabIndex = 0;
        activateButton.UseVisualStyleBackColor = true;
        activateButton.Click += ActivateButton_Click;

        ClientSize = new Size(350, 100);
        Controls.Add(activateButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "ActivationForm";
        StartPosition = FormStartPosition.Manual;

        ResumeLayout(false);
    }
}
