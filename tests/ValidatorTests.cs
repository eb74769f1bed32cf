/*
 * Types the characters one by one through Program.Type, which returns the text and caret.
 * Non-digits, and digits past the tenth, are dropped.
 */
using Xunit;

public class ValidatorTests
{
    [Fact]
    public void Digit_validator_keeps_digits_only()
    {
        Assert.Equal("123 (caret 3)", Program.Type("TMP_DigitValidator", "12a3"));
    }

    [Theory]
    [InlineData("5551234567")]
    [InlineData("555x123-4567")]
    [InlineData("555123456789")]
    public void Phone_validator_formats_ten_digits(string chars)
    {
        Assert.Equal("(555) 123-4567 (caret 14)", Program.Type("TMP_PhoneNumberValidator", chars));
    }
}
