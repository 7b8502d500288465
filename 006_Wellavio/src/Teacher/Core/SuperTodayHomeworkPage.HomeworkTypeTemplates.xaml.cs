/*
 * Builds two code-defined item templates for homework types, each a centred label inside a rounded
 * SfBorder, with the label bound to the item itself and passed through a converter looked up by
 * key. The selected variant uses blue tones and 18pt text, while the plain one uses grey with
 * black 20pt text.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.Data;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel>
    {
        /// <summary>
        /// Key looked up first in the page's own resources, then in the application's, so a page
        /// entry under this key takes precedence.
        /// </summary>
        private const string HomeworkTypeConverterKey = "SuperTodayHomeworkType";

        /// <summary>
        /// Returns null when neither dictionary holds the key or the stored value is not an
        /// IValueConverter; the bindings then show the item without conversion.
        /// </summary>
        private IValueConverter GetHomeworkTypeConverter()
        {
            if (Resources.TryGetValue(HomeworkTypeConverterKey, out var value))
                return value as IValueConverter;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(HomeworkTypeConverterKey, out value))
                return value as IValueConverter;
            return null;
        }

        private DataTemplate CreateSelectedHomeworkTypeTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    TextColor = Color.FromRgb(88, 122, 215),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 18
                };
                // Path "." binds to the list item itself, and since this factory runs for each
                // created view, the converter lookup repeats for each one.
                label.SetBinding(Label.TextProperty, new Binding(".", converter: GetHomeworkTypeConverter()));

                return new SfBorder
                {
                    BorderColor = Color.FromRgb(118, 150, 222),
                    BorderWidth = 0,
                    BackgroundColor = Color.FromRgb(118, 150, 222),
                    CornerRadius = new Thickness(8, 8, 0, 0),
                    Content = label
                };
            });
        }

        private DataTemplate CreateHomeworkTypeTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = 20,
                    TextColor = Color.Black
                };
                label.SetBinding(Label.TextProperty, new Binding(".", converter: GetHomeworkTypeConverter()));

                // Border colour matches the background and width is zero, so the only visible edge
                // is the shape from two rounded and two square corners.
                return new SfBorder
                {
                    BorderColor = Color.FromRgb(237, 237, 237),
                    BorderWidth = 0,
                    BackgroundColor = Color.FromRgb(237, 237, 237),
                    CornerRadius = new Thickness(8, 8, 0, 0),
                    Content = label
                };
            });
        }
    }
}
