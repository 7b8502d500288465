/*
 * Wraps a single Entry in a Grid whose background shows through the entry's one-unit margin as a
 * colored frame that changes with focus. Focus and unfocus colors are chosen at construction from
 * Settings.LoginCourse, and the entry's Focused and Unfocused handlers swap the grid's
 * BackgroundColor. The color setters repaint at once when the current focus state matches. Width
 * is set either directly or by measuring a run of "W" characters through the ITextMeter dependency
 * service.
 */
using Xamarin.Forms;
using Wellavio.Teacher.Core;
using Wellavio.Shared.Interface;

namespace Wellavio.Shared.Control
{
    public class HomeworkEntry : Grid
    {
        Entry _entry;

        Color _focusedColor;
        Color _unfocusedColor;

        double _fontSize;

        public string Text
        {
            get => _entry.Text;
            set
            {
                // Compares against the entry's current text, so PropertyChanged is raised only
                // when the value actually differs.
                if (Text == value) return;

                _entry.Text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        public Color FocusColor
        {
            get => _focusedColor;
            set
            {
                if (_focusedColor == value) return;

                _focusedColor = value;
                OnPropertyChanged(nameof(FocusColor));
                if (_entry.IsFocused) BackgroundColor = _focusedColor;
            }
        }

        public Color UnfocusColor
        {
            get => _unfocusedColor;
            set
            {
                if (_unfocusedColor == value) return;

                _unfocusedColor = value;
                OnPropertyChanged(nameof(UnfocusColor));
                if (!_entry.IsFocused) BackgroundColor = _unfocusedColor;
            }
        }

        public double FontSize
        {
            get => _fontSize;
            set
            {
                if (_fontSize == value) return;
                _fontSize = value;
                OnPropertyChanged(nameof(FontSize));
            }
        }

        public Color TextColor { set => _entry.TextColor = value; }

        public HomeworkEntry()
        {
            // A LoginCourse of 1, or of 8 and above, gets cyan and white; any other value, such as
            // 5, gets light green and light gray.
            _focusedColor = Settings.LoginCourse >= 8 || Settings.LoginCourse == 1 ? Color.FromHex("#65FEFE") : Color.LightGreen;
            _unfocusedColor = Settings.LoginCourse >= 8 || Settings.LoginCourse == 1 ? Color.White : Color.LightGray;

            ColumnSpacing = RowSpacing = 1;

            _entry = new Entry
            {
                Margin = 1,
                HorizontalOptions = LayoutOptions.Fill,
                Text = string.Empty,
                Keyboard = Keyboard.Create(KeyboardFlags.None),
                HorizontalTextAlignment = TextAlignment.Center
            };
            _entry.Focused += _entry_Focused;
            _entry.Unfocused += _entry_Unfocused;
            Children.Add(_entry);
            // The entry starts unfocused, so the frame begins in the unfocused color.
            BackgroundColor = UnfocusColor;
        }

        public void SetWidth(string text)
        {
            string num = "";
            int textLength = text?.Length ?? 0;
            // Runs to the larger of the text length and three. "ab" or null gives "WWW", while
            // "abcde" gives "WWWWW".
            for (int i = 0; i < textLength || i < 3; i++)
                num += "W";

            // Uses the FontSize property, which is 0 unless it was set before this call.
            var width = DependencyService.Get<ITextMeter>().MeasureLabelTextWidth(num, FontSize).Width;

            // The grid and the entry get the same width, so the frame wraps the entry exactly.
            WidthRequest = width;
            _entry.WidthRequest = width;
        }

        public void SetWidth(double lengt)
        {
            WidthRequest = lengt;
            _entry.WidthRequest = lengt;
        }

        public string GetTextValue(bool includeReserve = false)
        {
            return _entry.Text;
        }

        public void AddText(string text)
        {
            _entry.Text += text;
        }

        public void Clear()
        {
            _entry.Text = string.Empty;
        }

        public void SetCheck(bool check = true)
        {
            // Focusing or unfocusing here raises the entry's focus events, which recolor the
            // frame.
            if (check) _entry.Focus();
            else _entry.Unfocus();
        }

        void _entry_Focused(object sender, FocusEventArgs e)
        {
            BackgroundColor = FocusColor;
        }

        void _entry_Unfocused(object sender, FocusEventArgs e)
        {
            BackgroundColor = UnfocusColor;
        }
    }
}
