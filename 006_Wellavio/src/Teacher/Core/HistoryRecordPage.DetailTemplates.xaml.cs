/*
 * Builds three list-row templates, each returning a new ViewCell per item and binding its text to
 * the item's TitleDescrip: a tappable title row with a thumbnail, a plain description row, and a
 * tag row drawn as a rounded coloured box. Only the title row reacts to taps, and it sends the
 * row's item to a command on the page's view model.
 */
using FFImageLoading.Forms;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
    public partial class HistoryRecordPage : ContentPageBase<HistoryRecordViewModel>
    {
        private DataTemplate CreateTitleTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { ColumnSpacing = 0 };

                var tap = new TapGestureRecognizer();
                // The command binds against _page, not the row's own binding context (which is the
                // list item), so the tap reaches the page's view model.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.SelectedTitleCommand", source: _page));
                // The "." path passes the whole bound item as the command parameter, so the
                // command receives the row's data object.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                // The auto column fits the 45-high thumbnail; the second, default star column
                // takes the remaining width, so long titles are cut with an ellipsis rather than
                // wrapping.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var thumb = new CachedImage
                {
                    Margin = new Thickness(10, 2),
                    HeightRequest = 45
                };
                thumb.SetBinding(CachedImage.SourceProperty, "TitleThumbs");
                grid.Children.Add(thumb);

                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.FromRgb(43, 85, 131),
                    FontSize = 18,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetColumn(label, 1);
                label.SetBinding(Label.TextProperty, "TitleDescrip");
                grid.Children.Add(label);

                return new ViewCell { View = grid };
            });
        }

        /// <summary>
        /// Same text styling as the title row but without thumbnail or tap handling.
        /// </summary>
        private DataTemplate CreateDescriptionTemplate()
        {
            return new DataTemplate(() =>
            {
                var stack = new StackLayout { Orientation = StackOrientation.Horizontal };

                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.FromRgb(43, 85, 131),
                    FontSize = 18,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                label.SetBinding(Label.TextProperty, "TitleDescrip");
                stack.Children.Add(label);

                return new ViewCell { View = stack };
            });
        }

        private DataTemplate CreateTagTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnSpacing = 8,
                    Margin = new Thickness(0, 4)
                };

                var label = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    Margin = new Thickness(6),
                    TextColor = Color.White,
                    FontSize = 15
                };
                label.SetBinding(Label.TextProperty, "TitleDescrip");

                // Start alignment lets the box shrink to the label's width instead of filling the
                // row; word wrap lets long tags grow the box taller.
                var shape = new ShapeView
                {
                    ShapeType = ShapeType.Box,
                    CornerRadius = 6f,
                    Color = Color.FromRgb(38, 130, 255),
                    HorizontalOptions = LayoutOptions.Start,
                    Content = label
                };
                grid.Children.Add(shape);

                return new ViewCell { View = grid };
            });
        }
    }
}
