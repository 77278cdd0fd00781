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
