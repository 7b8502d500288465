/*
 * Builds in code the view for one module/unit row, with text bound to the row's own binding
 * context (ModuleName, UnitName) and visibility bound to the page's ViewModel.IsSuper. The grid
 * holds two mutually exclusive layouts: side-by-side module and unit labels shown while IsSuper is
 * true, and one centred label spanning both columns that a DataTrigger turns on when IsSuper
 * matches "false".
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperCheckHomeworkStatusPage : ContentPageBase<SuperCheckHomeworkStatusViewModel>
    {
        /// <summary>
        /// Each call creates a new grid and labels, so every row gets its own view instances rather
        /// than sharing one.
        /// </summary>
        private View LoadModuleUnitItemTemplate()
        {
            var grid = new Grid
            {
                ColumnSpacing = 10,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
            };
            // Star widths split the space left after the 10-unit column spacing 2:3, e.g. a
            // 510-wide row gives 200 to the module label and 300 to the unit label.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });

            var moduleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = new Color(1, 0.4, 0, 1),
                VerticalOptions = Device.RuntimePlatform == Device.Android ? LayoutOptions.Start : LayoutOptions.Center,
            };
            Grid.SetColumn(moduleLabel, 0);
            // A ModuleName of 3 displays as "M3".
            moduleLabel.SetBinding(Label.TextProperty, new Binding("ModuleName", stringFormat: "M{0}"));
            // The source is the page, so visibility follows the page's view model while the text
            // still comes from the row item.
            moduleLabel.SetBinding(IsVisibleProperty, new Binding("ViewModel.IsSuper", source: this));
            grid.Children.Add(moduleLabel);

            var unitLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = new Color(1, 0.6, 0, 1),
                VerticalOptions = Device.RuntimePlatform == Device.Android ? LayoutOptions.Start : LayoutOptions.Center,
            };
            Grid.SetColumn(unitLabel, 1);
            // A UnitName of 5 displays as "unit-5".
            unitLabel.SetBinding(Label.TextProperty, new Binding("UnitName", stringFormat: "unit-{0}"));
            unitLabel.SetBinding(IsVisibleProperty, new Binding("ViewModel.IsSuper", source: this));
            grid.Children.Add(unitLabel);

            var plainUnitLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = new Color(1, 0.6, 0, 1),
                IsVisible = false,
            };
            // Spanning both columns places this label over the two labels above, so it starts
            // hidden and relies on the trigger to show it.
            Grid.SetColumnSpan(plainUnitLabel, 2);
            plainUnitLabel.SetBinding(Label.TextProperty, new Binding("UnitName"));

            // When the trigger does not apply, IsVisible stays at the false set in the
            // initializer.
            var notSuperTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("ViewModel.IsSuper", source: this),
                Value = "false",
            };
            notSuperTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            plainUnitLabel.Triggers.Add(notSuperTrigger);
            grid.Children.Add(plainUnitLabel);

            return grid;
        }
    }
}
