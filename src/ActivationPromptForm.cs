using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shown by Launcher while the copy is not registered. Registering opens RegistrationForm for the
/// typed name, with this form as its Owner: this form hides meanwhile, and RegistrationForm either
/// closes it or shows it again when it closes itself.
/// </summary>
public sealed class ActivationPromptForm : Form
{
    private IContainer components = null;

    private TextBox nameTextBox;
    private Button registerButton;

    /// <summary>
    /// Set by RegistrationForm after a valid key is stored.
    /// </summary>
    public bool IsRegistered;

    public ActivationPromptForm()
    {
        InitializeComponent();
    }

    private void RegisterButton_Click(object sender, EventArgs e)
    {
        RegistrationForm registrationForm = new RegistrationForm(nameTextBox.Text);
        Hide();
        registrationForm.ShowDialog(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        nameTextBox = new TextBox();
        registerButton = new Button();
        SuspendLayout();

        nameTextBox.Location = new Point(26, 26);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Size = new Size(254, 20);
        nameTextBox.TabIndex = 0;

        registerButton.Location = new Point(274, 59);
        registerButton.Name = "registerButton";
        registerButton.Size = new Size(75, 23);
        registerButton.TabIndex = 1;
        registerButton.Text = StringDecoder.DecodeString(-72737516);
        registerButton.UseVisualStyleBackColor = true;
        registerButton.Click += RegisterButton_Click;

        AcceptButton = registerButton;
        AutoScaleDimensions = new SizeF(6, 13);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(354, 94);
        Controls.Add(registerButton);
        Controls.Add(nameTextBox);
        Name = "ActivationPromptForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = RegistrationState.GetDialogCaption();

        ResumeLayout(false);
        PerformLayout();
    }
}
