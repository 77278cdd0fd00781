/*
 * Pins how CellValueHelper turns cell values into text, numbers and dates, falling back to empty
 * text, zero or DateTime.MinValue on null, DBNull or unparsable input; also checks that
 * DecryptValue undoes EncryptValue and that Encrypt is repeatable and depends on its input.
 */
using System;
using Xunit;

public class CellValueHelperTests
{
    [Fact]
    public void TextOfNothingIsEmpty()
    {
        Assert.Equal(string.Empty, CellValueHelper.CStr(null));
        Assert.Equal(string.Empty, CellValueHelper.ToText(DBNull.Value));
        // A lone carriage return comes back unchanged, so CStr does not trim control characters
        // from a char.
        Assert.Equal("\r", CellValueHelper.CStr('\r'));
    }

    [Fact]
    public void BlankMeansOnlyWhiteSpace()
    {
        Assert.True(CellValueHelper.Empty(" \t"));
        Assert.True(CellValueHelper.IsEmpty(DBNull.Value));
        // The text "0" counts as a value, so IsEmpty does not treat zero as blank.
        Assert.False(CellValueHelper.IsEmpty("0"));
    }

    [Fact]
    public void NumbersFallBackToZeroAndWholeNumbersCutTowardZero()
    {
        Assert.Equal(12.9, CellValueHelper.VerifyNumber(12.9.ToString()));
        Assert.Equal(0d, CellValueHelper.VerifyNumber("abc"));
        // -12.9 gives -12, so ToInt cuts toward zero instead of rounding to -13 or flooring.
        Assert.Equal(-12, CellValueHelper.ToInt((-12.9).ToString()));
        Assert.Equal(0, CellValueHelper.ToInt(string.Empty));
    }

    [Fact]
    public void DatesKeepTheirValueAndFallBackToMinValue()
    {
        DateTime date = new DateTime(2024, 2, 29);
        Assert.Equal(date, CellValueHelper.CDte(date));
        Assert.Equal(date, CellValueHelper.ToDate(date.ToString()));
        // A date text that cannot be parsed gives DateTime.MinValue, and no exception reaches the
        // caller.
        Assert.Equal(DateTime.MinValue, CellValueHelper.ToDate("31 Febtember"));
    }

    [Fact]
    public void DecryptValueUndoesEncryptValue()
    {
        string stored = CellValueHelper.EncryptValue("activated");
        Assert.NotEqual("activated", stored);
        Assert.Equal("activated", CellValueHelper.DecryptValue(stored));
    }

    [Fact]
    public void EncryptGivesTheSameKeyEachTime()
    {
        Assert.Equal(CellValueHelper.Encrypt("setting"), CellValueHelper.Encrypt("setting"));
        // Changing one letter changes the result, so Encrypt does not return a constant.
        Assert.NotEqual(CellValueHelper.Encrypt("setting"), CellValueHelper.Encrypt("settinh"));
    }

    [Fact]
    public void SettingThatIsNotStoredDecryptsToEmpty()
    {
        Assert.Equal(string.Empty, CellValueHelper.DecryptValue(null));
    }
}
