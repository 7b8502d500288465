/*
 * Builds the item template for the page's `_vipList` in code, so each list item becomes a
 * two-column grid. The left column takes the remaining width and shows `StudentName`; the right
 * column sizes to its content and shows `StudentPhone`. The constructor assigns the template after
 * `InitializeComponent`, once the XAML-named `_vipList` exists. Each label gets the "InfoText"
 * style, looked up first in the page's resources and then in the application's.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Syncfusion.ListView.XForms.SwipeStartedEventArgs;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperHistoricalNewsShowPage : ContentPageBase<SuperHistoricalNewsShowViewModel>
    {
        public SuperHistoricalNewsShowPage()
        {
            InitializeComponent();
            _vipList.ItemTemplate = CreateVipItemTemplate();
        }

        private DataTemplate CreateVipItemTemplate()
        {
            // The factory runs for each item the list creates, so every item gets its own grid and
            // labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 1,
                    ColumnSpacing = 5
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = CreateInfoLabel("StudentName");
                Grid.SetColumn(nameLabel, 0);
                grid.Children.Add(nameLabel);

                var phoneLabel = CreateInfoLabel("StudentPhone");
                Grid.SetColumn(phoneLabel, 1);
                grid.Children.Add(phoneLabel);

                return new ViewCell { View = grid };
            });
        }

        private Label CreateInfoLabel(string path)
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.FromHex("#2B5583"),
                Style = FindStyle("InfoText")
            };
            // The relative path resolves against each item's BindingContext, which is the list
            // element.
            label.SetBinding(Label.TextProperty, new Binding(path));
            return label;
        }

        private Style FindStyle(string key)
        {
            // Page resources take precedence over application resources when both hold the key. A
            // page value that isn't a Style returns null without checking the application.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }
            // With no style found, the label keeps its defaults plus the explicit colour.
            return null;
        }
    }
}
