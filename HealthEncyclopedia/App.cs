/*
 * Builds the app's one page: an HTML label, a button and an image stacked inside a gradient view.
 * The button asks the platform's IPicturePicker for a stream and shows that stream in the image.
 */
using HealthEncyclopedia.CustomViews;
using HealthEncyclopedia.DependencyServices;
using Xamarin.Forms;

namespace HealthEncyclopedia
{
    public class App : Application
    {
        public App()
        {
            var label = new HtmlLabel { Text = "<b>Profile</b> picture" };
            HtmlLabel.SetIsHtml(label, true);

            var image = new Image();
            var button = new Button { Text = "Pick a picture" };
            button.Clicked += async (sender, e) =>
            {
                var stream = await DependencyService.Get<IPicturePicker>().GetImageStreamAsync();
                // A null stream means the pick was cancelled, so the image keeps whatever it
                // showed before.
                if (stream != null)
                    image.Source = ImageSource.FromStream(() => stream);
            };

            MainPage = new ContentPage
            {
                Content = new GradientView
                {
                    StartColor = Color.FromHex("#1565C0"),
                    EndColor = Color.FromHex("#4FC3F7"),
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(1, 1),
                    Content = new StackLayout { Children = { label, button, image } },
                },
            };
        }
    }
}
