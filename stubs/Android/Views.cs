// Stand-in of the phone (no Android SDK here): views that keep their background and children,
// and the gradient that is drawn as a background.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Drawable Background { get; set; }

        /// <summary>The call that phones older than API 16 take.</summary>
        public void SetBackgroundDrawable(Drawable drawable) => Background = drawable;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public IReadOnlyList<View> Children => children;

        /// <summary>
        /// Android's AddView throws when the child already has a parent; this one adds the child
        /// again without any check.
        /// </summary>
        public void AddView(View child) => children.Add(child);
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            Argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        int Argb { get; }

        public static implicit operator int(Color color) => color.Argb;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom,
            TrBl,
            RightLeft,
            BrTl,
            BottomTop,
            BlTr,
            LeftRight,
            TlBr,
        }

        int[] colors;
        Orientation orientation = Orientation.TopBottom;

        public void SetColors(int[] colors) => this.colors = colors;

        public int[] GetColors() => colors;

        public void SetOrientation(Orientation orientation) => this.orientation = orientation;

        public Orientation GetOrientation() => orientation;
    }
}
