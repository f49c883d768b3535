using System.Globalization;

namespace TN.ComLib.DateTime
{
    public static class DateTimeConvert
    {
        /// <summary>
        /// The date written in the given format.
        /// </summary>
        public static string GetDate(System.DateTime date, string format)
        {
            // Invariant culture, so separators and names in format ignore the current culture.
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
