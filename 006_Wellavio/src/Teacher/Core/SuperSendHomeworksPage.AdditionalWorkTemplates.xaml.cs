/*
 * Builds three DataTemplates in code for the homework-sending page: a Syncfusion list of
 * additional work items whose taps go to ShowHomework_ItemSelected, a bold confirm label whose
 * taps go to ReadAdditional_Tapped, and a plain ListView. Both lists bind ItemsSource to
 * AdditionalWorkList on _page instead of their own binding context, so they show the same
 * collection. Each factory runs whenever its template is instantiated, creating fresh controls and
 * handler subscriptions.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using MvvmCross.Forms.Presenters.Attributes;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperSendHomeworksPage : ContentPageBase<SuperSendHomeworksViewModel>
    {
        #region
        private DataTemplate CreateAdditionalWorkSfListTemplate()
        {
            return new DataTemplate(() =>
            {
                var listView = new SfListView
                {
                    SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None,
                    SelectionBackgroundColor = Color.LightBlue
                };
                // The explicit _page source makes the binding ignore the templated view's
                // BindingContext, so every instance shows the same AdditionalWorkList.
                listView.SetBinding(SfListView.ItemsSourceProperty, new Binding("AdditionalWorkList", source: _page));
                // ItemTapped still fires with SelectionMode set to None, so taps are handled
                // without the row staying selected.
                listView.ItemTapped += ShowHomework_ItemSelected;
                listView.ItemTemplate = new DataTemplate(() =>
                {
                    var label = new Label
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Start,
                        TextColor = Color.Black,
                        LineBreakMode = LineBreakMode.TailTruncation,
                        MaxLines = 1,
                        Margin = new Thickness(10, 0),
                        BackgroundColor = Color.Transparent
                    };
                    // Resolves against each item of AdditionalWorkList; with MaxLines 1 and tail
                    // truncation, long names stay on one line.
                    label.SetBinding(Label.TextProperty, "Name");
                    return label;
                });
                return listView;
            });
        }

        private DataTemplate CreateReadConfirmTemplate()
        {
            return new DataTemplate(() =>
            {
                // The negative margins of 2 on the left, right and bottom push the label slightly
                // past its container's edges.
                var label = new Label
                {
                    BackgroundColor = Color.FromRgb(27, 160, 216),
                    Text = "确定",
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    TextColor = Color.White,
                    CharacterSpacing = 10,
                    Margin = new Thickness(-2, 0, -2, -2)
                };
                var tap = new TapGestureRecognizer();
                tap.Tapped += ReadAdditional_Tapped;
                label.GestureRecognizers.Add(tap);
                return label;
            });
        }

        private DataTemplate CreateAdditionalWorkListTemplate()
        {
            return new DataTemplate(() =>
            {
                var listView = new ListView
                {
                    VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                    SelectionMode = ListViewSelectionMode.None,
                    SeparatorColor = Color.LightGray
                };
                // Uses the same _page-sourced binding as the Syncfusion list; with no
                // ItemTemplate, rows fall back to the default cell showing each item's ToString().
                listView.SetBinding(ListView.ItemsSourceProperty, new Binding("AdditionalWorkList", source: _page));
                return listView;
            });
        }
        #endregion
    }
}
