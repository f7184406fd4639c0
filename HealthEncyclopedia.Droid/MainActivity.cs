/*
 * Starts the Xamarin.Forms app and turns the result of a picture request into the outcome of a
 * task. OnCreate initializes Forms and the HTML label renderer, then publishes the activity in
 * Instance before it loads the app. For request code PickImageId, OnActivityResult completes
 * PickImageTaskCompletionSource with a stream opened from the returned uri. It completes it with
 * null when the pick was cancelled or no intent came back, so that source must be set before the
 * request starts.
 */
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using HealthEncyclopedia.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace HealthEncyclopedia.Droid
{
    [Activity(Label = "Health Encyclopedia", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        internal static MainActivity Instance { get; private set; }

        public static readonly int PickImageId = 1000;

        public TaskCompletionSource<Stream> PickImageTaskCompletionSource { set; get; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Forms.Init(this, bundle);
            HtmlLabelRenderer.Initialize();
            Instance = this;
            LoadApplication(new App());
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);

            // Other request codes are passed over and leave the source pending.
            if (requestCode == PickImageId)
            {
                if ((resultCode == Result.Ok) && (intent != null))
                    PickImageTaskCompletionSource.SetResult(ContentResolver.OpenInputStream(intent.Data));
                else
                    PickImageTaskCompletionSource.SetResult(null);
            }
        }
    }
}
