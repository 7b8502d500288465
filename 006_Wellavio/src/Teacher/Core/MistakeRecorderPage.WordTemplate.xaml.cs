/*
 * Builds the visual for one word entry: a two-column grid showing a word on the left and its
 * translation on the right, both in the same blue medium text. Each label takes its text from a
 * binding, so the content comes from whatever object is set as the grid's binding context.
 */
using Wellavio.Shared.Core;
using Syncfusion.SfPicker.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Rg.Plugins.Popup.Pages;
using XFShapeView;
using Syncfusion.ListView.XForms;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using ZXing.Net.Mobile.Forms;
using ZXing;
using ZXing.Common;
using Xamarin.Forms.Shapes;
using ZXing.QrCode;
using ZXing.Mobile;
using FFImageLoading.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        #region Private Method

        /// <summary>
        /// Returns a new Grid each call, typed as object, so every row gets its own view instances.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The first column is star-sized and takes the leftover width; the Auto column is
            // sized to the translation text. A longer translation therefore narrows the word
            // column.
            return new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Margin = new Thickness(5),
                Children =
                {
                    new Label { TextColor = Color.FromHex("#2B5583"), FontSize=Device.GetNamedSize(NamedSize.Medium,typeof(Label)) }
                    .Apply (
                           l =>
                           {
                               // The path resolves against the binding context; an item without a
                               // Word property leaves this label empty.
                               l.SetBinding(Label.TextProperty, new Binding("Word"));
                           }
                    )
                    .Row(0)
                    .Column(0)
                    .CenterVertical()
                    .Start()
                    ,
                    new Label { TextColor = Color.FromHex("#2B5583"), FontSize=Device.GetNamedSize(NamedSize.Medium,typeof(Label)) }
                     .Apply (
                            l =>
                            {
                                // End alignment pins the translation to the grid's right edge
                                // inside its Auto-sized column.
                                l.SetBinding(Label.TextProperty, new Binding("Translation"));
                            }
                     )
                    .Row(0)
                    .Column(1)
                    .CenterVertical()
                    .End()
                    ,
                }
            };
        }

        #endregion
    }
}
