using System.Globalization;

namespace FantasyFootball
{
    /// <summary>
    /// The program's own text is named in the code by numeric ids. The lookup returns the id written
    /// as text; it holds no table, so every id reads back as itself.
    /// </summary>
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string iwi(int id) => GetString(id);
    }
}
