// Stand-in of the phone (no Android SDK here): a text view, and Android's HTML parser reduced to
// the text that it shows (styles and links are not drawn here).
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Text.Method;

namespace Java.Lang
{
    public interface ICharSequence
    {
        int Length();
    }
}

namespace Android.Widget
{
    public class TextView : Views.View
    {
        public enum BufferType
        {
            Spannable = 1,
        }

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Text is a plain string here, while Android's TextView keeps a char sequence with its
        /// spans, so any styles set as spans are lost.
        /// </summary>
        public string Text { get; set; }

        public int MaxLines { get; private set; } = int.MaxValue;

        public IMovementMethod MovementMethod { get; set; }

        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text.ToString();

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;

        /// <summary>Only spacing above and below the text; nothing is drawn here.</summary>
        public void SetIncludeFontPadding(bool includePad)
        {
        }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public class SpannableStringBuilder : ISpanned
    {
        readonly StringBuilder text;

        public SpannableStringBuilder(Java.Lang.ICharSequence text)
        {
            this.text = new StringBuilder(text.ToString());
        }

        internal SpannableStringBuilder(string text)
        {
            this.text = new StringBuilder(text);
        }

        public int Length() => text.Length;

        public SpannableStringBuilder Delete(int start, int end)
        {
            text.Remove(start, end - start);
            return this;
        }

        public override string ToString() => text.ToString();
    }

    public enum FromHtmlOptions
    {
        ModeCompact = 63,
    }

    public static class Html
    {
        static readonly Regex Token = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)[^>]*>|[^<]+|<");
        static readonly Regex BlockTag = new Regex("^(p|div|ul|ol|li|blockquote|h[1-6])$", RegexOptions.IgnoreCase);

        /// <summary>The legacy mode: two line breaks around each block element.</summary>
        public static ISpanned FromHtml(string source) => Parse(source, 2);

        public static ISpanned FromHtml(string source, FromHtmlOptions flags) =>
            Parse(source, flags == FromHtmlOptions.ModeCompact ? 1 : 2);

        static ISpanned Parse(string source, int blockBreaks)
        {
            var text = new StringBuilder();
            // Text runs are kept as written, whereas Android's parser collapses runs of whitespace
            // into one space, so this stub can keep extra spaces.
            foreach (Match token in Token.Matches(source))
            {
                var tag = token.Groups[2].Value;
                if (!token.Groups[2].Success)
                    text.Append(WebUtility.HtmlDecode(token.Value));
                else if (tag.Equals("br", System.StringComparison.OrdinalIgnoreCase))
                    text.Append('\n');
                else if (BlockTag.IsMatch(tag) && text.Length > 0)
                    while (TrailingBreaks(text) < blockBreaks)
                        text.Append('\n');
            }
            return new SpannableStringBuilder(text.ToString());
        }

        static int TrailingBreaks(StringBuilder text)
        {
            int count = 0;
            while (count < text.Length && text[text.Length - 1 - count] == '\n')
                count++;
            return count;
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    /// <summary>Makes the links in a text view answer taps.</summary>
    public class LinkMovementMethod : IMovementMethod
    {
        public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
