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
        /// Builds the group header: a tag image stretched across all three columns, the group name
        /// in the middle, and two arrow images stacked in the right column.
        /// </summary>
        private object LoadGroupHeaderTemplate()
        {
            // The page's own resources are checked first and the application resources are only a
            // fallback; a page-level "visibleConverter" therefore overrides the app-wide one.
            object visibleConverter = null;
            if (Resources == null || !Resources.TryGetValue("visibleConverter", out visibleConverter))
            {
                // This may leave visibleConverter null when neither dictionary holds the key; that
                // case is handled at the binding below.
                Application.Current?.Resources?.TryGetValue("visibleConverter", out visibleConverter);
            }

            return new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(50) },
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = new GridLength(50) }
                },
                Children =
                {
                    new CachedImage { Source = "longTag.png", Aspect = Aspect.Fill }
                    .Apply (
                           img =>
                           {
                               // The tag image is added first and spans every column, so the label
                               // and arrows added after it draw on top of it.
                               Grid.SetColumnSpan(img, 3);
                           }
                    )
                    ,
                    new Label
                    {
                        TextColor = Color.White,
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }
                    .Apply (
                           l =>
                           {
                               // "Key" is the group key of the list view's grouping, so the header
                               // shows the group name.
                               l.SetBinding(Label.TextProperty, new Binding("Key"));
                           }
                    )
                    .Column(1)
                    ,
                    new CachedImage
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        Source = "listViewHeaderTapImageUP.png",
                        HeightRequest = 20,
                        Aspect = Aspect.AspectFit
                    }
                    .Apply (
                           img =>
                           {
                               img.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand"));
                           }
                    )
                    .Column(2)
                    ,
                    new CachedImage
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        Source = "listViewHeaderTapImage.png",
                        HeightRequest = 20,
                        Aspect = Aspect.AspectFit
                    }
                    .Apply (
                           img =>
                           {
                               // The down arrow reuses the IsExpand binding through the shared
                               // converter with parameter "False", so exactly one of the two
                               // arrows in column 2 shows at a time. If no converter is found, the
                               // cast yields null and this arrow binds IsExpand directly, showing
                               // whenever the up arrow does.
                               img.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpand", converter: visibleConverter as IValueConverter, converterParameter: "False"));
                           }
                    )
                    .Column(2)
                    ,
                }
            };
        }

        /// <summary>
        /// Builds one row: the word fills the first column and the translation is pinned to the
        /// right in an auto-sized column, so long words take the remaining width.
        /// </summary>
        private object LoadDataTemplate()
        {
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
