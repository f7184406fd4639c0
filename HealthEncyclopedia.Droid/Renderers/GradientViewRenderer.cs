/*
 * Renders the gradient view on Android by painting a two-color GradientDrawable as the native
 * view's background. The start and end colors come straight from the element. The start and end
 * points are turned into a compass-style angle by ToAngle, then snapped to one of eight
 * GradientDrawable orientations. The background is built once when an element is attached and
 * rebuilt whenever a color, point or the background color changes.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using HealthEncyclopedia.CustomViews;
using HealthEncyclopedia.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GradientView), typeof(GradientViewRenderer))]
namespace HealthEncyclopedia.Droid.Renderers
{
	public class GradientViewRenderer : VisualElementRenderer<GradientView>
    {

        public GradientViewRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<GradientView> e)
        {
            base.OnElementChanged(e);

            // Element is null when the renderer is being detached, so there is nothing to paint.
            if (Element == null)
                return;

            setBgColor();
        }

        /// <summary>
        /// Builds a new drawable on every call, so repeated property changes simply replace the
        /// previous background.
        /// </summary>
        void setBgColor()
        {
            var gd = new GradientDrawable();
            gd.SetColors(new int[] { Element.StartColor.ToAndroid(), Element.EndColor.ToAndroid() });

            gd.SetOrientation(Element.StartPoint.ToAngle(Element.EndPoint).ToGradientOrientation());

            this.SetCompatBackgroundDrawable(gd);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, so the gradient is set after whatever the base class
            // does for a background-color change.
            base.OnElementPropertyChanged(sender, e);
            
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName ||
                e.PropertyName == GradientView.StartColorProperty.PropertyName ||
                e.PropertyName == GradientView.StartPointProperty.PropertyName ||
                e.PropertyName == GradientView.EndColorProperty.PropertyName ||
                e.PropertyName == GradientView.EndPointProperty.PropertyName)
            {
                setBgColor();
            }
        }

    }

    public static class GradientDrawableExtensions
    {
        /// <summary>
        /// Returns degrees measured clockwise from straight up, with y growing downward. For
        /// example, (0,0)→(1,1) gives atan(1)=45, then 90−45=45, and dy&gt;0 turns it into 135,
        /// which points to the bottom right.
        /// </summary>
        public static double ToAngle(this Point startPoint, Point endPoint)
        {
            var x1 = startPoint.X;
            var y1 = startPoint.Y;
            var x2 = endPoint.X;
            var y2 = endPoint.Y;

            var differenceX = x2 - x1;
            var differenceY = y2 - y1;

            // A vertical line would divide by zero, so it is handled here: up or no movement gives
            // 0 and down gives 180.
            if (differenceX == 0) return differenceY <= 0 ? 0 : 180;

            var arctgValue = differenceY / differenceX;
            var arctg = Math.Atan(arctgValue);

            var degrees = arctg * 180 / Math.PI;
            var temp = Math.Abs(degrees);
            temp = 90 - temp;

            if (differenceY > 0) temp += (90 - temp) * 2;
            // Leftward directions become negative, so (0,0)→(−1,0) gives −90.
            if (differenceX < 0) temp *= -1;

            return temp;
        }

        public static GradientDrawable.Orientation ToGradientOrientation(this double angle)
        {
            // The C# remainder keeps the sign, so negative angles stay in (−360, 0] and are
            // matched by the negative ranges below.
            angle %= 360;

            if ((angle > -22.5) && (angle <= 22.5))
                return GradientDrawable.Orientation.BottomTop;

            if ((angle > 22.5) && (angle <= 67.5))
                return GradientDrawable.Orientation.BlTr;

            if ((angle > 67.5) && (angle <= 112.5))
                return GradientDrawable.Orientation.LeftRight;

            if ((angle > 112.5) && (angle <= 157.5))
                return GradientDrawable.Orientation.TlBr;

            if ((angle > 157.5) || (angle < -157.5))
                return GradientDrawable.Orientation.TopBottom;

            if ((angle > -67.5) && (angle <= -22.5))
                return GradientDrawable.Orientation.BrTl;

            if ((angle > -112.5) && (angle <= -67.5))
                return GradientDrawable.Orientation.RightLeft;

            // Catches whatever is left, the range (−157.5, −112.5], which points toward the bottom
            // left.
            return GradientDrawable.Orientation.TrBl;
        }

        public static void SetCompatBackgroundDrawable(this Android.Views.View view, Drawable drawable)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                view.Background = drawable;
            else
                view.SetBackgroundDrawable(drawable);
        }

        public static int AsDpToPx(this Context context, double dp)
        {
            // Scales by the display density and truncates toward zero, so 10 dp at density 2.0
            // gives 20 px.
            return (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, (float)dp, context.Resources.DisplayMetrics);
        }

    }
}
