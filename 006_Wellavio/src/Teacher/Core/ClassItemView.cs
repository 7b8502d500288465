/*
 * Builds the tile in code from three labels in a white stack and one tap recognizer on the whole
 * view. Each bindable property's callback writes the new value straight into its label or into the
 * recognizer, so the view holds no other state, and the getters only read the bindable store. The
 * callbacks run only when a value changes, so the labels' starting font sizes must match the three
 * font-size defaults (10, 17 and 14); changing one without the other leaves the label and the
 * property disagreeing until something is set.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A class tile: its course, name and points. A tap runs TapCommand with CommandParameter.
    /// </summary>
    public class ClassItemView : ContentView
    {
        /// <summary>
        /// Null text leaves the course label empty.
        /// </summary>
        public static readonly BindableProperty CourseNameProperty =
            BindableProperty.Create(nameof(CourseName), typeof(string), typeof(ClassItemView), null,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._courseName.Text = (string)n);

        public static readonly BindableProperty ClassNameProperty =
            BindableProperty.Create(nameof(ClassName), typeof(string), typeof(ClassItemView), null,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._className.Text = (string)n);

        public static readonly BindableProperty ClassPointsProperty =
            BindableProperty.Create(nameof(ClassPoints), typeof(string), typeof(ClassItemView), null,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._points.Text = (string)n);

        /// <summary>
        /// Default 10 matches _courseName's initial FontSize; see the overview for why they must
        /// agree.
        /// </summary>
        public static readonly BindableProperty CourseNameFontSizeProperty =
            BindableProperty.Create(nameof(CourseNameFontSize), typeof(double), typeof(ClassItemView), 10d,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._courseName.FontSize = (double)n);

        /// <summary>
        /// Default 17 matches _className's initial FontSize.
        /// </summary>
        public static readonly BindableProperty ClassNameFontSizeProperty =
            BindableProperty.Create(nameof(ClassNameFontSize), typeof(double), typeof(ClassItemView), 17d,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._className.FontSize = (double)n);

        /// <summary>
        /// Named for the score, this sets the size of the points label; default 14 matches its
        /// initial FontSize.
        /// </summary>
        public static readonly BindableProperty ScoreFontSizeProperty =
            BindableProperty.Create(nameof(ScoreFontSize), typeof(double), typeof(ClassItemView), 14d,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._points.FontSize = (double)n);

        /// <summary>
        /// The command is handed to the recognizer as it is, so a null value leaves the tap with no
        /// command to run.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(ClassItemView), null,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._tap.Command = (ICommand)n);

        /// <summary>
        /// Set independently of the command, so the order in which the two are bound does not
        /// matter.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ClassItemView), null,
                propertyChanged: (b, o, n) => ((ClassItemView)b)._tap.CommandParameter = n);

        readonly Label _courseName = new Label { FontSize = 10, TextColor = Color.FromHex("#2B5583"), HorizontalTextAlignment = TextAlignment.Center };
        /// <summary>
        /// TailTruncation keeps a long class name on one line, cut with an ellipsis instead of
        /// wrapping.
        /// </summary>
        readonly Label _className = new Label { FontSize = 17, TextColor = Color.FromHex("#2B5583"), HorizontalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation };
        /// <summary>
        /// The points label is orange to stand apart from the blue course and class labels.
        /// </summary>
        readonly Label _points = new Label { FontSize = 14, TextColor = Color.FromHex("#FF9D25"), HorizontalTextAlignment = TextAlignment.Center };
        readonly TapGestureRecognizer _tap = new TapGestureRecognizer();

        public ClassItemView()
        {
            Content = new StackLayout
            {
                Spacing = 2,
                Padding = 5,
                BackgroundColor = Color.White,
                Children = { _courseName, _className, _points }
            };
            // Attached to the view itself, so a tap anywhere on the tile, padding included, runs
            // the command.
            GestureRecognizers.Add(_tap);
        }

        public string CourseName
        {
            get => (string)GetValue(CourseNameProperty);
            set => SetValue(CourseNameProperty, value);
        }

        public string ClassName
        {
            get => (string)GetValue(ClassNameProperty);
            set => SetValue(ClassNameProperty, value);
        }

        /// <summary>
        /// Text, not a number; the caller formats the points before binding.
        /// </summary>
        public string ClassPoints
        {
            get => (string)GetValue(ClassPointsProperty);
            set => SetValue(ClassPointsProperty, value);
        }

        public double CourseNameFontSize
        {
            get => (double)GetValue(CourseNameFontSizeProperty);
            set => SetValue(CourseNameFontSizeProperty, value);
        }

        public double ClassNameFontSize
        {
            get => (double)GetValue(ClassNameFontSizeProperty);
            set => SetValue(ClassNameFontSizeProperty, value);
        }

        public double ScoreFontSize
        {
            get => (double)GetValue(ScoreFontSizeProperty);
            set => SetValue(ScoreFontSizeProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
    }
}
