/*
 * Checks PasswordGenerateClass.Get against the generator's own private character lists, read by
 * reflection in Set, so the tests follow whatever those lists hold. Each case fixes a type, a
 * length and caps, then checks the length, the sets characters come from and the caps on digits
 * and symbols. The loops repeat random draws so that each cap is checked on more than one result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Password_Generator_DLL;
using Xunit;

public class PasswordGeneratorTests
{
    private static List<string> Set(PasswordGenerateClass generator, string field)
    {
        // The field name must match a private List<string> instance field. If no field has that
        // name, GetField returns null and this line throws.
        return (List<string>)typeof(PasswordGenerateClass).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(generator);
    }

    [Fact]
    public void OnlyWordWithoutMixedCaseGivesLowerCaseLetters()
    {
        // The type is left at its default. Without mixed case, every character must be in the
        // letters list, so that list holds the lower-case forms.
        var generator = new PasswordGenerateClass { CheckedState = false, PasswordLength = 40 };
        string password = generator.Get();
        Assert.Equal(40, password.Length);
        Assert.All(password, c => Assert.Contains(c.ToString(), Set(generator, "letters")));
    }

    [Fact]
    public void WithNumbersKeepsDigitsWithinMaxNumberCount()
    {
        var generator = new PasswordGenerateClass { PasswordType = PasswordGenerateClass.GenerateType.WithNumbers, PasswordLength = 60, MaxNumberCount = 3 };
        for (int i = 0; i < 20; i++)
        {
            string password = generator.Get();
            Assert.Equal(60, password.Length);
            Assert.InRange(password.Count(char.IsDigit), 0, 3);
        }
        // A cap of zero allows no digits at all.
        generator.MaxNumberCount = 0;
        Assert.DoesNotContain(generator.Get(), char.IsDigit);
    }

    [Fact]
    public void WithSimbolsKeepsBothCapsAndUsesOnlyItsSets()
    {
        var generator = new PasswordGenerateClass { PasswordType = PasswordGenerateClass.GenerateType.WithSimbols, PasswordLength = 60, MaxNumberCount = 4, MaxSimbolCount = 2 };
        List<string> letters = Set(generator, "letters");
        List<string> digits = Set(generator, "numbers");
        List<string> simbols = Set(generator, "symbols");
        for (int i = 0; i < 20; i++)
        {
            string password = generator.Get();
            Assert.Equal(60, password.Length);
            Assert.InRange(password.Count(c => digits.Contains(c.ToString())), 0, 4);
            Assert.InRange(password.Count(c => simbols.Contains(c.ToString())), 0, 2);
            // Letters are compared after ToLower, because mixed case draws upper-case forms that
            // the list does not hold.
            Assert.All(password, c => Assert.True(letters.Contains(c.ToString().ToLower()) || digits.Contains(c.ToString()) || simbols.Contains(c.ToString())));
        }
        generator.MaxNumberCount = 0;
        // With the symbol cap equal to the length, the password is expected to contain at least
        // one symbol and no digit.
        generator.MaxSimbolCount = 60;
        string withoutDigits = generator.Get();
        Assert.DoesNotContain(withoutDigits, c => digits.Contains(c.ToString()));
        Assert.Contains(withoutDigits, c => simbols.Contains(c.ToString()));
    }
}
