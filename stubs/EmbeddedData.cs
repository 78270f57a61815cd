// Stand-in for the numbers that the program hides from a reader: none is decoded. Each id reads
// as 0, so nothing is embedded and each default flag of UserSettings is off.
namespace App
{
    internal static class EmbeddedData
    {
        internal static int ReadInt32(int id)
        {
            return 0;
        }
    }
}
