// Stand-in for Android.Text and Android.Text.Method: HTML text (shown as plain text) and the link movement method.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            public Spanned(string text) { Boxed = text; }
        }

        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return new Spanned(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim());
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
