// Stand-in of the phone (no Android SDK here): contexts, the screen's density, intents and
// the content resolver that opens a picked file.
using System.IO;

namespace Android.Content
{
    public class Context
    {
        static readonly Res.Resources DeviceResources = new Res.Resources();

        public Res.Resources Resources => DeviceResources;

        public ContentResolver ContentResolver { get; } = new ContentResolver();
    }

    public class ContentResolver
    {
        /// <summary>Opens the file that a file:// uri names.</summary>
        public Stream OpenInputStream(Net.Uri uri) => File.OpenRead(uri.Path);
    }

    public class Intent
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        const string ActionChooser = "android.intent.action.CHOOSER";

        public string Type { get; private set; }
        public string Action { get; private set; }
        public Net.Uri Data { get; set; }

        /// <summary>For a chooser: the intent it offers and the title it shows.</summary>
        public Intent Target { get; private set; }
        public string Title { get; private set; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent { Action = ActionChooser, Target = target, Title = title };
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        /// <summary>Pixels per dp; tests may set another one.</summary>
        public float Density { get; set; } = 1;
    }

    public enum ComplexUnitType
    {
        Dip = 1,
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly System.Uri uri;

        Uri(string text)
        {
            uri = new System.Uri(text);
        }

        public static Uri Parse(string text) => new Uri(text);

        public string Path => uri.LocalPath;
    }
}
