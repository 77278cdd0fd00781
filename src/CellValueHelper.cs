using System;
using PrjSensysPFExpressRegDLL;

/// <summary>
/// Conversions of cell, row and setting values. None of them throws on a value it can't convert:
/// text falls back to empty, numbers to 0 and dates to DateTime.MinValue.
/// </summary>
public static class CellValueHelper
{
    /// <summary>
    /// Key of the stored settings and registration values.
    /// </summary>
    private static string SettingsKey = "REGISTRATION_KEY_PLACEHOLDER";

    /// <summary>
    /// Null and DBNull give an empty string.
    /// </summary>
    public static string ToText(object value)
    {
        return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
    }

    public static string CStr(object value)
    {
        return ToText(value);
    }

    /// <summary>
    /// True for null, DBNull and text that is only white space.
    /// </summary>
    public static bool IsEmpty(object value)
    {
        return ToText(value).Trim().Length == 0;
    }

    public static bool Empty(object value)
    {
        return IsEmpty(value);
    }

    /// <summary>
    /// A DateTime as it is, otherwise the text parsed in the current culture.
    /// </summary>
    public static DateTime ToDate(object value)
    {
        DateTime result;
        if (value is DateTime)
        {
            return (DateTime)value;
        }
        return DateTime.TryParse(ToText(value), out result) ? result : DateTime.MinValue;
    }

    public static DateTime CDte(object value)
    {
        return ToDate(value);
    }

    /// <summary>
    /// The number in the text, parsed in the current culture.
    /// </summary>
    public static double VerifyNumber(object value)
    {
        double result;
        return double.TryParse(ToText(value), out result) ? result : 0d;
    }

    /// <summary>
    /// The number cut toward zero, so "15.9" gives 15.
    /// </summary>
    public static int ToInt(object value)
    {
        return (int)VerifyNumber(value);
    }

    /// <summary>
    /// The same text always gives the same result, so it can name a setting.
    /// </summary>
    public static string Encrypt(string value)
    {
        return new ClsSensysRegClass().NetDataEncrypt1(ref value, ref SettingsKey);
    }

    public static string EncryptValue(string value)
    {
        return Encrypt(value);
    }

    /// <summary>
    /// Undoes Encrypt. A value that isn't stored gives an empty string.
    /// </summary>
    public static string DecryptValue(string value)
    {
        return IsEmpty(value) ? string.Empty : new ClsSensysRegClass().NetDataDecrypt1(ref value, ref SettingsKey);
    }
}
