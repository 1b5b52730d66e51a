// Stand-in for Android.Text and Android.Text.Method: HTML text (shown as plain text) and the link movement method.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public static class Html
    {
        public static Java.Lang.ICharSequence FromHtml(string source)
        {
            var text = Regex.Replace(source, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return new Java.Lang.String(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim());
        }
    }
}

namespace Android.Text.Method
{
    public class LinkMovementMethod : Java.Lang.Object
    {
        public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
