/*
 * Extends the Android label renderer so that a label flagged as HTML shows formatted, clickable
 * text. After the base renderer has set plain text, UpdateText takes that text or the element's
 * raw text, optionally strips tags, and passes it through HtmlToText.ReplaceColor.
 * LabelRendererHelper then wraps it together with the element's settings. Html.FromHtml parses the
 * result into a spanned string that replaces the control's text. A max-lines value is applied
 * separately, and any exception in either handler is swallowed, leaving the control as the base
 * renderer left it.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using HealthEncyclopedia.CustomViews;
using HealthEncyclopedia.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(HtmlLabel), typeof(HtmlLabelRenderer))]
namespace HealthEncyclopedia.Droid.Renderers
{
    public class HtmlLabelRenderer : LabelRenderer
	{
		public HtmlLabelRenderer(Context context) : base(context)
		{
		}

        public static void Initialize()
		{
		}
	
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

            try
            {
                // Control is null until the native TextView exists, so no update can be applied
                // before then.
                if (Control == null)
                    return;

                UpdateText();
                UpdateMaxLines();
            }
            catch { }
        }
	
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

            try
            {
                // Font, alignment and color changes also rebuild the text, because
                // LabelRendererHelper is given the element as well as the text.
                if (e.PropertyName == HtmlLabel.MaxLinesProperty.PropertyName)
                    UpdateMaxLines();
                else if (e.PropertyName == Label.TextProperty.PropertyName ||
                    e.PropertyName == HtmlLabel.IsHtmlProperty.PropertyName ||
                    e.PropertyName == HtmlLabel.RemoveHtmlTagsProperty.PropertyName ||
                    e.PropertyName == Label.FontAttributesProperty.PropertyName ||
                    e.PropertyName == Label.FontFamilyProperty.PropertyName ||
                    e.PropertyName == Label.FontSizeProperty.PropertyName ||
                    e.PropertyName == Label.HorizontalTextAlignmentProperty.PropertyName ||
                    e.PropertyName == Label.TextColorProperty.PropertyName)
                    UpdateText();
            }
            catch { }
        }
	
		void UpdateMaxLines()
		{
			int maxLines = HtmlLabel.GetMaxLines(Element);
			// Zero means no limit was set, so the TextView keeps its current setting.
			if (maxLines == 0)
				return;
				
			Control.SetMaxLines(maxLines);
		}
	
		void UpdateText()
		{
			if (Control == null || Element == null)
				return;
				
			// Empty base text is left untouched, even when the element is marked as HTML.
			if (string.IsNullOrEmpty(Control.Text))
				return;
				
			bool isHtml = HtmlLabel.GetIsHtml(Element);
			if (!isHtml)
				return;
	
			bool removeHtmlTags = HtmlLabel.GetRemoveHtmlTags(Element);

            // Stripping works on the text already placed in the control, while the non-stripping
            // path starts again from the element's raw HTML.
            String newText = (removeHtmlTags) ? HtmlToText.ConvertHtml(Control.Text) : Element.Text;
            newText = HtmlToText.ReplaceColor(newText);

            // LinkMovementMethod makes links in the parsed spans respond to taps.
            Control.MovementMethod = LinkMovementMethod.Instance;

            var labelRendererHelper = new LabelRendererHelper(Element, newText);
            string htmlText = labelRendererHelper.ToString();

            var t = (Build.VERSION.SdkInt >= BuildVersionCodes.N) ?
                    Html.FromHtml(htmlText, FromHtmlOptions.ModeCompact) :
                    Html.FromHtml(htmlText);

            Control.SetIncludeFontPadding(false);
            // Drops the last character of the parsed result.
            t = RemoveLastChar(t);
            Control.SetText(t, TextView.BufferType.Spannable);
        }

        public ISpanned RemoveLastChar(ISpanned text)
        {
            try
            {
                SpannableStringBuilder ssb = new SpannableStringBuilder(text);
                // Text of length zero or one is returned unchanged, and any exception returns the
                // original spans.
                if (text != null && text.Length() > 1)
                    ssb.Delete(text.Length() - 1, text.Length());
                return ssb;
            }
            catch { return text; }
        }
    }
}
