/*
 * Builds the group header template for a grouped list: each header is a grid with a stretched
 * background image, the group's Key as centered white text, and an arrow in the right column that
 * follows the group's IsExpand value.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;

using MvvmCross.Forms.Presenters.Attributes;

using FFImageLoading.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        private DataTemplate CreateGroupHeaderTemplate()
        {
            // The factory runs for each header the list creates, so each gets its own grid whose
            // bindings resolve against that group's binding context.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Equal 50-unit outer columns keep the title centered in the star-sized middle
                // column.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });

                var background = new CachedImage
                {
                    Source = "longTag.png",
                    Aspect = Aspect.Fill
                };
                // Spanning all three columns and being added first puts the background beneath the
                // title and arrows.
                Grid.SetColumnSpan(background, 3);
                grid.Children.Add(background);

                var title = new Label
                {
                    TextColor = Color.White,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                title.SetBinding(Label.TextProperty, "Key");
                Grid.SetColumn(title, 1);
                grid.Children.Add(title);

                var expandedImage = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Source = "listViewHeaderTapImageUP.png",
                    HeightRequest = 20,
                    Aspect = Aspect.AspectFit
                };
                // Both arrows share one cell, and the up arrow shows when IsExpand is true.
                expandedImage.SetBinding(VisualElement.IsVisibleProperty, "IsExpand");
                Grid.SetColumn(expandedImage, 2);
                grid.Children.Add(expandedImage);

                var collapsedImage = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Source = "listViewHeaderTapImage.png",
                    HeightRequest = 20,
                    Aspect = Aspect.AspectFit
                };
                // The down arrow passes IsExpand through the page's converter named
                // visibleConverter with parameter "False" instead of binding to it directly.
                collapsedImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsExpand", converter: GetConverter("visibleConverter"), converterParameter: "False"));
                Grid.SetColumn(collapsedImage, 2);
                grid.Children.Add(collapsedImage);

                return grid;
            });
        }
    }
}
