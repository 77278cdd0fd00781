using System.Windows.Forms;

/// <summary>
/// Opened by MainForm's payment methods link. What it showed is not part of this source, so it is
/// a blank placeholder.
/// </summary>
public sealed class SettingsForm : Form
{
    public SettingsForm()
    {
        Name = "SettingsForm";
        StartPosition = FormStartPosition.CenterScreen;
    }
}
