/*
 * Builds and scores a fill-in-the-blank question view. Init clears the dynamic layouts, shows the
 * optional title, image and subtitle images, then splits SubTitle.Title into UnderlineLayout
 * lines. The entries of those lines are stored in answerlabels under consecutive keys starting at
 * 0. For the L8-2-6 templates the middle "||" segments also become lettered option labels, and a
 * shared tap handler keeps at most one of them marked as lastSelectLabel. Init refills the blanks
 * from a saved Result.Answer and GetResult writes them back in the same "||"-joined format, so the
 * two methods must stay in step; Init must run before GetResult, which returns Result unchanged
 * while answerlabels is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FFImageLoading.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public partial class SL8_2 : TemplateBase
    {
        #region Fields

        /// <summary>
        /// Step counter read and advanced by FindNextLabel; it starts at 1 and is not reset
        /// anywhere in this class.
        /// </summary>
        private int num = 1;
        private bool _isHasAudio;
        private bool _isHasBigTitle;
        private bool _isHasBigImage;
        private bool _isHasImage;

        /// <summary>
        /// 位置和格子的对应关系集合
        /// </summary>
        Dictionary<int, AnswerLabel> answerlabels;
        /// <summary>
        /// Option labels of the L8-2-6 templates, in the order they were created; their OriId
        /// equals their index here.
        /// </summary>
        List<CustomLabel> labels;
        /// <summary>
        /// The option currently shown in blue; GetResult writes its OriId in front of the answer,
        /// and Clear resets it to null.
        /// </summary>
        CustomLabel lastSelectLabel;

        /// <summary>
        /// 格子的顺序
        /// </summary>
        int answerOrder;

        #endregion

        #region Properties

        /// <summary>
        /// The four flags raise PropertyChanged only when the value really changes, so setting the
        /// same value again during Init sends no notification.
        /// </summary>
        public bool IsHasAudio
        {
            get => _isHasAudio;
            set
            {
                if (_isHasAudio == value)
                    return;
                _isHasAudio = value;
                OnPropertyChanged(nameof(IsHasAudio));
            }
        }

        public bool IsHasBigTitle
        {
            get => _isHasBigTitle;
            set
            {
                if (_isHasBigTitle == value)
                    return;
                _isHasBigTitle = value;
                OnPropertyChanged(nameof(IsHasBigTitle));
            }
        }

        public bool IsHasBigImage
        {
            get => _isHasBigImage;
            set
            {
                if (_isHasBigImage == value)
                    return;
                _isHasBigImage = value;
                OnPropertyChanged(nameof(IsHasBigImage));
            }
        }

        public bool IsHasImage
        {
            get => _isHasImage;
            set
            {
                if (_isHasImage == value)
                    return;
                _isHasImage = value;
                OnPropertyChanged(nameof(IsHasImage));
            }
        }

        #endregion

        public SL8_2()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Removes everything Init adds dynamically and drops the selected option, so calling Init
        /// again rebuilds the view without duplicated images or lines.
        /// </summary>
        public void Clear()
        {
            lastSelectLabel = null;
            _bigImageGrid.Children.Clear();
            _flexLayout.Children.Clear();
            _stackLayoutContent.Children.Clear();
        }

        /// <summary>
        /// Rebuilds the whole question from SubTitle and then restores any previously saved answer
        /// into the new blanks.
        /// </summary>
        public override void Init()
        {
            Clear();
            // 大题说明
            CorrectAnswer = SubTitle.Answer;
            // Recorded so the result handed back by GetResult is tied to this subtitle.
            Result.SubTitleId = SubTitle.Id;
            _description.Text = Description;

            // 大题标题
            if (!string.IsNullOrEmpty(Title))
            {
                // Normalizes the spaced form of the break tag to "<br>" before it is shown.
                _bigTitleText.Text = Title.Replace("< br >", "<br>");
                IsHasBigTitle = true;
            }

            // 大题图片
            if (!string.IsNullOrEmpty(Image))
            {
                // Phone idiom gets a 150-unit square image and other idioms 180, scaled with
                // AspectFit so the whole picture stays visible.
                var image = new CachedImage
                {
                    Source = ResourcePath + Image + ".png",
                    HeightRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180,
                    WidthRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180,
                    Aspect = Aspect.AspectFit
                };
                HorizontalOptions = LayoutOptions.FillAndExpand;
                VerticalOptions = LayoutOptions.FillAndExpand;
                _bigImageGrid.Children.Add(image);
                IsHasBigImage = true;
            }
            if (!string.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }

            // 小题图片
            if (!string.IsNullOrEmpty(SubTitle.Image))
            {
                // Several subtitle pictures are packed into one string separated by "||"; each
                // name gets ResourcePath in front and ".png" appended.
                var pics = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var pic in pics)
                {
                    var image = new CachedImage
                    {
                        Source = ResourcePath + pic + ".png",
                        HeightRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180,
                        WidthRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180,
                        Aspect = Aspect.AspectFit
                    };
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    _flexLayout.Children.Add(image);
                }
                IsHasImage = true;
            }

            // Keys are handed out from answerOrder in creation order, so they run 0..n-1 without
            // gaps; GetResult and the restore loop both index by that position.
            answerlabels = new Dictionary<int, AnswerLabel>();
            answerOrder = 0;
            Result.SubTitleId = SubTitle.Id;

            // Length of the longest single correct answer, passed to UnderlineLayout with the
            // blank text; for single answers "on", "under" and "in" it is 5.
            int maxLength = GetAnswerTextMaxLength(SubTitle.Answer);
            // In these three templates the lines are built with no entries registered, so
            // answerlabels stays empty and GetResult produces an empty answer.
            if (Template == "L8-2-7" || Template == "L8-2-8" || Template == "L8-2-9")
            {
                var texts = SubTitle.Title.Split(new string[] { "<br>", "< br >" }, StringSplitOptions.None);
                foreach (var text in texts)
                {
                    var ul = new UnderlineLayout(text, true, 0);
                    ul.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
                    _stackLayoutContent.Children.Add(ul);
                }
            }
            else if (Template == "L8-2-6" || Template == "L8-2-6-1")
            {
                labels = new List<CustomLabel>();
                answerlabels = new Dictionary<int, AnswerLabel>();
                answerOrder = 0;
                Result.SubTitleId = SubTitle.Id;

                // Expected layout is "question||option1||...||optionN||line with blanks"; segment
                // 0 is the heading, the last segment holds the blanks and everything between
                // becomes options.
                string[] texts = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);

                var titleUl = new UnderlineLayout(texts[0], false, 0);
                titleUl.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
                _stackLayoutContent.Children.Add(titleUl);



                FlexLayout labelLayout = new FlexLayout { Margin = 20 };
                labelLayout.Wrap = FlexWrap.Wrap;
                labelLayout.Direction = FlexDirection.Row;
                labelLayout.JustifyContent = FlexJustify.Start;
                labelLayout.AlignContent = FlexAlignContent.Start;
                labelLayout.AlignItems = FlexAlignItems.Start;


                // A single recognizer is shared by all option labels; the handler tells them apart
                // through the sender.
                TapGestureRecognizer tgr = new TapGestureRecognizer();
                tgr.NumberOfTapsRequired = 1;
                tgr.Tapped += LabelTgr_Tapped;
                // Skips the first and last segments. For "Q||red||blue||Fill ___" this yields "A.
                // red" with OriId 0 and "B. blue" with OriId 1, because 65 is 'A'. With no "||" at
                // all, segment 0 serves as both heading and blank line.
                for (int i = 1; i < texts.Count() - 1; i++)
                {
                    var customLabel = new CustomLabel(((char)(65 + i - 1)) + ". " + texts[i],
                       Color.Green, Device.GetNamedSize(NamedSize.Large, typeof(Label)));
                    customLabel.OriId = i - 1;
                    customLabel.Margin = 10;
                    customLabel.GestureRecognizers.Add(tgr);
                    labelLayout.Children.Add(customLabel);
                    labels.Add(customLabel);
                }
                _stackLayoutContent.Children.Add(labelLayout);


                // Only this last segment's entries become answer slots, so in these templates the
                // blanks are numbered from 0 inside that line alone.
                var ul = new UnderlineLayout(texts[texts.Count() - 1], false, maxLength);
                ul.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
                foreach (var entry in ul.returnUnderLineEntrys)
                {
                    answerlabels.Add(answerOrder++, new AnswerLabel(entry, false));
                }
                _stackLayoutContent.Children.Add(ul);
            }
            else
            {

                // Every segment, whether split by "||" or either break tag, becomes its own line,
                // and the blanks of all lines share one running numbering.
                var texts = SubTitle.Title.Split(new string[] { "||", "<br>", "< br >" }, StringSplitOptions.None);
                foreach (var text in texts)
                {
                    var ul = new UnderlineLayout(text, false, maxLength);
                    ul.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
                    ul.Margin = 5;
                    foreach (var entry in ul.returnUnderLineEntrys)
                    {
                        answerlabels.Add(answerOrder++, new AnswerLabel(entry, false));
                    }
                    _stackLayoutContent.Children.Add(ul);
                }
            }
            // Saved answers are split on "||" so item k goes back to blank k; a null or empty
            // Result.Answer leaves the list empty and restores nothing.
            var answerArray = new List<string>();
            if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != "")
                answerArray = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            for (int i = 1; i < (answerArray.Count + 1); i++)
            {
                // Empty and single-space items are the placeholders GetResult writes for unfilled
                // blanks, so skipping them keeps those blanks empty after restoring.
                if (!string.IsNullOrEmpty(answerArray[i - 1]) && answerArray[i - 1] != " ")
                {
                    if (Template == "L8-2-6" || Template == "L8-2-6-1")
                    {
                        // Only the first item can carry the option prefix, because GetResult puts
                        // "OriId|" in front of the whole string. For "1|x||y" the first item "1|x"
                        // splits into option 1 and blank text "x", while "y" fills blank 1.
                        if (i - 1 == 0)
                        {
                            var currentAnswerArray826 = answerArray[i - 1].Split(new string[] { "|" }, StringSplitOptions.None);
                            if (currentAnswerArray826 != null)
                            {
                                // One part means no "|" was stored, so the item is plain text for
                                // blank 0.
                                if (currentAnswerArray826.Count() == 1)
                                {
                                    if (!string.IsNullOrEmpty(currentAnswerArray826[0]) && currentAnswerArray826[0] != " ")
                                    {
                                        answerlabels[i - 1].customLabel.Text = currentAnswerArray826[0];
                                    }
                                }
                                else if (currentAnswerArray826.Count() == 2)
                                {
                                    if (!string.IsNullOrEmpty(currentAnswerArray826[0]) && currentAnswerArray826[0] != " ")
                                    {
                                        // The stored prefix is the option's OriId; int.Parse
                                        // throws if that part is not an integer. A label found
                                        // this way is coloured and selected just as a tap would do
                                        // it.
                                        var label = labels.FirstOrDefault(x => x.OriId == int.Parse(currentAnswerArray826[0]));
                                        if (label != null)
                                        {
                                            label.TextColor = Color.Blue;
                                            lastSelectLabel = label;
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(currentAnswerArray826[1]) && currentAnswerArray826[1] != " ")
                                    {
                                        answerlabels[i - 1].customLabel.Text = currentAnswerArray826[1];
                                    }
                                }
                            }
                        }
                        else
                        {
                            answerlabels[i - 1].customLabel.Text = answerArray[i - 1];
                        }
                    }
                    else
                    {
                        answerlabels[i - 1].customLabel.Text = answerArray[i - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Joins the blank texts in key order. For "cat", empty and "dog" this gives "cat||
        /// ||dog||", and the trailing "||" is cut to "cat|| ||dog".
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            string Answer = "";
            // Before Init has run there are no blanks to read, so the existing Result is returned
            // untouched.
            if (answerlabels == null)
            {
                return Result;
            }
            for (int i = 0; i < answerlabels.Count; i++)
            {
                var currentAnswer = answerlabels[i].customLabel.Text;
                if (string.IsNullOrEmpty(currentAnswer))
                {
                    Answer = Answer + " ||";
                }
                else
                {
                    Answer = Answer + currentAnswer + "||";
                }
            }

            // Prefixes the chosen option's OriId, or " |" when none is chosen. With option 1 and
            // blanks "x","y" the final answer is "1|x||y", matching what Init parses back.
            if (Template == "L8-2-6" || Template == "L8-2-6-1")
            {
                bool hasSelectAlternativeAnswer = false;
                if (lastSelectLabel != null)
                {
                    Answer = lastSelectLabel.OriId + "|" + Answer;
                    hasSelectAlternativeAnswer = true;
                }
                if (!hasSelectAlternativeAnswer)
                {
                    Answer = " |" + Answer;
                }
            }

            // Remove with a single index cuts from the last "||" to the end, which here is only
            // the trailing separator. When there are no blanks Answer stays empty and is left
            // alone.
            if (Answer.EndsWith("||"))
            {
                Answer = Answer.Remove(Answer.LastIndexOf("||"));
            }
            Result.Answer = Answer;
            return Result;
        }

        /// <summary>
        /// Splits the correct-answer text on three separator levels and keeps the longest piece.
        /// RemoveEmptyEntries stops empty pieces between adjacent separators from counting, and a
        /// null or empty text gives 0.
        /// </summary>
        internal static int GetAnswerTextMaxLength(string answerText)
        {
            if (string.IsNullOrEmpty(answerText))
            {
                return 0;
            }
            var questions = answerText.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER3, StringSplitOptions.RemoveEmptyEntries);
            int maxLength = 0;
            foreach (var question in questions)
            {
                foreach (var questionAnswer in question.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER2, StringSplitOptions.RemoveEmptyEntries))
                {
                    foreach (var singleAnswer in questionAnswer.Split(WorkbookAnswerJudgement.ANSWER_SPLITTER, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (singleAnswer.Length > maxLength)
                        {
                            maxLength = singleAnswer.Length;
                        }
                    }
                }
            }
            return maxLength;
        }

        #endregion
        // End of Methods
        // Start of Events

        private void HomeworkEntryTapped(object sender, bool e)
        {

        }

        private void HomeworkKeyboard_KeyPressed(object sender, int e)
        {
        }

        /// <summary>
        /// Moves to the next key, wrapping from the last blank back to 0. With 3 blanks, index 2
        /// goes to 0. The first empty blank found is checked and true returned. Otherwise num is
        /// advanced and the search continues, giving false once num reaches Count - 1.
        /// </summary>
        private bool FindNextLabel(int index)
        {
            index = index >= answerlabels.Count - 1 ? 0 : index + 1;
            var uplabel = answerlabels[index];
            if (string.IsNullOrEmpty(uplabel.customLabel.Text))
            {
                uplabel.customLabel.SetCheck(true);
                return true;
            }
            if (num == answerlabels.Count - 1)
            {
                return false;
            }
            else
            {
                num++;
                return FindNextLabel(index);
            }
        }

        /// <summary>
        /// Turns every option green, then the tapped one blue, so at most one option looks
        /// selected. Tapping the selected option again keeps it selected.
        /// </summary>
        private void LabelTgr_Tapped(object sender, EventArgs e)
        {
            CustomLabel labelSender;
            if (labels != null)
            {
                foreach (var label in labels)
                {
                    label.TextColor = Color.Green;
                }
            }
            labelSender = sender as CustomLabel;
            if (labelSender != null)
            {
                labelSender.TextColor = Color.Blue;
                lastSelectLabel = labelSender;
            }
        }
    }
}
