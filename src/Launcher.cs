/*
 * Entry point that either handles a special command-line switch or, when the first real argument
 * matches RegistrationState.LaunchToken, starts a helper process, checks registration and runs
 * MainForm. On the switch path, a successful ActivationService.CheckRegistration writes an
 * encrypted string of two current-time values to a file in the temp folder, and the program then
 * exits with no window. On the normal path, an unregistered install first gets
 * ActivationPromptForm as a modal dialog, and MainForm runs only if the RegistrationState flags
 * allow it afterwards. Any exception ends in a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Telerik.WinControls;

internal static class Launcher
{
    [STAThread]
    private static void Main()
    {
        try
        {
            // Every argument, including the program path at index 0, is upper-cased before the
            // comparison, so the switch matches in any letter case.
            foreach (string arg in Environment.GetCommandLineArgs())
                if (arg.ToUpper() == StringDecoder.DecodeString(-72730713))
                {
                    // The file is written only when registration passes, but the exit that follows
                    // happens either way.
                    if (ActivationService.CheckRegistration())
                        File.WriteAllText(Path.GetTempPath() + StringDecoder.DecodeString(-72730701) + RegistrationState.ProductName + StringDecoder.DecodeString(-72730750), CellValueHelper.Encrypt(DateTime.Now.ToString(StringDecoder.DecodeString(-72730733)) + StringDecoder.DecodeString(-72730784) + DateTime.Now.ToString(StringDecoder.DecodeString(-72730733))));

                    Application.Exit();
                    return;
                }

            {
                string[] args = Environment.GetCommandLineArgs();
                // args[0] is the program path, so the token must be the first real argument. A
                // missing or different token shows the error box and ends the program.
                if (args.Length < 2 || (args[1] != RegistrationState.LaunchToken))
                {
                    MessageBox.Show(StringDecoder.DecodeString(-72730803), StringDecoder.DecodeString(-72730800), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                {
                    try
                    {
                        // A failure to start the helper process is swallowed, so the main window
                        // still starts.
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = Application.StartupPath + StringDecoder.DecodeString(-72730844);
                        startInfo.Arguments = StringDecoder.DecodeString(-72730832) + RegistrationState.ChildArguments + StringDecoder.DecodeString(-72730876) + RegistrationState.ProductName.Replace(StringDecoder.DecodeString(-72730852), string.Empty);
                        Process.Start(startInfo);
                    }
                    catch { }

                    {
                        // The prompt's outcome is not taken from ShowDialog. It is read back
                        // through the RegistrationState flags below.
                        if (!ActivationService.CheckRegistration())
                        {
                            ActivationPromptForm activationForm = new ActivationPromptForm();
                            activationForm.ShowDialog();
                        }

                        // NeedsRegistration starts as true, so this check passes unless it has
                        // been cleared. RegisterButton_Click clears it but also sets IsRegistered,
                        // so the check still passes after registering.
                        if (RegistrationState.NeedsRegistration || RegistrationState.IsRegistered)
                        {
                            Application.Run(new MainForm());
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
