/*
 * Filters the class tab by the text of a search box and builds, in code, the cells of the page's
 * message and class lists. SelectClass installs FilterClass as the filter of the class list's data
 * source and asks it to refilter, and FilterClass reads the search box again for each item. Each
 * loader builds a new view tree per call to LoadDataTemplate. Item values bind to the row's own
 * binding context, and commands bind to the ViewModel of the page held in root, which must be set
 * before the call.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Syncfusion.ListView.XForms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;
using static Wellavio.Teacher.Core.SuperMessageListViewModel;

namespace Wellavio.Teacher.Core
{
    public partial class SuperMessageListPage
    {
        private SuperMessageListPage _page;
        private Grid _main;
        private SfListView _list;
        private SfListView _listview;
        private NoBorderEntry _searchBar;

        /// <summary>
        /// Shows only the classes whose name holds the search text; an empty box shows all.
        /// </summary>
        void SelectClass(object sender, EventArgs e)
        {
            // Before the list has a data source there is nothing to filter, so the call does
            // nothing.
            if (_listview.DataSource == null)
                return;
            // RefreshFilter makes the data source apply the filter to the items it already holds.
            _listview.DataSource.Filter = FilterClass;
            _listview.DataSource.RefreshFilter();
        }

        /// <summary>
        /// Clearing the search box shows all classes again.
        /// </summary>
        void NullText_Completed(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_searchBar.Text))
                SelectClass(sender, e);
        }

        /// <summary>
        /// Keeps an item when the search box is null or empty. Otherwise it keeps a ClassDetailAll
        /// whose ClassInfo.ClassName holds the trimmed text, ignoring case; e.g. " ma " keeps
        /// "Grade 2 Math". Items of another type, or without ClassInfo or a name, are dropped.
        /// </summary>
        bool FilterClass(object obj)
        {
            if (string.IsNullOrEmpty(_searchBar.Text))
                return true;
            var className = (obj as ClassDetailAll)?.ClassInfo?.ClassName;
            // Text of only spaces trims to an empty string, which every name contains, so then all
            // named classes are kept.
            return className != null && className.ToLower().Contains(_searchBar.Text.Trim().ToLower());
        }

        /// <summary>
        /// A message session: picture, unread dot, sender, outline and time; a tap opens it.
        /// </summary>
        private sealed class MessageItemTemplateLoader
        {
            internal object[] parentValues;
            /// <summary>
            /// The page whose ViewModel the command bindings resolve against.
            /// </summary>
            internal SuperMessageListPage root;

            internal object LoadDataTemplate()
            {
                // Row layout is a fixed 58-wide column for the picture and unread dot, plus a star
                // column for the texts and the separator.
                var grid = new Grid { ColumnSpacing = 0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(58) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                var tap = new TapGestureRecognizer();
                // The command is found through root's ViewModel, while the parameter below is the
                // SessionId of the row's own item.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.OpenMessageCommand", source: root));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(MessageListItem.SessionId)));
                grid.GestureRecognizers.Add(tap);

                var avatar = new CachedImage { Margin = new Thickness(5, 5, 10, 7) };
                avatar.SetBinding(CachedImage.SourceProperty, new Binding(nameof(MessageListItem.Avatar)));
                avatar.Transformations.Add(new CircleTransformation());
                grid.Children.Add(avatar);

                // The dot shares column 0 with the picture at its top right; the -3 right margin
                // lets it reach 3 units past that column's edge.
                var badge = new CircleBadge
                {
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start,
                    ShowNumber = false,
                    HeightRequest = 10,
                    WidthRequest = 10,
                    Margin = new Thickness(0, 0, -3, 0)
                };
                badge.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(MessageListItem.IsUnread)));
                grid.Children.Add(badge);

                // Row 0 is as tall as the name and time, and row 1 takes the rest for the outline.
                // The time column fits its text, so a long name is cut at the tail instead of
                // pushing it out.
                var texts = new Grid { Margin = new Thickness(0, 5, 3, 7), RowSpacing = 3 };
                Grid.SetColumn(texts, 1);
                texts.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                texts.RowDefinitions.Add(new RowDefinition());
                texts.ColumnDefinitions.Add(new ColumnDefinition());
                texts.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                var fromName = new Label { HorizontalOptions = LayoutOptions.Start, MaxLines = 1, TextColor = Color.Black, FontSize = 16, LineBreakMode = LineBreakMode.TailTruncation };
                fromName.SetBinding(Label.TextProperty, new Binding(nameof(MessageListItem.FromName)));
                texts.Children.Add(fromName);
                var outline = new Label { HorizontalOptions = LayoutOptions.Start, TextColor = Color.DarkGray, FontSize = 13, LineBreakMode = LineBreakMode.TailTruncation };
                outline.SetBinding(Label.TextProperty, new Binding(nameof(MessageListItem.Outline)));
                Grid.SetRow(outline, 1);
                texts.Children.Add(outline);
                var time = new Label { HorizontalOptions = LayoutOptions.End, MaxLines = 1, TextColor = Color.DarkGray, FontSize = 12 };
                time.SetBinding(Label.TextProperty, new Binding(nameof(MessageListItem.DisplayTime)));
                Grid.SetColumn(time, 1);
                texts.Children.Add(time);
                grid.Children.Add(texts);

                // Spans column 1 only, so the bottom line starts after the picture.
                var line = new BoxView { VerticalOptions = LayoutOptions.End, HeightRequest = 0.4, Color = Color.LightGray };
                Grid.SetColumn(line, 1);
                grid.Children.Add(line);
                return grid;
            }
        }

        /// <summary>
        /// The delete button a swiped session shows.
        /// </summary>
        private sealed class MessageSwipeTemplateLoader
        {
            internal object[] parentValues;
            internal SuperMessageListPage root;

            internal object LoadDataTemplate()
            {
                var button = new AnimateGridButton
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    RowSpacing = 0,
                    BackgroundColor = Color.FromHex("#DC595F"),
                    Margin = new Thickness(0, 0, 0, 3)
                };
                // Runs the page ViewModel's DeleteMessageCommand with the same SessionId the item
                // template passes when a row is opened.
                button.SetBinding(AnimateGridButton.CommandProperty, new Binding("ViewModel.DeleteMessageCommand", source: root));
                button.SetBinding(AnimateGridButton.CommandParameterProperty, new Binding(nameof(MessageListItem.SessionId)));
                button.Children.Add(new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Text = "删除",
                    FontSize = 18,
                    TextColor = Color.White
                });
                return button;
            }
        }

        /// <summary>
        /// The header of a class in the class tab; a tap opens the class's group chat.
        /// </summary>
        private sealed class ClassGroupHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal SuperMessageListPage root;

            internal object LoadDataTemplate()
            {
                var grid = new Grid { BackgroundColor = Color.White, Padding = new Thickness(20, 0) };
                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewModel.ClassMessageCommand", source: root));
                // The path "." passes the whole group object, not one of its fields, to
                // ClassMessageCommand.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tap);
                var name = new Label { HorizontalOptions = LayoutOptions.Start, FontSize = 18, LineBreakMode = LineBreakMode.TailTruncation };
                // Shows the ClassName of the group's Key.
                name.SetBinding(Label.TextProperty, new Binding("Key.ClassName"));
                grid.Children.Add(name);
                return grid;
            }
        }

        /// <summary>
        /// A student of a class in the class tab.
        /// </summary>
        private sealed class ClassItemTemplateLoader
        {
            internal object[] parentValues;
            internal SuperMessageListPage root;

            internal object LoadDataTemplate()
            {
                // Builds the content of the page's CreateStudentItemTemplate anew on each call; a
                // null root throws here.
                return root.CreateStudentItemTemplate().CreateContent();
            }
        }
    }
}
