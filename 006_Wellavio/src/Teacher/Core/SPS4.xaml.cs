/*
 * Runs a multiple-choice exercise in which each mission resource becomes one question. Init parses
 * every resource, shuffles its options and then the questions, and builds a numbered index list.
 * Changing SelectedIndex saves the answer for the question being left, then draws the new
 * question's options into _gridContent. Tapping an option records its 1-based shuffled position as
 * the answer, so TestResult and IsComplete reflect what was picked.
 */
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPS4 : PreviewTaskTemplateBase, IPreviewTestTaskTemplate
    {
        #region Data
        /// <summary>
        /// Holds the questions in display order; TestResult exposes this same list, and Init fills
        /// it from _toEnglish.
        /// </summary>
        List<PreviewTestItem> _tests = new List<PreviewTestItem>();
        List<PreviewTestItem> _toEnglish = new List<PreviewTestItem>();

        private List<SuperOptionControl> _options = new List<SuperOptionControl>();
        public List<SuperOptionControl> Options
        {
            get { return _options; }
            set
            {
                // Equals compares references for lists, so only assigning a different list
                // instance raises the notification.
                if (Equals(Options, value))
                    return;
                _options = value;
                this.OnPropertyChanged(nameof(Options));
            }
        }
        private SuperOptionControl _anserSelectedItem;

        public SuperOptionControl AnswerSelectedItem
        {
            get { return _anserSelectedItem; }
            set
            {
                if (Equals(_anserSelectedItem, value))
                    return;
                _anserSelectedItem = value;
                this.OnPropertyChanged(nameof(AnswerSelectedItem));
            }
        }
        /// <summary>
        /// Returns the live list, so answers set later through RefreshAnswer show up here.
        /// </summary>
        public List<PreviewTestItem> TestResult
        {
            get { return _tests;  }
        }
        #endregion

        RadioBehavior recordRadio;
        #region Index 
        /// <summary>
        /// Position of the shown question, shared by _tests, IndexList and the command bounds;
        /// these lists line up because both have one entry per mission resource.
        /// </summary>
        private int _currentIndex;

        private List<SelectableListItem> _indexListItems = new List<SelectableListItem>();

        public List<SelectableListItem> IndexList
        {
            get { return _indexListItems; }
            set
            {
                if (Equals(IndexList, value))
                    return;
                _indexListItems = value;
                // The command getters build a new command on each read, so raising these makes
                // bound views fetch fresh ones.
                this.OnPropertyChanged("PreviousTitleCommand");
                this.OnPropertyChanged("NextTitleCommand");
                this.OnPropertyChanged(nameof(IndexList));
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
                    return;
                _selectedIndex = value;
                OnSelectedIndexChanged();
                this.OnPropertyChanged("SelectedIndex");
            }
        }
        public override bool IsComplete
        {
            get
            {
                // True only when every question has a non-empty Answer, and also true when there
                // are no questions.
                return !_tests.Any(x => string.IsNullOrEmpty(x.Answer));
            }
        }

        public override string CompleteRules
        {
            get
            {
                return "完成所有题目后提交";
            }
        }
        #endregion
        public SPS4()
        {
            InitializeComponent();
            this.BindingContext = this;
            double sefArea = Math.Max(CommonConstant.SafeTopMargin, CommonConstant.SafeBottomMargin);
        }

        public override void Init()
        {
            base.Init();
            string[] partionArray = new string[] { "||" };
            char[] splitChar = new char[] { '|' };
            foreach (var item in MissionResources)
            {
                // ContentExt must hold at least two parts around "||": a 1-based correct-option
                // number, then options joined by '|'. For "2||a|b|c", _sources is ["2", "a|b|c"]
                // and _selected is [a, b, c].
                var _sources = item.ContentExt.Split(partionArray, StringSplitOptions.RemoveEmptyEntries);
                var _selected = _sources[1].Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
                var _toE = new PreviewTestItem() { Id = item.Id, TemplateForm = PreviewTestForm.ChineseToEnglish, Ask = item.Content,  Selected = GetRandomList(_selected.ToList()) };
                // Finds where the correct text landed after shuffling. In the example the correct
                // text is b; if the shuffle gives [c, b, a], IndexOf returns 1, so RightAnswer is
                // "2".
                _toE.RightAnswer =(_toE.Selected.IndexOf(_selected[int.Parse(_sources[0]) - 1]) + 1).ToString();

                _toEnglish.Add(_toE);
            }

            // Moves questions one at a time from _toEnglish into _tests at a random pick, which
            // leaves _toEnglish empty and _tests in shuffled order.
            while(_toEnglish.Count >0)
            {
                int _index = CommonConstant.GetRandomNumber(0, _toEnglish.Count - 1);
                _tests.Add(_toEnglish[_index]);
                _toEnglish.RemoveAt(_index);
            }

            if (MissionResources.Count > 0)
            {

                List<SelectableListItem> _selectlist = new List<SelectableListItem>();
                // Index labels run from 1 to the question count, so label i refers to _tests[i -
                // 1].
                for (int i = 1; i <= MissionResources.Count; i++)
                {
                    _selectlist.Add(new SelectableListItem() { Id = i, Content = i.ToString() });
                }
                IndexList = _selectlist;
                // The first selection is posted to the main thread, and that is what draws the
                // first question.
                Device.BeginInvokeOnMainThread(() =>
                 {
                     SelectedIndex = IndexList[0];
                 });
            }
        }

        private List<T> GetRandomList<T>(List<T> inputList)
        {
            // Works on a copy, so the caller's list keeps its order and contents.
            var inputArray = new T[inputList.Count];
            inputList.CopyTo(inputArray);
            var inputBackup = new List<T>();
            inputBackup.AddRange(inputArray);
            var outputList = new List<T>();
            // Each call takes its own seed, so calls made in the same millisecond shuffle
            // independently.
            var radom = new Random(Guid.NewGuid().GetHashCode());
            // Each pass moves one randomly chosen element to the output, so the result holds the
            // same elements as the input in random order.
            while (inputBackup.Count > 0)
            {
                int _index = radom.Next(0, inputBackup.Count);
                var _item = inputBackup[_index];
                inputBackup.Remove(_item);
                outputList.Add(_item);
            }
            return outputList;
        }
        private void OnSelectedIndexChanged()
        {
            if (_oldIndex != null)
                _oldIndex.IsSelected = false;
            if (MissionResources.Count > 0)
            {
                // Must run before _currentIndex changes, because it writes the current
                // AnswerSelectedItem into the question being left.
                RefreshAnswer();
                SelectedIndex.IsSelected = true;
                // Taking the position from IndexList keeps _currentIndex valid for _tests, since
                // both lists share the same order.
                _currentIndex = IndexList.IndexOf(SelectedIndex);
                RefreshData();


            }
            _oldIndex = SelectedIndex;
            Device.BeginInvokeOnMainThread(() =>
            {
                // Scrolls the index list so the chosen number sits centered, with animation.
                _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });
        }

       
        private void RefreshData()
        {
            // Clears the previous question's controls and rows before building new ones, and
            // resets the selection so no old option is carried over.
            Options.Clear();
            _gridContent.Children.Clear();
            _gridContent.RowDefinitions.Clear();
            AnswerSelectedItem = null;
            var _currentItem = _tests[_currentIndex];
            _ask.Text = _currentItem.Ask;


            for (int i=0;i< _currentItem.Selected.Count;i++)
            {
                // OriId is the 1-based shuffled position, matching RightAnswer; OptionNum labels
                // options A, B, C and so on from character code 65.
                var _sView = new SuperOptionControl()
                {
                    OriId = i+1,
                    OptionNum =((char)(65+i)).ToString(),
                    OptionContent = _currentItem.Selected[i],
                    IsSelected =false,
                };

                var _cPan = new TapGestureRecognizer();
                _cPan.Tapped += (object s, EventArgs e) =>
                {
                    var _sItem = (SuperOptionControl)s;
                    // A tap on an option that is already selected does nothing, so an answer can
                    // be changed but not cleared by tapping.
                    if (!_sItem.IsSelected)
                    {
                        _sItem.IsSelected = true;
                        // Deselects the previous choice so only one option appears selected.
                        if (AnswerSelectedItem != null && !_sItem.Equals(AnswerSelectedItem))
                            AnswerSelectedItem.IsSelected = false;
                        AnswerSelectedItem = _sItem;
                        RefreshAnswer();
                    }
                };
                Options.Add(_sView);
                _sView.GestureRecognizers.Add(_cPan);
                _gridContent.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                Grid.SetRow(_sView, i);
                _gridContent.Children.Add(_sView);
            }
            // Restores a saved answer by matching its stored number to OriId, so returning to a
            // question shows the earlier choice.
            if(!string.IsNullOrEmpty(_currentItem.Answer))
            {
                AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId.Equals(int.Parse(_currentItem.Answer)));
                if (AnswerSelectedItem != null)
                    AnswerSelectedItem.IsSelected = true;
            }
        }


        private void RefreshAnswer()
        {
            var _currentItem = _tests[_currentIndex];
            // Does nothing until an option is chosen, so leaving an unanswered question keeps its
            // Answer empty.
            if (_currentItem != null && AnswerSelectedItem != null)
            {
                _currentItem.Answer = AnswerSelectedItem.OriId.ToString();
                if (!string.IsNullOrEmpty(_currentItem.Answer))
                {
                    // Marks the question's index entry as answered.
                    IndexList[_currentIndex].Checked = true;
                }

                else
                    IndexList[_currentIndex].Checked = false;
            }
        }


        #region Command
        public ICommand PreviousTitleCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {


                    // At the first question the command does nothing but still completes its task.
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
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // At the last question the command stays put and still sets the result, so
                    // awaiting callers finish.
                    if (_currentIndex < IndexList.Count - 1)
                    {
                        SelectedIndex = IndexList[_currentIndex + 1];
                    }
                    tcs.SetResult(true);
                });
            }
        }
        #endregion
        private void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            
        }
    }
}
