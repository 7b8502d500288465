/*
 * Builds the row template for a mistake list in code: a three-column grid with a cached thumbnail,
 * a description and an error rate, each bound to properties of the row's item. Converters are
 * found by key, first in the page's resources and then in the application's. The error-rate
 * label's visibility is bound to the page's own view model rather than the row's item.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        public MistakeRecorderPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataTemplate runs the lambda each time a row is realized, so every row gets its own grid
        /// and controls.
        /// </summary>
        private DataTemplate CreateMistakeItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Auto, star, auto: the description takes the space left between thumbnail and
                // rate, hence its tail truncation.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var thumbnail = new CachedImage
                {
                    Margin = new Thickness(10, 2)
                };
                thumbnail.SetBinding(CachedImage.SourceProperty, "ThumbnailImage");
                grid.Children.Add(thumbnail);

                var description = new Label
                {
                    TextColor = Color.FromHex("#2B5583"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                description.SetBinding(Label.TextProperty, "Description");
                Grid.SetColumn(description, 1);
                grid.Children.Add(description);

                var errorRate = new Label
                {
                    TextColor = Color.FromHex("#5AADD2"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // If the converter key is not found, the converter is null and the binding shows
                // ErrorRate unconverted.
                errorRate.SetBinding(Label.TextProperty, new Binding("ErrorRate", converter: FindConverter("rateConverter")));
                Grid.SetColumn(errorRate, 2);
                // Source is the page, so the path reads the page's ViewModel and is the same for
                // every row.
                errorRate.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("ViewModel.MistakeTypeInfo", converter: FindConverter("enumVisibleConverter"), converterParameter: "0", source: this));
                grid.Children.Add(errorRate);

                return grid;
            });
        }

        /// <summary>
        /// Returns null when the key is absent in both dictionaries or its value is not an
        /// IValueConverter.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
