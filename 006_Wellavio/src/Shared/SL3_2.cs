/*
 * Shows a fill-in-the-blank question. Init splits Title into lines of text and underlined blanks,
 * storing each blank in asklabels under a running index, and shows the images named in Image and
 * SubTitle.Image. Tapping a blank runs AskLabelTgrCommand, which sets CurrentIndex, rebuilds the
 * lettered option list in SetOptions and opens the answer row. Tapping an option runs
 * LabelTgr_Tapped, which writes the option's text and 1-based OriId into the active blank. When
 * AllAnswer has entries, every blank is tappable and has its own options, and GetResult joins all
 * blanks' ids; otherwise only the blank at CurrentIndex is active, its options come from
 * SubTitle.Title, and PreviousAnswer keeps its chosen text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using SkiaSharp;
using Syncfusion.Data.Extensions;
using Syncfusion.SfListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    public partial class SL3_2 : TemplateBase
    {
        /// <summary>
        /// Option controls shown in the answer row; SetOptions refills this list for the active
        /// blank and GetResult reads the selected one.
        /// </summary>
        private List<SuperOptionControl> labels = new List<SuperOptionControl>();
        public List<SuperOptionControl> Labels
        {
            get => labels;
            set
            {
                if (Equals(Labels, value))
                    return;
                labels = value;
                // AskLabelTgrCommand builds a new command on each get, so raising its change makes
                // bindings fetch a fresh instance.
                OnPropertyChanged(nameof(AskLabelTgrCommand));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Maps each blank's running index across all lines of Title (0, 1, 2, ...) to its label
        /// and selection state; every Init rebuilds it.
        /// </summary>
        private Dictionary<int, AskLabel> asklabels;
        /// <summary>
        /// -1 means no blank is active; any other value is a key into asklabels and, depending on
        /// the mode, an index into AllAnswer or PreviousAnswer.
        /// </summary>
        private int currentIndex = -1;

        public bool IsHasBigImage
        {
            get => isHasBigImage;
            set
            {
                if (isHasBigImage == value)
                    return;
                isHasBigImage = value;
                OnPropertyChanged();
            }
        }

        public bool IsHasImage
        {
            get => isHasImage;
            set
            {
                if (isHasImage == value)
                    return;
                isHasImage = value;
                OnPropertyChanged();
            }
        }

        public int CurrentIndex
        {
            get => currentIndex;
            set
            {
                if (currentIndex == value)
                    return;
                currentIndex = value;
                OnPropertyChanged(nameof(AskLabelTgrCommand));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Per blank, the option text chosen earlier in single-list mode; GetResult writes the
        /// entry at CurrentIndex and Init and NeedInitFor3_2 read or clear it, so it needs at least
        /// CurrentIndex + 1 entries.
        /// </summary>
        private List<string> _previousAnswer;

        public List<string> PreviousAnswer
        {
            get
            {
                return _previousAnswer;
            }
            set
            {
                if (Equals(PreviousAnswer, value))
                    return;
                _previousAnswer = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// One entry per blank, each a "||"-separated option list; a non-empty list switches the
        /// template into the mode where every blank has its own options.
        /// </summary>
        private List<string> _allAnswer;

        public List<string> AllAnswer
        {
            get
            {
                return _allAnswer;
            }
            set
            {
                if (Equals(AllAnswer, value))
                    return;
                _allAnswer = value;
                OnPropertyChanged(nameof(AskLabelTgrCommand));
                OnPropertyChanged();
            }
        }
        bool isHasBigImage, isHasImage;
        /// <summary>
        /// Set when Init finds AllAnswer non-empty; every method below uses it to choose between
        /// per-blank mode and single-list mode.
        /// </summary>
        bool isHebin;
        public SL3_2()
        {
            InitializeComponent();
            Orientation = ScrollOrientation.Neither;
        }
        public override void Init()
        {
            // Empties the layouts and option list so a repeated Init does not add the images and
            // lines a second time.
            Clear();
            //set beginning text
            _description.Text = Description;
            if (!String.IsNullOrEmpty(Image))
            {
                // Several file names separated by "||", each loaded as a .png under ResourcePath;
                // e.g. "a||b" gives two images, ResourcePath + "a.png" and ResourcePath + "b.png".
                var images = Image.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var image in images)
                {
                    var img = new FFImageLoading.Forms.CachedImage() { Source = ResourcePath + image + ".png" };
                    // Images are 150 units square on phones and 180 on other idioms, fitted
                    // without cropping.
                    img.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180;
                    img.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180;
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    img.Aspect = Aspect.AspectFit;
                    _bigflexLayout.Children.Add(img);
                }
                IsHasBigImage = true;
            }
            if (!String.IsNullOrEmpty(SubTitle.Image))
            {
                var subimages = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var image in subimages)
                {
                    var img = new FFImageLoading.Forms.CachedImage() { Source = ResourcePath + image + ".png" };
                    img.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180;
                    img.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 180;
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    img.Aspect = Aspect.AspectFit;
                    _flexLayout.Children.Add(img);
                }
                IsHasImage = true;
            }
            // Per-blank mode starts with no blank active, so the options stay hidden until a blank
            // is tapped.
            if (AllAnswer != null && AllAnswer.Count() > 0)
            {
                isHebin = true;
                CurrentIndex = -1;
            }
            asklabels = new Dictionary<int, AskLabel>();
            CorrectAnswer = SubTitle.Answer;
            if (!string.IsNullOrEmpty(Title))
            {
                // Each line of Title, split on "<br>", "< br >" or CRLF, becomes its own wrapping
                // row of text pieces and blanks.
                var asks = Title.Split(new string[] { "<br>", "< br >", "\r\n" }, StringSplitOptions.None);
                // count runs across all lines, so the blanks share one flat 0-based numbering used
                // by asklabels, the tap parameters, AllAnswer and the saved answer.
                int count = 0;
                foreach (var ask in asks)
                {
                    FlexLayout fl = new FlexLayout() { Wrap = FlexWrap.Wrap, Direction = FlexDirection.Row, 
                        AlignContent = FlexAlignContent.Start, AlignItems = FlexAlignItems.Start, JustifyContent = FlexJustify.Start };
                    UnderlineLayout underL = new UnderlineLayout(ask, false, 0);
                    underL.SetColor((Color)App.Current.Resources["DarkCommonTextColor"]);
                    foreach (var asll in underL.returnAllobjectsforL3)
                    {
                        // Text pieces are rendered as HTML, except single spaces and pieces
                        // containing '_', which stay plain.
                        if (asll is CustomLabel)
                            if ((asll as CustomLabel).Text != " "&&!(asll as CustomLabel).Text.Contains("_"))
                                (asll as CustomLabel).TextType = TextType.Html;
                        fl.Children.Add(asll);
                    }
                    for (int i = 0; i < underL.returnUnderLineLabels.Count; i++)
                    {
                        var ad = underL.returnUnderLineLabels[i];
                        // OriId -1 marks a blank with no chosen option; GetResult writes such a
                        // blank as a space.
                        ad.OriId = -1;
                        asklabels.Add(count, new AskLabel(ad, false));
                        // In per-blank mode every blank is tappable and its tap carries its own
                        // index; in single-list mode only the active blank gets a recognizer
                        // below.
                        if (isHebin)
                        {
                            TapGestureRecognizer tgrUnderLineL = new TapGestureRecognizer
                            {
                                NumberOfTapsRequired = 1,
                                CommandParameter = count,
                                Command = AskLabelTgrCommand
                            };
                            ad.GestureRecognizers.Add(tgrUnderLineL);
                        }
                        count++;
                    }
                    _askContent.Children.Add(fl);
                }

                if (isHebin)
                {
                    List<string> tmp = new List<string>();
                    // A saved answer is restored only when it contains "||" or there is exactly
                    // one blank, since a lone id without separators can belong to only one blank.
                    if (!string.IsNullOrEmpty(Result.Answer) && (Result.Answer.Contains("||") || asklabels.Count == 1))
                    {
                        // Each token is a 1-based option number into that blank's list; e.g. saved
                        // "2|| ||1" with AllAnswer[0] = "x||y" puts "y" into blank 0, leaves blank
                        // 1 empty and puts the first option of AllAnswer[2] into blank 2.
                        tmp = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                        for (int i = 0; i < asklabels.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(tmp[i]) && tmp[i] != " ")
                            {
                                var with = AllAnswer[i].Split(new string[] { "||" }, StringSplitOptions.None);
                                asklabels[i].customLabel.Text = with[int.Parse(tmp[i]) - 1];
                                asklabels[i].customLabel.OriId = int.Parse(tmp[i]);
                                asklabels[i].customLabel.TextDecorations = TextDecorations.Underline;
                            }
                        }
                    }
                }
                else
                {
                    // In single-list mode CurrentIndex keeps the value it had before Init; only
                    // that blank becomes tappable, and its earlier text is restored from
                    // PreviousAnswer.
                    if (CurrentIndex >= 0)
                    {
                        TapGestureRecognizer tgr = new TapGestureRecognizer
                        {
                            NumberOfTapsRequired = 1,
                            CommandParameter = CurrentIndex,
                            Command = AskLabelTgrCommand
                        };
                        asklabels[CurrentIndex].customLabel.GestureRecognizers.Add(tgr);
                        if (PreviousAnswer[CurrentIndex] != "")
                        {
                            asklabels[CurrentIndex].customLabel.Text = PreviousAnswer[CurrentIndex];
                            asklabels[CurrentIndex].customLabel.TextDecorations = TextDecorations.Underline;
                        }
                    }
                }
            }

            // If a blank is still active after setup, its options are built and it is shown as
            // selected; in per-blank mode CurrentIndex is -1 here, so nothing is selected.
            if (CurrentIndex != -1 && CurrentIndex < asklabels.Count())
            {
                SetOptions();
                asklabels[CurrentIndex].Selected = true;
            }

            // Read-only views open the answer row at once; editable ones keep it closed until a
            // blank is tapped.
            if (!IsNotReadOnly)
                IsAnswerVisible = true;
            else IsAnswerVisible = false;
        }

        public override async void NeedInit()
        {
            // Scrolls the active blank into view after a 70 ms delay, posted to the main thread;
            // nothing happens when no blank is active.
            if (CurrentIndex >= 0)
            {
                await Task.Delay(70);
                Device.BeginInvokeOnMainThread(() =>
                {
                    _scrollView.ScrollToAsync(asklabels[CurrentIndex].customLabel, ScrollToPosition.MakeVisible, false);
                });
            }
        }
        public override void NeedInitFor3_2()
        {
            // Single-list mode clears only the active blank (its stored text, shown text and id),
            // keeps that blank selected and deselects all options, so CurrentIndex must be 0 or
            // more.
            if (!isHebin)
            {
                PreviousAnswer[CurrentIndex] = "";
                asklabels[CurrentIndex].customLabel.Text = asklabels[CurrentIndex].orignalstring;
                asklabels[CurrentIndex].customLabel.OriId = -1;
                asklabels.ForEach(x => x.Value.Selected = false);
                asklabels[CurrentIndex].Selected = true;
                Labels.ForEach(x => x.IsSelected = false);
            }
            else
            {
                // Per-blank mode resets every blank to its original text and unanswered id, drops
                // the active blank and closes the answer row.
                asklabels.ForEach(x => x.Value.customLabel.Text = x.Value.orignalstring);
                asklabels.ForEach(x => x.Value.customLabel.OriId = -1);
                asklabels.ForEach(x => x.Value.Selected = false);

                if (CurrentIndex >= 0)
                {
                    asklabels[CurrentIndex].Selected = false;
                    CurrentIndex = -1;
                }

                Labels.ForEach(x => x.IsSelected = false);
                IsAnswerVisible = false;
            }

        }

        public void Clear()
        {
            try
            {
                // Any exception while clearing is ignored, and Init goes on with what was cleared.
                _flexLayout.Children.Clear();
                _bigflexLayout.Children.Clear();
                _askContent.Children.Clear();
                Labels.Clear();
            }
            catch (Exception e)
            {
            }
        }

        bool isAnswerVisible;
        public bool IsAnswerVisible
        {
            get => isAnswerVisible;
            set
            {
                // Row 4 of _container holds the options; showing gives it star height, hiding
                // shrinks it to 0.1 rather than 0. The change event is raised even when the value
                // is unchanged.
                if (isAnswerVisible != value)
                {
                    if (value)
                    {
                        _container.RowDefinitions[4].Height = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        _container.RowDefinitions[4].Height = 0.1;
                    }
                }
                isAnswerVisible = value;
                OnPropertyChanged();
            }
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // Per-blank mode joins every blank's option id in index order with "||", writing a
            // space for unanswered blanks; e.g. ids 2, -1, 3 give "2|| ||3||", trimmed to "2||
            // ||3". Ids 2, -1 give "2|| ", which keeps the trailing space token so Init's split
            // still finds two entries.
            if (AllAnswer != null && AllAnswer.Count() > 0)
            {
                string tmp = "";
                for (int i = 0; i < asklabels.Count(); i++)
                {
                    if (asklabels[i].customLabel.OriId != -1)
                        tmp += asklabels[i].customLabel.OriId.ToString() + "||";
                    else
                        tmp += " ||";
                }
                Result.Answer = tmp.TrimEnd(new char[] { '|' });
                return Result;
            }
            // Single-list mode reports the first selected option's id; with nothing selected,
            // Result is returned unchanged, and otherwise the option's text is stored in
            // PreviousAnswer for the active blank.
            var row = Labels.FirstOrDefault(x => x.IsSelected);
            if (row == null)
                return Result;
            Result.Answer = row.OriId.ToString();
            PreviousAnswer[CurrentIndex] = row.OptionContent;
            return Result;
        }

        void LabelTgr_Tapped(object sender, EventArgs e)
        {
            // Choosing an option closes the answer row, marks only the tapped control as selected
            // and copies its text and id into the active blank, so a blank must be active.
            IsAnswerVisible = false;
            var ss = sender as SuperOptionControl;
            if (Labels != null)
            {
                foreach (var label in Labels)
                {
                    if (sender != null && label == ss)
                        label.IsSelected = true;
                    else label.IsSelected = false;
                }
            }

            asklabels[CurrentIndex].customLabel.Margin = new Thickness(5, 0);
            asklabels[CurrentIndex].customLabel.Text = ss.OptionContent;
            asklabels[CurrentIndex].customLabel.OriId = ss.OriId;
            asklabels[CurrentIndex].customLabel.TextDecorations = TextDecorations.Underline;
        }

        /// <summary>
        /// A tap passes the blank's index. Switching to another blank moves the selection and
        /// rebuilds the options, while tapping the active blank again only reopens the answer row.
        /// In both cases the blank is scrolled into view and the awaited task completes with true.
        /// </summary>
        public ICommand AskLabelTgrCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            int tg = Convert.ToInt32(obj);
            if (CurrentIndex != tg)
            {
                CurrentIndex = tg;
                asklabels.ForEach(x => x.Value.Selected = false);
                asklabels[CurrentIndex].Selected = true;
                SetOptions();
            }

            IsAnswerVisible = true;
            _scrollView.ScrollToAsync(asklabels[CurrentIndex].customLabel, ScrollToPosition.MakeVisible, false);

            tcs.SetResult(true);
        });

        void SetOptions()
        {
            // Any exception while building the options is swallowed, leaving Labels as far as it
            // got.
            try
            {
                string[] options;
                // Per-blank mode takes the active blank's own list and single-list mode the shared
                // SubTitle.Title list; both are separated by "||".
                if (AllAnswer != null && AllAnswer.Count() > 0)
                    options = AllAnswer[CurrentIndex].Split(new string[] { "||" }, StringSplitOptions.None);
                else
                    options = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);

                // One recognizer is shared by all option controls; LabelTgr_Tapped tells them
                // apart by sender.
                TapGestureRecognizer labelTgr = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                labelTgr.Tapped += LabelTgr_Tapped;
                Labels.Clear();
                int index = 0;
                foreach (var option in options)
                {
                    // OriId is the 1-based position in the unsorted option list, so it stays tied
                    // to the same text after the list is reordered below and matches the numbers
                    // GetResult saves and Init parses.
                    var optionControl = new SuperOptionControl() { OriId = index + 1, OptionContent = option };
                    // In single-list mode, the option whose text equals the blank's current text
                    // starts selected.
                    if (!isHebin && asklabels[CurrentIndex].customLabel.Text == option)
                        optionControl.IsSelected = true;
                    optionControl.GestureRecognizers.Add(labelTgr);
                    Labels.Add(optionControl);
                    index++;
                }
                // The list returned by L1_1.RandomSort replaces Labels, which raises the change
                // notifications for the view.
                Labels = L1_1.RandomSort(Labels);
                int letter = 0;
                foreach (var label in Labels)
                {
                    // Letters follow display order, starting from 65 (ASCII 'A'): the first shown
                    // option is A, the second B, and so on.
                    label.OptionNum = ((char)(65 + letter)).ToString();
                    letter++;
                }
            }
            catch
            {
            }
        }
    }
}
