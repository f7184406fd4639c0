using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace HealthEncyclopedia.Droid.Renderers
{
    /// <summary>
    /// Wraps a label's HTML text in a div whose style carries the label's alignment, colour and
    /// font, so that Html.FromHtml shows them; properties left at their defaults are left out.
    /// </summary>
    public class LabelRendererHelper
    {
        readonly Label label;
        readonly string text;

        public LabelRendererHelper(Label label, string text)
        {
            this.label = label;
            this.text = text;
        }

        public override string ToString()
        {
            var style = new List<string>();

            if (label.HorizontalTextAlignment == TextAlignment.Center)
                style.Add("text-align:center");
            else if (label.HorizontalTextAlignment == TextAlignment.End)
                style.Add("text-align:right");

            if (label.TextColor != Color.Default)
                style.Add("color:#" + label.TextColor.ToHex().Substring(3));

            if (!string.IsNullOrEmpty(label.FontFamily))
                style.Add("font-family:" + label.FontFamily);

            if (label.IsSet(Label.FontSizeProperty))
                style.Add(string.Format(CultureInfo.InvariantCulture, "font-size:{0}px", label.FontSize));

            if (label.FontAttributes.HasFlag(FontAttributes.Bold))
                style.Add("font-weight:bold");

            if (label.FontAttributes.HasFlag(FontAttributes.Italic))
                style.Add("font-style:italic");

            return style.Count == 0
                ? "<div>" + text + "</div>"
                : "<div style=\"" + string.Join(";", style) + "\">" + text + "</div>";
        }
    }
}
