/*
 * Shows a titled question with optional audio, one or more images and a two-choice true/false
 * pick, and records the pick. Init fills the view from the inherited Title, SubTitle, Description,
 * ResourcePath and Result, then restores any saved answer. Taps on either option set SelectResult,
 * which swaps the two option images. GetResult writes the pick back into the shared Result object,
 * so Init is expected to run first and set the "-1" no-answer marker.
 */
using System;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SL4_1 : TemplateBase
    {
        /// <summary>
        /// The answer is held as the Int16 number of a ResultType value, written as text. Any other
        /// text, "-1" included, shows both options unselected.
        /// </summary>
        public string SelectResult
        {
            get { return selectResult; }
            set
            {
                // An ordinal match returns early, so re-setting the same answer raises no
                // notification and leaves the images alone.
                if (String.Equals(selectResult, value, StringComparison.Ordinal)) return;
                selectResult = value;

                OnPropertyChanged();

                // The first test reads the field and the second reads value; both hold the same
                // text once the assignment above has run.
                if (selectResult == Convert.ToInt16(ResultType.True).ToString())
                {
                    _trueImageSource.Source = "optiontrueSelect.png";
                    _falseImageSource.Source = "optionfalse.png";
                }
                else if (value == Convert.ToInt16(ResultType.False).ToString())
                {
                    _trueImageSource.Source = "optiontrue.png";
                    _falseImageSource.Source = "optionfalseSelect.png";
                }
                else
                {
                    _trueImageSource.Source = "optiontrue.png";
                    _falseImageSource.Source = "optionfalse.png";
                }
            }
        }

        /// <summary>
        /// Init only ever sets these flags to true, never back to false, so a flag set by an
        /// earlier Init stays set.
        /// </summary>
        bool isHasBigTitle = false;
        public bool IsHasBigTitle
        {
            get { return isHasBigTitle; }
            set
            {
                if (isHasBigTitle == value) return;
                isHasBigTitle = value;
                OnPropertyChanged("IsHasBigTitle");
            }
        }

        bool isHasTitle = false;
        public bool IsHasTitle
        {
            get { return isHasTitle; }
            set
            {
                if (isHasTitle == value) return;
                isHasTitle = value;
                OnPropertyChanged("IsHasTitle");
            }
        }

        bool isHasAudio = false;
        public bool IsHasAudio
        {
            get { return isHasAudio; }
            set
            {
                if (isHasAudio == value) return;
                isHasAudio = value;
                OnPropertyChanged("IsHasAudio");
            }
        }

        bool isHasImage = false;
        public bool IsHasImage
        {
            get { return isHasImage; }
            set
            {
                if (isHasImage == value) return;
                isHasImage = value;
                OnPropertyChanged("IsHasImage");
            }
        }

        string selectResult = "";

        public SL4_1() {
            InitializeComponent();
        }
        public override void Init()
        {
            // Clearing first keeps a repeated Init from stacking a second copy of the images.
            _flexLayout.Children.Clear();
            _description.Text = Description;
            if (!String.IsNullOrEmpty(Title))
            {
                // Turns the spaced "< br >" form into "<br>".
                _bigTitleText.Text = Title.Replace("< br >", "<br>");
                IsHasBigTitle = true;
            }
            // SubTitle is read without a null check.
            if (!String.IsNullOrEmpty(SubTitle.Title))
            {
                _titleText.Text = SubTitle.Title.Replace("< br >", "<br>");
                IsHasTitle = true;
            }
            if (!String.IsNullOrEmpty(SubTitle.Audio))
            {
                IsHasAudio = true;
            }
            if (!String.IsNullOrEmpty(SubTitle.Image))
            {
                // StringSplitOptions.None keeps empty pieces. For example "a||b" gives
                // ResourcePath+"a.png" and ResourcePath+"b.png", and a trailing "||" adds an image
                // whose source is ResourcePath+".png".
                string[] multipleImage = SubTitle.Image.Split(new String[] { "||" }, StringSplitOptions.None);
                foreach (var item in multipleImage)
                {
                    FFImageLoading.Forms.CachedImage image = new FFImageLoading.Forms.CachedImage();
                    image.Source = ResourcePath + item + ".png";
                    image.HeightRequest = Device.Idiom == TargetIdiom.Tablet ? 120 : 150;
                    image.WidthRequest = Device.Idiom == TargetIdiom.Tablet ? 120 : 150;
                    // These two lines set layout options on the page itself, not on the image, and
                    // they repeat on every loop pass.
                    this.HorizontalOptions = LayoutOptions.FillAndExpand;
                    this.VerticalOptions = LayoutOptions.FillAndExpand;
                    image.Aspect = Aspect.AspectFit;
                    image.Margin = 5;
                    _flexLayout.Children.Add(image);
                }
                IsHasImage = true;
            }
            // "-1" marks no answer. It is replaced by the saved answer unless that answer is empty
            // or a single space.
            SelectResult = "-1";
            if (!String.IsNullOrEmpty(Result.Answer) && Result.Answer != " ")
            {
                SelectResult = Result.Answer;
            }
        }

        private void TrueImage_Clicked(object sender, EventArgs args)
        {
            SelectResult = Convert.ToInt16(ResultType.True).ToString();
        }

        private void FalseImage_Clicked(object sender, EventArgs args)
        {
            SelectResult = Convert.ToInt16(ResultType.False).ToString();
        }

        /// <summary>
        /// isTimeout is ignored. The same Result instance is returned each time, with Answer
        /// overwritten only when a choice exists.
        /// </summary>
        public override TitleResult GetResult(bool isTimeout)
        {
            if(selectResult == "-1")
            {
                return Result;
            }
            else
            {
                Result.Answer = selectResult;
                return Result;
            }
             
        }
    }
}
