using Xamarin.Forms;

namespace HealthEncyclopedia.CustomViews
{
    /// <summary>
    /// A label whose text the platform may show as HTML, with its tags removed on request and its
    /// lines limited; MaxLines 0 leaves the limit unset.
    /// </summary>
    public class HtmlLabel : Label
    {
        public static new readonly BindableProperty MaxLinesProperty =
            BindableProperty.CreateAttached("MaxLines", typeof(int), typeof(HtmlLabel), 0);

        public static readonly BindableProperty IsHtmlProperty =
            BindableProperty.CreateAttached("IsHtml", typeof(bool), typeof(HtmlLabel), false);

        public static readonly BindableProperty RemoveHtmlTagsProperty =
            BindableProperty.CreateAttached("RemoveHtmlTags", typeof(bool), typeof(HtmlLabel), false);

        public static int GetMaxLines(BindableObject view) => (int)view.GetValue(MaxLinesProperty);

        public static bool GetIsHtml(BindableObject view) => (bool)view.GetValue(IsHtmlProperty);

        public static void SetIsHtml(BindableObject view, bool value) => view.SetValue(IsHtmlProperty, value);

        public static bool GetRemoveHtmlTags(BindableObject view) => (bool)view.GetValue(RemoveHtmlTagsProperty);
    }
}
