/*
 * Builds in code the view for each unit picker item: a two-column grid showing module and unit
 * names, or one centered unit name, depending on the page view model's IsSuper flag. The page
 * passes itself in as a parent value, and FindPage resolves the object registered as "_page" in
 * its name scope. The visibility bindings use that object as their source, so they read the page's
 * ViewModel, while the text bindings read the picker item.
 */
using MvvmCross.Commands;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SuperSendHomeworksPage : Shared.Core.ContentPageBase<SuperSendHomeworksViewModel>
    {
        private sealed partial class UnitPickerItemTemplate
        {
            /// <summary>
            /// Objects whose name scopes are searched, in order, for the page; set once by the
            /// constructor.
            /// </summary>
            object[] parentValues;
            internal UnitPickerItemTemplate(params object[] parentValues) => this.parentValues = parentValues;
            internal object LoadDataTemplate()
            {
                // Looked up once per generated item; it is null when no parent's scope registers
                // "_page".
                object page = FindPage();

                var grid = new Grid
                {
                    ColumnSpacing = 10,
                    Padding = new Thickness(0),
                    VerticalOptions = LayoutOptions.Center
                };
                // Each generated grid gets its own new, empty name scope instead of sharing the
                // page's.
                NameScope.SetNameScope(grid, new NameScope());
                // Star widths split what is left after ColumnSpacing 2:3; at 250 wide, 240
                // remains, giving 96 to the module column and 144 to the unit column.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });

                var moduleLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = new Color(1, 0.4, 0, 1)
                };
                Grid.SetColumn(moduleLabel, 0);
                // Bindings without a source read the picker item itself; a ModuleName of 3 shows
                // as "M3".
                moduleLabel.SetBinding(Label.TextProperty, new Binding("ModuleName", stringFormat: "M{0}"));
                // Module and unit labels follow the page's ViewModel.IsSuper, so they show only
                // while it is true.
                moduleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewModel.IsSuper", source: page));
                grid.Children.Add(moduleLabel);

                var unitLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = new Color(1, 0.6, 0, 1)
                };
                Grid.SetColumn(unitLabel, 1);
                unitLabel.SetBinding(Label.TextProperty, new Binding("UnitName", stringFormat: "unit-{0}"));
                unitLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewModel.IsSuper", source: page));
                grid.Children.Add(unitLabel);

                var plainUnitLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = new Color(1, 0.6, 0, 1),
                    IsVisible = false
                };
                // Spans both columns and starts hidden, so it only appears through the trigger
                // below.
                Grid.SetColumnSpan(plainUnitLabel, 2);
                plainUnitLabel.SetBinding(Label.TextProperty, new Binding("UnitName"));

                // Sets IsVisible to true while the bound ViewModel.IsSuper value matches the
                // trigger's Value; when it stops matching, the label falls back to hidden.
                var notSuperTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("ViewModel.IsSuper", source: page),
                    Value = "false"
                };
                notSuperTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                plainUnitLabel.Triggers.Add(notSuperTrigger);
                grid.Children.Add(plainUnitLabel);

                return grid;
            }

            private object FindPage()
            {
                foreach (var parent in parentValues)
                {
                    // Only bindable parents with a name scope are searched; the first one that
                    // resolves "_page" wins.
                    if (parent is BindableObject bindable
                        && NameScope.GetNameScope(bindable)?.FindByName("_page") is object found)
                    {
                        return found;
                    }
                }
                return null;
            }
        }
    }

}
