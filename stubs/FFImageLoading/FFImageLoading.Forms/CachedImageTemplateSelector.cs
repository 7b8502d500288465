// Stand-in for FFImageLoading.Forms (not served here): picks the content template; placeholders are kept as given.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public enum TransitionType
    {
        None,
        Fade
    }

    public class CachedImageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ContentTemplate { get; set; }

        public DataTemplate ErrorTemplate { get; set; }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder { get; set; }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder { get; set; }

        public TransitionType TransitionType { get; set; }

        public int TransitionDuration { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item == null ? ErrorTemplate ?? ContentTemplate : ContentTemplate;
        }
    }
}
