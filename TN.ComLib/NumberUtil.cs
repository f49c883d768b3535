using System.Globalization;

namespace TN.ComLib
{
    public static class NumberUtil
    {
        /// <summary>
        /// Reads the text as a number written the way the culture named by language writes it; 0 where it is not a number.
        /// </summary>
        public static decimal ToNumber(string value, string language)
        {
            decimal result;
            // An unknown culture name throws rather than giving 0. With "vi", "1.500.000,5" reads
            // as 1500000.5.
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.GetCultureInfo(language), out result) ? result : 0;
        }
    }
}
