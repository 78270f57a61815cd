// Stand-in for the strings that the program hides from a reader: none is decoded. Each id reads as
// its own number, so each registry value, key and preset that the code names by id stays distinct
// and stable.
using System.Globalization;

namespace App
{
    internal static class EmbeddedStrings
    {
        internal static string ReadString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
