/*
 * Parses text as a decimal, divides it by rate and prints exactly three decimals; any exception,
 * including a zero rate, returns the input unchanged.
 */
namespace Utility
{
    public static class StringExtension
    {
        public static string ToDecimalString(this string input, decimal rate = 1)
        {
            try
            {
                decimal num = decimal.Parse(input);
                num /= rate;
                // decimal.Round defaults to banker's rounding: 1.2345 becomes 1.234.
                decimal roundedNumber = decimal.Round(num, 3);
                return roundedNumber.ToString("0.000");
            }
            catch
            {
                return input;
            }
        }
    }
}
