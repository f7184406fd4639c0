using System.Net;
using System.Text.RegularExpressions;

namespace HealthEncyclopedia.Droid.Renderers
{
    /// <summary>
    /// Text helpers for HTML that Android's Html.FromHtml is given.
    /// </summary>
    public static class HtmlToText
    {
        static readonly Regex LineBreak = new Regex(@"<br\s*/?>|</(p|div|li|h[1-6]|tr)\s*>", RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex("<[^>]*>");
        static readonly Regex RgbColor = new Regex(@"rgb\(\s*(\d{1,3})\s*,\s*(\d{1,3})\s*,\s*(\d{1,3})\s*\)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The plain text of the HTML: tags dropped, a line break for each br and for the end of
        /// each block element, entities decoded.
        /// </summary>
        public static string ConvertHtml(string html)
        {
            var text = LineBreak.Replace(html, "\n");
            text = Tag.Replace(text, string.Empty);
            return WebUtility.HtmlDecode(text);
        }

        /// <summary>
        /// Rewrites each CSS colour written rgb(r, g, b) as #RRGGBB, the one form Html.FromHtml
        /// reads; all else stays as it is.
        /// </summary>
        public static string ReplaceColor(string html)
        {
            return RgbColor.Replace(html, m => string.Format("#{0:X2}{1:X2}{2:X2}",
                int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)));
        }
    }
}
