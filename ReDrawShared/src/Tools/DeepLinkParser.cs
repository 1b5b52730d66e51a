namespace ReDraw.Shared.Tools
{
    /// <summary>
    /// Reads a launch link "root?first&amp;second", e.g. "Levels?Learn": Root "Levels", FirstParameter
    /// "Learn" (for "key=value" the value).
    /// </summary>
    public class DeepLinkParser
    {
        public string Root { get; private set; }
        public string FirstParameter { get; private set; }

        public static DeepLinkParser Create(string link)
        {
            var parts = link.Split('?');
            var first = parts.Length > 1 ? parts[1].Split('&')[0] : null;
            return new DeepLinkParser { Root = parts[0], FirstParameter = first?.Substring(first.IndexOf('=') + 1) };
        }
    }
}
