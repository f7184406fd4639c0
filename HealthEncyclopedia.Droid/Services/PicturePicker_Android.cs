using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using HealthEncyclopedia.DependencyServices;
using HealthEncyclopedia.Droid.Services;

[assembly: Xamarin.Forms.Dependency(typeof(PicturePicker_Android))]
namespace HealthEncyclopedia.Droid.Services
{
    public class PicturePicker_Android : IPicturePicker
    {
        public Task<Stream> GetImageStreamAsync()
        {
            // Define the Intent for getting images
            Intent intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);

            // Start the picture-picker activity
            MainActivity activity = MainActivity.Instance;
            // StartActivityForResult returns at once, so the source assigned next still exists
            // before any result can come back.
            activity.StartActivityForResult(
                Intent.CreateChooser(intent, "Select Picture"),
                MainActivity.PickImageId);

            // Save the TaskCompletionSource object as a MainActivity property
            activity.PickImageTaskCompletionSource = new TaskCompletionSource<Stream>();

            // Return Task object
            return activity.PickImageTaskCompletionSource.Task;
        }
    }
}
