/*
 * Loads the Android assembly, finds its one launcher activity by attribute and runs it through the
 * stub device's Start. It then walks the renderer tree depth-first, both to print the screen and
 * to find the button. The click must come before the chooser is read, because the request is
 * recorded only when the app starts it. DeliverResult then reaches the activity's
 * OnActivityResult, which completes the picture task.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

// Plays the phone's part for the app: starts its launcher activity, shows its screen, taps its
// button, answers the picture chooser with the file named on the command line (or cancels it
// when none is named) and shows the screen again.
var app = Assembly.Load("HealthEncyclopedia.Droid");
// Single throws unless exactly one type carries a launcher ActivityAttribute.
var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
var activity = (Activity)Activator.CreateInstance(launcher);
activity.Start();
PrintScreen(activity.ContentView);

var button = Elements(activity.ContentView).OfType<Xamarin.Forms.Button>().First();
Console.WriteLine($"tap: {button.Text}");
((IButtonController)button).SendClicked();

var chooser = activity.PendingRequest;
Console.WriteLine($"chooser: \"{chooser.Title}\" for {chooser.Target.Type}");
if (args.Length > 0)
{
    // The stub content resolver opens the uri's path, so a relative file name is made absolute and
    // turned into a file uri first.
    var picture = Android.Net.Uri.Parse(new Uri(Path.GetFullPath(args[0])).AbsoluteUri);
    Console.WriteLine($"picked: {picture.Path}");
    activity.DeliverResult(Result.Ok, new Intent { Data = picture });
}
else
{
    Console.WriteLine("chooser cancelled");
    activity.DeliverResult(Result.Canceled, null);
}
PrintScreen(activity.ContentView);
return 0;

// Yields each renderer's Forms element before the elements of its children; native views without
// an element add nothing.
static System.Collections.Generic.IEnumerable<Element> Elements(Android.Views.View view) =>
    new[] { (view as IVisualElementRenderer)?.Element }.Where(e => e != null)
        .Concat((view as ViewGroup)?.Children.SelectMany(Elements) ?? Enumerable.Empty<Element>());

static void PrintScreen(Android.Views.View view)
{
    var element = (view as IVisualElementRenderer)?.Element;
    if (view.Background is GradientDrawable gradient)
        Console.WriteLine($"gradient {gradient.GetOrientation()}: {string.Join(" to ", gradient.GetColors().Select(c => $"#{c:X8}"))}");
    else if (view is TextView text)
        Console.WriteLine($"text: {text.Text}");
    else if (element is Xamarin.Forms.Button button)
        Console.WriteLine($"button: {button.Text}");
    else if (element is Image image)
        Console.WriteLine("image: " + (image.Source is StreamImageSource source ? $"{ByteCount(source)} bytes" : "no picture"));

    foreach (var child in (view as ViewGroup)?.Children ?? Enumerable.Empty<Android.Views.View>())
        PrintScreen(child);
}

// Reads the stream to its end, so the position reached is the number of bytes.
static long ByteCount(StreamImageSource source)
{
    using var stream = source.Stream(CancellationToken.None).Result;
    stream.CopyTo(Stream.Null);
    return stream.Position;
}
