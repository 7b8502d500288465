/*
 * Presents a true/false question and records the answer as "1" for the yes image or "0" for the no
 * image. Init first builds the prompt, from an image plus title rows when SubTitle.Image is set or
 * from text rows otherwise, and then adds the two answer images. Both images share one tap
 * recognizer. lastOne holds the current choice: it is set by a tap or restored from a saved
 * Result.Answer, and GetResult turns it back into the answer string.
 */
using System;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public partial class L4_1:TemplateBase
    {
        /// <summary>
        /// The yes and no images; GetResult compares lastOne against rightImage by reference.
        /// </summary>
        CustomImage rightImage;
        CustomImage wrongImage;
        StackLayout totalStackLayout;
        /// <summary>
        /// Stays null until an answer is tapped or restored, and GetResult leaves Result unchanged
        /// while it is null.
        /// </summary>
        CustomImage lastOne;
        public L4_1()
        {
            // The container is created here, before Init, because the prompt builders add their
            // rows to it.
            totalStackLayout=new StackLayout(){HorizontalOptions = LayoutOptions.Center};
        }
        public override void Init()
        {
            CorrectAnswer = SubTitle.Answer;
            if (!string.IsNullOrEmpty(SubTitle.Image))
            {
                ImageJudgeProblem(SubTitle);
            }
            else
            {
                TextJudgeProblem(SubTitle);
            }
            var stackLayout = new StackLayout() { Margin = 10,Orientation=StackOrientation.Horizontal,HorizontalOptions=LayoutOptions.Center};
            rightImage = new CustomImage() {HeightRequest=80,WidthRequest=80};
            rightImage.Source = "yes.png";
            rightImage.Margin = new Thickness(15, 5);
            wrongImage = new CustomImage() { HeightRequest = 80, WidthRequest = 80 };
            wrongImage.Source = "no.png";
            wrongImage.Margin = new Thickness(15, 5);
            var tgr = new TapGestureRecognizer();
            tgr.Tapped += TapGestureRecognizer_Tapped;
            rightImage.GestureRecognizers.Add(tgr);
            wrongImage.GestureRecognizers.Add(tgr);
            stackLayout.Children.Add(rightImage);
            stackLayout.Children.Add(wrongImage);
            totalStackLayout.Children.Add(stackLayout);
            // A saved " " is treated like an empty answer, and any value other than "1" or "0"
            // selects nothing.
            if (!string.IsNullOrEmpty(Result.Answer)&&Result.Answer!=" ")
            {
                if (Result.Answer == "1")
                {
                    lastOne = rightImage;
                    rightImage.Opacity = 0.5;
                }
                else if (Result.Answer == "0")
                {
                    lastOne = wrongImage;
                    wrongImage.Opacity = 0.5;
                }
            }
            Content = totalStackLayout;
        }

        /// <summary>
        /// This has no loaded flag, so every allocation with a positive width and height raises
        /// RaiseLoadCompleted again.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if ((width <= 0) || (height <= 0))
            {
                return;
            }
            RaiseLoadCompleted();
        }

        /// <summary>
        /// Shows the prompt image, loaded from ResourcePath plus the image name plus ".png", then
        /// one UnderlineLayout per "&lt;br&gt;" line of the subtitle's title, followed by an empty
        /// spacer label.
        /// </summary>
        public void ImageJudgeProblem(HomeworkWorkbookSubTitle info)
        {
            //Image
            var imgTitle = new CustomImage()
            {
                WidthRequest = 120,
                HeightRequest = 120,
                Source = ResourcePath + info.Image + ".png"
            };
            totalStackLayout.Children.Add(imgTitle);
            var sentence = info.Title;
            if (!string.IsNullOrEmpty(sentence))
            {
                var splits = sentence.Split(new string[] { "<br>", "< br >" }, StringSplitOptions.None);
                foreach (var item in splits)
                {
                    var customLayout = new UnderlineLayout(item, true, 0);
                    totalStackLayout.Children.Add(customLayout);
                }
                totalStackLayout.Children.Add(new CustomLabel() { Margin = 10 });
            }
        }

        /// <summary>
        /// Lists the page Title's lines, then a spacer, then the subtitle's own lines. The subtitle
        /// lines turn red only when a page Title is present, which sets them apart from it.
        /// </summary>
        public void TextJudgeProblem(HomeworkWorkbookSubTitle info)
        {
            //Text
            if (!string.IsNullOrEmpty(Title))
            {
                var splits = Title.Split(new string[] { "<br>", "< br >" }, StringSplitOptions.None);
                foreach (var item in splits)
                {
                    var customLayout = new UnderlineLayout(item, true, 0);
                    totalStackLayout.Children.Add(customLayout);
                }
            }
            totalStackLayout.Children.Add(new CustomLabel() { Margin = 5 });
            var splitss = info.Title.Split(new string[] { "<br>", "< br >" }, StringSplitOptions.None);
            foreach (var item in splitss)
            {
                var customLayout = new UnderlineLayout(item, true, 0);
                if (!string.IsNullOrEmpty(Title))
                {
                    customLayout.SetColor(Color.Red);
                }
                totalStackLayout.Children.Add(customLayout);
            }
        }
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The tapped image is the choice and shows at half opacity, as a saved answer does.
            lastOne = sender as CustomImage;
            // Resetting the other image to full opacity keeps only one choice dimmed.
            rightImage.Opacity = lastOne == rightImage ? 0.5 : 1;
            wrongImage.Opacity = lastOne == wrongImage ? 0.5 : 1;
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            // Returns Result unchanged if nothing is chosen, so an earlier answer is kept.
            if (lastOne==null || lastOne.Source==null)
            {
                return Result;
            }
            Result.Answer = lastOne == rightImage ? "1" : "0";
            return Result;
        }
    }
}
