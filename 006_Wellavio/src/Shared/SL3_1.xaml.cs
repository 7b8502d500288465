/*
 * Builds and runs a fill-in-the-blank question. Init clears the previous state, then InitLayout
 * splits the title on "||" into a sentence with underlined blanks and a set of option texts. It
 * renders the blanks line by line and lists the options in shuffled order, lettered A, B, C.
 * Tapping an option writes its text into the active blank and moves the active marker on; tapping
 * a blank makes it active and highlights the option it holds. The asklabels and answerDic
 * dictionaries, both keyed by blank index, are shared by the tap handlers, the restore step and
 * GetResult, which writes the chosen option ids back as a "||"-joined answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL3_1 : TemplateBase
    {
        /// <summary>
        /// 选项内容源
        /// </summary>
        public List<SuperOptionControl> Options
        {
            get => _options;
            set
            {
                if (Equals(Options, value))
                    return;
                _options = value;
                OnPropertyChanged(nameof(Options));
            }
        }

        /// <summary>
        /// Starts non-null because Clear calls Options.Clear before InitLayout ever assigns the
        /// list.
        /// </summary>
        List<SuperOptionControl> _options = new List<SuperOptionControl>();

        /// <summary>
        /// 选择项
        /// </summary>
        public SuperOptionControl AnswerSelectedItem
        {
            get => _answerSelectedItem;
            set
            {
                if (Equals(_answerSelectedItem, value))
                    return;
                _answerSelectedItem = value;
                OnPropertyChanged(nameof(AnswerSelectedItem));
            }
        }
        /// <summary>
        /// The tap handlers clear IsSelected on the previous value before replacing it, so the
        /// highlight moves instead of piling up.
        /// </summary>
        SuperOptionControl _answerSelectedItem;



        /// <summary>
        /// Gets or sets the height of the image.
        /// </summary>
        /// <value>The height of the image.</value>
        public GridLength ImageHeight
        {
            get => _ImageHeight;
            set
            {
                if (Equals(_ImageHeight, value))
                    return;
                _ImageHeight = value;
                OnPropertyChanged(nameof(ImageHeight));
            }
        }

        /// <summary>
        /// Gets or sets the height of the image.
        /// </summary>
        /// <value>The height of the image.</value>
        GridLength _ImageHeight = new GridLength(1);



        /// <summary>
        /// Gets or sets is has image
        /// </summary>
        public bool IsHasImage
        {
            get => _IsHasImage;
            set
            {
                if (_IsHasImage == value)
                    return;

                _IsHasImage = value;
                OnPropertyChanged(nameof(IsHasImage));
            }
        }
        bool _IsHasImage = false;

        /// <summary>
        /// Blank labels keyed by their order of appearance, 0 to n-1 with no gaps, which lets the
        /// loops look them up by position.
        /// </summary>
        Dictionary<int, AskLabel> asklabels = new Dictionary<int, AskLabel>();
        /// <summary>
        /// Maps a blank index to the OriId of the option placed in it; a blank that was never
        /// filled has no key.
        /// </summary>
        Dictionary<int, int> answerDic = new Dictionary<int, int>();

        public SL3_1()
        {
            InitializeComponent();
        }
        public override void Init()
        {
            base.Init();

            // Clear must run first: asklabels.Add throws on a key already present, so a second
            // Init without it would fail at blank 0.
            Clear();
            CorrectAnswer = SubTitle.Answer;
            _description.Text = Description;
            InitLayout(SubTitle.Title, SubTitle.Answer, false, SubTitle.Image ==null? null: SubTitle.Image);
        }
        public void Clear()
        {
            AnswerSelectedItem = null;

            _gridContent.Children.Clear();
            _gridContent.RowDefinitions.Clear();

            _flexLayout.Children.Clear();
            _stackLayout.Children.Clear();
            asklabels.Clear();
            Options.Clear();
            answerDic.Clear();
        }

        string[] sentences;
        int askOrder;
        private void InitLayout(string sentence, string answer, bool hasTitle, string imageurl = null)
        {
            if (!string.IsNullOrEmpty(imageurl))
            {
                // Image names are joined by "||"; each becomes ResourcePath + name + ".png", so
                // "a||b" adds two images to the flex layout.
                var imageurls = imageurl.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var item in imageurls)
                {
                    var cachedImg = new FFImageLoading.Forms.CachedImage();
                    cachedImg.Source = ResourcePath + item + ".png";
                    cachedImg.HeightRequest = (Device.Idiom == TargetIdiom.Phone ? 150 : 180);
                    cachedImg.WidthRequest = (Device.Idiom == TargetIdiom.Phone ? 150 : 180);
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    cachedImg.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(cachedImg);
                }
                IsHasImage = true;
            }

            // Segment 0 is the sentence with blanks and every later segment is one option; e.g.
            // "sentence||am||boy" yields the options "am" and "boy", which later get OriId 1 and
            // 2.
            var sentences = sentence.Split(new string[] { "||" }, StringSplitOptions.None);

            var sentenceList = sentences.ToList();
            sentenceList.RemoveAt(0);
            this.sentences = sentenceList.ToArray();

            // One recognizer is shared by every blank label; UnderlineTgr_Tapped tells blanks
            // apart by comparing the sender.
            var tap = new TapGestureRecognizer();
            tap.NumberOfTapsRequired = 1;
            tap.Tapped += UnderlineTgr_Tapped;
            askOrder = 0;
            // Each line-break variant starts a new wrapping row, while askOrder keeps counting
            // across rows, so blank numbering is global to the sentence.
            foreach (var eachsentence in sentences[0].Split(new string[] { "<br>", "< br >", "\r\n" }, StringSplitOptions.None))
            {
                FlexLayout fl = new FlexLayout
                {
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap,
                    JustifyContent = FlexJustify.Start,
                    AlignContent = FlexAlignContent.Center,
                    AlignItems = FlexAlignItems.Center,
                };
                UnderlineLayout underlineLayout = new UnderlineLayout(eachsentence, false,0);
                foreach (var item in underlineLayout.returnAllobjectsforL3)
                {
                    fl.Children.Add(item);
                }
                foreach (var item in underlineLayout.returnUnderLineLabels)
                {
                    item.GestureRecognizers.Add(tap);
                    // Only the first blank starts active, so the first option tapped fills blank
                    // 0.
                    asklabels.Add(askOrder, new AskLabel(item, askOrder == 0 ? true : false));
                    askOrder++;
                }
                _stackLayout.Children.Add(fl);
            }

            for (var j = 0; j < this.sentences.Count(); j++)
            {
                // OriId is the 1-based position before shuffling, so saved answers identify an
                // option whatever order it is displayed in.
                Options.Add(new SuperOptionControl() { OriId = j + 1, OptionContent = this.sentences[j], IsSelected = false });
            }
            Options = CommonConstant.RandomSort(Options);
            var o = 0;
            foreach (var item in Options)
            {
                // The letter comes from the display position: 65 is 'A', so the fourth shuffled
                // option shows "D".
                item.OptionNum = ((char)(65 + o)).ToString();
                var tgr = new TapGestureRecognizer();
                tgr.Tapped += (a, e) =>
                {
                    var sc = (SuperOptionControl)a;
                    // Tapping an option that is already selected does nothing. Tapping a filled
                    // blank selects its option, so that option cannot be dropped into the same
                    // blank again, but a different option can replace it.
                    if (!sc.IsSelected)
                    {
                        sc.IsSelected = true;
                        for (int j = 0; j < asklabels.Count; j++)
                        {
                            if (asklabels[j].Selected == true)
                            {
                                asklabels[j].customLabel.Text = sc.OptionContent;
                                answerDic[j] = sc.OriId;
                                // At the last blank the active marker stays put, so further option
                                // taps keep overwriting the last blank.
                                if (j+1>=asklabels.Count)
                                {
                                    break;
                                }
                                asklabels[j].Selected = false;
                                asklabels[j+1].Selected = true;
                                break;
                            }
                        }
                        //判断非本身
                        if (AnswerSelectedItem != null && !sc.Equals(AnswerSelectedItem))
                        {
                            AnswerSelectedItem.IsSelected = false;
                        }
                        AnswerSelectedItem = sc;
                    }

                };
                item.GestureRecognizers.Add(tgr);
                // Each option gets its own equal star-sized row at its display index.
                _gridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                Grid.SetRow(item, o);
                _gridContent.Children.Add(item);
                o++;
            }

            //选中先前选项
            List<string> answers = new List<string>();
            // Restores a previous answer written in GetResult's format; token position i is the
            // blank index.
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                answers = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
            }
            int i = 0;
            foreach (var ans in answers)
            {
                // An empty or single-space token means an unfilled blank; i still advances so
                // later tokens stay aligned with their blanks.
                if (!string.IsNullOrEmpty(ans) && ans != " ")
                {
                    var item = Options.FirstOrDefault(x => x.OriId.ToString() == ans);
                    if (item != null)
                    {
                        // An option is highlighted only when blank 0 holds a match, consistent
                        // with blank 0 being the active blank.
                        if (i == 0)
                        {
                            AnswerSelectedItem = item;
                            AnswerSelectedItem.IsSelected = true;
                        }
                        // asklabels[i] must exist, so a matching token placed past the last blank
                        // throws KeyNotFoundException.
                        asklabels[i].customLabel.Text = item.OptionContent;
                        answerDic[i] = item.OriId;
                        asklabels[i].customLabel.TextDecorations = TextDecorations.Underline;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Walks blanks 0 to Count-1 in order, so answer positions line up with blank indices for
        /// the restore in InitLayout.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            //我的回答
            string myAnswer = "";
            try
            {
                if (asklabels == null)
                    return Result;

                for (int i = 0; i < asklabels.Count; i++)
                {
                    if (answerDic.Keys.Contains(i) && !string.IsNullOrEmpty(answerDic[i].ToString()))
                    {
                        myAnswer += answerDic[i].ToString() + "||";
                    }
                    else
                    {
                        myAnswer += " ||";
                    }
                }
            }
            catch { }
            // The trailing separator is removed; e.g. blanks holding ids 2 and 1 with the third
            // empty build "2||1|| ||", which becomes "2||1|| ".
            if (myAnswer.EndsWith("||"))
            {
                myAnswer = myAnswer.Remove(myAnswer.LastIndexOf("||"));
            }

            Result.Answer = myAnswer;
            return Result;
        }

        /// <summary>
        /// Handles a tap on a blank: it becomes the only active blank, and the option highlight
        /// follows its content.
        /// </summary>
        void UnderlineTgr_Tapped(object sender, EventArgs e)
        {
            for (int i = 0; i < asklabels.Count; i++)
            {
                if (sender as CustomLabel == asklabels[i].customLabel)
                {
                    //判断非本身
                    var title = Options.FirstOrDefault(x => x.OptionContent.Trim() == asklabels[i].customLabel.Text.Trim());
                    // The option is found by trimmed text, not through answerDic, so when two
                    // options share a text the first in display order is highlighted. An unfilled
                    // blank matches none and clears the highlight.
                    if (title!=null)
                    {
                        if (AnswerSelectedItem != null && !title.Equals(AnswerSelectedItem))
                        {
                            AnswerSelectedItem.IsSelected = false;
                        }
                        AnswerSelectedItem = title;
                        AnswerSelectedItem.IsSelected = true;
                    }
                    else
                    {
                        if (AnswerSelectedItem != null)
                        {
                            AnswerSelectedItem.IsSelected = false;
                            AnswerSelectedItem = null;
                        }
                    }

                    // Because every other blank is set to false here, the next option tap fills
                    // exactly this blank.
                    asklabels[i].Selected = true;
                }
                else
                {
                    asklabels[i].Selected = false;
                }
            }

            UnderlineLayout ul = sender as UnderlineLayout;
            if (ul != null)
            {
                ul.SetColor(Color.Blue);
            }
        }
    }
}
