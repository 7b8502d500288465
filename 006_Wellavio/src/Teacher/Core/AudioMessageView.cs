/*
 * Builds the bubble in code as two white labels in a horizontal stack. Either bindable property
 * changing calls Update, which recomputes both labels from the current values. The constructor
 * also calls Update, so a view with nothing bound still shows the idle mark and an empty length.
 */
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An audio message bubble: a speaker mark and the audio's length (Progress, in seconds);
    /// the mark changes while IsPlaying.
    /// </summary>
    public class AudioMessageView : ContentView
    {
        /// <summary>
        /// Each callback casts the bindable object back to this view and refreshes both labels, not
        /// only the one that changed.
        /// </summary>
        public static readonly BindableProperty IsPlayingProperty =
            BindableProperty.Create(nameof(IsPlaying), typeof(bool), typeof(AudioMessageView), false,
                propertyChanged: (b, o, n) => ((AudioMessageView)b).Update());

        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(string), typeof(AudioMessageView), null,
                propertyChanged: (b, o, n) => ((AudioMessageView)b).Update());

        /// <summary>
        /// Created with the instance, so both labels exist before the constructor places them and
        /// before any callback can reach Update.
        /// </summary>
        readonly Label _mark = new Label { TextColor = Color.White, FontSize = 16, VerticalTextAlignment = TextAlignment.Center };
        readonly Label _length = new Label { TextColor = Color.White, FontSize = 14, VerticalTextAlignment = TextAlignment.Center };

        public AudioMessageView()
        {
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 5),
                Children = { _mark, _length }
            };
            // Needed because the callbacks do not run for the default values, so the labels would
            // otherwise start blank.
            Update();
        }

        public bool IsPlaying
        {
            get => (bool)GetValue(IsPlayingProperty);
            set => SetValue(IsPlayingProperty, value);
        }

        public string Progress
        {
            get => (string)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        void Update()
        {
            _mark.Text = IsPlaying ? "▶▶" : "▶";
            // For example, Progress "12" shows as 12", while null or empty shows nothing rather
            // than a lone quote mark.
            _length.Text = string.IsNullOrEmpty(Progress) ? string.Empty : Progress + "\"";
        }
    }
}
