/*
 * Builds parts of the homework status page's interface. One method loads the page's XAML and looks
 * up named elements into fields. Two others return data templates built in code: a list template
 * that binds an SfListView to the page's AdditionalWorkList and sends taps to
 * ShowHomework_ItemSelected, and a footer template that makes a tappable confirm label calling
 * ReadAdditional_Tapped. The name lookups work only after LoadFromXaml has run, so that call must
 * come first.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class SuperCheckHomeworkStatusPage : Wellavio.Shared.Core.ContentPageBase<SuperCheckHomeworkStatusViewModel>
    {
        private void __InitComponentRuntime()
        {
            // Names are registered only when the XAML is loaded, so this must precede every
            // FindByName call. A name missing from the XAML leaves its field null.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SuperCheckHomeworkStatusPage));
            _page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Wellavio.Shared.Core.ContentPageBase<SuperCheckHomeworkStatusViewModel>>(this, "_page");
            _tableView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "_tableView");
            _weekLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "_weekLayout");
            readPopupLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.PopupLayout.SfPopupLayout>(this, "readPopupLayout");
            _statusLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "_statusLayout");
            _unitselect = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Wellavio.Shared.Control.BorderViewButton>(this, "_unitselect");
            _selectunitlayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.AbsoluteLayout>(this, "_selectunitlayout");
            _sfPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfPicker.XForms.SfPicker>(this, "_sfPicker");
        }

        #region 布局相关
        DataTemplate CreateAdditionalWorkListTemplate()
        {
            return new DataTemplate(() =>
            {
                var listView = new SfListView();
                // The binding source is the _page field, so items come from its AdditionalWorkList
                // rather than from the list's own binding context. The lambda reads _page when the
                // template is instantiated, so __InitComponentRuntime must have run by then.
                listView.SetBinding(SfListView.ItemsSourceProperty, new Binding("AdditionalWorkList", source: _page));
                listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
                // Selection is off, so rows respond through ItemTapped rather than through
                // selection.
                listView.ItemTapped += ShowHomework_ItemSelected;
                listView.SelectionBackgroundColor = Color.LightBlue;
                listView.ItemTemplate = new DataTemplate(() =>
                {
                    var nameLabel = new Label
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Start,
                        TextColor = Color.Black,
                        LineBreakMode = LineBreakMode.TailTruncation,
                        MaxLines = 1,
                        Margin = new Thickness(10, 0),
                        BackgroundColor = Color.Transparent
                    };
                    // Each row shows the item's Name on one line, cut with a trailing ellipsis
                    // when too long.
                    nameLabel.SetBinding(Label.TextProperty, "Name");
                    return nameLabel;
                });
                return listView;
            });
        }

        DataTemplate CreateReadFooterTemplate()
        {
            return new DataTemplate(() =>
            {
                var confirmLabel = new Label
                {
                    BackgroundColor = Color.FromRgb(27, 160, 216),
                    Text = "确定",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    TextColor = Color.White,
                    CharacterSpacing = 10,
                    Margin = new Thickness(-2, 0, -2, -2)
                };
                // A Label has no click event of its own, so this gesture recognizer is what makes
                // it act as a button.
                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += ReadAdditional_Tapped;
                confirmLabel.GestureRecognizers.Add(tapGesture);
                return confirmLabel;
            });
        }
        #endregion
    }
}
