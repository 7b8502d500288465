/*
 * Builds the cell view for the page's student list in code: a rounded white card whose root grid
 * stacks a student row and an empty-list message in the same space. Which one shows depends on the
 * bound item's Empty property. The student row shows an avatar and name, plus a ring button whose
 * command comes from the page's view model and whose parameter is the row's item. Data triggers on
 * Hintable and IsComplete change how the button looks or whether it shows.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core {

    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel> {

        private sealed partial class StudentItemTemplate {

            /// <summary>
            /// Kept so the ring button can bind to the page's view model rather than to the row
            /// item.
            /// </summary>
            private readonly SuperTodayHomeworkPage page;

            public StudentItemTemplate(SuperTodayHomeworkPage page) {
                this.page = page;
            }

            /// <summary>
            /// Each call creates a new, independent view tree, so no controls are shared between
            /// rows.
            /// </summary>
            internal object LoadDataTemplate() {
                var shapeView = new XFShapeView.ShapeView {
                    Color = Color.White,
                    CornerRadius = 6f,
                    Margin = new Thickness(20, 0, 20, 0)
                };

                var rootGrid = new Grid();

                // Hidden by default, so it shows only once the trigger below matches.
                var itemGrid = new Grid {
                    Margin = new Thickness(10, 0),
                    BackgroundColor = Color.Transparent,
                    IsVisible = false
                };
                // Makes the student row visible only when Empty matches "false", which keeps it
                // out of the way of the empty-message grid.
                var notEmptyTrigger = new DataTrigger(typeof(Grid)) {
                    Binding = new Binding("Empty"),
                    Value = "false"
                };
                notEmptyTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                itemGrid.Triggers.Add(notEmptyTrigger);
                // The star column takes the remaining width for avatar and name, and the fixed
                // 40-unit column holds the ring button.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40, GridUnitType.Absolute) });

                var stackLayout = new StackLayout {
                    HorizontalOptions = LayoutOptions.Start,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(stackLayout, 0);

                var cachedImage = new CachedImage {
                    Margin = new Thickness(5),
                    Aspect = Aspect.AspectFit
                };
                cachedImage.SetBinding(CachedImage.SourceProperty, "HeadImage");
                // Crops the loaded avatar into a circle after loading.
                cachedImage.Transformations.Add(new CircleTransformation());
                stackLayout.Children.Add(cachedImage);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, "Name");
                // Applies the "_listLabel" style from resources as a dynamic reference, so the
                // style is looked up at runtime.
                nameLabel.SetDynamicResource(VisualElement.StyleProperty, "_listLabel");
                stackLayout.Children.Add(nameLabel);

                itemGrid.Children.Add(stackLayout);

                // Starts dimmed at 0.4 opacity and tappable; the triggers below override this
                // state.
                var ringButton = new AnimateImageButton {
                    Source = ImageSource.FromFile("super_ding.png"),
                    Opacity = 0.4
                };
                Grid.SetColumn(ringButton, 1);
                // Setting the source to the page makes the path resolve against the page instead
                // of the row's binding context.
                ringButton.SetBinding(AnimateImageButton.CommandProperty, new Binding("ViewModel.RingCommand", source: page));
                // The "." path passes the row's own item, so the command knows which student to
                // ring.
                ringButton.SetBinding(AnimateImageButton.CommandParameterProperty, ".");
                ringButton.HorizontalOptions = LayoutOptions.End;
                ringButton.VerticalOptions = LayoutOptions.Center;
                ringButton.Aspect = Aspect.AspectFit;
                ringButton.IsEnabled = true;
                ringButton.Margin = new Thickness(10, 0);

                // When Hintable matches, the button is shown at full opacity but disabled, so it
                // looks active yet cannot be tapped again.
                var hintableTrigger = new DataTrigger(typeof(AnimateImageButton)) {
                    Binding = new Binding("Hintable"),
                    Value = "true"
                };
                hintableTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 1.0 });
                hintableTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
                ringButton.Triggers.Add(hintableTrigger);

                var completeTrigger = new DataTrigger(typeof(AnimateImageButton)) {
                    Binding = new Binding("IsComplete"),
                    Value = "true"
                };
                // A completed student gets no ring button at all.
                completeTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                ringButton.Triggers.Add(completeTrigger);

                itemGrid.Children.Add(ringButton);
                rootGrid.Children.Add(itemGrid);

                var emptyGrid = new Grid {
                    Margin = new Thickness(10, 0),
                    BackgroundColor = Color.Transparent
                };
                // Bound straight to Empty, the reverse of the student row's trigger condition, so
                // only one of the two grids shows at a time.
                emptyGrid.SetBinding(VisualElement.IsVisibleProperty, "Empty");

                // Fixed text in light gray, shown when the list has no students.
                var emptyLabel = new Label {
                    Text = "该练习下无学生",
                    TextColor = Color.LightGray
                };
                emptyLabel.SetDynamicResource(VisualElement.StyleProperty, "_listLabel");
                emptyGrid.Children.Add(emptyLabel);

                rootGrid.Children.Add(emptyGrid);
                // Both grids sit in the same root grid cell and overlap, relying on visibility to
                // show just one.
                shapeView.Content = rootGrid;
                return shapeView;
            }
        }
    }
}
