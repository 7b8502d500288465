/*
 * Builds the page's whole visual tree in code: resources (two converters, implicit and keyed
 * styles, three data templates), then a two-row root grid with a header (back tap, title,
 * horizontal course tabs) over a search box and a multi-select student list, plus a loading
 * spinner laid over both rows. Views bind to the view model only by path strings such as
 * ClosedCommand, CourseTypes, SelectCourse, StudentListShow and IsLoading, through the page's
 * binding context. The fields keep the tab list, search entry, student list and templates so other
 * members of this partial class can reach them, and the size, text and tap handlers attached here
 * drive the tabs and the search.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Syncfusion.ListView.XForms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using XFShapeView;

namespace Wellavio.Teacher.Core {
    public partial class SuperTodayHomeworkPage : ContentPageBase<SuperTodayHomeworkViewModel> {
        /// <summary>
        /// Set to this instance as the first step of InitializeComponent.
        /// </summary>
        private SuperTodayHomeworkPage _page;
        private SfListView _tabList;
        private NoBorderEntry _searchBar;
        private SfListView _listview;
        private DataTemplate _onlineWork;
        private DataTemplate _otherWork;
        private DataTemplate _groupHeadInfo;

        private void InitializeComponent () {
            _page = this;
            BackgroundColor = Color.FromRgb (237, 237, 237);

            // The converters are stored under string keys, so they are reached only by lookup with
            // exactly these key strings.
            Resources.Add ("SuperTodayHomeworkType", new SuperTodayHomeworkTypeNameConverter ());
            Resources.Add ("visibleConverter", new VisibleConverter ());

            // A style added without a key is implicit: it applies to every Grid in this page's
            // scope that sets no explicit style. A local value still wins, so contentGrid's own
            // RowSpacing of 5 overrides the zero here.
            var gridStyle = new Style (typeof (Grid));
            gridStyle.Setters.Add (new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            gridStyle.Setters.Add (new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            Resources.Add (gridStyle);

            var labelStyle = new Style (typeof (Label));
            labelStyle.Setters.Add (new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add (new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            // DynamicResource makes the colour follow whatever resource is named DefaultTextColor
            // at run time, and it updates if that resource is replaced.
            labelStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = new DynamicResource ("DefaultTextColor") });
            Resources.Add (labelStyle);

            // Keyed style, applied only where an element sets its Style to "_listLabel". Such a
            // label then takes this style in place of the implicit label style above.
            var listLabelStyle = new Style (typeof (Label));
            listLabelStyle.Setters.Add (new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            listLabelStyle.Setters.Add (new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            listLabelStyle.Setters.Add (new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            // GetNamedSize is evaluated once, here, so the font size is fixed when the page is
            // built.
            listLabelStyle.Setters.Add (new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize (NamedSize.Medium, typeof (Label)) });
            listLabelStyle.Setters.Add (new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            Resources.Add ("_listLabel", listLabelStyle);

            var listButtonStyle = new Style (typeof (AnimateImageButton));
            listButtonStyle.Setters.Add (new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            listButtonStyle.Setters.Add (new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Fill });
            listButtonStyle.Setters.Add (new Setter { Property = CachedImage.AspectProperty, Value = Aspect.AspectFit });
            listButtonStyle.Setters.Add (new Setter { Property = CachedImage.SourceProperty, Value = ImageSource.FromFile ("super_grayright_btn.png") });
            Resources.Add ("_listBtn", listButtonStyle);

            // Each template follows the same pattern. The DataTemplate takes the loader's
            // LoadDataTemplate as a factory that runs each time a view is needed. parentValues is
            // assigned only after that, because the array holds the template itself. This is in
            // time as long as nothing instantiates the template before this assignment.
            var onlineWorkLoader = new OnlineWorkTemplate { root = this };
            _onlineWork = new DataTemplate (onlineWorkLoader.LoadDataTemplate);
            onlineWorkLoader.parentValues = new object[] { _onlineWork, this };
            Resources.Add ("_onlineWork", _onlineWork);

            var otherWorkLoader = new OtherWorkTemplate { root = this };
            _otherWork = new DataTemplate (otherWorkLoader.LoadDataTemplate);
            otherWorkLoader.parentValues = new object[] { _otherWork, this };
            Resources.Add ("_otherWork", _otherWork);

            var groupHeadInfoLoader = new GroupHeadInfoTemplate { root = this };
            _groupHeadInfo = new DataTemplate (groupHeadInfoLoader.LoadDataTemplate);
            groupHeadInfoLoader.parentValues = new object[] { _groupHeadInfo, this };
            Resources.Add ("_groupHeadInfo", _groupHeadInfo);

            // Star rows split the height 1 : 3.5, so the header gets 1/4.5 of it. On a 900-point
            // page that is 200 points for the header and 700 for the content.
            var rootGrid = new Grid ();
            rootGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
            rootGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (3.5, GridUnitType.Star) });

            // Header
            var headerGrid = new Grid {
                BackgroundColor = Color.FromRgb (118, 150, 222)
            };
            Grid.SetRow (headerGrid, 0);
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (3, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
            // The header has a fixed 24-point top row, a flexible middle row, a 35-point tab row
            // and an 8-point bottom strip. Its 1 : 3 : 1 columns give the centre column 60% of the
            // width.
            headerGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (24) });
            headerGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
            headerGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (35) });
            headerGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (8) });

            var headerBackground = new BoxView {
                BackgroundColor = Color.FromRgb (76, 110, 212)
            };
            // The darker box covers only rows 0 to 2, so the 8-point bottom row shows headerGrid's
            // own lighter background as a strip.
            Grid.SetRow (headerBackground, 0);
            Grid.SetRowSpan (headerBackground, 3);
            Grid.SetColumn (headerBackground, 0);
            Grid.SetColumnSpan (headerBackground, 3);
            headerGrid.Children.Add (headerBackground);

            // The crown is added after the background and so is drawn above it. Its End alignment
            // on both axes pins it to the bottom-right of rows 1 to 2 and columns 1 to 2.
            var crownImage = new Image {
                BackgroundColor = Color.Transparent,
                Source = ImageSource.FromFile ("super_crown_1.png"),
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow (crownImage, 1);
            Grid.SetRowSpan (crownImage, 2);
            Grid.SetColumn (crownImage, 1);
            Grid.SetColumnSpan (crownImage, 2);
            headerGrid.Children.Add (crownImage);

            var backGrid = new Grid {
                Margin = new Thickness (10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent
            };
            Grid.SetRow (backGrid, 1);
            Grid.SetColumn (backGrid, 0);
            // The recognizer gets its binding context from backGrid, so ClosedCommand resolves on
            // the page's view model. The tap area is the whole backGrid, including the image's
            // 5-point margin.
            var closeTap = new TapGestureRecognizer ();
            closeTap.SetBinding (TapGestureRecognizer.CommandProperty, "ClosedCommand");
            backGrid.GestureRecognizers.Add (closeTap);
            backGrid.Children.Add (new Image {
                Source = ImageSource.FromFile ("whiteLeft.png"),
                HeightRequest = 18,
                Margin = new Thickness (5),
                WidthRequest = 18
            });
            headerGrid.Children.Add (backGrid);

            // The title sits alone in the centre column. TailTruncation cuts it with an ellipsis
            // if it is wider than that column.
            var titleLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Text = "当日学生练习情况",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Label))
            };
            Grid.SetRow (titleLabel, 1);
            Grid.SetColumn (titleLabel, 1);
            headerGrid.Children.Add (titleLabel);

            // tabGrid spans rows 2 and 3 (35 + 8 = 43 points) and all three columns, inset 20
            // points on each side. It therefore overlaps the lighter bottom strip.
            var tabGrid = new Grid {
                Margin = new Thickness (20, 0),
                Padding = new Thickness (0)
            };
            Grid.SetRow (tabGrid, 2);
            Grid.SetRowSpan (tabGrid, 2);
            Grid.SetColumnSpan (tabGrid, 3);

            // The right item spacing of 10 puts a gap after each tab. Single selection means only
            // one course tab is highlighted at a time.
            _tabList = new SfListView {
                ItemSpacing = new Thickness (0, 0, 10, 0),
                Padding = new Thickness (0),
                IsScrollBarVisible = false,
                Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Single
            };
            _tabList.SetBinding (SfListView.ItemsSourceProperty, "CourseTypes");
            _tabList.SetBinding (SfListView.SelectionChangedCommandProperty, "CourseTypeTapCommand");
            // TwoWay lets the view model move the highlight by setting SelectCourse, and lets a
            // user's tap write the chosen course back. CourseTypeTapCommand is also bound to run
            // when the selection changes.
            _tabList.SetBinding (SfListView.SelectedItemProperty, new Binding ("SelectCourse", BindingMode.TwoWay));
            _tabList.SizeChanged += SfListView_SizeChanged;

            var courseTypeLoader = new CourseTypeTemplate { root = this };
            var courseTypeTemplate = new DataTemplate (courseTypeLoader.LoadDataTemplate);
            // The tab templates receive the container chain from their template up to the page:
            // template, list, tabGrid, headerGrid, rootGrid, page.
            courseTypeLoader.parentValues = new object[] { courseTypeTemplate, _tabList, tabGrid, headerGrid, rootGrid, this };
            _tabList.ItemTemplate = courseTypeTemplate;

            var selectedCourseTypeLoader = new SelectedCourseTypeTemplate { root = this };
            var selectedCourseTypeTemplate = new DataTemplate (selectedCourseTypeLoader.LoadDataTemplate);
            selectedCourseTypeLoader.parentValues = new object[] { selectedCourseTypeTemplate, _tabList, tabGrid, headerGrid, rootGrid, this };
            // The selected tab is rendered with this template in place of ItemTemplate, which
            // gives it a distinct look.
            _tabList.SelectedItemTemplate = selectedCourseTypeTemplate;

            tabGrid.Children.Add (_tabList);
            // tabGrid is added to the header last, so the tabs draw above both the background box
            // and the crown.
            headerGrid.Children.Add (tabGrid);
            rootGrid.Children.Add (headerGrid);

            // Student list
            var contentGrid = new Grid {
                RowSpacing = 5
            };
            Grid.SetRow (contentGrid, 1);
            contentGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (60) });
            // The list row takes the rest of the height under a fixed 60-point search row, so the
            // list scrolls within the page, and the grid's 5-point row spacing separates the two.
            contentGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });

            var searchGrid = new Grid {
                Padding = new Thickness (0),
                Margin = new Thickness (20, 0, 20, 0)
            };
            Grid.SetRow (searchGrid, 0);

            var searchShape = new ShapeView {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.White,
                CornerRadius = 5f,
                BorderWidth = 1f,
                BorderColor = Color.FromRgb (102, 153, 255)
            };

            var searchContent = new Grid {
                HeightRequest = 35
            };

            // The vertical margin of -10 lets the entry extend 10 points above and below the
            // 35-point searchContent cell, so its text is not clipped by that height.
            _searchBar = new NoBorderEntry {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Placeholder = "name",
                PlaceholderColor = Color.FromRgb (205, 205, 205),
                Margin = new Thickness (10, -10),
                FontSize = 18,
                TextColor = Color.Black,
                BackgroundColor = Color.Transparent,
                VerticalTextAlignment = TextAlignment.Center
            };
            // TextChanged fires on every edit, not only when editing completes, so this handler
            // runs once per keystroke.
            _searchBar.TextChanged += NullText_Completed;
            searchContent.Children.Add (_searchBar);

            // The button shares searchContent's single cell with the entry, which fills the full
            // width. End alignment places the button over the entry's right edge.
            var searchButton = new AnimateImageButton {
                Source = ImageSource.FromFile ("super_search_m.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 25,
                Margin = new Thickness (10, 5)
            };
            searchButton.Tapped += SearchStudent;
            searchContent.Children.Add (searchButton);

            searchShape.Content = searchContent;
            searchGrid.Children.Add (searchShape);
            contentGrid.Children.Add (searchGrid);

            // Each student row is 60 points high with 5 points of vertical spacing, and group
            // headers are 50 points. Multiple selection lets several students be selected at once.
            _listview = new SfListView {
                ItemSpacing = new Thickness (0, 5),
                ItemSize = 60,
                Margin = new Thickness (0),
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                Padding = new Thickness (0),
                GroupHeaderSize = 50
            };
            Grid.SetRow (_listview, 1);
            _listview.SetBinding (SfListView.ItemsSourceProperty, "StudentListShow");
            contentGrid.Children.Add (_listview);
            rootGrid.Children.Add (contentGrid);

            // The spinner spans both root rows and is added last, so it is centred on the whole
            // page and drawn above everything. Binding IsVisible to IsLoading as well as IsRunning
            // removes it from view entirely when loading ends.
            var loadingIndicator = new ActivityIndicator {
                Color = Color.FromRgb (76, 109, 212),
                HeightRequest = 50,
                WidthRequest = 50,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow (loadingIndicator, 0);
            Grid.SetRowSpan (loadingIndicator, 2);
            loadingIndicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsLoading");
            loadingIndicator.SetBinding (VisualElement.IsVisibleProperty, "IsLoading");
            rootGrid.Children.Add (loadingIndicator);

            // Content is assigned only after the full tree is built, so the page receives the
            // complete layout in one step.
            Content = rootGrid;
        }
    }
}
