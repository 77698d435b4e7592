using System;
using System.Text.RegularExpressions;

namespace Bribelia.Hardwarecheckliste
{
    class PCSeriennummer
    {
        public static string FromDate(DateTime date, int counter = 1)
        {
            // Year letter is 'A' for 2001, so 2026 gives 'Z' and 2027 '['; counter above 999 widens past three
            // digits. Example: 5 March 2003, counter 7 gives C0305007.
            return $"{(char) ('A' + (date.Year - 2001))}{date.Month:00}{date.Day:00}{counter:000}";
        }

        public static DateTime ToDate(string sn, out int counter)
        {
            // Unanchored, so a match anywhere inside a longer string is accepted. The year character
            // is any from 'A' (2001) on, as FromDate writes it.
            Match match = Regex.Match(sn, @"([A-\uFFFF])([0-9]{2})([0-9]{2})([0-9]{3})");
            if (!match.Success)
            {
                throw new FormatException("Ungültiges Seriennummerformat.");
            }

            counter = int.Parse(match.Groups[4].Value);

            // Throws ArgumentOutOfRangeException for an impossible month or day, such as 00 or
            // 1332.
            return new DateTime((match.Groups[1].Value[0] - 'A') + 2001, int.Parse(match.Groups[2].Value), int.Parse(match.Groups[3].Value));
        }

        public static DateTime ToDate(string sn)
        {
            return ToDate(sn, out _);
        }
    }
}
