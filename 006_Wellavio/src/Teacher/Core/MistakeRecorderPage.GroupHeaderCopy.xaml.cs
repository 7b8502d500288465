/*
 * Builds a group-header row in code: a three-column grid with a stretched background image, a
 * centered label bound to Key, and two arrow images whose visibility follows IsExpand.
 * FindResource supplies the converter for the second arrow's binding.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    [XamlFilePath("Views\\MistakeRecorderPage.xaml")]
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        private Grid CreateGroupHeaderTemplate()
        {
            var grid = new Grid();
            // Equal 50-unit side columns leave the star-sized middle column for the key, which
            // keeps the label centered across the row.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 50 });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 50 });

            var background = new CachedImage
            {
                Source = "longTag.png",
                Aspect = Aspect.Fill
            };
            // The background spans all three columns and is added first, so the label and arrows
            // added later draw on top of it.
            Grid.SetColumnSpan(background, 3);
            grid.Children.Add(background);

            var keyLabel = new Label
            {
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            keyLabel.SetBinding(Label.TextProperty, "Key");
            Grid.SetColumn(keyLabel, 1);
            grid.Children.Add(keyLabel);

            var expandedImage = new CachedImage
            {
                HorizontalOptions = LayoutOptions.Center,
                Source = "listViewHeaderTapImageUP.png",
                HeightRequest = 20d,
                Aspect = Aspect.AspectFit
            };
            expandedImage.SetBinding(VisualElement.IsVisibleProperty, "IsExpand");
            Grid.SetColumn(expandedImage, 2);
            grid.Children.Add(expandedImage);

            var collapsedImage = new CachedImage
            {
                HorizontalOptions = LayoutOptions.Center,
                Source = "listViewHeaderTapImage.png",
                HeightRequest = 20d,
                Aspect = Aspect.AspectFit
            };
            // Both arrows share column 2. Here IsExpand passes through the found converter with
            // parameter "False". Without that resource, the cast yields null and the binding uses
            // IsExpand unchanged.
            collapsedImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsExpand", converter: (IValueConverter)FindResource("visibleConverter"), converterParameter: "False"));
            Grid.SetColumn(collapsedImage, 2);
            grid.Children.Add(collapsedImage);

            return grid;
        }

        private object FindResource(string key)
        {
            // Page resources win over application resources. A null dictionary is skipped, and
            // null is returned when neither has the key.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
