/*
 * Fills an about-style dialog from RegistrationState and, on request, sends the registered name to
 * a site through a WebBrowser. OnFormLoad picks which labels and buttons show; OnRegisterClick
 * asks for confirmation, builds the request address and starts navigation; OnBrowserNavigated
 * reads the reply text and either clears the stored registration and closes, or calls
 * ActivationService.ag and shows a warning.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Diagnostics;

partial class ActivationForm2 : RadForm
{
    public ActivationForm2()
    {
        InitializeComponent();
    }

    void OnFormLoad(object sender, EventArgs e)
    {
        lblEngName.Text = StringDecoder.DecodeString(-72729862) + RegistrationState.ChildArguments;
        lblCopyright.Text = RegistrationState.GetDialogCaption();

        // The registered-name label and the register button start hidden in the designer, so only
        // this branch shows them; otherwise only the support label's visibility changes.
        if (RegistrationState.IsRegistered)
        {
            lblRegMsg.Visible = true;
            lblRegMsg.Text = RegistrationState.RegisteredName;
            btnRegister.Visible = true;
        }
        else
        {
            lblEmailSupport.Visible = RegistrationState.NeedsRegistration;
        }
    }

    void OnOkClick(object sender, EventArgs e)
    {
        Close();
    }

    void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Any exception from starting the target is ignored, so a failed launch leaves the dialog
        // unchanged; the email handler below does the same.
        try
        {
            Process.Start(StringDecoder.DecodeString(-72729910));
        }
        catch
        {
        }
    }

    void OnEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            Process.Start(StringDecoder.DecodeString(-72729940));
        }
        catch
        {
        }
    }

    void OnRegisterClick(object sender, EventArgs e)
    {
        DialogResult dlgRes = MessageBox.Show(StringDecoder.DecodeString(-72729970), RegistrationState.ConfigKeyName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

        if (dlgRes == DialogResult.Yes)
        {
            // No browser is created unless ActivationService.aj returns true; otherwise a warning
            // is shown instead.
            if (ActivationService.aj())
            {
                browser = new WebBrowser();
                browser.Navigated += new WebBrowserNavigatedEventHandler(OnBrowserNavigated);

                // The address joins decoded fragments with the site address, the current time in a
                // decoded format, the registered name, the app title and ActivationService.ah of
                // that name.
                browser.Navigate(StringDecoder.DecodeString(-72729631) + RegistrationState.SiteAddress + StringDecoder.DecodeString(-72729609) + DateTime.Now.ToString(StringDecoder.DecodeString(-72729642)) + StringDecoder.DecodeString(-72729693) + RegistrationState.RegisteredName + StringDecoder.DecodeString(-72729678) + RegistrationState.GetAppTitle() + StringDecoder.DecodeString(-72729726) + ActivationService.ah(RegistrationState.RegisteredName) + StringDecoder.DecodeString(-72729712));
            }
            else
            {
                MessageBox.Show(StringDecoder.DecodeString(-72729733), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    protected void OnBrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
    {
        // Reads the browser that OnRegisterClick created, so this handler only runs after that
        // click.
        string html = browser.DocumentText;

        // A result of 0 means the lowercased reply begins with the marker; only then is the stored
        // registration cleared and the dialog closed.
        if (html.ToLower().IndexOf(StringDecoder.DecodeString(-72729815)) == 0)
        {
            RegistrationState.NeedsRegistration = true;
            RegistrationState.IsRegistered = false;
            RegistrationState.RegisteredName = String.Empty;
            RegistrationState.RegisteredKey = String.Empty;

            MessageBox.Show(StringDecoder.DecodeString(-72729793), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            Close();
        }
        else
        {
            ActivationService.ag(RegistrationState.RegisteredName, RegistrationState.RegisteredKey);

            // Here the marker may occur anywhere in the reply.
            if (html.ToLower().IndexOf(StringDecoder.DecodeString(-72731411)) > -1)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(StringDecoder.DecodeString(-72731404), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Cursor = Cursors.Default;
                MessageBox.Show(StringDecoder.DecodeString(-72731507), RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return;
        }

        Cursor = Cursors.Default;
    }
}
