namespace FantasyFootball
{
    /// <summary>
    /// The text of a kind of news article. Each placeholder name in square brackets, such as
    /// [PlayerName], is replaced with the article's value.
    /// </summary>
    public class NewsTemplate
    {
        public Enums.NewsMessageType Type;
        public string Text;

        public string GetArticleText() => Text;

        public string Message() => GetArticleText();
    }
}
