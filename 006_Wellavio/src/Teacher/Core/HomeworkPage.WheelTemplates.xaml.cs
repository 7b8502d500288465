/*
 * Builds the item views for the homework page's wheel pickers in code, one layout with a single
 * wheel and one with two side by side. Both layouts put an error label and a content grid in the
 * same cell of a root Grid, and data triggers on the item's IsEnabled choose which one is shown.
 * Each element binds by property name to the item's binding context: ErrorMessage, IsEnabled,
 * ColTitle1/ColTitle2, ListItems1/ListItems2 and SelectedIndex1/SelectedIndex2.
 * LoadTwoWheelsTemplate hands the two-wheel build to the nested HomeworkWheelTemplate, so the two
 * layouts can be changed separately.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
    public partial class HomeworkPage : ContentPageBase<HomeworkViewModel>
    {
        /// <summary>
        /// The item view for a homework type with two choices (e.g. unit and exercises).
        /// </summary>
        private object LoadTwoWheelsTemplate()
        {
            // Builds a new instance and a new view tree on each call, so items never share
            // controls.
            return new HomeworkWheelTemplate().LoadDataTemplate();
        }

        /// <summary>
        /// The item view for a homework type with one choice: its title over one wheel bound to
        /// ListItems1 and SelectedIndex1, or the error message when the item is not enabled.
        /// </summary>
        private object LoadOneWheelTemplate()
        {
            // The root grid has no row or column definitions, so the error label and the content
            // grid share its one cell and overlap. The triggers keep only one of them visible.
            var root = new Grid();

            var errorLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(20, 0),
                IsVisible = false,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                TextColor = Color.DarkGray
            };
            // Both the text and the trigger bind to the binding context, so the view only fills in
            // once that context is set.
            errorLabel.SetBinding(Label.TextProperty, new Binding("ErrorMessage"));
            // Shows the label only while IsEnabled matches "False". When the condition stops
            // holding, the setter is undone and the label falls back to its initial IsVisible =
            // false.
            var errorTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("IsEnabled"), Value = "False" };
            errorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            errorLabel.Triggers.Add(errorTrigger);
            root.Children.Add(errorLabel);

            // Starts hidden, so neither child shows before a binding context arrives. The trigger
            // below reveals it only while IsEnabled matches "True".
            var content = new Grid { ColumnSpacing = 0, RowSpacing = 2, IsVisible = false };
            var contentTrigger = new DataTrigger(typeof(Grid)) { Binding = new Binding("IsEnabled"), Value = "True" };
            contentTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            content.Triggers.Add(contentTrigger);
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition());
            // Star widths 0.1 / 1 / 0.1 sum to 1.2. The middle column therefore gets 1/1.2, about
            // 83% of the width, and each side gets about 8.3%.
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition());
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });

            // No row is set, so the divider sits in row 0 with the header, centred vertically.
            var divider = new BoxView
            {
                Color = Color.FromHex("#B1E7FF"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(6),
                HeightRequest = 1
            };
            Grid.SetColumnSpan(divider, 3);
            // Added before the header, so the header draws over it. The line shows only in the
            // side columns, left and right of the header.
            content.Children.Add(divider);

            var title = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontSize = 18,
                Margin = new Thickness(0, 3)
            };
            title.SetBinding(Label.TextProperty, new Binding("ColTitle1"));
            // Anchored to the top of the auto-sized row 0 and placed in the middle column above
            // the wheel. Its height comes from the title's text plus margins.
            var header = new ShapeView
            {
                ShapeType = ShapeType.Box,
                CornerRadius = 5f,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(6),
                Color = Color.FromHex("#B1E7FF"),
                Content = title
            };
            Grid.SetColumn(header, 1);
            content.Children.Add(header);

            // Row 1 is the star row, so the wheel takes all height left after the header row.
            var wheel = new WheelView();
            Grid.SetRow(wheel, 1);
            Grid.SetColumn(wheel, 1);
            wheel.SetValue(WheelView.SelectedColorProperty, Color.FromHex("#6BB0D0"));
            wheel.SetValue(WheelView.UnSelectedColorProperty, Color.FromHex("#79D0FF"));
            wheel.SetBinding(WheelView.ItemsSourceProperty, new Binding("ListItems1"));
            // Two-way, so turning the wheel writes the new index back to the item, and a change on
            // the item moves the wheel.
            wheel.SetBinding(WheelView.SelectedIndexProperty, new Binding("SelectedIndex1", BindingMode.TwoWay));
            content.Children.Add(wheel);

            root.Children.Add(content);
            return root;
        }

        /// <summary>
        /// Holds the two-wheel layout. It follows the same show/hide pattern as
        /// LoadOneWheelTemplate, but with four columns and two bound wheels.
        /// </summary>
        private sealed class HomeworkWheelTemplate
        {
            internal object LoadDataTemplate()
            {
                var root = new Grid();

                var errorLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20, 0),
                    IsVisible = false,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.DarkGray
                };
                errorLabel.SetBinding(Label.TextProperty, new Binding("ErrorMessage"));
                var errorTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsEnabled"),
                    Value = "False"
                };
                errorTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                errorLabel.Triggers.Add(errorTrigger);
                root.Children.Add(errorLabel);

                // Hidden until the IsEnabled trigger below matches "True", like the one-wheel
                // content grid.
                var content = new Grid
                {
                    ColumnSpacing = 0,
                    RowSpacing = 2,
                    IsVisible = false
                };
                var contentTrigger = new DataTrigger(typeof(Grid))
                {
                    Binding = new Binding("IsEnabled"),
                    Value = "True"
                };
                contentTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                content.Triggers.Add(contentTrigger);
                content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                content.RowDefinitions.Add(new RowDefinition());
                content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Star widths 0.1 / 0.6 / 1 / 0.1 sum to 1.8. The first wheel gets 0.6/1.8, about
                // 33% of the width, the second 1/1.8, about 56%, and each side about 5.6%.
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                content.ColumnDefinitions.Add(new ColumnDefinition());
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) });

                var divider = new BoxView
                {
                    Color = Color.FromHex("#B1E7FF"),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(6),
                    HeightRequest = 1
                };
                // Spans all four columns so the line runs the full width behind the header.
                Grid.SetColumnSpan(divider, 4);
                content.Children.Add(divider);

                var header = new ShapeView
                {
                    ShapeType = ShapeType.Box,
                    CornerRadius = 5f,
                    VerticalOptions = LayoutOptions.Start,
                    Margin = new Thickness(6),
                    Color = Color.FromHex("#B1E7FF")
                };
                Grid.SetColumn(header, 1);
                // Spans columns 1 and 2, so the one header covers both wheels.
                Grid.SetColumnSpan(header, 2);

                var headerGrid = new Grid { ColumnSpacing = 0 };
                // Uses the same 0.6 : 1 ratio as the wheel columns, so each title sits over its
                // own wheel. The header's 6-unit margin shifts this slightly.
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var title1 = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White,
                    FontSize = 18,
                    Margin = new Thickness(0, 3)
                };
                Grid.SetColumn(title1, 0);
                title1.SetBinding(Label.TextProperty, new Binding("ColTitle1"));
                headerGrid.Children.Add(title1);

                var title2 = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White,
                    FontSize = 18,
                    Margin = new Thickness(0, 3)
                };
                Grid.SetColumn(title2, 1);
                // The second title and wheel use the "2" properties, and the first ones use the
                // "1" properties. Swapping them would pair a title with the wrong list.
                title2.SetBinding(Label.TextProperty, new Binding("ColTitle2"));
                headerGrid.Children.Add(title2);

                header.Content = headerGrid;
                content.Children.Add(header);

                var wheel1 = new WheelView();
                Grid.SetRow(wheel1, 1);
                Grid.SetColumn(wheel1, 1);
                wheel1.SetValue(WheelView.SelectedColorProperty, Color.FromHex("#6BB0D0"));
                wheel1.SetValue(WheelView.UnSelectedColorProperty, Color.FromHex("#79D0FF"));
                wheel1.SetBinding(WheelView.ItemsSourceProperty, new Binding("ListItems1"));
                wheel1.SetBinding(WheelView.SelectedIndexProperty, new Binding("SelectedIndex1", BindingMode.TwoWay));
                content.Children.Add(wheel1);

                // Column 2 is the wider 1* column, next to the first wheel in column 1. Both
                // wheels share row 1.
                var wheel2 = new WheelView();
                Grid.SetRow(wheel2, 1);
                Grid.SetColumn(wheel2, 2);
                wheel2.SetValue(WheelView.SelectedColorProperty, Color.FromHex("#6BB0D0"));
                wheel2.SetValue(WheelView.UnSelectedColorProperty, Color.FromHex("#79D0FF"));
                wheel2.SetBinding(WheelView.ItemsSourceProperty, new Binding("ListItems2"));
                // Two-way like the first wheel. The two indices are separate item properties, so
                // each wheel changes only its own selection.
                wheel2.SetBinding(WheelView.SelectedIndexProperty, new Binding("SelectedIndex2", BindingMode.TwoWay));
                content.Children.Add(wheel2);

                root.Children.Add(content);
                // Returns the built view itself rather than a DataTemplate wrapper, as
                // LoadOneWheelTemplate does.
                return root;
            }
        }
    }
}
