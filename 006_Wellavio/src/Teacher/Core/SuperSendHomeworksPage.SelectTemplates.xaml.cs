/*
 * Builds, in code, two templates for a list on this page: a row that shows each item's Name beside
 * a checkbox bound to its IsSelected, and a footer label whose taps go to SelectAdditional_Tapped.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using ContentView = Xamarin.Forms.ContentView;
using Label = Xamarin.Forms.Label;
using View = Xamarin.Forms.View;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperSendHomeworksPage : ContentPageBase<SuperSendHomeworksViewModel>
    {
        private DataTemplate CreateSelectableItemTemplate()
        {
            // The factory runs once for each cell realized, so every row gets its own grid, label
            // and checkbox.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnSpacing = 0,
                    BackgroundColor = Color.White
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                // The first column takes the remaining width and the checkbox gets a fixed 50
                // units, so a long name is cut to one line with an ellipsis rather than pushing
                // the checkbox out.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 50 });

                var nameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    Margin = new Thickness(5, 0)
                };
                Grid.SetColumn(nameLabel, 0);
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                grid.Children.Add(nameLabel);

                var selectedCheckBox = new CheckBox
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Color = Color.FromHex("#9ADAFF")
                };
                Grid.SetColumn(selectedCheckBox, 1);
                // IsChecked binds two-way by default, so ticking the box writes IsSelected back
                // onto the item.
                selectedCheckBox.SetBinding(CheckBox.IsCheckedProperty, "IsSelected");
                grid.Children.Add(selectedCheckBox);

                // List item templates must produce cells, so the grid is wrapped in a ViewCell.
                return new ViewCell { View = grid };
            });
        }

        private DataTemplate CreateConfirmFooterTemplate()
        {
            // The footer template returns a plain view rather than a cell.
            return new DataTemplate(() =>
            {
                var confirmLabel = new Label
                {
                    BackgroundColor = Color.FromHex("#1BA0D8"),
                    Text = "确定",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    TextColor = Color.White,
                    CharacterSpacing = 10,
                    Margin = new Thickness(-2, 0, -2, -2)
                };

                var tapGesture = new TapGestureRecognizer();
                // Each footer built by this template gets its own recognizer, and all of them call
                // the same handler.
                tapGesture.Tapped += SelectAdditional_Tapped;
                confirmLabel.GestureRecognizers.Add(tapGesture);

                return confirmLabel;
            });
        }
    }
}
