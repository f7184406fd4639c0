// Stand-in of Xamarin.Forms' Android platform (no Android SDK here): the activity that shows the
// app's page as a tree of renderers, one a Forms element, each holding its native views.
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Internals;
using AColor = Android.Graphics.Color;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected void LoadApplication(Application application) =>
            SetContentView(CreateRenderer(application.MainPage, this));

        /// <summary>The renderer registered for the element's type, else a plain one, with a
        /// renderer for each of its children inside.</summary>
        static AViewGroup CreateRenderer(VisualElement element, Context context)
        {
            var type = Registrar.Registered.GetHandlerType(element.GetType()) ?? typeof(VisualElementRenderer<VisualElement>);
            var renderer = (AViewGroup)Activator.CreateInstance(type, context);
            ((IVisualElementRenderer)renderer).SetElement(element);
            foreach (var child in ((IElementController)element).LogicalChildren.OfType<VisualElement>())
                renderer.AddView(CreateRenderer(child, context));
            return renderer;
        }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
    }

    public class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        /// <summary>
        /// Xamarin.Forms unhooks a previous element and passes the old and new elements in the
        /// event args. This stub never unhooks, and its event args are empty.
        /// </summary>
        public void SetElement(VisualElement element)
        {
            Element = (TElement)element;
            Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>());
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    /// <summary>Shows the label's text in a TextView.</summary>
    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Xamarin.Forms' LabelRenderer also applies colour, font and alignment; this one copies
        /// only Text.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new TextView(Context));
            Control.Text = Element.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }
}
