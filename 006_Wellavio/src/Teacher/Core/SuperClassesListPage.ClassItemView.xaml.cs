/*
 * Builds, in code, the view for one class row: a seven-column grid whose children bind to
 * properties of the row's binding context. Column 0 shows the teacher's avatar, name and a button,
 * column 1 shows the short name above the class name, and columns 2 to 6 show counts and rates
 * through CreateValueLabel. Separator boxes, dotted lines and the bottom line take their styles
 * from FindStyle, which checks page resources before application resources. The teacher panel and
 * the bottom line are both shown or hidden by the row's ShowLine flag.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassesListPage : ContentPageBase<SuperClassesListViewModel>
    {
        private Grid CreateClassItemView()
        {
            var grid = new Grid();
            // All seven columns are equal star widths, so a 700-unit-wide row gives each column
            // 100 units.
            for (var column = 0; column < 7; column++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            var teacherCell = new Grid
            {
                BackgroundColor = Color.FromRgb(237, 237, 237),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(teacherCell, 0);

            var teacherPanel = new Grid();
            // Only the panel is bound to ShowLine, so the grey teacherCell background stays
            // visible even when the teacher details are hidden.
            teacherPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLine"));

            var teacherStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 4)
            };

            var headImage = new CachedImage
            {
                HeightRequest = 30,
                WidthRequest = 30,
                Aspect = Aspect.AspectFit
            };
            headImage.SetBinding(CachedImage.SourceProperty, new Binding("TeacherInformation.HeadImage"));
            // The circle transformation crops the 30x30 avatar into a round image.
            headImage.Transformations.Add(new CircleTransformation());
            teacherStack.Children.Add(headImage);

            var teacherName = new Label
            {
                HeightRequest = 20,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            teacherName.SetBinding(Label.TextProperty, new Binding("TeacherInformation.Name"));
            teacherStack.Children.Add(teacherName);

            var viewTeacherButton = new Button
            {
                Text = "看Ta",
                HeightRequest = 30,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Button)),
                Margin = new Thickness(5, 0),
                BackgroundColor = Color.White,
                CornerRadius = 15
            };
            // The source is set to the page, so the command resolves from the page's ViewModel and
            // not from the row item. The parameter "." then passes the whole row item to
            // ViewTeacherCommand.
            viewTeacherButton.SetBinding(Button.CommandProperty, new Binding("ViewModel.ViewTeacherCommand", source: this));
            viewTeacherButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            teacherStack.Children.Add(viewTeacherButton);

            teacherPanel.Children.Add(teacherStack);
            teacherCell.Children.Add(teacherPanel);
            grid.Children.Add(teacherCell);

            var classLabel = new Label
            {
                BackgroundColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 5,
                FontSize = 16,
                LineHeight = 0.9
            };
            Grid.SetColumn(classLabel, 1);

            var formattedText = new FormattedString();
            var shortNameSpan = new Span
            {
                TextColor = Color.FromRgb(118, 150, 222),
                FontSize = 14
            };
            shortNameSpan.SetBinding(Span.TextProperty, new Binding("CurrentShortName"));
            formattedText.Spans.Add(shortNameSpan);
            // This newline span puts the short name on the first line and the class name below it,
            // inside a label limited to five lines.
            formattedText.Spans.Add(new Span { Text = "\n", TextColor = Color.Black });
            var classNameSpan = new Span
            {
                TextColor = Color.Black,
                FontSize = 16
            };
            classNameSpan.SetBinding(Span.TextProperty, new Binding("ClassName"));
            formattedText.Spans.Add(classNameSpan);
            classLabel.FormattedText = formattedText;
            grid.Children.Add(classLabel);

            // These column numbers must stay within 0 to 6, the columns defined above. Passing
            // true gives red text, used here only for the two rate columns.
            grid.Children.Add(CreateValueLabel("WeekHomeworkCount", 2, false));
            grid.Children.Add(CreateValueLabel("CompletedRate", 3, true));
            grid.Children.Add(CreateValueLabel("CorrectRate", 4, true));
            grid.Children.Add(CreateValueLabel("CheckMistakeCount", 5, false));
            grid.Children.Add(CreateValueLabel("Subscribers", 6, false));

            // The boxes and dotted lines are added after the value labels. Later grid children
            // draw on top, so these decorations overlay the labels in columns 1 to 6.
            for (var column = 1; column <= 6; column++)
            {
                var shortBox = new BoxView { Style = FindStyle("_shortBoxview") };
                Grid.SetColumn(shortBox, column);
                grid.Children.Add(shortBox);
            }

            for (var column = 1; column <= 6; column++)
            {
                var dottedLine = new Image { Style = FindStyle("_dottedLineStyle") };
                Grid.SetColumn(dottedLine, column);
                grid.Children.Add(dottedLine);
            }

            var bottomLine = new BoxView
            {
                Color = Color.Black,
                Style = FindStyle("_boxviewBase")
            };
            Grid.SetColumn(bottomLine, 0);
            // Spanning all seven columns makes the bottom line run across the full row width.
            Grid.SetColumnSpan(bottomLine, 7);
            bottomLine.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLine"));
            grid.Children.Add(bottomLine);

            return grid;
        }

        /// <summary>
        /// Creates a white-background label whose text binds to the given path on the row's binding
        /// context, and places it in the given column. Passing true for highlighted makes the text
        /// red.
        /// </summary>
        private static Label CreateValueLabel(string path, int column, bool highlighted)
        {
            var label = new Label { BackgroundColor = Color.White };
            if (highlighted)
            {
                label.TextColor = Color.Red;
            }
            label.SetBinding(Label.TextProperty, new Binding(path));
            Grid.SetColumn(label, column);
            return label;
        }

        private Style FindStyle(string key)
        {
            // The page's own resources are checked first, so a page-level key takes precedence
            // over an application-level key with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            // This returns null when neither dictionary has the key. Any found value that is not a
            // Style also comes back as null through the as cast. Either way, the element keeps its
            // default appearance.
            return null;
        }
    }
}
