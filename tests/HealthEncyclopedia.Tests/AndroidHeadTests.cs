/*
 * Checks the Android head against the stub device. Each test starts a fresh launcher activity, as
 * examples/Device does. It then either walks that activity's renderer tree to reach elements and
 * their renderers, or renders a lone HtmlLabel with HtmlLabelRenderer. Dispose restores the API
 * level and the density. The density sits on resources that the stub shares among all contexts, so
 * resetting it through this activity resets it everywhere.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using HealthEncyclopedia.CustomViews;
using HealthEncyclopedia.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AView = Android.Views.View;

namespace HealthEncyclopedia.Tests
{
    // These tests change the stand-in device's settings, so they stay in one class (one
    // collection, run in turn) and put the settings back afterwards.
    public class AndroidHeadTests : IDisposable
    {
        readonly Activity activity;

        public AndroidHeadTests()
        {
            // Started as examples/Device starts the app: its launcher activity, found by attribute.
            var launcher = Assembly.Load("HealthEncyclopedia.Droid").GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            activity = (Activity)Activator.CreateInstance(launcher);
            activity.Start();
        }

        public void Dispose()
        {
            Build.VERSION.SdkInt = BuildVersionCodes.P;
            activity.Resources.DisplayMetrics.Density = 1;
        }

        /// <summary>
        /// Returns the first element of type T in depth-first order, parents before children; First
        /// throws if the page has none.
        /// </summary>
        static T Element<T>(AView view) where T : Element =>
            Views(view).Select(v => (v as IVisualElementRenderer)?.Element).OfType<T>().First();

        static AView Renderer<T>(AView view) where T : Element =>
            Views(view).First(v => (v as IVisualElementRenderer)?.Element is T);

        static System.Collections.Generic.IEnumerable<AView> Views(AView view) =>
            new[] { view }.Concat((view as Android.Views.ViewGroup)?.Children.SelectMany(Views) ?? Enumerable.Empty<AView>());

        /// <summary>
        /// A bare Context is enough here because stub contexts share their resources. The returned
        /// TextView is the control the renderer creates when its element is set.
        /// </summary>
        static TextView Show(HtmlLabel label)
        {
            var renderer = new HtmlLabelRenderer(new Context());
            renderer.SetElement(label);
            return renderer.Control;
        }

        [Fact]
        public void GradientViewIsPaintedFromStartToEndPointAndRepaintedOnChange()
        {
            var gradientView = Element<GradientView>(activity.ContentView);
            var renderer = Renderer<GradientView>(activity.ContentView);
            var gradient = (GradientDrawable)renderer.Background;

            // App runs the gradient from (0,0) to (1,1), down and to the right, which is expected
            // as TlBr.
            Assert.Equal(GradientDrawable.Orientation.TlBr, gradient.GetOrientation());
            Assert.Equal(new int[] { gradientView.StartColor.ToAndroid(), gradientView.EndColor.ToAndroid() }, gradient.GetColors());
            // This is #1565C0 at full alpha: ToAndroid puts 1 × 255 = 0xFF in the top byte, giving
            // 0xFF1565C0.
            Assert.Equal(unchecked((int)0xFF1565C0), gradient.GetColors()[0]);

            gradientView.EndColor = Color.Red;
            // Background is read again because a change may install a new drawable; Color.Red
            // converts to 0xFFFF0000.
            Assert.Equal(unchecked((int)0xFFFF0000), ((GradientDrawable)renderer.Background).GetColors()[1]);
            gradientView.EndPoint = new Point(0, 0);
            // EndPoint now equals StartPoint at (0,0), the degenerate case, which is expected as
            // BottomTop.
            Assert.Equal(GradientDrawable.Orientation.BottomTop, ((GradientDrawable)renderer.Background).GetOrientation());
        }

        [Fact]
        public void PointsGiveTheirOfEightDirectionsAndIdenticalPointsBottomTop()
        {
            // These are offsets from a centre in screen coordinates, with y growing downwards, in
            // 45° steps. (0,-1) is straight up, hence BottomTop, and (1,1) is down and to the
            // right, hence TlBr.
            var expected = new (double X, double Y, GradientDrawable.Orientation Orientation)[]
            {
                (0, -1, GradientDrawable.Orientation.BottomTop), (1, -1, GradientDrawable.Orientation.BlTr),
                (1, 0, GradientDrawable.Orientation.LeftRight), (1, 1, GradientDrawable.Orientation.TlBr),
                (0, 1, GradientDrawable.Orientation.TopBottom), (-1, 1, GradientDrawable.Orientation.TrBl),
                (-1, 0, GradientDrawable.Orientation.RightLeft), (-1, -1, GradientDrawable.Orientation.BrTl),
                (0, 0, GradientDrawable.Orientation.BottomTop),
            };
            foreach (var (x, y, orientation) in expected)
                Assert.Equal(orientation, new Point(2, 2).ToAngle(new Point(2 + x, 2 + y)).ToGradientOrientation());
        }

        [Fact]
        public void OldDevicesGetTheBackgroundThroughTheDeprecatedCall()
        {
            // API 15 is below JellyBean (16), so the old-device branch of
            // SetCompatBackgroundDrawable is the one exercised.
            Build.VERSION.SdkInt = (BuildVersionCodes)15;
            var view = new AView(activity);
            var drawable = new GradientDrawable();

            view.SetCompatBackgroundDrawable(drawable);

            Assert.Same(drawable, view.Background);
        }

        [Fact]
        public void HtmlLabelShowsItsHtmlAsTextWithTappableLinks()
        {
            // The first TextView in depth-first order is the control of App's HtmlLabel, the only
            // label on the page.
            var text = (TextView)Views(activity.ContentView).First(v => v is TextView);

            Assert.Equal("Profile picture", text.Text);
            Assert.Same(LinkMovementMethod.Instance, text.MovementMethod);

            Element<HtmlLabel>(activity.ContentView).Text = "<p>Fever &amp; cough</p>";
            // The stub's compact parse ends the closing p tag with one line break. The expected
            // text has none, so the renderer is expected to drop it; setting Text alone updates
            // the control.
            Assert.Equal("Fever & cough", text.Text);
        }

        [Fact]
        public void HtmlLabelBeforeApi24ParsesInLegacyModeAndKeepsTheSecondBreak()
        {
            // API 23 is below N (24), so the legacy parse is expected. There the stub ends a block
            // with two breaks instead of one, and one of them stays in 'Fever\n'.
            Build.VERSION.SdkInt = (BuildVersionCodes)23;
            var label = new HtmlLabel { Text = "<b>Fever</b>" };
            HtmlLabel.SetIsHtml(label, true);

            Assert.Equal("Fever\n", Show(label).Text);
        }

        [Fact]
        public void HtmlLabelLeavesPlainAndEmptyTextAsTheLabelSetIt()
        {
            // IsHtml is left false, so the tags are shown exactly as written.
            Assert.Equal("<b>Fever</b>", Show(new HtmlLabel { Text = "<b>Fever</b>" }).Text);

            var empty = new HtmlLabel { Text = "" };
            HtmlLabel.SetIsHtml(empty, true);
            var text = Show(empty);
            Assert.Equal("", text.Text);
            // Empty HTML text is expected to skip the HTML path, so no link movement method is
            // set.
            Assert.Null(text.MovementMethod);
        }

        [Fact]
        public void RemoveHtmlTagsStripsTheShownTextBeforeItIsParsed()
        {
            var label = new HtmlLabel { Text = "Use &lt;b&gt; for bold" };
            HtmlLabel.SetIsHtml(label, true);
            var text = Show(label);
            Assert.Equal("Use <b> for bold", text.Text);

            label.SetValue(HtmlLabel.RemoveHtmlTagsProperty, true);
            // ConvertHtml removes tags before it decodes entities, so stripping gives 'Use <b> for
            // bold'. The parse then takes that decoded <b> as a tag and drops it, keeping the
            // spaces on both sides.
            Assert.Equal("Use  for bold", text.Text);
        }

        [Fact]
        public void MaxLinesZeroKeepsTheControlsLimitAndASetValueIsApplied()
        {
            var label = new HtmlLabel { Text = "Fever" };
            var text = Show(label);
            // MaxLines 0 means no limit is set, so the TextView keeps its default of int.MaxValue.
            Assert.Equal(int.MaxValue, text.MaxLines);

            label.SetValue(HtmlLabel.MaxLinesProperty, 3);
            Assert.Equal(3, text.MaxLines);
        }

        [Fact]
        public void RemoveLastCharLeavesAOneCharacterTextAsItIs()
        {
            var renderer = new HtmlLabelRenderer(activity);

            Assert.Equal("x", renderer.RemoveLastChar(Html.FromHtml("x")).ToString());
            // A one-character text is left alone rather than emptied, while 'xy' loses its last
            // character.
            Assert.Equal("x", renderer.RemoveLastChar(Html.FromHtml("xy")).ToString());
        }

        [Fact]
        public void ConvertHtmlBreaksLinesAndReplaceColorRewritesOnlyRgbColours()
        {
            // The closing p tag and <BR/> (matched regardless of case) each become a line break,
            // <p class> vanishes, and &amp; is decoded after the tags are gone.
            Assert.Equal("Fever\nCough & cold\ntoday\n", HtmlToText.ConvertHtml("<p>Fever</p><p class=\"x\">Cough &amp; cold<BR/>today</p>"));
            // Spaces and capitals inside RGB( ) are accepted, and 255, 0, 128 gives FF0080. The
            // rgba colour is left as it is because the pattern needs '(' right after rgb.
            Assert.Equal("<span style=\"color:#FF0080\">rgb</span> rgba(1, 2, 3, 0)",
                HtmlToText.ReplaceColor("<span style=\"color:RGB( 255, 0,128 )\">rgb</span> rgba(1, 2, 3, 0)"));
        }

        [Fact]
        public void LabelRendererHelperStylesOnlyWhatIsSet()
        {
            Assert.Equal("<div>Fever</div>", new LabelRendererHelper(new Label(), "Fever").ToString());

            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromRgb(255, 0, 128),
                FontFamily = "serif",
                FontSize = 18.5,
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
            };
            // ToHex yields #AARRGGBB, so dropping the first three characters leaves FF0080. The
            // font size is formatted with the invariant culture, so 18.5 keeps its decimal point.
            Assert.Equal("<div style=\"text-align:center;color:#FF0080;font-family:serif;font-size:18.5px;font-weight:bold;font-style:italic\">Fever</div>",
                new LabelRendererHelper(label, "Fever").ToString());
        }

        [Fact]
        public async System.Threading.Tasks.Task PickedPictureIsShownAndACancelledPickShowsNone()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            var image = Element<Image>(activity.ContentView);
            var button = Element<Button>(activity.ContentView);

            ((IButtonController)button).SendClicked();
            var chooser = activity.PendingRequest;
            Assert.Equal("Select Picture", chooser.Title);
            Assert.Equal("image/*", chooser.Target.Type);
            Assert.Equal(Intent.ActionGetContent, chooser.Target.Action);
            // Ok with a file uri makes MainActivity open that path through the content resolver
            // and complete the picture task with the resulting stream.
            activity.DeliverResult(Result.Ok, new Intent { Data = Android.Net.Uri.Parse(new Uri(path).AbsoluteUri) });

            using (var picture = await ((StreamImageSource)image.Source).Stream(CancellationToken.None))
            {
                var bytes = new MemoryStream();
                picture.CopyTo(bytes);
                Assert.Equal(new byte[] { 1, 2, 3 }, bytes.ToArray());
            }

            // The source is cleared first, so a null after the cancelled pick shows that the
            // cancel set nothing.
            image.Source = null;
            ((IButtonController)button).SendClicked();
            // A cancelled pick completes the task with null, which the button handler ignores.
            activity.DeliverResult(Result.Canceled, null);
            Assert.Null(image.Source);
            File.Delete(path);
        }

        [Fact]
        public void AsDpToPxScalesByDensityAndTruncates()
        {
            Assert.Equal(10, activity.AsDpToPx(10));

            activity.Resources.DisplayMetrics.Density = 1.5f;
            Assert.Equal(15, activity.AsDpToPx(10));
            // 1 dp × 1.5 = 1.5 px, which is truncated to 1.
            Assert.Equal(1, activity.AsDpToPx(1));
        }
    }
}
