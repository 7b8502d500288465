/*
 * Runs a single-choice item. Init resets the view and reads content from SubTitle: a
 * "||"-separated title string (the first part is the heading, the rest are options) and optional
 * "||"-separated image names. It shuffles the options and places them one per grid row, then
 * restores an earlier choice from Result.Answer. A tap makes the tapped option the only selected
 * one, tracked by AnswerSelectedItem. GetResult writes that option's original position back into
 * Result.Answer, which Init can read again later.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL1_3 : TemplateBase
    {
        /// <summary>
        /// Holds the option controls in display order after shuffling. Each control's OriId keeps
        /// its position in SubTitle.Title, so a saved answer still matches after the order changes.
        /// </summary>
        List<SuperOptionControl> _options = new List<SuperOptionControl>();

        public List<SuperOptionControl> Options
        {
            get => _options;
            set
            {
                if (Options == value)
                    return;

                _options = value;

                OnPropertyChanged(nameof(Options));
            }
        }

        SuperOptionControl _answerSelectedItem;
        public SuperOptionControl AnswerSelectedItem
        {
            get => _answerSelectedItem;
            set
            {
                if (_answerSelectedItem == value)
                    return;

                _answerSelectedItem = value;

                OnPropertyChanged(nameof(AnswerSelectedItem));
            }
        }

        bool _isHasBigTitle = false;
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

        bool _isHasImage = false;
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

        public SL1_3()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Clearing first lets Init run again without adding a second set of rows, images or
            // options.
            Clear();

            CorrectAnswer = SubTitle.Answer;
            Result.SubTitleId = SubTitle.Id;

            _description.Text = Description;

            if (!String.IsNullOrEmpty(Title))
            {
                _bigTitleText.Text = Title.Replace("< br >", "<br>");
                IsHasBigTitle = true;
            }

            if (!String.IsNullOrEmpty(SubTitle.Image))
            {
                // Each "||"-separated name becomes one image loaded from ResourcePath + name +
                // ".png". For example, "a||b" adds two images.
                string[] imageList = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                foreach (var path in imageList)
                {
                    var image = new FFImageLoading.Forms.CachedImage
                    {
                        Source = ResourcePath + path + ".png",
                        HeightRequest = Device.Idiom == TargetIdiom.Phone ? 130 : 150,
                        WidthRequest = Device.Idiom == TargetIdiom.Phone ? 130 : 150,
                        Aspect = Aspect.AspectFit
                    };
                    HorizontalOptions = LayoutOptions.FillAndExpand;
                    VerticalOptions = LayoutOptions.FillAndExpand;
                    _flexLayout.Children.Add(image);
                }
                IsHasImage = true;
            }

            int selectedTextIndex = -1;
            // Result.Answer holds the OriId saved by GetResult, and -1 means there is no earlier
            // choice. int.Parse throws if the stored text is not an integer.
            if (!String.IsNullOrEmpty(Result.Answer))
                selectedTextIndex = int.Parse(Result.Answer);

            // The first segment is the heading and the rest are options numbered from 1. For
            // example, "Q||x||y" gives the heading "Q" and options with OriId 1 and 2.
            var Titles = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);

            if (Titles.Count() > 0)
            {
                _titleText.Text = Titles[0].Replace("< br >", "<br>");
            }

            for (int i = 1; i < Titles.Count(); i++)
            {
                Options.Add(new SuperOptionControl { OriId = i, OptionContent = Titles[i], IsSelected = false });
            }

            // Shuffles the whole list and replaces it. OriId stays with each control, so answers
            // keep working after the reorder.
            Options = CommonConstant.RandomSort(Options);

            var listIndex = 0;
            foreach (var option in Options)
            {
                // Letters follow the display position after shuffling: 65 is 'A', so the third row
                // gets "C".
                option.OptionNum = ((char)(65 + listIndex)).ToString();

                var tapGesture = new TapGestureRecognizer();
                // The sender is the option control itself. Tapping an option that is already
                // selected does nothing, so a choice can be changed but not removed by tapping.
                tapGesture.Tapped += (s, e) =>
                {
                    var item = s as SuperOptionControl;
                    if (!item.IsSelected)
                    {
                        item.IsSelected = true;
                        // Deselects the earlier choice so that at most one option shows as
                        // selected.
                        if (AnswerSelectedItem != null && !item.Equals(AnswerSelectedItem))
                            AnswerSelectedItem.IsSelected = false;
                        AnswerSelectedItem = item;
                    }
                };

                option.GestureRecognizers.Add(tapGesture);
                _gridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                Grid.SetRow(option, listIndex);
                _gridContent.Children.Add(option);
                listIndex++;
            }

            if (selectedTextIndex != -1)
            {
                // Matches by OriId rather than display position, because the order was shuffled.
                // If no option has that OriId, nothing is selected.
                AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId == selectedTextIndex);
                if (AnswerSelectedItem != null)
                    AnswerSelectedItem.IsSelected = true;
            }
        }

        public void Clear()
        {
            AnswerSelectedItem = null;
            _flexLayout.Children.Clear();
            Options.Clear();
            _gridContent.Children.Clear();
            // Row definitions are cleared along with the children so the next Init starts again
            // from row 0.
            _gridContent.RowDefinitions.Clear();
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // When nothing is selected, Result is returned unchanged, so any answer stored earlier
            // is kept.
            if (AnswerSelectedItem == null)
                return Result;

            Result.Answer = AnswerSelectedItem.OriId.ToString();

            return Result;
        }
    }
}
