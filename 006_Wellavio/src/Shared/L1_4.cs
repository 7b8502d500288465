/*
 * Builds a row of tappable pictures and turns the ones the user marks into an answer string. Init
 * splits SubTitle.Image on "||", gives each picture an equal-width column and a CustomImage whose
 * OriId is its 1-based position, and dims any image listed in a previous Result.Answer. Tapping an
 * image toggles Flag between 0 and 1 and dims it while it is marked. GetResult reads Flag and
 * OriId back from imageList, the list Init filled, so Init must run before GetResult.
 */
using System;
using System.Collections.Generic;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;
using System.Linq;

namespace Wellavio.Shared
{
    public class L1_4 : TemplateBase
    {
        /// <summary>
        /// Picture names in SubTitle.Image order; a picture's index here plus one is its OriId.
        /// </summary>
        private string[] pictures;
        /// <summary>
        /// Images in column order. GetResult reads Flag and OriId from this list.
        /// </summary>
        List<CustomImage> imageList;
        Grid grid = new Grid();

        public L1_4()
        {
        }

        public override void Init()
        {
            // Layout is built inside a main-thread callback, so the content appears once the
            // callback has run rather than when Init returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                CorrectAnswer = SubTitle.Answer;
                Result.SubTitleId = SubTitle.Id;
                pictures = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
                for (int i = 0; i < pictures.Count();i++)
                {
                    // Star widths split the row evenly: four pictures give each column a quarter
                    // of the width.
                    grid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                }
                imageList = new List<CustomImage>();
                for (int i = 0; i < pictures.Length; i++)
                {
                    CustomImage image = new CustomImage
                    {
                        OriId = i + 1,
                    };
                    image.Source = ResourcePath + pictures[i]+".png";

                    var tap = new TapGestureRecognizer();
                    // Flag 0 means unmarked and Flag 1 means marked. Opacity 0.5 shows the marked
                    // state.
                    image.Flag = 0;
                    tap.Tapped += (sender, e) =>
                    {
                        CustomImage clickImage = (CustomImage)sender;
                        if (clickImage.Flag == 0)
                        {
                            clickImage.Opacity = 0.5;
                            clickImage.Flag = 1;
                        }
                        else
                        {
                            clickImage.Opacity = 1;
                            clickImage.Flag = 0;
                        }
                    };
                    image.GestureRecognizers.Add(tap);
                    Grid.SetColumn(image, i);
                    grid.Children.Add(image);
                    imageList.Add(image);
                    // Restores a saved answer. An image is marked if its OriId equals a saved
                    // token. The empty token after the trailing "||" matches no image.
                    if (!string.IsNullOrEmpty(Result.Answer))
                    {
                        foreach (var aResult in Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList())
                        {
                            if (image.OriId.ToString() == aResult)
                            {
                                image.Opacity = 0.5;
                                image.Flag = 1;
                            }
                        }
                    }
                }
                Content = grid;
            });

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width <= 0 || height <= 0)
            {
                return;
            }

            // The load is reported only after a real, non-zero size has been allocated.
            RaiseLoadCompleted();
        }

        public override TitleResult GetResult(bool isTimeout)
        {
            string strFirst = "";
            List<int> intResult = new List<int>();
            for(int i = 0; i < imageList.Count; i++)
            {
                if (imageList[i].Flag == 1)
                    intResult.Add(imageList[i].OriId);
            }
            // Sorting makes the answer independent of tap order. Marking images 3 and then 1 gives
            // "1||3||", and every id is followed by the separator.
            if (intResult.Count > 0)
                intResult.Sort();
            foreach(var a in intResult)
            {
                strFirst = strFirst + a.ToString() + "||";
            }
            Result.Answer = strFirst;
            return Result;
        }
    }
}
