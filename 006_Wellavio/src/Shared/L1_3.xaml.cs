/*
 * Builds a question view from an optional multi-line Title, an optional picture, a question stem
 * and lettered tappable options, then records the option the user picks. SubTitle.Title is split
 * on "||": the first segment is the stem, drawn line by line, and the rest are options numbered
 * from 1. Init queues the build to the main thread and hands off to InitLayout, which fills the
 * shared labels list and sets Content last. LabelTgr_Tapped keeps at most one label flagged, and
 * GetResult copies that label's OriId into Result.Answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public class L1_3 : TemplateBase
    {
        /// <summary>
        /// Option labels. The list is recreated on every Init, so a repeated Init starts from an
        /// empty list.
        /// </summary>
        private List<CustomLabel> labels;
        private StackLayout totalStackLayout;
        private string[] sentences;

        public override void Init()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                labels = new List<CustomLabel>();

                CorrectAnswer = SubTitle.Answer;
                Result.SubTitleId = SubTitle.Id;

                if (!string.IsNullOrEmpty(Title))
                {
                    // Title may contain "<br>" or "< br >" breaks; each non-empty piece becomes
                    // its own line, so "a<br><br>b" gives two lines.
                    var titleLines = Title.Split(new[] {"<br>", "< br >"}, StringSplitOptions.None);

                    foreach (var lineStr in titleLines)
                    {
                        if (string.IsNullOrEmpty(lineStr)) continue;
                        var titleLine = new UnderlineLayout(lineStr, true);
                        totalStackLayout.Children.Add(titleLine);
                    }

                    // Passing true for the title makes InitLayout colour the stem red.
                    InitLayout(SubTitle.Title, SubTitle.Answer, true, SubTitle.Image == null ? null : SubTitle.Image);
                }
                else
                {
                    // With no title, top padding takes its place as spacing.
                    totalStackLayout.Padding = new Thickness(0, 30, 0, 0);
                    InitLayout(SubTitle.Title, SubTitle.Answer, false, SubTitle.Image == null ? null : SubTitle.Image);
                }
            });
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Zero-size layout passes are ignored; any positive allocation raises load completion
            // again.
            if (width <= 0 || height <= 0) return;

            RaiseLoadCompleted();
        }

        /// <summary>
        /// Adds to the stack, in order, the optional picture, the stem lines and the shuffled
        /// lettered options, then makes the stack the Content.
        /// </summary>
        private void InitLayout(string sentence, string answer, bool hasTitle, string imageurl = null)
        {
            if (!string.IsNullOrEmpty(imageurl))
            {
                var customImage = new CustomImage();
                // The picture is 150 units square on phones and 200 elsewhere.
                customImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 200;
                customImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 150 : 200;
                customImage.Source = ResourcePath + imageurl + ".png";
                customImage.Flag = 0;
                totalStackLayout.Children.Add(customImage);
            }

            // For example "stem||x||y" gives the stem "stem" and options x and y with ids 1 and 2;
            // with no "||" there are no options.
            var strLista = sentence.Split(new[] {"||"}, StringSplitOptions.None);
            var strList = strLista.ToList();
            strList.RemoveAt(0);
            sentences = strList.ToArray();
            

            var selectIndex = -1;
            if (!string.IsNullOrEmpty(Result.Answer))
            {
                // A saved answer must be numeric, since int.Parse throws otherwise; the default of
                // -1 matches no option.
                selectIndex = int.Parse(Result.Answer);
            }

            var tgr = new TapGestureRecognizer();

            tgr.NumberOfTapsRequired = 1;
            tgr.Tapped += LabelTgr_Tapped;

            // The stem is split on the same break markers as the title, and leading spaces are
            // trimmed from each line.
            var sentencesA = strLista[0].Split(new[] {"<br>", "< br >"}, StringSplitOptions.None);

            foreach (var sentenceA in sentencesA)
            {
                var lineA = new UnderlineLayout(sentenceA.TrimStart(' '), true);

                // The stem turns red for templates containing L1-3-3 or when a title is shown;
                // otherwise it keeps the layout's default colour.
                if (Template.Contains("L1-3-3") || hasTitle)
                    lineA.SetColor(Color.Red);

                totalStackLayout.Children.Add(lineA);
            }

            var index = 1;
            foreach (var s in sentences)
            {
                var line = new UnderlineLayout(s, true);
                line.SetColor(Color.Green);

                // All labels of one option share its OriId, and the single recognizer is attached
                // to every one of them.
                foreach (var view in line.Children.ToList())
                    if (view is CustomLabel label)
                    {
                        label.GestureRecognizers.Add(tgr);
                        label.OriId = index;
                        labels.Add(label);
                    }

                //如果已有回答 则渲染已经选择的
                if (selectIndex == index)
                {
                    line.SetColor(Color.Blue);
                    line.Flag = 1;
                }

                index++;
            }

            // Shuffling before lettering makes A., B. and so on follow display order, while OriId
            // keeps the source position.
            labels = L1_1.RandomSort(labels);
            var zimuIndex = 0;
            foreach (var label in labels)
            {
                if (label.Text != null)
                {
                    label.Text = (char) (65 + zimuIndex) + ". " + label.Text;
                }
                else if (label.FormattedText != null && label.FormattedText.Spans.Count > 0)
                {
                    // A formatted label gets its letter as a new first span in a dynamic font
                    // resource, and its existing spans are left unchanged.
                    var tempSpan = new Span
                    {
                        Text = (char) (65 + zimuIndex) + ". "
                    };
                    tempSpan.SetDynamicResource(Span.FontFamilyProperty, "FontNameShuiZhu");
                    label.FormattedText.Spans.Insert(0, tempSpan);
                }

                totalStackLayout.Children.Add(label);
                zimuIndex++;
            }

            // Content is assigned only after every child has been added.
            Content = totalStackLayout;
        }


        public override TitleResult GetResult(bool isTimeout)
        {
            try
            {
                // Picks the label flagged by the last tap. With none, Result keeps any earlier
                // answer, and an exception leaves Result as it was.
                var lbl = labels.FirstOrDefault(x => x.Flag == 1);
                if (lbl == null)
                {
                    return Result;
                }
                else
                {
                    Result.Answer = lbl.OriId.ToString();
                }
            }
            catch
            {
                // ignored
            }

            return Result;
        }

        private void LabelTgr_Tapped(object sender, EventArgs e)
        {
            // Clearing every label first guarantees that a single label holds Flag 1 after any
            // tap.
            if (labels != null)
                foreach (var c in labels)
                {
                    c.TextColor = Color.Green;
                    c.Flag = 0;
                }

            if (sender is CustomLabel lbl)
            {
                lbl.TextColor = Color.Blue;
                lbl.Flag = 1;
            }
        }

        public L1_3()
        {
            totalStackLayout = new StackLayout {HorizontalOptions = LayoutOptions.Center};
        }
    }
}
