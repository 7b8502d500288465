/*
 * Builds in code the two item templates for the class detail page. The student template lays a
 * background image under a grid. The grid's left column holds a circular head image, and its right
 * column stacks four bound labels. The add-student template shows only a fixed image. Each method
 * returns a DataTemplate whose factory builds fresh views for each item, so the bindings resolve
 * against that item's binding context. Both methods are static and share no state.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Syncfusion.ListView.XForms.Control;
using Syncfusion.SfRadialMenu.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    public partial class DetailedClassPage : ContentPageBase<DetailedClassViewModel>
    {
        /// <summary>
        /// Each item object is expected to expose HeadImage, Remark, Username, PointsFormat and
        /// Hintable, and the template itself never checks that they exist.
        /// </summary>
        private static DataTemplate CreateStudentTemplate()
        {
            return new DataTemplate(() =>
            {
                var background = new CachedImage
                {
                    Source = "studentBack.png",
                    Aspect = Aspect.Fill
                };

                var content = new Grid
                {
                    RowSpacing = 0
                };
                // Star widths of 2 and 3 split the card 40/60, so a 100-unit-wide card gives 40
                // units to the head image and 60 to the labels.
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
                // Four equal star rows each take a quarter of the height, and the labels fill rows
                // 0 to 3 of column 1.
                content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                var headContainer = new Grid();
                // Spanning all four rows lets the head image use the card's full height in column
                // 0.
                Grid.SetRowSpan(headContainer, 4);
                Grid.SetColumn(headContainer, 0);

                var headImage = new CachedImage
                {
                    Margin = new Thickness(5)
                };
                headImage.SetBinding(CachedImage.SourceProperty, new Binding("HeadImage"));
                // The transformation crops the loaded image to a circle before it is shown.
                headImage.Transformations.Add(new CircleTransformation());
                headContainer.Children.Add(headImage);
                content.Children.Add(headContainer);

                var remarkLabel = new Label
                {
                    Font = Font.SystemFontOfSize(NamedSize.Large),
                    TextColor = Color.FromRgb(43, 85, 131),
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.End,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetColumn(remarkLabel, 1);
                Grid.SetRow(remarkLabel, 0);
                remarkLabel.SetBinding(Label.TextProperty, new Binding("Remark"));
                content.Children.Add(remarkLabel);

                var usernameLabel = new Label
                {
                    TextColor = Color.FromRgb(43, 85, 131),
                    VerticalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.MiddleTruncation
                };
                Grid.SetColumn(usernameLabel, 1);
                Grid.SetRow(usernameLabel, 1);
                usernameLabel.SetBinding(Label.TextProperty, new Binding("Username"));
                content.Children.Add(usernameLabel);

                var pointsLabel = new Label
                {
                    TextColor = Color.FromRgb(246, 179, 14)
                };
                Grid.SetColumn(pointsLabel, 1);
                Grid.SetRow(pointsLabel, 2);
                pointsLabel.SetBinding(Label.TextProperty, new Binding("PointsFormat"));
                content.Children.Add(pointsLabel);

                var hintLabel = new Label
                {
                    TextColor = Color.FromRgb(85, 197, 216),
                    Text = "可叮",
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(10, 0)
                };
                Grid.SetColumn(hintLabel, 1);
                Grid.SetRow(hintLabel, 3);
                // The label text is fixed, and only its visibility follows Hintable.
                hintLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Hintable"));
                content.Children.Add(hintLabel);

                // With no rows or columns defined, both children share one cell, and the
                // background is added first so it draws beneath the content.
                var root = new Grid();
                root.Children.Add(background);
                root.Children.Add(content);
                return root;
            });
        }

        private static DataTemplate CreateAddStudentTemplate()
        {
            // Nothing is bound here, so this template looks the same for whatever item uses it.
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    Source = "addStudent.png",
                    Aspect = Aspect.Fill
                };

                var root = new Grid();
                root.Children.Add(image);
                return root;
            });
        }
    }
}
