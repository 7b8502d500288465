// Stand-in for Syncfusion.XForms.Border.SfBorder (not served here): a content view that keeps its border settings.
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    /// <summary>
    /// Stores the border settings but draws no border, corners or shadow, unlike Syncfusion's
    /// SfBorder, which paints them around its content.
    /// </summary>
    public class SfBorder : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfBorder), Color.Black);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(SfBorder), 1d);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(SfBorder), default(Thickness));
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(SfBorder), false);

        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public double BorderWidth { get { return (double)GetValue(BorderWidthProperty); } set { SetValue(BorderWidthProperty, value); } }
        public Thickness CornerRadius { get { return (Thickness)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
        public bool HasShadow { get { return (bool)GetValue(HasShadowProperty); } set { SetValue(HasShadowProperty, value); } }
    }
}
