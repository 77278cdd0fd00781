/*
 * Process-wide static state for launching and registration. It holds decoded constant strings,
 * flags that Launcher and RegistrationForm read and set, and an activation setting kept in the
 * executable's appSettings. IsActivated and SetActivated use the same encrypted key name.
 * IsActivated compares the decrypted value with the string that SetActivated encrypts for true.
 */
using System.Configuration;

public sealed class RegistrationState
{
    public static string ConfigKeyName = StringDecoder.DecodeString(-72742364);
    public static string LaunchToken = StringDecoder.DecodeString(-72742387);
    public static string ProductName = StringDecoder.DecodeString(-72742398);
    public static string ReservedText = StringDecoder.DecodeString(-72742382);
    public static string ChildArguments = StringDecoder.DecodeString(-72741918);
    public static string SiteAddress = StringDecoder.DecodeString(-72729910);

    /// <summary>
    /// Declared so that the fields above are set when first used, not before a method that uses
    /// them starts: Mono sets them early otherwise, and a missing string escapes Launcher's catch.
    /// </summary>
    static RegistrationState() { }

    /// <summary>
    /// These start unregistered. Launcher runs MainForm when either NeedsRegistration or
    /// IsRegistered is true.
    /// </summary>
    public static bool NeedsRegistration = true;
    public static bool IsRegistered = false;
    public static string RegisteredName = string.Empty;
    public static string PendingValue = string.Empty;
    public static string RegisteredKey = string.Empty;

    public static int TimeoutMilliseconds = 5000;

    public static bool IsActivated()
    {
        // A missing setting makes the AppSettings lookup return null, which goes to DecryptValue
        // unchanged.
        return CellValueHelper.DecryptValue(ConfigurationManager.AppSettings[CellValueHelper.Encrypt(StringDecoder.DecodeString(-72742255))]) == StringDecoder.DecodeString(-72735872);
    }

    public static void SetActivated(bool activated)
    {
        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        // The old entry is removed first, so the key holds only the new value.
        config.AppSettings.Settings.Remove(CellValueHelper.Encrypt(StringDecoder.DecodeString(-72742255)));
        config.AppSettings.Settings.Add(CellValueHelper.Encrypt(StringDecoder.DecodeString(-72742255)), CellValueHelper.EncryptValue(activated ? StringDecoder.DecodeString(-72735872) : StringDecoder.DecodeString(-72742273)));
        config.Save(ConfigurationSaveMode.Modified);
        // The refresh makes the next AppSettings read, such as the one in IsActivated, load the
        // saved file instead of a cached section.
        ConfigurationManager.RefreshSection(StringDecoder.DecodeString(-72742282));
    }

    /// <summary>
    /// GetAppTitle and GetDialogCaption return the same decoded string.
    /// </summary>
    public static string GetAppTitle()
    {
        return StringDecoder.DecodeString(-72742336);
    }

    public static string GetDialogCaption()
    {
        return StringDecoder.DecodeString(-72742336);
    }
}
