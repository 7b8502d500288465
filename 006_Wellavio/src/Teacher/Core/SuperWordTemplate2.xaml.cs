/*
 * Shows a word with its candidate translations as tappable rows lettered A, B, C and so on, keeps
 * at most one row selected, and turns that selection into a word result. Init builds one option
 * control per entry in ChooseTranslationOptions, wires its tap handler, places it in the grid and
 * restores an earlier answer. GetResult later uses the selected control's OriId to index back into
 * the same options list. Each Init call appends to Options and to the grid rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperWordTemplate2 : SuperWordTemplateBase
    {
        List<SuperOptionControl> Options { get => _options; 
            set
            {
                // The equality check skips the change notification when the same list is assigned
                // again.
                if (object.Equals(Options, value))
                    return;
                _options = value;
                OnPropertyChanged("Options");
            }
        }// 选项控件列表
        SuperOptionControl AnswerSelectedItem
        {
            get => _answerSelectedItem;
            set
            {
                if (object.Equals(_answerSelectedItem, value))
                    return;

                _answerSelectedItem = value;
                OnPropertyChanged("AnswerSelectedItem");
            }
        }//用户选择的结果控件
        List<SuperOptionControl> _options = new List<SuperOptionControl>();
        SuperOptionControl _answerSelectedItem;

        public SuperWordTemplate2()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            WordLabel.Text = Word;
            int no = 0;
            foreach (var item in ChooseTranslationOptions)
            {
                // OriId records the option's position in ChooseTranslationOptions, which both the
                // restore step and GetResult use to map back to the word.
                Options.Add(new SuperOptionControl()
                {
                    OriId = no,
                    OptionContent = item.Translation,
                    IsSelected = false,
                });
                no++;
            }

            int index = 0;
            foreach (var item in Options)
            {
                // The letter comes from the index, with 65 being 'A', so the third option (index
                // 2) is labelled "C".
                item.OptionNum = ((char)(65 + index)).ToString();
                //添加点击事件
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += (s, e) =>
                {
                    var option = (SuperOptionControl)s;
                    // Tapping an option that is already selected does nothing, so a tap never
                    // clears the choice. Selecting a different option unselects the previous one,
                    // keeping at most one marked.
                    if (!option.IsSelected)
                    {
                        option.IsSelected = true;
                        if (AnswerSelectedItem != null && !option.Equals(AnswerSelectedItem))
                        {
                            AnswerSelectedItem.IsSelected = false;
                        }
                        AnswerSelectedItem = option;
                    }
                };
                item.GestureRecognizers.Add(tapGestureRecognizer);

                //添加到界面
                _gridContent.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                // Each option gets its own star-height row, so all rows share the grid height
                // equally.
                Grid.SetRow(item, index);
                _gridContent.Children.Add(item);

                index++;
            }

            //显示用户上次答题内容（如果重做本题）
            if (Result.Answer != "")
            {
                // The stored answer is matched against option words, not translations, to find its
                // position. A value of -1 means no match, and nothing is preselected.
                int corIndex = -1;
                foreach (var item in ChooseTranslationOptions)
                {
                    if (item.Word == Result.Answer)
                    {
                        corIndex = ChooseTranslationOptions.IndexOf(item);
                        break;
                    }
                }
                if (corIndex != -1)
                {
                    AnswerSelectedItem = (from x in Options
                                          where x.OriId == corIndex
                                          select x).FirstOrDefault();
                    if (AnswerSelectedItem != null)
                    {
                        AnswerSelectedItem.IsSelected = true;
                    }
                }
            }
        }

        public override WordResult GetResult(bool isTimeout)
        {
            // Null means no option is chosen; isTimeout plays no part here.
            if (AnswerSelectedItem == null)
            {
                return null;
            }

            int answerIndex = AnswerSelectedItem.OriId;

            // Writes both the word and its translation into Result, then returns that same Result
            // instance.
            Result.Answer = ChooseTranslationOptions[answerIndex].Word;
            Result.AnswerTranslation = ChooseTranslationOptions[answerIndex].Translation;

            return Result;
        }
    }
}
