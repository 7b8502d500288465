/*
 * Builds the header row for a grouped list on this page, returning a fresh Grid on each call.
 * Labels bind to properties under the group's Key, and two images are stacked in the last column,
 * with visibility driven by IsExpand. All bindings are relative paths, so the grid shows whatever
 * binding context it is placed in. That context must expose Key and IsExpand.
 */
using System.Data.Common;
using Wellavio.Shared.Core;
using FFImageLoading.Forms;
using Xamarin.Forms;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {
        public Grid LoadGroupHeaderTemplate()
        {
            // Turns a file-name string into an ImageSource for CachedImage, the way a XAML
            // attribute would be converted.
            FFImageLoading.Forms.ImageSourceConverter convert = new FFImageLoading.Forms.ImageSourceConverter();

            var sendNumLabel = new Label()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(16, 0),
                FontSize = 20,
                TextColor = Color.FromRgba(43, 85, 131, 255)
            };
            // Nested path Key.SendNum is read from the group key, and stringFormat places the
            // value at {0} inside the fixed text.
            sendNumLabel.SetBinding(Label.TextProperty, new Binding("Key.SendNum", stringFormat: "第{0}次布置"));

            var sentTimeLabel = new Label()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 12,
                TextColor = Color.FromRgba(43, 85, 131, 255)
            };
            sentTimeLabel.SetBinding(Label.TextProperty, new Binding("Key.SentTime", stringFormat: "布置时间:{0}"));

            var completionRateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 12,
                TextColor = Color.FromRgba(43, 85, 131, 255)
            };
            completionRateLabel.SetBinding(Label.TextProperty, new Binding("Key.CompletionRate"));

            var expandImage = new CachedImage()
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Source = (ImageSource)convert.ConvertFromInvariantString("btnListExpand.png"),
                Margin = new Thickness(0, 10, 20, 10)
            };
            // The expand icon is visible exactly when IsExpand is true.
            expandImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand"));

            var showImage = new CachedImage()
            {
                HorizontalOptions = LayoutOptions.End,
                Source = (ImageSource)convert.ConvertFromInvariantString("btnListShow.png"),
                Margin = new Thickness(0, 10, 20, 10)
            };
            object visibleConverter;
            // Looks up the converter in page resources first, then in application resources. If
            // neither holds it, visibleConverter stays null and the binding below runs without a
            // converter.
            if (!Resources.TryGetValue("visibleConverter", out visibleConverter) && Application.Current != null)
                Application.Current.Resources.TryGetValue("visibleConverter", out visibleConverter);
            // The converter gets the parameter "False". Both images sit in column 3, so which one
            // shows depends on that converter's result for IsExpand.
            showImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand", converter: visibleConverter as IValueConverter, converterParameter: "False"));

            // Columns are 140 fixed, the remaining star width, 40, then 60. sendNumLabel is added
            // without coordinates, so it lands in column 0, row 0.
            return new Grid
            {
                BackgroundColor = Color.FromRgb(226, 245, 249),
                ColumnDefinitions = {
                            new ColumnDefinition { Width = new GridLength(140) },
                            new ColumnDefinition(),
                            new ColumnDefinition { Width = new GridLength(40) },
                            new ColumnDefinition { Width = new GridLength(60) },
                        },
                Children =
                {
                    sendNumLabel,
                    { sentTimeLabel, 1, 0 },
                    { completionRateLabel, 2, 0 },
                    { expandImage, 3, 0 },
                    { showImage, 3, 0 }
                },
            };
        }
    }
}
