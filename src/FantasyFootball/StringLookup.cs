namespace FantasyFootball
{
    /// <summary>The lookup under the names the game engine uses; both forward to StringTable.</summary>
    public static class StringLookup
    {
        public static string iwi(int id) => StringTable.GetString(id);

        public static string Get(int id) => StringTable.GetString(id);
    }
}
