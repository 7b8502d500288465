using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// A sentence laid out word by word so that it wraps, with each run of underscores ("___") as
    /// a blank. The blanks are entries to type in, or with onlyShow the underscores are shown as
    /// they are. answerLength, when above 0, sets the width of every blank in characters;
    /// otherwise a blank is as wide as its underscores.
    /// </summary>
    public class UnderlineLayout : FlexLayout
    {
        static readonly Regex Parts = new Regex(@"_+|\s+|[^_\s]+");

        readonly string _text;
        readonly int _answerLength;
        List<View> _objectsForL3;
        List<CustomLabel> _underLineLabels;

        public UnderlineLayout(string text, bool onlyShow = false, int answerLength = 0)
        {
            _text = text ?? string.Empty;
            _answerLength = answerLength;
            Direction = FlexDirection.Row;
            Wrap = FlexWrap.Wrap;
            JustifyContent = FlexJustify.Start;
            AlignContent = FlexAlignContent.Start;
            AlignItems = FlexAlignItems.Center;

            foreach (Match part in Parts.Matches(_text))
            {
                if (part.Value[0] == '_' && !onlyShow)
                {
                    var entry = new HomeworkEntry { FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) };
                    entry.SetWidth(new string('W', answerLength > 0 ? answerLength : part.Length));
                    returnUnderLineEntrys.Add(entry);
                    Children.Add(entry);
                }
                else
                {
                    Children.Add(CreateLabel(part.Value));
                }
            }
        }

        /// <summary>
        /// The blanks to type in, in reading order.
        /// </summary>
        public List<HomeworkEntry> returnUnderLineEntrys { get; } = new List<HomeworkEntry>();

        /// <summary>
        /// The same sentence as separate labels, for a template to place in its own layout: words,
        /// spaces and the blanks as underscore labels (returnUnderLineLabels) that an option is
        /// copied into.
        /// </summary>
        public List<View> returnAllobjectsforL3
        {
            get
            {
                BuildLabels();
                return _objectsForL3;
            }
        }

        public List<CustomLabel> returnUnderLineLabels
        {
            get
            {
                BuildLabels();
                return _underLineLabels;
            }
        }

        public int Flag { get; set; }

        public void SetColor(Color color)
        {
            foreach (var view in Children)
            {
                if (view is CustomLabel label)
                    label.TextColor = color;
            }
            if (_objectsForL3 != null)
            {
                foreach (var view in _objectsForL3)
                {
                    if (view is CustomLabel label)
                        label.TextColor = color;
                }
            }
        }

        void BuildLabels()
        {
            if (_objectsForL3 != null)
                return;
            _objectsForL3 = new List<View>();
            _underLineLabels = new List<CustomLabel>();
            Color? color = null;
            foreach (var view in Children)
            {
                if (view is CustomLabel label)
                    color = label.TextColor;
            }
            foreach (Match part in Parts.Matches(_text))
            {
                var label = CreateLabel(part.Value);
                if (color != null)
                    label.TextColor = color.Value;
                if (part.Value[0] == '_')
                {
                    if (_answerLength > 0)
                        label.Text = new string('_', _answerLength);
                    _underLineLabels.Add(label);
                }
                _objectsForL3.Add(label);
            }
        }

        static CustomLabel CreateLabel(string text)
        {
            // A run of spaces shows as one space.
            return new CustomLabel(char.IsWhiteSpace(text[0]) ? " " : text);
        }
    }
}
