/*
 * Builds in code the cell view for one student row on the today-homework page, with every binding
 * resolved against the row's item except the two commands, which bind through the page to its view
 * model. A tappable rounded button holds a four-column grid: avatar and name, a progress count or
 * an unfinished label, a ring button, and an arrow. A rounded placeholder sits in the same root
 * grid cell. The item's Empty flag chooses whether the button or the placeholder is shown, and
 * IsComplete chooses which of the row's parts appear.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using MvvmCross.Forms.Presenters.Attributes;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using XFShapeView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {
        /// <summary>
        /// Looks in the page's own resources first, then falls back to the application's. When
        /// Application.Current is null the property yields null, so the labels get no style.
        /// </summary>
        private Style ListLabelStyle =>
            Resources != null && Resources.TryGetValue("_listLabel", out var style)
                ? (Style)style
                : (Style)Application.Current?.Resources["_listLabel"];

        /// <summary>
        /// Returns a new view tree on each call, so each row gets its own controls. All non-command
        /// bindings use the row item as their BindingContext.
        /// </summary>
        private View CreateStudentItemView()
        {
            var root = new Grid();

            // Hidden by default so that an item only shows as a student row once its trigger sees
            // Empty as "false". Otherwise the placeholder below takes the cell.
            var studentButton = new ColorChangableButton
            {
                Color = Color.White,
                CornerRadius = 6f,
                Margin = new Thickness(20, 0, 20, 0),
                IsVisible = false
            };
            // The binding source is the page, so the command comes from the page's view model and
            // not from the row item. The "." parameter then passes the row item itself to the
            // command.
            studentButton.SetBinding(ColorChangableButton.CommandProperty, new Binding("ViewModel.SelectStudentCommand", source: this));
            studentButton.SetBinding(ColorChangableButton.CommandParameterProperty, new Binding("."));
            studentButton.Triggers.Add(new DataTrigger(typeof(ColorChangableButton))
            {
                Binding = new Binding("Empty"),
                Value = "false",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            // Star widths split the room left after the margins and three 10-unit gaps in the
            // ratio 4.5 : 2.5 : 0.5 : 1, because the last column defaults to one star. For 340
            // units left, the columns get 180, 100, 20 and 40.
            var rowGrid = new Grid
            {
                Margin = new Thickness(10, 0),
                ColumnSpacing = 10,
                BackgroundColor = Color.Transparent,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(4.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition()
                }
            };

            var studentInfo = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(studentInfo, 0);

            var headImage = new CachedImage
            {
                Margin = new Thickness(5),
                Aspect = Aspect.AspectFit,
                Transformations = { new CircleTransformation() }
            };
            headImage.SetBinding(CachedImage.SourceProperty, new Binding("HeadImage"));
            studentInfo.Children.Add(headImage);

            var nameLabel = new Label { Style = ListLabelStyle };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            studentInfo.Children.Add(nameLabel);
            rowGrid.Children.Add(studentInfo);

            // Count and total are separate bound spans, so the "current/total" text updates when
            // either value changes.
            var currentSpan = new Span { FontSize = 20 };
            currentSpan.SetBinding(Span.TextProperty, new Binding("CurrentCount"));
            var totalSpan = new Span { FontSize = 20 };
            totalSpan.SetBinding(Span.TextProperty, new Binding("HomeworkCount"));

            var progressLabel = new Label
            {
                TextColor = new Color(0.4, 0.6, 1, 1),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        currentSpan,
                        new Span { Text = "/", FontSize = 20 },
                        totalSpan,
                        new Span { Text = "题", FontSize = 10 }
                    }
                }
            };
            Grid.SetColumn(progressLabel, 1);
            // The progress count appears only for a complete item. The unfinished label in the
            // same column uses the opposite condition, so one of the two fills column 1.
            progressLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsComplete"));
            rowGrid.Children.Add(progressLabel);

            var unfinishedLabel = new Label
            {
                Text = "未完成",
                TextColor = Color.LightGreen,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(unfinishedLabel, 1);
            unfinishedLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsComplete"),
                Value = "true",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            rowGrid.Children.Add(unfinishedLabel);

            // Starts dimmed at 0.4 opacity.
            var ringButton = new AnimateImageButton
            {
                Source = ImageSource.FromFile("super_ding.png"),
                Opacity = 0.4,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
                IsEnabled = true
            };
            Grid.SetColumn(ringButton, 2);
            // Like the row button, this resolves its command on the page's view model and sends
            // the row item as the parameter.
            ringButton.SetBinding(AnimateImageButton.CommandProperty, new Binding("ViewModel.RingCommand", source: this));
            ringButton.SetBinding(AnimateImageButton.CommandParameterProperty, new Binding("."));
            // Once the item is Hintable, the button is drawn at full opacity but disabled, so it
            // cannot be pressed again for that item.
            ringButton.Triggers.Add(new DataTrigger(typeof(AnimateImageButton))
            {
                Binding = new Binding("Hintable"),
                Value = "true",
                Setters =
                {
                    new Setter { Property = VisualElement.OpacityProperty, Value = 1d },
                    new Setter { Property = VisualElement.IsEnabledProperty, Value = false }
                }
            });
            // A completed item has no ring button.
            ringButton.Triggers.Add(new DataTrigger(typeof(AnimateImageButton))
            {
                Binding = new Binding("IsComplete"),
                Value = "true",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            rowGrid.Children.Add(ringButton);

            var arrowImage = new Image
            {
                WidthRequest = 8,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Fill,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromFile("super_grayright_btn.png")
            };
            Grid.SetColumn(arrowImage, 3);
            // The binding shows the arrow only when the item is complete. The trigger hides it
            // again when IsComplete reads "false".
            arrowImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsComplete"));
            arrowImage.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsComplete"),
                Value = "false",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            rowGrid.Children.Add(arrowImage);

            // The whole grid becomes the button's content, so a tap anywhere on the row runs the
            // select command.
            studentButton.Content = rowGrid;
            root.Children.Add(studentButton);

            // The placeholder uses the same colour, corner radius and margins as the row button.
            // Because it sits in the same root cell, an empty item keeps the row's shape.
            var emptyView = new ShapeView
            {
                Color = Color.White,
                CornerRadius = 6f,
                Margin = new Thickness(20, 0, 20, 0)
            };
            // Shown only when the item's Empty is true, the opposite case from the student button
            // above.
            emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Empty"));
            emptyView.Content = new Label
            {
                Text = "该练习下无学生",
                TextColor = Color.LightGray,
                Style = ListLabelStyle
            };
            root.Children.Add(emptyView);

            return root;
        }
    }
}
