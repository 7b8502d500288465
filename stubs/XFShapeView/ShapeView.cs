// Stand-in for XFShapeView (not served here): a ContentView with the shape's properties; the fill colour shows as BackgroundColor.
using Xamarin.Forms;

namespace XFShapeView
{
    public enum ShapeType
    {
        Box,
        Circle,
        Triangle
    }

    public class ShapeView : ContentView
    {
        /// <summary>
        /// ShapeType, BorderColor, BorderWidth and CornerRadius are only stored and nothing is
        /// drawn from them, so every shape shows as the plain rectangle of BackgroundColor.
        /// </summary>
        public static readonly BindableProperty ShapeTypeProperty = BindableProperty.Create(
            nameof(ShapeType), typeof(ShapeType), typeof(ShapeView), ShapeType.Box);

        public static readonly BindableProperty ColorProperty = BindableProperty.Create(
            nameof(Color), typeof(Color), typeof(ShapeView), Color.Default,
            propertyChanged: (b, o, n) => ((ShapeView)b).BackgroundColor = (Color)n);

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(
            nameof(BorderColor), typeof(Color), typeof(ShapeView), Color.Default);

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(
            nameof(BorderWidth), typeof(float), typeof(ShapeView), 0f);

        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius), typeof(float), typeof(ShapeView), 0f);

        public ShapeType ShapeType
        {
            get { return (ShapeType)GetValue(ShapeTypeProperty); }
            set { SetValue(ShapeTypeProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }
}
