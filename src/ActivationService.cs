using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

/// <summary>
/// The registration kept under SubKeyPath in the current user's registry: the key and name that
/// RegistrationForm stores, both encrypted with CellValueHelper.Encrypt.
/// </summary>
public static class ActivationService
{
    public static string SubKeyPath = @"Software\Client\Registration";

    public static RegistryKey GetRootKey()
    {
        return Registry.CurrentUser;
    }

    /// <summary>
    /// Reads the stored registration back. Only a valid key sets RegistrationState's fields; a
    /// missing or unreadable registration gives false.
    /// </summary>
    public static bool CheckRegistration()
    {
        try
        {
            using (RegistryKey subKey = GetRootKey().OpenSubKey(SubKeyPath))
            {
                if (subKey == null)
                {
                    return false;
                }
                string key = CellValueHelper.DecryptValue(CellValueHelper.ToText(subKey.GetValue(StringDecoder.DecodeString(-72731907))));
                string name = CellValueHelper.DecryptValue(CellValueHelper.ToText(subKey.GetValue(StringDecoder.DecodeString(-72731920))));
                if (!ValidateKey(key, name))
                {
                    return false;
                }
                RegistrationState.RegisteredName = name;
                RegistrationState.RegisteredKey = key;
                RegistrationState.IsRegistered = true;
                RegistrationState.NeedsRegistration = false;
                return true;
            }
        }
        catch (CryptographicException)
        {
            return false;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    /// <summary>
    /// The code the user sends to obtain a key: a hash of the name and this machine's name, in
    /// four groups of four hexadecimal digits.
    /// </summary>
    public static string GetRequestCode(string name)
    {
        byte[] hash;
        using (SHA256 sha = SHA256.Create())
        {
            hash = sha.ComputeHash(Encoding.UTF8.GetBytes(name + "|" + Environment.MachineName));
        }
        string code = BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
        return string.Join("-", code.Substring(0, 4), code.Substring(4, 4), code.Substring(8, 4), code.Substring(12, 4));
    }

    /// <summary>
    /// The maker's key algorithm is not part of this source, so no key is accepted: none ships
    /// with it and none can be made from it.
    /// </summary>
    public static bool ValidateKey(string key, string name)
    {
        return false;
    }

    /// <summary>
    /// Removes the stored registration before it is released online. False when it can't be
    /// removed.
    /// </summary>
    public static bool aj()
    {
        try
        {
            GetRootKey().DeleteSubKeyTree(SubKeyPath, false);
            return true;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
        catch (System.Security.SecurityException)
        {
            return false;
        }
    }

    /// <summary>
    /// The request code of the name, sent with the release.
    /// </summary>
    public static string ah(string name)
    {
        return GetRequestCode(name);
    }

    /// <summary>
    /// Stores the registration again, as RegistrationForm does, when the release fails.
    /// </summary>
    public static void ag(string name, string key)
    {
        using (RegistryKey subKey = GetRootKey().CreateSubKey(SubKeyPath))
        {
            subKey.SetValue(StringDecoder.DecodeString(-72731907), CellValueHelper.Encrypt(key));
            subKey.SetValue(StringDecoder.DecodeString(-72731920), CellValueHelper.Encrypt(name));
        }
    }
}
