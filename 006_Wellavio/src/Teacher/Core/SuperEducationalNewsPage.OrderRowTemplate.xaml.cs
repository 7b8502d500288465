/*
 * Builds, in code, the visual cell for each order row on this page: a grid of three rows and two
 * columns, with fixed caption labels on the left and data-bound value labels on the right, wrapped
 * in a ViewCell. LoadDataTemplate creates a new control tree on every call, so rows never share
 * controls. Every binding path resolves against whatever BindingContext the hosting list assigns
 * to the cell, normally that row's item. Row 0 holds both the order identifier and a used/total
 * counter in the same cell, kept apart only by their horizontal alignment.
 */
namespace Wellavio.Teacher.Core {
    public partial class SuperEducationalNewsPage : Wellavio.Shared.Core.ContentPageBase<SuperEducationalNewsViewModel> {
        private sealed partial class OrderRowTemplate {
            /// <summary>
            /// Returns a new ViewCell on each call; the return type is object so it can act as the
            /// factory a DataTemplate invokes once per item.
            /// </summary>
            internal object LoadDataTemplate() {
                // The shared caption colour is given as red, green, blue and alpha fractions in
                // the 0 to 1 range, and an alpha of 1 makes it fully opaque.
                Xamarin.Forms.Color captionColor = new Xamarin.Forms.Color(0.168627455830574, 0.333333343267441, 0.513725519180298, 1);

                Xamarin.Forms.Grid grid = new Xamarin.Forms.Grid();
                // The 7-unit top and 5-unit bottom margins, with zero at the sides, space
                // consecutive rows apart vertically.
                grid.Margin = new Xamarin.Forms.Thickness(0, 7, 0, 5);
                // Three star rows split the cell height equally, one for each caption and value
                // pair: order, item and creation time.
                grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = Xamarin.Forms.GridLength.Star });
                grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = Xamarin.Forms.GridLength.Star });
                grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = Xamarin.Forms.GridLength.Star });
                // The Auto column sizes itself to the widest caption, and the second column has no
                // width set, so it defaults to star and takes the remaining width for values.
                grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto });
                grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition());

                Xamarin.Forms.Label orderCaption = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(orderCaption, 0);
                Xamarin.Forms.Grid.SetRow(orderCaption, 0);
                orderCaption.Text = "订单号:";
                orderCaption.TextColor = captionColor;
                orderCaption.FontSize = 16;
                orderCaption.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                // End alignment pushes each caption against the value column, so captions of
                // different lengths line up on their right edges.
                orderCaption.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
                grid.Children.Add(orderCaption);

                // The counter shares row 0, column 1 with orderLabel and is kept apart from it
                // only by alignment: End here, Start there.
                Xamarin.Forms.Label countLabel = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(countLabel, 1);
                Xamarin.Forms.Grid.SetRow(countLabel, 0);
                countLabel.TextColor = Xamarin.Forms.Color.Gray;
                countLabel.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
                countLabel.FontSize = 16;
                countLabel.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                // Three spans render as used/total; for example, UsedNum 3 and TotalNum 10 give
                // 3/10. Only the outer spans are bound, and the slash is fixed.
                Xamarin.Forms.FormattedString countText = new Xamarin.Forms.FormattedString();
                Xamarin.Forms.Span usedSpan = new Xamarin.Forms.Span();
                // The {0} format turns the bound value into its string form for Span.Text.
                usedSpan.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding("UsedNum", stringFormat: "{0}"));
                countText.Spans.Add(usedSpan);
                countText.Spans.Add(new Xamarin.Forms.Span { Text = "/" });
                Xamarin.Forms.Span totalSpan = new Xamarin.Forms.Span();
                totalSpan.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding("TotalNum", stringFormat: "{0}"));
                countText.Spans.Add(totalSpan);
                countLabel.FormattedText = countText;
                grid.Children.Add(countLabel);

                Xamarin.Forms.Label itemCaption = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(itemCaption, 0);
                Xamarin.Forms.Grid.SetRow(itemCaption, 1);
                itemCaption.Text = "订阅项:";
                itemCaption.TextColor = captionColor;
                itemCaption.FontSize = 16;
                itemCaption.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                itemCaption.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
                grid.Children.Add(itemCaption);

                Xamarin.Forms.Label timeCaption = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(timeCaption, 0);
                Xamarin.Forms.Grid.SetRow(timeCaption, 2);
                timeCaption.Text = "创建时间:";
                timeCaption.TextColor = captionColor;
                timeCaption.FontSize = 16;
                timeCaption.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                timeCaption.HorizontalOptions = Xamarin.Forms.LayoutOptions.End;
                grid.Children.Add(timeCaption);

                Xamarin.Forms.Label orderLabel = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(orderLabel, 1);
                Xamarin.Forms.Grid.SetRow(orderLabel, 0);
                // OrderId and the other paths resolve against the cell's BindingContext at run
                // time, not against this page's view model.
                orderLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("OrderId"));
                orderLabel.TextColor = Xamarin.Forms.Color.Black;
                orderLabel.FontSize = 18;
                orderLabel.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
                orderLabel.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                // A single line with tail truncation cuts long values off with an ellipsis instead
                // of wrapping them.
                orderLabel.MaxLines = 1;
                orderLabel.LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation;
                // Because it is added after countLabel, the grid draws it above the counter
                // wherever the two overlap.
                grid.Children.Add(orderLabel);

                Xamarin.Forms.Label itemLabel = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(itemLabel, 1);
                Xamarin.Forms.Grid.SetRow(itemLabel, 1);
                itemLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("GoodItemName"));
                itemLabel.TextColor = Xamarin.Forms.Color.Black;
                itemLabel.FontSize = 18;
                itemLabel.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
                itemLabel.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                itemLabel.MaxLines = 1;
                itemLabel.LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation;
                grid.Children.Add(itemLabel);

                Xamarin.Forms.Label timeLabel = new Xamarin.Forms.Label();
                Xamarin.Forms.Grid.SetColumn(timeLabel, 1);
                Xamarin.Forms.Grid.SetRow(timeLabel, 2);
                // This binds to a string property rather than a date, so any date formatting comes
                // from the bound item and not from this template.
                timeLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("CreateTimeString"));
                timeLabel.TextColor = Xamarin.Forms.Color.Black;
                timeLabel.FontSize = 18;
                timeLabel.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
                timeLabel.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                timeLabel.MaxLines = 1;
                timeLabel.LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation;
                grid.Children.Add(timeLabel);

                // Wrapping the grid in a ViewCell makes it usable as a list row, and the grid's
                // own margin supplies the spacing between rows.
                Xamarin.Forms.ViewCell cell = new Xamarin.Forms.ViewCell();
                cell.View = grid;
                return cell;
            }
        }
    }
}
