/*
 * Declares the bindable colours and points of GradientView. The class draws nothing itself and
 * only holds the values that a platform renderer reads, and the tests expect that renderer to
 * repaint when any of them changes.
 */
using Xamarin.Forms;

namespace HealthEncyclopedia.CustomViews
{
    /// <summary>
    /// A view painted with a two-colour gradient from StartPoint to EndPoint, given in the view's
    /// unit square; by default from top to bottom.
    /// </summary>
    public class GradientView : ContentView
    {
        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(GradientView), Color.Default);

        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(GradientView), Color.Default);

        public static readonly BindableProperty StartPointProperty =
            BindableProperty.Create(nameof(StartPoint), typeof(Point), typeof(GradientView), new Point(0, 0));

        /// <summary>
        /// With StartPoint's default of (0,0), this default of (0,1) points straight down, so a
        /// view with neither point set is painted top to bottom.
        /// </summary>
        public static readonly BindableProperty EndPointProperty =
            BindableProperty.Create(nameof(EndPoint), typeof(Point), typeof(GradientView), new Point(0, 1));

        /// <summary>
        /// Each property goes through GetValue and SetValue so that bindings and property-change
        /// notifications reach the renderer.
        /// </summary>
        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }

        public Point EndPoint
        {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }
    }
}
