/*
 * Builds, in code, the list cell that shows one news record: a grid of four rows and three
 * columns, with a fixed caption in the first column of each row and labels bound to the record's
 * student, teacher and dean names and phone numbers and to its operation time. Each call creates
 * new views, and the bindings take their values from whatever binding context the cell later
 * receives.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class SuperHistoricalNewsShowPage : ContentPageBase<SuperHistoricalNewsShowViewModel>
    {
        private sealed partial class NewsItemTemplate
        {
            /// <summary>
            /// Returns the cell typed as object; every call builds a separate cell and label set,
            /// so no view is shared between rows.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();
                // Auto, Star, Auto columns: captions and phone numbers take their content width,
                // and the name column takes the remaining space.
                var layout = new Grid
                {
                    RowSpacing = 1,
                    ColumnSpacing = 5,
                    ColumnDefinitions =
                    {
                            new ColumnDefinition{Width = GridLength.Auto},
                            new ColumnDefinition{Width = GridLength.Star},
                            new ColumnDefinition{Width = GridLength.Auto}
                        },
                    RowDefinitions =
                    {
                            new RowDefinition(),
                            new RowDefinition(),
                            new RowDefinition(),
                            new RowDefinition()
                        }
                };
                // One caption color is shared by all four captions in column 0.
                var titleColor = Color.FromHex("#2B5583");
                // Captions are right-aligned against the value column, and each caption's row
                // index matches the row of the values added below. The "InfoText" style must be
                // present in the application resources when the cell is built.
                var labelTitle1 = new Label { Style = (Style)Application.Current.Resources["InfoText"], Text = "学生:", HorizontalOptions = LayoutOptions.End, TextColor = titleColor, LineBreakMode = LineBreakMode.TailTruncation };
                layout.Children.Add(labelTitle1, 0, 0);
                var labelTitle2 = new Label { Style = (Style)Application.Current.Resources["InfoText"], Text = $"教师:", HorizontalOptions = LayoutOptions.End, TextColor = titleColor, LineBreakMode = LineBreakMode.TailTruncation };
                layout.Children.Add(labelTitle2, 0, 1);
                var labelTitle3 = new Label { Style = (Style)Application.Current.Resources["InfoText"], Text = $"教务长:", HorizontalOptions = LayoutOptions.End, TextColor = titleColor, LineBreakMode = LineBreakMode.TailTruncation };
                layout.Children.Add(labelTitle3, 0, 2);
                var labelTitle4 = new Label { Style = (Style)Application.Current.Resources["InfoText"], Text = $"订阅时间:", HorizontalOptions = LayoutOptions.End, TextColor = titleColor, LineBreakMode = LineBreakMode.TailTruncation };
                layout.Children.Add(labelTitle4, 0, 3);
                // Value labels are limited to one line and tail-truncated, so a long value is cut
                // off and each grid row stays one line high.
                var labelStudentName = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                // The path names a property of the item bound to the cell; if the name is unknown,
                // the label stays empty and no exception is thrown.
                labelStudentName.SetBinding(Label.TextProperty, new Binding("StudentName"));
                layout.Children.Add(labelStudentName, 1, 0);
                var labelStudentPhone = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelStudentPhone.SetBinding(Label.TextProperty, new Binding("StudentPhone"));
                // Phone numbers go in column 2, beside the matching name in column 1 of the same
                // row.
                layout.Children.Add(labelStudentPhone, 2, 0);
                var labelTeacherName = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelTeacherName.SetBinding(Label.TextProperty, new Binding("TeacherName"));
                layout.Children.Add(labelTeacherName, 1, 1);
                var labelTeacherPhone = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelTeacherPhone.SetBinding(Label.TextProperty, new Binding("TeacherPhone"));
                layout.Children.Add(labelTeacherPhone, 2, 1);
                var labelDeanName = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelDeanName.SetBinding(Label.TextProperty, new Binding("DeanName"));
                layout.Children.Add(labelDeanName, 1, 2);
                var labelDeanPhone = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelDeanPhone.SetBinding(Label.TextProperty, new Binding("DeanPhone"));
                layout.Children.Add(labelDeanPhone, 2, 2);
                var labelOpTime = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, Style = (Style)Application.Current.Resources["InfoText"], TextColor = Color.Black, LineBreakMode = LineBreakMode.TailTruncation };
                labelOpTime.SetBinding(Label.TextProperty, new Binding("OpTime"));
                // Left 1, right 3, top 3, bottom 4: the operation time spans columns 1 and 2 of
                // row 3, because that row has no phone value.
                layout.Children.Add(labelOpTime, 1, 3, 3, 4);
                // The grid is the cell's only view, so the cell's binding context reaches every
                // label.
                cell.View = layout;
                return cell;
            }
        }
    }
}
