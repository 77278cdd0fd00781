/*
 * Dialog that shows the upper-cased name, a read-only request code from
 * ActivationService.GetRequestCode, and a box for the key. A valid key is recorded in
 * RegistrationState along with the name, and both are stored encrypted under
 * ActivationService.SubKeyPath. The owning ActivationPromptForm is then marked registered, and
 * both forms close. The form must be shown with an ActivationPromptForm as its Owner, because the
 * register handler and the FormClosing handler both cast Owner to that type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

public sealed class RegistrationForm : Form
{
    private IContainer components = null;

    private TextBox keyTextBox;
    private Button registerButton;
    private Label nameLabel;
    private LinkLabel websiteLink;
    private Label keyLabel;
    private TextBox requestCodeTextBox;
    private Label requestCodeLabel;

    public RegistrationForm(string name)
    {
        InitializeComponent();

        // The name is upper-cased once, so request-code generation and key validation both read
        // the same label text.
        nameLabel.Text = name.ToUpper();
    }

    private void RegistrationForm_Load(object sender, EventArgs e)
    {
        requestCodeTextBox.Text = ActivationService.GetRequestCode(nameLabel.Text);
    }

    private void RegisterButton_Click(object sender, EventArgs e)
    {
        if (ActivationService.ValidateKey(keyTextBox.Text, nameLabel.Text))
        {
            try
            {
                // The in-memory flags are set before the registry writes. If a write throws, the
                // catch ignores the error, the flags stay set, and the form stays open.
                RegistrationState.RegisteredName = nameLabel.Text;
                RegistrationState.RegisteredKey = keyTextBox.Text;

                RegistrationState.IsRegistered = true;
                RegistrationState.NeedsRegistration = false;

                Microsoft.Win32.RegistryKey rootKey = ActivationService.GetRootKey();

                rootKey.CreateSubKey(ActivationService.SubKeyPath).SetValue(StringDecoder.DecodeString(-72731907), CellValueHelper.Encrypt(keyTextBox.Text));
                rootKey.CreateSubKey(ActivationService.SubKeyPath).SetValue(StringDecoder.DecodeString(-72731920), CellValueHelper.Encrypt(nameLabel.Text));

                // IsRegistered is set on the owner before it closes, so the prompt can see the
                // result.
                ActivationPromptForm ownerForm = (ActivationPromptForm)Owner;
                ownerForm.IsRegistered = true;
                ownerForm.Close();

                Close();
            }
            catch { }
        }
        else
        {
            MessageBox.Show(StringDecoder.DecodeString(-72737499), RegistrationState.GetDialogCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void KeyTextBox_TextChanged(object sender, EventArgs e)
    {
        
    }

    private void KeyLabel_Click(object sender, EventArgs e)
    {

    }

    private void WebsiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The address is a decoded prefix followed by RegistrationState.SiteAddress. An error when
        // launching it is ignored.
        string url = StringDecoder.DecodeString(-72729631) + RegistrationState.SiteAddress;

        try
        {
            Process.Start(url);
        }
        catch { }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Besides placing the controls, this hooks Load to fill the request code and FormClosing to
    /// make the owner form visible again.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistrationForm));
        keyTextBox = new TextBox();
        registerButton = new Button();
        nameLabel = new Label();
        websiteLink = new LinkLabel();
        keyLabel = new Label();
        requestCodeTextBox = new TextBox();
        requestCodeLabel = new Label();
        SuspendLayout();
        
        keyTextBox.Location = new Point(26, 126);
        keyTextBox.Name = StringDecoder.DecodeString(-72737532);
        keyTextBox.Size = new Size(254, 20);
        keyTextBox.TabIndex = 3;
        keyTextBox.TextChanged += KeyTextBox_TextChanged;
        
        registerButton.Location = new Point(274, 159);
        registerButton.Name = StringDecoder.DecodeString(-72735956);
        registerButton.Size = new Size(75, 23);
        registerButton.TabIndex = 4;
        registerButton.Text = StringDecoder.DecodeString(-72737516);
        registerButton.UseVisualStyleBackColor = true;
        registerButton.Click += RegisterButton_Click;
        
        nameLabel.AutoSize = true;
        nameLabel.Font = new Font(StringDecoder.DecodeString(-72731957), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        nameLabel.Location = new Point(6, 9);
        nameLabel.Name = StringDecoder.DecodeString(-72731988);
        nameLabel.Size = new Size(59, 13);
        nameLabel.TabIndex = 5;
        nameLabel.Text = StringDecoder.DecodeString(-72731972);
        nameLabel.TextAlign = ContentAlignment.MiddleLeft;
        
        websiteLink.AutoSize = true;
        websiteLink.Font = new Font(StringDecoder.DecodeString(-72731957), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        websiteLink.LinkBehavior = LinkBehavior.HoverUnderline;
        websiteLink.Location = new Point(268, 9);
        websiteLink.Name = StringDecoder.DecodeString(-72737052);
        websiteLink.Size = new Size(81, 13);
        websiteLink.TabIndex = 6;
        websiteLink.TabStop = true;
        websiteLink.Text = StringDecoder.DecodeString(-72737035);
        websiteLink.LinkClicked += WebsiteLink_LinkClicked;
        
        keyLabel.Location = new Point(23, 95);
        keyLabel.Name = StringDecoder.DecodeString(-72733110);
        keyLabel.Size = new Size(276, 27);
        keyLabel.TabIndex = 7;
        keyLabel.Text = StringDecoder.DecodeString(-72737087);
        keyLabel.Click += KeyLabel_Click;
        
        requestCodeTextBox.BackColor = Color.FromArgb(212, 208, 200);
        requestCodeTextBox.Location = new Point(26, 65);
        requestCodeTextBox.Name = StringDecoder.DecodeString(-72737164);
        requestCodeTextBox.ReadOnly = true;
        requestCodeTextBox.Size = new Size(254, 20);
        requestCodeTextBox.TabIndex = 8;
        requestCodeTextBox.TextChanged += (object sender, EventArgs e) => { };
        
        requestCodeLabel.Location = new Point(24, 38);
        requestCodeLabel.Name = StringDecoder.DecodeString(-72732676);
        requestCodeLabel.Size = new Size(276, 27);
        requestCodeLabel.TabIndex = 9;
        requestCodeLabel.Text = StringDecoder.DecodeString(-72737205);
        
        AcceptButton = registerButton;
        AutoScaleDimensions = new SizeF(6, 13);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(354, 188);
        Controls.Add(requestCodeLabel);
        Controls.Add(requestCodeTextBox);
        Controls.Add(keyLabel);
        Controls.Add(websiteLink);
        Controls.Add(nameLabel);
        Controls.Add(registerButton);
        Controls.Add(keyTextBox);
        Icon = (Icon)resources.GetObject(StringDecoder.DecodeString(-72734555));
        Name = StringDecoder.DecodeString(-72736798);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringDecoder.DecodeString(-72736782);
        Load += RegistrationForm_Load;
        
        FormClosing += (object sender, FormClosingEventArgs e) =>
        {
            ActivationPromptForm ownerForm = (ActivationPromptForm)Owner;
            ownerForm.Visible = true;
        };
        
        ResumeLayout(false);
        PerformLayout();
    }
}
