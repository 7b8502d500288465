/*
 * Shows ChooseTranslationOptions as a lettered, single-choice list of translations and writes the
 * chosen one back into Result. Init builds one SuperOptionControl per option and tags it with its
 * source index. It attaches a tap handler that keeps at most one option selected through
 * AnswerSelectedItem, stacks the options in equal-height grid rows, restores a stored answer, then
 * raises LoadCompleted. GetResult maps AnswerSelectedItem back through that index, so
 * ChooseTranslationOptions must keep its order between Init and GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperWordTemplate4 : SuperWordTemplateBase
    {
        /// <summary>
        /// Holds one control per entry of ChooseTranslationOptions, in the same order. Init appends
        /// to this list and to the grid, so each call adds another full set.
        /// </summary>
        private List<SuperOptionControl> _options = new List<SuperOptionControl>();

        private List<SuperOptionControl> Options
        {
            get => _options;
            set
            {
                if (Equals(Options, value))
                {
                    return;
                }

                _options = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the single selected option. It stays null until the user taps an option or a
        /// stored answer is restored, and GetResult returns null while it is null.
        /// </summary>
        private SuperOptionControl _answerSelectedItem;
        private SuperOptionControl AnswerSelectedItem
        {
            get => _answerSelectedItem;
            set
            {
                if (Equals(_answerSelectedItem, value))
                {
                    return;
                }

                _answerSelectedItem = value;
                OnPropertyChanged();
            }
        }

        public SuperWordTemplate4()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // OriId records the position in ChooseTranslationOptions so that GetResult can index
            // straight back into it.
            var index = 0;
            foreach (var option in ChooseTranslationOptions)
            {
                Options.Add(new SuperOptionControl
                {
                    OriId = index,
                    OptionContent = option.Translation,
                    IsSelected = false
                });
                index += 1;
            }

            var idx = 0;
            foreach (var option in Options)
            {
                // Letters follow list position, so three options are labelled A, B and C.
                option.OptionNum = ((char)('A' + idx)).ToString();
                var tap = new TapGestureRecognizer();
                // Tapping an unselected option selects it and clears the previous one. Tapping the
                // already selected option does nothing, so a choice can be changed but not
                // removed.
                tap.Tapped += (s, e) =>
                {
                    var control = (SuperOptionControl)s;
                    if (!control.IsSelected)
                    {
                        control.IsSelected = true;
                        if (!(AnswerSelectedItem is null) && !control.Equals(AnswerSelectedItem))
                        {
                            AnswerSelectedItem.IsSelected = false;
                        }

                        AnswerSelectedItem = control;
                    }
                };
                option.GestureRecognizers.Add(tap);

                // Each option gets its own star-sized row, so the rows share the height equally;
                // with four options each takes a quarter.
                _gridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                Grid.SetRow(option, idx);
                _gridContent.Children.Add(option);

                idx += 1;
            }

            // When Result.Answer is not the empty string, this finds the first option whose Word
            // equals it.
            if (Result.Answer != "")
            {
                var answerId = -1;
                foreach (var item in ChooseTranslationOptions)
                {
                    if (item.Word == Result.Answer)
                    {
                        answerId = ChooseTranslationOptions.IndexOf(item);
                        break;
                    }
                }

                if (answerId != -1)
                {
                    // OriId equals the list index, so this picks the control built for that option
                    // and marks it selected.
                    AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId == answerId);
                    if (!(AnswerSelectedItem is null))
                    {
                        AnswerSelectedItem.IsSelected = true;
                    }
                }
            }

            RaiseLoadCompleted();
        }

        private void PlayTapped(object sender, EventArgs e)
        {
            PlayVoiceFile();
        }

        public override WordResult GetResult(bool isTimeout)
        {
            if (AnswerSelectedItem is null)
            {
                return null;
            }

            // Copies both the Word and the Translation of the chosen option into Result.
            var answerId = AnswerSelectedItem.OriId;
            Result.Answer = ChooseTranslationOptions[answerId].Word;
            Result.AnswerTranslation = ChooseTranslationOptions[answerId].Translation;

            return Result;
        }
    }
}
