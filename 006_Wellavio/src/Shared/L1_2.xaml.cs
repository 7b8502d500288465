/*
 * Shows an optional picture followed by lettered text options taken from SubTitle.Title split on
 * "||", and records which option the user taps. Init queues all layout work to the main thread and
 * gives every option's labels a 1-based OriId. It then shuffles the labels, prefixes them A., B.,
 * and so on, and only after that assigns the stack as Content. One shared tap handler keeps at
 * most one label flagged, and GetResult turns that label's OriId into Result.Answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    // 图片 标题
    public class L1_2 : TemplateBase
    {
        /// <summary>
        /// All tappable option labels. The list is created in the constructor, filled by Init, and
        /// scanned by the tap handler and GetResult.
        /// </summary>
        private List<CustomLabel> labels;
        private string[] sentences;
        private StackLayout totalStackLayout;

        public override void Init()
        {
            // The whole build runs on the UI thread because it creates views and attaches them to
            // the layout.
            Device.BeginInvokeOnMainThread(() =>
            {
                CorrectAnswer = SubTitle.Answer;
                Result.SubTitleId = SubTitle.Id;

                if (!string.IsNullOrEmpty(SubTitle.Image))
                {
                    var custoumImage = new CustomImage {Source = ResourcePath + SubTitle.Image + ".png"};
                    // The picture is 120 units square on phones and 150 elsewhere.
                    custoumImage.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    custoumImage.WidthRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150;
                    custoumImage.Flag = 0;
                    totalStackLayout.Children.Add(custoumImage);
                }
                else
                {
                    // Without a picture, top padding keeps the options from sitting at the very
                    // top.
                    totalStackLayout.Padding = new Thickness(0, 30, 0, 0);
                }

                var selectIndex = -1;
                if (!string.IsNullOrEmpty(Result.Answer)) selectIndex = int.Parse(Result.Answer);

                sentences = SubTitle.Title.Split(new[] {"||"}, StringSplitOptions.None);

                // A single recognizer serves every label; the handler tells the labels apart by
                // sender.
                var tgr = new TapGestureRecognizer();

                tgr.NumberOfTapsRequired = 1;
                tgr.Tapped += UnderlineTgr_Tapped;

                var index = 1;
                foreach (var sentence in sentences)
                {
                    var line = new UnderlineLayout(sentence, false);
                    line.SetColor(Color.Green);

                    // One sentence may yield several labels, and each gets the same OriId, so
                    // tapping any of them selects that option. ToList copies the children before
                    // the loop walks them.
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

                // Labels are shuffled before lettering, so the letters follow display order, not
                // source order.
                labels = L1_1.RandomSort(labels);
                var zimuIndex = 0;
                foreach (var label in labels)
                {
                    if (label.Text != null)
                    {
                        // 65 is the character code of A, so the first label gets "A. ", the second
                        // gets "B. ", and so on.
                        label.Text = (char) (65 + zimuIndex) + ". " + label.Text;
                    }
                    else if (label.FormattedText != null && label.FormattedText.Spans.Count > 0)
                    {
                        // A formatted label gets its letter as a new leading span, set in a named
                        // dynamic font resource, instead of a change to Text.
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

                Content = totalStackLayout;
            });
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Zero-size layout passes are skipped; each positive allocation raises load
            // completion.
            if (width <= 0 || height <= 0) return;

            RaiseLoadCompleted();
        }

        private void UnderlineTgr_Tapped(object sender, EventArgs e)
        {
            // Every option is reset to green and unselected first, so after the tap only the
            // tapped label carries Flag 1.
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

        public override TitleResult GetResult(bool isTimeout)
        {
            try
            {
                // The first label flagged by a tap wins; with none, Result keeps any earlier
                // answer. Any exception is swallowed and Result is returned as it is.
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

        public L1_2()
        {
            labels = new List<CustomLabel>();
            totalStackLayout = new StackLayout {HorizontalOptions = LayoutOptions.Center};
        }
    }
}
