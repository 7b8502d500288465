/*
 * Builds and runs a short vocabulary quiz from the mission's word resources: one
 * Chinese-to-English choice question, one English-to-Chinese choice question and up to three
 * spelling questions, shuffled into a numbered strip. Init fills _tests and IndexList, then
 * selects the first strip entry on the main thread. Each change of SelectedIndex, whether from the
 * strip or from the previous/next commands, first saves the answer on screen for the old question
 * through RefreshAnswer, then rebuilds the view for the new one in RefreshData. _currentIndex is
 * the shared position that ties _tests, IndexList and the on-screen controls together, and
 * IsComplete reads the saved answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
// ReSharper disable ImplicitlyCapturedClosure

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPW3 : IPreviewTestTaskTemplate
    {
        /// <summary>
        /// _tests holds the questions actually asked, in display order; _selectedA, _selectedB and
        /// _spells are per-resource pools that Init draws from.
        /// </summary>
        private List<PreviewTestItem> _tests = new List<PreviewTestItem>();
        private List<PreviewTestItem> _selectedA = new List<PreviewTestItem>();
        private List<PreviewTestItem> _selectedB = new List<PreviewTestItem>();
        private List<PreviewTestItem> _spells = new List<PreviewTestItem>();
        private RadioBehavior _recordRadio;

        /// <summary>
        /// Position of the shown question in both _tests and IndexList; it still points at the old
        /// question while OnSelectedIndexChanged saves that question's answer.
        /// </summary>
        private int _currentIndex;

        public new event Action Submit;

        /// <summary>
        /// Returns _tests itself rather than a copy, so it carries the Answer values that
        /// RefreshAnswer writes.
        /// </summary>
        public List<PreviewTestItem> TestResult
        {
            get { return _tests; }
        }

        public override bool IsComplete
        {
            // The quiz counts as complete only when every question holds a non-empty Answer;
            // the answer on the question being shown is saved to _tests before the check.
            get
            {
                if (_tests.Count > 0)
                {
                    RefreshAnswer();
                }

                return !_tests.Any(x => string.IsNullOrEmpty(x.Answer));
            }
        }

        public override string CompleteRules
        {
            get { return "完成所有题目后提交"; }
        }

        private List<SuperOptionControl> _options = new List<SuperOptionControl>();

        /// <summary>
        /// The choice controls of the current question; RefreshData clears and refills this same
        /// list in place, so those refills don't go through the setter's change notification.
        /// </summary>
        public List<SuperOptionControl> Options
        {
            get { return _options; }
            set
            {
                if (Equals(Options, value))
                {
                    return;
                }

                _options = value;
                OnPropertyChanged(nameof(Options));
            }
        }

        private SuperOptionControl _answerSelectedItem;

        /// <summary>
        /// The option chosen for the current choice question, or null; RefreshAnswer turns its
        /// OriId into the saved Answer.
        /// </summary>
        public SuperOptionControl AnswerSelectedItem
        {
            get { return _answerSelectedItem; }
            set
            {
                if (Equals(_answerSelectedItem, value))
                {
                    return;
                }

                _answerSelectedItem = value;
                OnPropertyChanged(nameof(AnswerSelectedItem));
            }
        }

        private List<SelectableListItem> _indexListItems = new List<SelectableListItem>();

        public List<SelectableListItem> IndexList
        {
            get { return _indexListItems; }
            set
            {
                if (Equals(IndexList, value))
                {
                    return;
                }

                // The two command properties are notified along with IndexList so bindings fetch
                // fresh commands that read the new list.
                _indexListItems = value;
                OnPropertyChanged(nameof(PreviousTitleCommand));
                OnPropertyChanged(nameof(NextTitleCommand));
                OnPropertyChanged(nameof(IndexList));
            }
        }

        private SelectableListItem _selectedIndex;
        private SelectableListItem _oldIndex;

        public SelectableListItem SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (Equals(_selectedIndex, value))
                {
                    return;
                }

                // Stored before OnSelectedIndexChanged runs, which reads SelectedIndex as the new
                // item while _currentIndex still names the old question.
                _selectedIndex = value;

                OnSelectedIndexChanged();

                OnPropertyChanged(nameof(SelectedIndex));
            }
        }

        public SPW3()
        {
            InitializeComponent();

            var bottomMargin = Math.Max(CommonConstant.SafeTopMargin, CommonConstant.SafeBottomMargin);

            // Binding to the page itself lets the XAML reach Options, IndexList, SelectedIndex and
            // the two commands.
            BindingContext = this;
        }

        public override void Init()
        {
            base.Init();

            // For each resource three candidate questions are built; each choice kind takes the
            // correct word plus up to three other words drawn without repetition, so five
            // resources give four options and two resources give two.
            foreach (var item in MissionResources)
            {
                // Both lists are rebuilt from every resource on each pass, so distractors come
                // from the full set minus the current word.
                var translations = MissionResources.Select(x => x.Translation).ToList();
                var contents = MissionResources.Select(x => x.Content).ToList();

                var testA = new PreviewTestItem
                {
                    Id = item.Id,
                    Content = item.Content,
                    TemplateForm = PreviewTestForm.ChineseToEnglish
                };

                var selected = new List<string>
                {
                    item.Content
                };

                // Taking the correct word out first keeps it from being drawn again as a
                // distractor.
                contents.Remove(item.Content);

                var selectedCount = contents.Count;

                for (var i = 0; i < 3 && i < selectedCount; i++)
                {
                    var index = CommonConstant.GetRandomNumber(0, contents.Count - 1);
                    selected.Add(contents[index]);
                    contents.RemoveAt(index);
                }

                testA.Selected = GetRandomList(selected);
                testA.Ask = $"\"{item.Translation}\"的英文是？";
                // RightAnswer is the zero-based position of the correct word among the shuffled
                // options, as a string; if the shuffle gives [x, word, y, z] it is "1".
                testA.RightAnswer = testA.Selected.IndexOf(item.Content).ToString();

                _selectedA.Add(testA);

                var testB = new PreviewTestItem
                {
                    Id = item.Id,
                    Content = item.Content,
                    TemplateForm = PreviewTestForm.EnglishToChinese
                };

                var selectedB = new List<string>
                {
                    item.Translation
                };

                translations.Remove(item.Translation);

                selectedCount = translations.Count;

                for (var i = 0; i < 3 && i < selectedCount; i++)
                {
                    var index = CommonConstant.GetRandomNumber(0, translations.Count - 1);
                    selectedB.Add(translations[index]);
                    translations.RemoveAt(index);
                }

                testB.Selected = GetRandomList(selectedB);
                testB.Ask = $"\"{item.Content}\"的中文是？";
                testB.RightAnswer = testB.Selected.IndexOf(item.Translation).ToString();
                _selectedB.Add(testB);

                // Spelling questions store the word text itself as RightAnswer rather than an
                // option position.
                var test = new PreviewTestItem
                {
                    Id = item.Id,
                    Content = item.Content,
                    TemplateForm = PreviewTestForm.Spell,
                    Ask = $"\"{item.Translation}\"的英文如何拼写？",
                    RightAnswer = item.Content
                };

                _spells.Add(test);
            }

            // Exactly one question of each choice kind joins the quiz, picked at random among the
            // resources.
            var index1 = CommonConstant.GetRandomNumber(0, _selectedA.Count - 1);
            _tests.Add(_selectedA[index1]);

            var index2 = CommonConstant.GetRandomNumber(0, _selectedB.Count - 1);
            _tests.Add(_selectedB[index2]);

            // Up to three spelling questions are drawn without repetition, and fewer when the
            // word list has under three entries.
            for (var i = 0; i < 3 && _spells.Count > 0; i++)
            {
                var index = CommonConstant.GetRandomNumber(0, _spells.Count - 1);
                _tests.Add(_spells[index]);
                _spells.RemoveAt(index);
            }

            // The questions are shuffled so the two choice questions don't always come first
            // in the strip.
            _tests = GetRandomList(_tests);

            if (_tests.Count > 0)
            {
                var testsList = new List<SelectableListItem>();

                // Strip entries are numbered from 1, so entry i labels _tests[i - 1].
                for (var i = 1; i <= _tests.Count; i++)
                {
                    var item = new SelectableListItem
                    {
                        Id = i,
                        Content = i.ToString()
                    };
                    testsList.Add(item);
                }

                IndexList = testsList;

                // Setting the selection runs OnSelectedIndexChanged, which builds the first
                // question's view; it is posted to the main thread.
                Device.BeginInvokeOnMainThread(() => { SelectedIndex = IndexList[0]; });
            }
        }

        public override void Unload()
        {
            base.Unload();
        }

        private List<T> GetRandomList<T>(List<T> inputList)
        {
            // Working on a copy leaves inputList untouched; the result is a new permutation.
            var array = new T[inputList.Count];
            inputList.CopyTo(array);
            var tmpList = new List<T>();
            tmpList.AddRange(array);
            var returnList = new List<T>();
            // Each call takes its own seed, so calls made in the same millisecond shuffle
            // independently.
            var rnd = new Random(Guid.NewGuid().GetHashCode());

            while (tmpList.Count > 0)
            {
                var indexFrom = rnd.Next(0, tmpList.Count);
                var item = tmpList[indexFrom];
                // Remove drops the first equal element rather than the one at indexFrom; with
                // equal duplicates the output still holds the same values.
                tmpList.Remove(item);
                returnList.Add(item);
            }

            return returnList;
        }

        private void OnSelectedIndexChanged()
        {
            // Clears the highlight on the previously selected strip entry.
            if (_oldIndex != null)
            {
                _oldIndex.IsSelected = false;
            }

            if (MissionResources.Count > 0)
            {
                // Must run before _currentIndex changes, because it saves the on-screen answer
                // into the question that was being shown; moving it after the update would write
                // that answer into the newly chosen question.
                RefreshAnswer();

                SelectedIndex.IsSelected = true;
                _currentIndex = IndexList.IndexOf(SelectedIndex);

                //note:数据项不一样，可自行扩展后修改刷新
                RefreshData();
            }

            _oldIndex = SelectedIndex;

            // Scrolls the strip so the chosen number sits in the centre, posted to the main
            // thread.
            Device.BeginInvokeOnMainThread(() => { _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true); });
        }

        private void RefreshData()
        {
            // Clearing the old controls and AnswerSelectedItem first keeps a later RefreshAnswer
            // from saving a choice left over from the previous question.
            Options.Clear();
            _gridContent.Children.Clear();
            _gridContent.RowDefinitions.Clear();
            AnswerSelectedItem = null;

            var currentItem = _tests[_currentIndex];
            _ask.Text = currentItem.Ask;

            // Spelling questions use the text box and restore any earlier typed answer; choice
            // questions get their option rows rebuilt.
            if (currentItem.TemplateForm == PreviewTestForm.Spell)
            {
                _gridContent.IsVisible = false;
                _answerText.IsVisible = true;
                _answerText.Text = currentItem.Answer;
            }
            else
            {
                _answerText.IsVisible = false;
                _gridContent.IsVisible = true;

                for (var i = 0; i < currentItem.Selected.Count; i++)
                {
                    // OriId is 1-based and the letter label runs A, B, C, D from character code
                    // 65; OriId becomes the saved Answer, so picking the third option saves "3".
                    var item = new SuperOptionControl
                    {
                        OriId = i + 1,
                        OptionNum = ((char)(65 + i)).ToString(),
                        OptionContent = currentItem.Selected[i],
                        IsSelected = false
                    };

                    var tap = new TapGestureRecognizer();

                    tap.Tapped += (s, e) =>
                    {
                        var control = (SuperOptionControl)s;

                        // Tapping an option that is already selected does nothing, so a choice can
                        // be switched but not cleared.
                        if (!control.IsSelected)
                        {
                            control.IsSelected = true;

                            if (AnswerSelectedItem != null)
                            {
                                if (!control.Equals(AnswerSelectedItem))
                                {
                                    AnswerSelectedItem.IsSelected = false;
                                }
                            }

                            AnswerSelectedItem = control;
                        }
                    };

                    Options.Add(item);
                    item.GestureRecognizers.Add(tap);
                    // Each option gets its own star row, so all rows share the grid height
                    // equally.
                    _gridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                    Grid.SetRow(item, i);
                    _gridContent.Children.Add(item);
                }

                // Restores the earlier choice by matching the saved Answer against each option's
                // OriId.
                if (!string.IsNullOrEmpty(currentItem.Answer))
                {
                    AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId == int.Parse(currentItem.Answer));

                    if (AnswerSelectedItem != null)
                    {
                        AnswerSelectedItem.IsSelected = true;
                    }
                }
            }
        }

        public ICommand PreviousTitleCommand
        {
            get
            {
                // A new command is created on each read; the bounds check makes it a no-op on the
                // first question, and the task is completed either way so the awaiting command
                // finishes.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    if (_currentIndex > 0)
                    {
                        SelectedIndex = IndexList[_currentIndex - 1];
                    }

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand NextTitleCommand
        {
            get
            {
                // Moves one step forward and does nothing on the last question.
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    if (_currentIndex < IndexList.Count - 1)
                    {
                        SelectedIndex = IndexList[_currentIndex + 1];
                    }

                    tcs.SetResult(true);
                });
            }
        }

        private void RefreshAnswer()
        {
            var curItem = _tests[_currentIndex];

            // A spelling answer is overwritten with the current text even when that text is empty,
            // while a choice answer is written only when an option is selected, so an earlier
            // choice survives if nothing is picked.
            if (curItem.TemplateForm == PreviewTestForm.Spell)
            {
                curItem.Answer = _answerText.Text;
            }
            else
            {
                if (AnswerSelectedItem != null)
                {
                    curItem.Answer = AnswerSelectedItem.OriId.ToString();
                }
            }

            // Checked marks the strip number as answered, or unmarks it when the saved answer is
            // empty.
            if (!string.IsNullOrEmpty(curItem.Answer))
            {
                IndexList[_currentIndex].Checked = true;
            }
            else
            {
                IndexList[_currentIndex].Checked = false;
            }
        }
    }
}
