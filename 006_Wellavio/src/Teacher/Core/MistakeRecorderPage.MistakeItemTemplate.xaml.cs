/*
 * Builds, in code, the row template for the page's mistake list: a three-column grid showing a
 * thumbnail, a description and an error rate bound to each item. The rate's visibility is bound to
 * the page itself rather than the row item. The value converters these bindings use are looked up
 * by key in the page's resources, then in the application's.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        #region Constructers



        #endregion Constructers

        #region Method

        #region override

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        #endregion override

        #region Template

        /// <summary>
        /// The factory lambda runs for each realised row, so every row gets its own grid and
        /// controls, and its bindings resolve against that row's item.
        /// </summary>
        private DataTemplate CreateMistakeItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // The outer columns size to their content and the middle column takes the rest, so
                // a long description is tail-truncated instead of pushing the rate aside.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var thumbnail = new CachedImage
                {
                    Margin = new Thickness(10, 2)
                };
                // No column is set, so the thumbnail sits in column 0 by default.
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

                var rate = new Label
                {
                    TextColor = Color.FromHex("#5AADD2"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // If the converter lookup returns null, the binding runs without a converter and
                // shows ErrorRate's raw value.
                rate.SetBinding(Label.TextProperty, new Binding("ErrorRate", converter: GetConverter("rateConverter")));
                Grid.SetColumn(rate, 2);
                // With the page as source, every row's rate visibility follows the same view-model
                // value, evaluated with parameter "0".
                rate.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewModel.MistakeTypeInfo",
                    converter: GetConverter("enumVisibleConverter"),
                    converterParameter: "0",
                    source: this));
                grid.Children.Add(rate);

                return grid;
            });
        }

        private IValueConverter GetConverter(string key)
        {
            // A page resource shadows an application one with the same key, and a non-converter
            // value under that key yields null without checking the application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue as IValueConverter;
            return null;
        }

        #endregion Template

        #endregion Method
    }
}
