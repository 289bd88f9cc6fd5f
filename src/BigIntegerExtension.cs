/*
 * Formats large integers as short strings with a suffix from one table. Suffixes step by powers of
 * 1000 in base 10 and by powers of 1024 in base 2.
 */
using System;
using System.Numerics;

public static class BigIntegerExtension
{
    static readonly string[] numberAbbreviations = {
        "K", "M", "B", "t", "q", "Q", "s", "S", "o", "n", "d", "U", "D", "T", "Qt", "Qd", "Sd", "St", "O", "N", "v", "c"
    };

    public static string ToBigNumberStringBase10(this BigInteger value, bool includeDecimals)
    {
        // Digit count minus one is the decimal exponent. The loop picks the largest index i with
        // exponent >= 3i+3: 1,234,567 has exponent 6, so i=1 and the suffix is M.
        var positiveExponent = value.ToString().Length - 1;
        for (var i = numberAbbreviations.Length - 1; i >= 0; i--)
        {
            if (positiveExponent >= i * 3 + 3)
            {
                if (includeDecimals)
                {
                    // Integer division keeps three extra digits, and truncation leaves two
                    // decimals, so 1,234,567 becomes 1.23M without rounding.
                    float m = (float) (value / BigInteger.Pow(10, i * 3)) / 1000;
                    return (Math.Truncate(m * 100f) / 100d).ToString("0.##") + numberAbbreviations[i];
                }
                else
                    return value / BigInteger.Pow(10, i * 3) / 1000 + numberAbbreviations[i];
            }
        }

        return value.ToString();
    }

    public static string ToBigNumberStringBase2(this BigInteger value, bool includeDecimals)
    {
        if (value == 0)
            return "0";

        // Each suffix step is 10 bits. For 5000, log2 floors to 12, so displayOrder is 1 and the
        // suffix is K. With decimals it shows 4.88K; without, it shows 2^(12%10), which is 4K.
        int order = (int) BigInteger.Log(value, 2);
        int displayOrder = order / 10;
        if (displayOrder == 0)
            return value.ToString();

        if (displayOrder >= numberAbbreviations.Length)
            return ((float)(value / BigInteger.Pow(2, numberAbbreviations.Length * 10))) + numberAbbreviations[numberAbbreviations.Length - 1];

        string text;
        if (includeDecimals)
        {
            var m = (float) (value / BigInteger.Pow(2, (displayOrder - 1) * 10)) / 1024f;
            text = (Math.Truncate(m * 100f) / 100d).ToString("0.##");
        }
        else
        {
            text = ((int) Math.Pow(2, order % 10)).ToString();
        }

        return text + numberAbbreviations[Math.Min(displayOrder, numberAbbreviations.Length - 1) - 1];
    }
}
