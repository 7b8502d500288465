/*
 * Builds in code the row template for the page's list view lvMain. Each row is a Grid of four rows
 * and three columns. The left column holds fixed captions, and the other columns hold labels bound
 * to each list item's StudentName, StudentPhone, TeacherName, TeacherPhone, DeanName, DeanPhone
 * and OpTime properties. The template is attached only after the XAML has loaded, because it needs
 * both lvMain and the page's InfoText style.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    public partial class HistoricalNewsShowPage : PopupPageBase<HistoricalNewsShowViewModel>
    {
        public HistoricalNewsShowPage()
        {
            // This must run first: it loads the XAML that creates lvMain and the page's Resources,
            // and the code below dereferences both.
            InitializeComponent();

            // The factory lambda runs once for each cell the list view creates, so every cell gets
            // its own controls. Their bindings resolve against that cell's BindingContext, which
            // is the list item. The InfoText style is looked up on each run, and the cast fails if
            // that resource is not a Style.
            lvMain.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new ViewCell();
                // Despite the name, this is a Grid, so children are placed by column and row
                // rather than stacked.
                var stackLayout = new Grid
                {
                    ColumnSpacing = 5,
                    RowSpacing = 1
                };

                // The left Auto column sizes itself to the widest caption.
                stackLayout.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = GridLength.Auto
                });
                // The middle Star column takes the remaining width, so long names are truncated
                // there instead of pushing the phone column off screen.
                stackLayout.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = GridLength.Star
                });
                // The right Auto column sizes itself to the phone numbers.
                stackLayout.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = GridLength.Auto
                });

                // There are four rows, one each for student, teacher, dean and time, all with the
                // default height.
                stackLayout.RowDefinitions.Add(new RowDefinition());
                stackLayout.RowDefinitions.Add(new RowDefinition());
                stackLayout.RowDefinitions.Add(new RowDefinition());
                stackLayout.RowDefinitions.Add(new RowDefinition());

                // Captions are aligned to the End of their column so that they sit flush against
                // the values beside them.
                var lblStudent = new Label
                {
                    Text = "学生:",
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.FromHex("#2B5583"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.End
                };
                // Children.Add(view, column, row) places this caption at column 0, row 0.
                stackLayout.Children.Add(lblStudent, 0, 0);

                var lblTeacher = new Label
                {
                    Text = "教师:",
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.FromHex("#2B5583"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.End
                };
                stackLayout.Children.Add(lblTeacher, 0, 1);

                var lblDean = new Label
                {
                    Text = "教务长:",
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.FromHex("#2B5583"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.End
                };
                stackLayout.Children.Add(lblDean, 0, 2);

                var lblOpTime = new Label
                {
                    Text = "订阅时间:",
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.FromHex("#2B5583"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.End
                };
                stackLayout.Children.Add(lblOpTime, 0, 3);

                // Value labels are limited to one line with tail truncation, so every grid row
                // stays one text line high whatever the data length.
                var lblStudentName = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                // The path is resolved by name against the item at runtime; a misspelt or missing
                // property leaves the label empty rather than failing.
                lblStudentName.SetBinding(Label.TextProperty, "StudentName");
                stackLayout.Children.Add(lblStudentName, 1, 0);

                var lblStudentPhone = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblStudentPhone.SetBinding(Label.TextProperty, "StudentPhone");
                // Each phone goes in column 2 on the same row as its name.
                stackLayout.Children.Add(lblStudentPhone, 2, 0);

                var lblTeacherName = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblTeacherName.SetBinding(Label.TextProperty, "TeacherName");
                stackLayout.Children.Add(lblTeacherName, 1, 1);

                var lblTeacherPhone = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblTeacherPhone.SetBinding(Label.TextProperty, "TeacherPhone");
                stackLayout.Children.Add(lblTeacherPhone, 2, 1);

                var lblDeanName = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblDeanName.SetBinding(Label.TextProperty, "DeanName");
                stackLayout.Children.Add(lblDeanName, 1, 2);

                var lblDeanPhone = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblDeanPhone.SetBinding(Label.TextProperty, "DeanPhone");
                stackLayout.Children.Add(lblDeanPhone, 2, 2);

                var lblOpTimeValue = new Label
                {
                    Style = (Style)this.Resources["InfoText"],
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    HorizontalOptions = LayoutOptions.Start
                };
                lblOpTimeValue.SetBinding(Label.TextProperty, "OpTime");
                // This overload takes left, right, top and bottom with exclusive right and bottom
                // edges. So 1, 3, 3, 4 spans columns 1 and 2 in row 3, giving the time value the
                // full width since no phone sits beside it.
                stackLayout.Children.Add(lblOpTimeValue, 1, 3, 3, 4);

                // The grid becomes the cell's content, and the list view then sets the cell's
                // binding context to the item.
                cell.View = stackLayout;

                return cell;
            });

        }
    }
}
