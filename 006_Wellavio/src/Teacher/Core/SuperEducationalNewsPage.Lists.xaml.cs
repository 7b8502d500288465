/*
 * Filters the news page's lists and builds, in code, the row templates for school teachers,
 * pending VIP orders, class requests, card orders and history entries. The view model's FilterList
 * event, hooked once a view model is set, refills the history list from ShowNewsList for the
 * chosen tab. The teacher search sets a predicate on the teacher list's data source and refreshes
 * it against the current box text. Each template binds its tap to a command on the page's view
 * model through the root page and passes the row's own item as the parameter. The view model
 * therefore gets the tapped object itself.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class SuperEducationalNewsPage
    {
        private SuperEducationalNewsPage _page;
        /// <summary>
        /// Read on every FilterTeacher call, so the filter always uses the box's current text
        /// rather than a copy taken when the filter was set.
        /// </summary>
        private NoBorderEntry _searchBar;
        /// <summary>
        /// Its DataSource can be null before items are bound, which SelectTeacher checks before
        /// touching it.
        /// </summary>
        private SfListView _listview;
        /// <summary>
        /// Shows the history entries; FilterList replaces its ItemsSource, and _newsList_ItemTapped
        /// serves its taps.
        /// </summary>
        private ListView _cardList;
        private ListView _newsList;

        public SuperEducationalNewsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FilterList dereferences ViewModel without a check; it can do so because the event it
        /// handles lives on that view model.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
                ViewModel.FilterList += FilterList;
        }

        /// <summary>
        /// Shows the history entries of the record tab chosen (as the classic history page does);
        /// the card orders have a list of their own.
        /// </summary>
        private void FilterList()
        {
            // A ShowSatuts value not matched below leaves ItemsSource as it was.
            switch (ViewModel.ShowSatuts)
            {
                case ShowSatuts.ClassInfo:
                    // FindAll returns a new List each time, so the list view gets a snapshot;
                    // later changes to ShowNewsList show only after the next FilterList.
                    _newsList.ItemsSource = ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.ClassInfo);
                    break;
                case ShowSatuts.SchoolInfo:
                    // The school tab also takes person entries, so a PersonInfo item appears under
                    // both the school and the person tab.
                    _newsList.ItemsSource = ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.SchoolInfo || x.PageSatuts == ShowSatuts.PersonInfo);
                    break;
                case ShowSatuts.PersonInfo:
                    _newsList.ItemsSource = ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.PersonInfo);
                    break;
            }
        }

        /// <summary>
        /// Shows only the teachers whose name holds the search text; an empty box shows all.
        /// </summary>
        void SelectTeacher(object sender, EventArgs e)
        {
            // With no data source there is nothing to filter, and setting Filter would throw.
            if (_listview.DataSource == null)
                return;
            // The predicate is set again on each call; RefreshFilter then re-runs it over every
            // item with the text as it is now.
            _listview.DataSource.Filter = FilterTeacher;
            _listview.DataSource.RefreshFilter();
        }

        /// <summary>
        /// Clearing the search box shows all teachers again.
        /// </summary>
        void NullText_Completed(object sender, EventArgs e)
        {
            // A non-empty completed text does not refilter here; SelectTeacher is the path for
            // that.
            if (string.IsNullOrEmpty(_searchBar.Text))
                SelectTeacher(sender, e);
        }

        bool FilterTeacher(object obj)
        {
            // An empty box lets every item through, which is how clearing the search shows the
            // whole list.
            if (string.IsNullOrEmpty(_searchBar.Text))
                return true;
            // Items that are not TeacherInfo, or that have no name, are filtered out.
            var name = (obj as TeacherInfo)?.Name;
            // Both sides are lowercased and only the search text is trimmed. For example, a box
            // holding " li " becomes "li" and matches "Lisa" and "Ali".
            return name != null && name.ToLower().Contains(_searchBar.Text.Trim().ToLower());
        }

        /// <summary>
        /// Both history lists share this handler, so the item is a card order or a NewsItem.
        /// </summary>
        private void _newsList_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            // The raw tapped item is passed on, so NewsTappedCommand must accept both item kinds.
            ViewModel.NewsTappedCommand.Execute(e.Item);
        }

        /// <summary>
        /// A teacher of the school: avatar, name and points; a tap opens a chat with them.
        /// </summary>
        private sealed class TeacherInfoTemplate
        {
            /// <summary>
            /// Set up by the caller of LoadDataTemplate; root must be the page, since the tap
            /// binding reads the command from it.
            /// </summary>
            internal object[] parentValues;
            internal SuperEducationalNewsPage root;

            internal object LoadDataTemplate()
            {
                // Three columns: a fixed 50 for the avatar, the rest for the name, and just enough
                // for the points.
                var grid = new Grid { BackgroundColor = Color.White, Margin = new Thickness(10, 0, 10, 5), ColumnSpacing = 10 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                var tap = new TapGestureRecognizer();
                // The command is found on root's ViewModel rather than on the row, whose binding
                // context is the TeacherInfo.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.TeacherTappedCommand", source: root));
                // "." binds the parameter to the row's whole TeacherInfo, which the command
                // receives.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);

                // A 40 by 40 image, cropped to a circle, inside the 50-wide first column.
                var avatar = new CachedImage { Aspect = Aspect.AspectFill, HeightRequest = 40, WidthRequest = 40, VerticalOptions = LayoutOptions.Center };
                avatar.SetBinding(CachedImage.SourceProperty, new Binding(nameof(TeacherInfo.HeadImage)));
                avatar.Transformations.Add(new CircleTransformation());
                grid.Children.Add(avatar);

                // Tail truncation keeps a long name from pushing the points out of the auto
                // column.
                var name = new Label { TextColor = Color.FromHex("#2C5684"), FontSize = 18, LineBreakMode = LineBreakMode.TailTruncation, VerticalOptions = LayoutOptions.Center };
                name.SetBinding(Label.TextProperty, new Binding(nameof(TeacherInfo.Name)));
                Grid.SetColumn(name, 1);
                grid.Children.Add(name);

                var points = new Label { TextColor = Color.Gray, FontSize = 16, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(0, 0, 10, 0) };
                points.SetBinding(Label.TextProperty, new Binding(nameof(TeacherInfo.PointsFormat)));
                Grid.SetColumn(points, 2);
                grid.Children.Add(points);
                // The grid is returned bare, while the order templates wrap theirs in a ViewCell;
                // a Xamarin.Forms ListView item template must yield a Cell.
                return grid;
            }
        }

        /// <summary>
        /// A pending VIP order: "{teacher}老师的VIP开通申请" and its time; a tap opens the order.
        /// </summary>
        private sealed class WaitedFromTemplate
        {
            internal object[] parentValues;
            internal SuperEducationalNewsPage root;

            internal object LoadDataTemplate()
            {
                var grid = new Grid { BackgroundColor = Color.White };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.ToOrderInformationCommand", source: root));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);
                // The teacher name is formatted into the title; for example, "A" becomes
                // "A老师的VIP开通申请".
                AddRowLabels(grid, new Binding(nameof(OrderFormItem.TeacherName), stringFormat: "{0}老师的VIP开通申请"),
                    new Binding(nameof(OrderFormItem.LocalTime)));
                // Wrapped in a ViewCell because a Xamarin.Forms ListView needs cells, not bare
                // views.
                return new ViewCell { View = grid };
            }
        }

        /// <summary>
        /// A class request sent to the dean: its text and time; a tap opens it for a yes or no.
        /// </summary>
        private sealed class ClassAdminMessageTemplate
        {
            internal object[] parentValues;
            internal SuperEducationalNewsPage root;

            internal object LoadDataTemplate()
            {
                var grid = new Grid { BackgroundColor = Color.White };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                var tap = new TapGestureRecognizer();
                // Taps go to ItemTappedCommand with the EducationalNews of the row.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.ItemTappedCommand", source: root));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);
                AddRowLabels(grid, new Binding(nameof(EducationalNews.NewsDetail)), new Binding(nameof(EducationalNews.LocalTime)));
                return new ViewCell { View = grid };
            }
        }

        /// <summary>
        /// The text in the first column and the time, small and pale, in the second.
        /// </summary>
        private static void AddRowLabels(Grid grid, Binding text, Binding time)
        {
            // The text sits in the star-width first column and truncates. The time, in the auto
            // column with NoWrap, always shows in full, and the text gives up the space.
            var textLabel = new Label
            {
                TextColor = Color.FromHex("#2C5684"),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            textLabel.SetBinding(Label.TextProperty, text);
            grid.Children.Add(textLabel);
            var timeLabel = new Label
            {
                TextColor = Color.FromHex("#B3C6DA"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            timeLabel.SetBinding(Label.TextProperty, time);
            // Column 1 is the Auto column each caller defines, so the time takes only the width it
            // needs.
            Grid.SetColumn(timeLabel, 1);
            grid.Children.Add(timeLabel);
        }

        /// <summary>
        /// A card order of the history: number, item, used/total count and time (the row OrderRowTemplate builds).
        /// </summary>
        private sealed class VipCardTemplate
        {
            internal object[] parentValues;
            internal SuperEducationalNewsPage root;

            /// <summary>
            /// Each row gets a new OrderRowTemplate; this template's own parentValues and root are
            /// not handed on.
            /// </summary>
            internal object LoadDataTemplate() => new OrderRowTemplate().LoadDataTemplate();
        }

        /// <summary>
        /// A history entry: its kind ([班级处理] or [订阅信息]), time, result and text.
        /// </summary>
        private sealed class NewsTemplate
        {
            internal object[] parentValues;
            internal SuperEducationalNewsPage root;

            internal object LoadDataTemplate()
            {
                // A 2 by 2 grid: kind at top left, time at top right, result flag at bottom left,
                // and info text at bottom right.
                var grid = new Grid { Margin = new Thickness(0, 2, 0, 0) };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                // The default text and color cover every kind except ClassInfo.
                var kind = new Label
                {
                    Text = "[订阅信息]",
                    TextColor = Color.LightSkyBlue,
                    FontSize = 16,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.End
                };
                // The trigger swaps in the class text and violet only while PageSatuts equals
                // ClassInfo. When the bound value changes away, the label returns to its default
                // text and color.
                kind.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding(nameof(NewsItem.PageSatuts)),
                    Value = ShowSatuts.ClassInfo,
                    Setters =
                    {
                        new Setter { Property = Label.TextProperty, Value = "[班级处理]" },
                        new Setter { Property = Label.TextColorProperty, Value = Color.Violet }
                    }
                });
                grid.Children.Add(kind);

                // The result flag goes in row 1 under the kind, in the Auto column.
                var flag = new Label { TextColor = Color.Gray, FontSize = 16, HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center };
                flag.SetBinding(Label.TextProperty, new Binding(nameof(NewsItem.ProcessFlagValue)));
                Grid.SetRow(flag, 1);
                grid.Children.Add(flag);

                // One line with tail truncation keeps each history row the same height.
                var info = new Label { TextColor = Color.FromHex("#2B5583"), FontSize = 18, MaxLines = 1, LineBreakMode = LineBreakMode.TailTruncation, VerticalTextAlignment = TextAlignment.Center };
                info.SetBinding(Label.TextProperty, new Binding(nameof(NewsItem.InfoValue)));
                Grid.SetRow(info, 1);
                Grid.SetColumn(info, 1);
                grid.Children.Add(info);

                // Set in row 0 beside the kind, right-aligned across the wide column.
                var time = new Label { TextColor = Color.Gray, FontSize = 16, HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center };
                time.SetBinding(Label.TextProperty, new Binding(nameof(NewsItem.ShowTime)));
                Grid.SetColumn(time, 1);
                grid.Children.Add(time);
                return new ViewCell { View = grid };
            }
        }
    }
}
