public sealed partial class ActivationForm2
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Captions and art that this source does not hold stay blank. Each link shows the address it
    /// opens; the browser is created by OnRegisterClick.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlContents = new Telerik.WinControls.UI.RadPanel();
        this.pnlAppInfo = new System.Windows.Forms.Panel();
        this.pctLogo = new System.Windows.Forms.PictureBox();
        this.lblEngName = new System.Windows.Forms.Label();
        this.lblCopyright = new System.Windows.Forms.Label();
        this.grpInfo = new Telerik.WinControls.UI.RadGroupBox();
        this.label31 = new System.Windows.Forms.Label();
        this.label33 = new System.Windows.Forms.Label();
        this.label35 = new System.Windows.Forms.Label();
        this.lnkWebsite = new System.Windows.Forms.LinkLabel();
        this.lnkEmail = new System.Windows.Forms.LinkLabel();
        this.lblEmailSupport = new Telerik.WinControls.UI.RadLabel();
        this.lblRegMsg = new System.Windows.Forms.Label();
        this.btnRegister = new Telerik.WinControls.UI.RadButton();
        this.btnOK = new Telerik.WinControls.UI.RadButton();
        this.SuspendLayout();
        // 
        // pnlAppInfo
        // 
        this.pnlAppInfo.Controls.Add(this.pctLogo);
        this.pnlAppInfo.Controls.Add(this.lblEngName);
        this.pnlAppInfo.Controls.Add(this.lblCopyright);
        this.pnlAppInfo.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlAppInfo.Name = "pnlAppInfo";
        this.pnlAppInfo.Size = new System.Drawing.Size(400, 70);
        this.pctLogo.Location = new System.Drawing.Point(8, 8);
        this.pctLogo.Name = "pctLogo";
        this.pctLogo.Size = new System.Drawing.Size(54, 54);
        this.lblEngName.Location = new System.Drawing.Point(70, 12);
        this.lblEngName.Name = "lblEngName";
        this.lblEngName.Size = new System.Drawing.Size(320, 20);
        this.lblCopyright.Location = new System.Drawing.Point(70, 38);
        this.lblCopyright.Name = "lblCopyright";
        this.lblCopyright.Size = new System.Drawing.Size(320, 20);
        // 
        // grpInfo
        // 
        this.grpInfo.Controls.Add(this.label31);
        this.grpInfo.Controls.Add(this.label33);
        this.grpInfo.Controls.Add(this.label35);
        this.grpInfo.Controls.Add(this.lnkWebsite);
        this.grpInfo.Controls.Add(this.lnkEmail);
        this.grpInfo.Location = new System.Drawing.Point(8, 78);
        this.grpInfo.Name = "grpInfo";
        this.grpInfo.Size = new System.Drawing.Size(384, 96);
        this.label31.Location = new System.Drawing.Point(10, 20);
        this.label31.Name = "label31";
        this.label31.Size = new System.Drawing.Size(364, 20);
        this.label33.Location = new System.Drawing.Point(10, 44);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(80, 20);
        this.label35.Location = new System.Drawing.Point(10, 68);
        this.label35.Name = "label35";
        this.label35.Size = new System.Drawing.Size(80, 20);
        this.lnkWebsite.Location = new System.Drawing.Point(96, 44);
        this.lnkWebsite.Name = "lnkWebsite";
        this.lnkWebsite.Size = new System.Drawing.Size(278, 20);
        this.lnkWebsite.TabIndex = 0;
        this.lnkWebsite.TabStop = true;
        this.lnkWebsite.Text = StringDecoder.DecodeString(-72729910);
        this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnWebsiteLinkClicked);
        this.lnkEmail.Location = new System.Drawing.Point(96, 68);
        this.lnkEmail.Name = "lnkEmail";
        this.lnkEmail.Size = new System.Drawing.Size(278, 20);
        this.lnkEmail.TabIndex = 1;
        this.lnkEmail.TabStop = true;
        this.lnkEmail.Text = StringDecoder.DecodeString(-72729940);
        this.lnkEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnEmailLinkClicked);
        // 
        // lblEmailSupport, lblRegMsg, btnRegister and btnOK
        // 
        this.lblEmailSupport.Location = new System.Drawing.Point(8, 182);
        this.lblEmailSupport.Name = "lblEmailSupport";
        this.lblEmailSupport.Size = new System.Drawing.Size(384, 20);
        this.lblRegMsg.Location = new System.Drawing.Point(8, 182);
        this.lblRegMsg.Name = "lblRegMsg";
        this.lblRegMsg.Size = new System.Drawing.Size(200, 20);
        this.lblRegMsg.Visible = false;
        this.btnRegister.Location = new System.Drawing.Point(216, 210);
        this.btnRegister.Name = "btnRegister";
        this.btnRegister.Size = new System.Drawing.Size(85, 24);
        this.btnRegister.TabIndex = 2;
        this.btnRegister.Visible = false;
        this.btnRegister.Click += new System.EventHandler(this.OnRegisterClick);
        this.btnOK.Location = new System.Drawing.Point(307, 210);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(85, 24);
        this.btnOK.TabIndex = 3;
        this.btnOK.Click += new System.EventHandler(this.OnOkClick);
        // 
        // pnlContents
        // 
        this.pnlContents.Controls.Add(this.grpInfo);
        this.pnlContents.Controls.Add(this.lblEmailSupport);
        this.pnlContents.Controls.Add(this.lblRegMsg);
        this.pnlContents.Controls.Add(this.btnRegister);
        this.pnlContents.Controls.Add(this.btnOK);
        this.pnlContents.Controls.Add(this.pnlAppInfo);
        this.pnlContents.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlContents.Name = "pnlContents";
        // 
        // ActivationForm2
        // 
        this.AcceptButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(400, 242);
        this.Controls.Add(this.pnlContents);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ActivationForm2";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.ResumeLayout(false);
    }

    private Telerik.WinControls.UI.RadPanel pnlContents;
    private Telerik.WinControls.UI.RadGroupBox grpInfo;
    private Telerik.WinControls.UI.RadButton btnRegister;
    private System.Windows.Forms.Label lblRegMsg;
    private Telerik.WinControls.UI.RadButton btnOK;
    private System.Windows.Forms.LinkLabel lnkEmail;
    private System.Windows.Forms.LinkLabel lnkWebsite;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label lblEngName;
    private System.Windows.Forms.Panel pnlAppInfo;
    private System.Windows.Forms.PictureBox pctLogo;
    private System.Windows.Forms.Label lblCopyright;
    private Telerik.WinControls.UI.RadLabel lblEmailSupport;
    private System.Windows.Forms.WebBrowser browser;
}
