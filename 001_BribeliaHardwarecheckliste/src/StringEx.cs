/*
 * Replaces each of the nine listed characters, all invalid in Windows file names, with a percent
 * sign and its two-digit lowercase hex code; every other character is copied through unchanged.
 */
using System.Text;

namespace Bribelia.Hardwarecheckliste
{
    static class StringEx
    {
        public static string EscapeFilename(this string str)
        {
            var builder = new StringBuilder();

            foreach (var c in str)
            {
                switch (c)
                {
                    case '<':
                    case '>':
                    case ':':
                    case '"':
                    case '/':
                    case '\\':
                    case '?':
                    case '|':
                    case '*':
                        // For example, ':' (code 58) becomes "%3a" and '?' (63) becomes "%3f".
                        builder.AppendFormat("%{0:x2}", (int)c);
                        break;

                    default:
                        builder.Append(c);
                        break;
                }
            }

			return builder.ToString();
		}
    }
}
