/*
 * Checks that ActivationService rejects both a name's own request code and an empty string as
 * keys, and that CheckRegistration returns false in a fresh test run.
 */
using Xunit;

public class ActivationServiceTests
{
    [Fact]
    public void NoKeyIsAccepted()
    {
        string name = "JANE DOE";
        Assert.False(ActivationService.ValidateKey(ActivationService.GetRequestCode(name), name));
        Assert.False(ActivationService.ValidateKey(string.Empty, name));
    }

    [Fact]
    public void NothingStoredIsNotRegistered()
    {
        Assert.False(ActivationService.CheckRegistration());
    }
}
