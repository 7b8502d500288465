/*
 * Runs a shuffled multiple-choice quiz built from MissionResources. Each question offers up to
 * four text or image options and asks either with shown text or with an audio clip. Init parses
 * every resource into a PreviewTestItem, shuffles its options and the question order, builds a
 * numbered index list, and selects its first entry on the main thread. Each change of
 * SelectedIndex, whether from the list or from the previous/next commands, first saves the last
 * reported radio into the question being left. It then redraws the options, restores that
 * question's checked radio, and shows or plays its prompt.
 */
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.AbsoluteLayout;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SPW4 : PreviewTaskTemplateBase, IPreviewTestTaskTemplate
    {
        /// <summary>
        /// Exposes the same list instance that Init fills, in shuffled display order, so answers
        /// written during the quiz are visible through it.
        /// </summary>
        public List<PreviewTestItem> TestResult => _tests;

        private List<PreviewTestItem> _tests = new List<PreviewTestItem>();

        /// <summary>
        /// True once every question has a non-empty Answer; with no questions Any finds nothing, so
        /// an empty quiz counts as complete.
        /// </summary>
        public override Boolean IsComplete => !_tests.Any(x => string.IsNullOrEmpty(x.Answer));

        /// <summary>
        /// The radio behavior that last reported a change since the current question was drawn.
        /// RefreshAnswer copies its Data into the current question, and RefreshData clears it so
        /// that a choice is never saved into a different question.
        /// </summary>
        private RadioBehavior _recordRadio;

        // 当前选中的 Title 的序号
        private Int32 _currentIndex;

        /// <summary>
        /// Numbered entries 1..N, one per question; position n in this list addresses _tests[n], so
        /// both lists must keep the same length and order.
        /// </summary>
        private List<SelectableListItem> _titleIndexList = new List<SelectableListItem>();

        /// <summary>
        /// The setter also re-raises change for both navigation commands, whose getters build a new
        /// command on each read, so bindings pick up commands that see the new list.
        /// </summary>
        public List<SelectableListItem> IndexList {
            get => _titleIndexList;
            set {
                if(Equals(IndexList,value)) return;
                _titleIndexList=value;
                OnPropertyChanged(nameof(PreviousTitleCommand));
                OnPropertyChanged(nameof(NextTitleCommand));
                OnPropertyChanged(nameof(IndexList));
            }
        }
        
        private SelectableListItem _selectedIndex;
        /// <summary>
        /// Setting a different item runs OnSelectedIndexChanged before notifying, so the view
        /// already shows the new question when bindings hear of the change; setting the same item
        /// does nothing.
        /// </summary>
        public SelectableListItem SelectedIndex {
            get => _selectedIndex;
            set {
                if(Equals(_selectedIndex,value)) return;
                _selectedIndex=value;
                OnSelectedIndexChanged();
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }
        
        /// <summary>
        /// The previously selected entry, kept so its IsSelected flag can be cleared when the
        /// selection moves.
        /// </summary>
        private SelectableListItem _oldIndex;

        public override String CompleteRules => "完成所有题目后提交";

        public SPW4()
        {
            InitializeComponent();

            // Bindings resolve against this page's own properties, such as IndexList,
            // SelectedIndex and the two commands.
            BindingContext = this;
        }

        public override void Init()
        {
            base.Init();

            // ContentExt is read as at least three "||"-separated parts: a type flag, the 1-based
            // number of the correct option, and the options joined by single '|'.
            String[] separator = { "||" };
            Char[] seperator = { '|' };
            var temp = new List<PreviewTestItem>();
            foreach (var item in MissionResources)
            {
                String[] path = item.ContentExt.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // 0 表示文字选图片；其他表示听音选图片
                var type = path[0];
                var trueList = path[1];
                var answer = path[2].Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                var test = new PreviewTestItem()
                {
                    Id = item.Id,
                    // 随机匹配答案到图形
                    Selected = GetRandomList(answer.ToList()).Select(x => ResourcePath + x).ToList()
                };
                // Text prompts take precedence over audio. A type flag of "0" picks an image form,
                // and any other value picks the text or audio form. If both Content and Audio are
                // empty, Ask stays unset and TemplateForm keeps its default value.
                if (!String.IsNullOrEmpty(item.Content))
                {
                    test.Ask = item.Content;
                    test.TemplateForm = type == "0" ? PreviewTestForm.TextToImage : PreviewTestForm.TextToAudio;
                }
                else if (!String.IsNullOrEmpty(item.Audio))
                {
                    // The audio path gets the same ResourcePath prefix as the options before it is
                    // passed to PlayLocalAudio.
                    test.Ask = ResourcePath+item.Audio;
                    test.TemplateForm = type == "0" ? PreviewTestForm.AudioToImage : PreviewTestForm.AudioToText;
                }

                // RightAnswer is the 1-based position of the correct option after shuffling. For
                // options a|b|c with correct number "2", the correct value is "b"; if the shuffle
                // gives [b, c, a], IndexOf returns 0 and "1" is stored.
                test.RightAnswer = (test.Selected.IndexOf(ResourcePath + answer[Int32.Parse(trueList) - 1]) + 1).ToString();
                temp.Add(test);
            }

            /*打乱试题顺序*/
            while (temp.Count > 0)
            {
                // Moves a randomly chosen question from temp to _tests until temp is empty, so
                // every question appears once in a random order.
                var index = Shared.CommonConstant.GetRandomNumber(0, temp.Count - 1);
                _tests.Add(temp[index]);
                temp.RemoveAt(index);
            }


            if (MissionResources.Count > 0)
            {
                var titleList = new List<SelectableListItem>();
                for (var index = 1; index <= MissionResources.Count; index++)
                {
                    titleList.Add(new SelectableListItem()
                    {
                        Id = index, Content = index.ToString()
                    });
                }

                IndexList = titleList;
                // The first selection is posted to the main thread, where setting SelectedIndex
                // redraws controls and scrolls the index list.
                Device.BeginInvokeOnMainThread(() =>
                {
                    SelectedIndex = IndexList[0];
                });
            }
        }

        public override void Unload()
        {
            base.Unload();
        }

        /// <summary>
        /// Returns a shuffled copy and leaves inputList unchanged; each pass moves one randomly
        /// picked element into the result. Remove drops the first equal element, so with duplicate
        /// values the output still holds the same values in the same counts.
        /// </summary>
        private List<T> GetRandomList<T>(List<T> inputList)
        {
            T[] randoms = new T[inputList.Count];
            inputList.CopyTo(randoms);
            List<T> newList1 = new List<T>();
            newList1.AddRange(randoms);
            List<T> newList2 = new List<T>();
            // Each call takes its own seed, so calls made in the same millisecond shuffle
            // independently.
            Random ro = new Random(Guid.NewGuid().GetHashCode());
            while (newList1.Count > 0)
            {
                int Index = ro.Next(0, newList1.Count);
                T Temp = newList1[Index];
                newList1.Remove(Temp);
                newList2.Add(Temp);
            }
            return newList2;
        }

        /// <summary>
        /// Order matters here. RefreshAnswer runs while _currentIndex still points at the question
        /// being left, so a pending radio choice is saved there. Only then does _currentIndex move
        /// to the new entry and RefreshData draw it.
        /// </summary>
        private void OnSelectedIndexChanged()
        {
            if (_oldIndex != null)
            {
                _oldIndex.IsSelected = false;
            }

            if (_tests.Count > 0)
            {
                RefreshAnswer();

                SelectedIndex.IsSelected = true;
                _currentIndex = IndexList.IndexOf(SelectedIndex);

                RefreshData();
            }

            _oldIndex = SelectedIndex;
            // The scroll is queued on the main thread so that the index list centers the newly
            // selected entry.
            Device.BeginInvokeOnMainThread(() =>
            {
                _indexList.ScrollTo(SelectedIndex, Syncfusion.ListView.XForms.ScrollToPosition.Center, true);
            });
        }

        private void RefreshData()
        {
            // Clearing the recorded radio means the next RefreshAnswer only saves a choice made on
            // this question.
            _recordRadio = null;
            AudioPlayerManager.StopMediaPlaying();
            var test = _tests[_currentIndex];

            Label1.IsVisible= Label2.IsVisible = Label3.IsVisible = Label4.IsVisible = false;
            Label1.Text = Label2.Text = Label3.Text = Label4.Text = string.Empty;

            _img1.IsVisible= _img2.IsVisible= _img3.IsVisible= _img4.IsVisible =false;

            _gird1.IsVisible = false;
            _gird2.IsVisible = false;
            _gird3.IsVisible = false;
            _gird4.IsVisible = false;

            // Option indexes 0 to 3 each fill one grid slot. Label forms show the option with the
            // ResourcePath prefix cut off, and image forms use the full path as the image source.
            // Options past the fourth have no slot and are not shown.
            for (int i = 0; i < test.Selected.Count; i++)
            {
                if (i == 0)
                {
                    _gird1.IsVisible = true;
                    if (test.TemplateForm == default(PreviewTestForm) || test.TemplateForm == PreviewTestForm.AudioToText)
                    {
                        Label1.Text = test.Selected[i].Substring(ResourcePath?.Length ?? 0);
                        Label1.IsVisible= true;
                    }
                    else if (test.TemplateForm == PreviewTestForm.AudioToImage || test.TemplateForm == PreviewTestForm.TextToImage)
                    {
                        _img1.Source = test.Selected[i];
                        _img1.IsVisible = true;
                    }
                }
                else if (i == 1)
                {
                    _gird2.IsVisible = true;
                    if (test.TemplateForm == default(PreviewTestForm) || test.TemplateForm == PreviewTestForm.AudioToText)
                    {
                        Label2.Text = test.Selected[i].Substring(ResourcePath?.Length ?? 0);
                        Label2.IsVisible = true;
                    }
                    else if (test.TemplateForm == PreviewTestForm.AudioToImage || test.TemplateForm == PreviewTestForm.TextToImage)
                    {
                        _img2.Source = test.Selected[i];
                        _img2.IsVisible = true;
                    }
                }
                else if (i == 2)
                {
                    _gird3.IsVisible = true;
                    if (test.TemplateForm == default(PreviewTestForm) || test.TemplateForm == PreviewTestForm.AudioToText)
                    {
                        Label3.Text = test.Selected[i].Substring(ResourcePath?.Length ?? 0);
                        Label3.IsVisible = true;
                    }
                    else if (test.TemplateForm == PreviewTestForm.AudioToImage || test.TemplateForm == PreviewTestForm.TextToImage)
                    {
                        _img3.Source = test.Selected[i];
                        _img3.IsVisible = true;
                    }
                }
                else if (i == 3)
                {
                    _gird4.IsVisible = true;
                    if (test.TemplateForm == default(PreviewTestForm) || test.TemplateForm == PreviewTestForm.AudioToText)
                    {
                        Label4.Text = test.Selected[i].Substring(ResourcePath?.Length ?? 0);
                        Label4.IsVisible = true;
                    }
                    else if (test.TemplateForm == PreviewTestForm.AudioToImage || test.TemplateForm == PreviewTestForm.TextToImage)
                    {
                        _img4.Source = test.Selected[i];
                        _img4.IsVisible = true;
                    }
                }
            }

            // All radios are unchecked first, then the one matching a saved Answer of "1" to "4"
            // is checked, so a revisited question shows its earlier choice and an unanswered one
            // shows none.
            type1.IsChecked = false;
            type2.IsChecked = false;
            type3.IsChecked = false;
            type4.IsChecked = false;

            if (test.Answer == "1")
            {
                type1.IsChecked = true;
            }
            else if (test.Answer == "2")
            {
                type2.IsChecked = true;
            }
            else if (test.Answer == "3")
            {
                type3.IsChecked = true;
            }
            else if (test.Answer == "4")
            {
                type4.IsChecked = true;
            }

            // Audio forms hide the text prompt and start the clip as soon as the question is
            // drawn; other forms show Ask as text.
            if (test.TemplateForm == PreviewTestForm.AudioToImage || test.TemplateForm == PreviewTestForm.AudioToText)
            {
                _ask.IsVisible = false;
                _titleAudio.IsVisible = true;
                AudioPlayerManager.PlayLocalAudio(test.Ask);
            }
            else
            {
                _titleAudio.IsVisible = false;
                _ask.Text = test.Ask;
                _ask.IsVisible = true;
            }
        }

        /// <summary>
        /// Steps back one entry and does nothing on the first; SetResult runs in every case so the
        /// awaited command completes.
        /// </summary>
        public ICommand PreviousTitleCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (_currentIndex > 0)
            {
                SelectedIndex = IndexList[_currentIndex - 1];
            }

            tcs.SetResult(true);
        });

        /// <summary>
        /// Steps forward one entry and stops at the last, completing the command the same way as
        /// the previous one.
        /// </summary>
        public ICommand NextTitleCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            if (_currentIndex < IndexList.Count - 1)
            {
                SelectedIndex = IndexList[_currentIndex + 1];
            }

            tcs.SetResult(true);
        });

        /// <summary>
        /// Writes the recorded radio's Data as the current question's answer and mirrors whether it
        /// is non-empty into that index entry's Checked flag. With no recorded radio, both the
        /// answer and the flag are left as they are.
        /// </summary>
        private void RefreshAnswer()
        {
            var test = _tests[_currentIndex];
            if (_recordRadio != null)
            {
                test.Answer = _recordRadio.Data.ToString();

                if (!String.IsNullOrEmpty(test.Answer))
                {
                    IndexList[_currentIndex].Checked=true;
                }
                else
                {
                    IndexList[_currentIndex].Checked=false;
                }
            }
        }

        private void OnBehaviorPropertyChanged(Object sender, Object args)
        {
            // Keeps the most recently checked radio and saves it to the current question at once.
            _recordRadio = sender as RadioBehavior;
            // Skips the save before Init has created any question, since RefreshAnswer indexes
            // into _tests.
            if (_tests.Count > 0)
            {
                RefreshAnswer();
            }
        }


        /// <summary>
        /// Lets a tap on an option's text check the radio of the same slot.
        /// </summary>
        private void Label_Tapped(Object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label == Label1)
            {
                type1.IsChecked = true;
            }
            else if (label == Label2)
            {
                type2.IsChecked = true;
            }
            else if (label == Label3)
            {
                type3.IsChecked = true;
            }
            else if (label == Label4)
            {
                type4.IsChecked = true;
            }
        }

        /// <summary>
        /// Replays the current question's prompt clip; this tap target is made visible only for
        /// audio forms.
        /// </summary>
        private void _titleAudio_Tapped(Object sender, EventArgs e)
        {
            AudioPlayerManager.PlayLocalAudio(_tests[_currentIndex].Ask);
        }
    }
}
