/*
 * Builds, in code, the visual template for one member row in a list on SuperClassInfoPage.
 * LoadDataTemplate creates a white ShapeView around a five-column, two-row grid. The row shows a
 * round avatar, a remark over a username, a score, a PK badge and an arrow. Each child binds to a
 * property of the row's own data item, except the arrow, which follows the page's view model. The
 * template reads its root page reference when it builds, so root must be set first.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using XFShapeView;


namespace Wellavio.Teacher.Core
{
    public partial class SuperClassInfoPage
    {
        /// <summary>
        /// Holds the page reference that LoadDataTemplate uses to reach the named page element for
        /// the arrow binding.
        /// </summary>
        private sealed class MemberItemTemplate
        {
            internal object[] parentValues;
            internal SuperClassInfoPage root;

            /// <summary>
            /// Each call returns a new, independent view tree. Bindings with no explicit source
            /// resolve against the BindingContext that the list assigns to the row.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Margin = new Thickness(10, 0)
                };
                // Column widths are 70 for the avatar, star for the text, 100 for the score, 40
                // for the badge and 30 for the arrow. The text column is the only star column, so
                // it takes all leftover width and its weight of 2 has no effect. For example, a
                // 400-wide row minus the 10+10 margin leaves 380, and 380 − 240 fixed leaves 140
                // for the text.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40, GridUnitType.Absolute) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30, GridUnitType.Absolute) });
                // The two equal rows put the remark on top and the username below. All other
                // children span both rows.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                var headImage = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5)
                };
                headImage.SetBinding(CachedImage.SourceProperty, new Binding("HeadImage"));
                // Crops the loaded avatar into a circle.
                headImage.Transformations.Add(new CircleTransformation());
                Grid.SetColumn(headImage, 0);
                Grid.SetRowSpan(headImage, 2);
                grid.Children.Add(headImage);

                var remarkLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                remarkLabel.SetBinding(Label.TextProperty, new Binding("Remark"));
                Grid.SetColumn(remarkLabel, 1);
                Grid.SetRow(remarkLabel, 0);
                grid.Children.Add(remarkLabel);

                var usernameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                usernameLabel.SetBinding(Label.TextProperty, new Binding("Username"));
                Grid.SetColumn(usernameLabel, 1);
                Grid.SetRow(usernameLabel, 1);
                grid.Children.Add(usernameLabel);

                // The score spans both rows in its fixed 100-wide column.
                var scoreLabel = new Label
                {
                    TextColor = new Color(1, 0.203921569, 0.003921569, 1),
                    HorizontalOptions = LayoutOptions.Center
                };
                scoreLabel.SetBinding(Label.TextProperty, new Binding("ScoreFormat"));
                Grid.SetColumn(scoreLabel, 2);
                Grid.SetRowSpan(scoreLabel, 2);
                grid.Children.Add(scoreLabel);

                var pkImage = new Image
                {
                    Source = "super_PK.png",
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.End,
                    IsVisible = false
                };
                // The badge starts hidden and is shown only while the item's PKState matches the
                // string "2". For any other value it stays invisible.
                var pkTrigger = new DataTrigger(typeof(Image))
                {
                    Binding = new Binding("PKState"),
                    Value = "2"
                };
                pkTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.IsVisibleProperty,
                    Value = true
                });
                pkImage.Triggers.Add(pkTrigger);
                Grid.SetColumn(pkImage, 3);
                Grid.SetRowSpan(pkImage, 2);
                grid.Children.Add(pkImage);

                var arrowImage = new CachedImage
                {
                    Source = "super_grayright_btn.png",
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The binding source is the element named "_page", found in the root page's name
                // scope. The arrow's visibility therefore tracks the page's ViewModel.CanEdit
                // rather than the row item. This dereferences root, so root must be assigned
                // before the template is loaded.
                arrowImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewModel.CanEdit", source: root.FindByName("_page")));
                Grid.SetColumn(arrowImage, 4);
                Grid.SetRowSpan(arrowImage, 2);
                grid.Children.Add(arrowImage);

                // The ShapeView gives each row its white background.
                return new ShapeView
                {
                    Color = Color.White,
                    Content = grid
                };
            }
        }

        private sealed partial class OtherItemTemplate
        {
            /// <summary>
            /// These carry the same parent values and page reference as the member template.
            /// </summary>
            internal object[] parentValues;
            internal SuperClassInfoPage root;
        }
    }
}
