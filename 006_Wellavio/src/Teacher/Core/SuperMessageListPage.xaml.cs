/*
 * Builds the message page layout in code, where a SelectMessagesType of "0" or "1" shows the
 * message or class list.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
    public partial class SuperMessageListPage : ContentPageBase<SuperMessageListViewModel>
    {
        /// <summary>
        /// Also assigns the _page, _main, _list, _searchBar and _listview fields.
        /// </summary>
        private void InitializeComponent()
        {
            _page = this;
            BackgroundColor = Color.FromHex("#EDEDED");

            Resources.Add(new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Default, typeof(Label)) },
                    new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("DefaultTextColor") }
                }
            });
            Resources.Add(new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Grid.RowSpacingProperty, Value = 0d },
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d }
                }
            });
            Resources.Add(new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 5, 0, 0) },
                    new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(40, 0, 0, 0) }
                }
            });
            Resources.Add("_listLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#000000") },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) }
                }
            });

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(5.25, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.63, GridUnitType.Star) }
                }
            };

            // Header
            var headerGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#7696DE"),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.05, GridUnitType.Star) }
                }
            };
            Grid.SetRow(headerGrid, 0);

            var headerBackground = new BoxView { BackgroundColor = Color.FromHex("#4C6ED4") };
            Grid.SetRow(headerBackground, 0);
            Grid.SetColumn(headerBackground, 0);
            Grid.SetColumnSpan(headerBackground, 3);
            headerGrid.Children.Add(headerBackground);

            var crownImage = new Image
            {
                BackgroundColor = Color.Transparent,
                Source = "super_crown_part.png",
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRow(crownImage, 0);
            Grid.SetColumnSpan(crownImage, 3);
            headerGrid.Children.Add(crownImage);

            var backGrid = new Grid
            {
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent
            };
            Grid.SetRow(backGrid, 0);
            Grid.SetRowSpan(backGrid, 2);
            Grid.SetColumn(backGrid, 0);
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ClosedCommand"));
            backGrid.GestureRecognizers.Add(backTap);
            backGrid.Children.Add(new Image
            {
                Source = "whiteLeft.png",
                HeightRequest = 18,
                Margin = new Thickness(5),
                WidthRequest = 18
            });
            headerGrid.Children.Add(backGrid);

            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Text = "消息列表"
            };
            Grid.SetRow(titleLabel, 0);
            Grid.SetRowSpan(titleLabel, 2);
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            rootGrid.Children.Add(headerGrid);

            // Tabs
            var tabGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#4C6ED4"),
                ColumnSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(10) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(10) }
                }
            };
            Grid.SetRow(tabGrid, 2);

            var tabStrip = new BoxView
            {
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 10,
                Color = Color.FromHex("#7696DE")
            };
            Grid.SetColumnSpan(tabStrip, 4);
            tabGrid.Children.Add(tabStrip);

            var messageTab = new ShapeView
            {
                Color = Color.White,
                Margin = new Thickness(0, -10, 0, 10),
                CornerRadius = 10f
            };
            Grid.SetColumn(messageTab, 1);
            var messageTabTap = new TapGestureRecognizer { CommandParameter = "0" };
            messageTabTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OnSelectTabCommand"));
            messageTab.GestureRecognizers.Add(messageTabTap);
            messageTab.Triggers.Add(new DataTrigger(typeof(ShapeView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#7696DE") } }
            });
            var messageTabLabel = new Label
            {
                Text = "消息",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Color.Black
            };
            messageTabLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#587AD7") } }
            });
            messageTab.Content = messageTabLabel;
            tabGrid.Children.Add(messageTab);

            var classTab = new ShapeView
            {
                Color = Color.FromHex("#7696DE"),
                Margin = new Thickness(0, -10, 0, 10),
                CornerRadius = 10f
            };
            Grid.SetColumn(classTab, 2);
            var classTabTap = new TapGestureRecognizer { CommandParameter = "1" };
            classTabTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OnSelectTabCommand"));
            classTab.GestureRecognizers.Add(classTabTap);
            classTab.Triggers.Add(new DataTrigger(typeof(ShapeView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#EDEDED") } }
            });
            var classTabLabel = new Label
            {
                Text = "班级",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Color.FromHex("#587AD7")
            };
            classTabLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black } }
            });
            classTab.Content = classTabLabel;
            tabGrid.Children.Add(classTab);

            rootGrid.Children.Add(tabGrid);

            // Message tab
            var messageView = new ContentView { IsVisible = false };
            Grid.SetRow(messageView, 1);
            messageView.Triggers.Add(new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "0",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            _main = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = Color.White
            };

            _list = new SfListView
            {
                Margin = new Thickness(3),
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                ItemSize = 58,
                ItemSpacing = new Thickness(2),
                BackgroundColor = Color.White,
                AllowSwiping = true,
                SwipeThreshold = 30,
                SwipeOffset = 60
            };
            _list.SetBinding(SfListView.ItemsSourceProperty, new Binding("MessageList", source: GlobalData.Current));

            var messageItemLoader = new MessageItemTemplateLoader { root = this };
            var messageItemTemplate = new DataTemplate(messageItemLoader.LoadDataTemplate);
            messageItemLoader.parentValues = new object[] { messageItemTemplate, _list, _main, messageView, rootGrid, this };
            _list.ItemTemplate = messageItemTemplate;

            var messageSwipeLoader = new MessageSwipeTemplateLoader { root = this };
            var messageSwipeTemplate = new DataTemplate(messageSwipeLoader.LoadDataTemplate);
            messageSwipeLoader.parentValues = new object[] { messageSwipeTemplate, _list, _main, messageView, rootGrid, this };
            _list.RightSwipeTemplate = messageSwipeTemplate;

            _main.Children.Add(_list);

            var emptyMessageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                TextColor = Color.DarkGray,
                Margin = new Thickness(20, 0)
            };
            emptyMessageLabel.SetBinding(Label.TextProperty, new Binding("Message"));
            emptyMessageLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowMessage"));
            _main.Children.Add(emptyMessageLabel);

            messageView.Content = _main;
            rootGrid.Children.Add(messageView);

            // Class tab
            var classView = new ContentView { IsVisible = false };
            Grid.SetRow(classView, 1);
            classView.Triggers.Add(new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var classGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(60) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) }
                }
            };

            var searchGrid = new Grid { Padding = new Thickness(15, 0) };
            Grid.SetRow(searchGrid, 0);

            var searchFrame = new ShapeView
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.White,
                CornerRadius = 5f,
                BorderWidth = 1f,
                BorderColor = Color.FromHex("#6699FF")
            };

            var searchContent = new Grid { HeightRequest = 35 };

            _searchBar = new NoBorderEntry
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Placeholder = @"class",
                PlaceholderColor = Color.FromHex("#CDCDCD"),
                Margin = new Thickness(10, -10),
                FontSize = 18,
                TextColor = Color.Black,
                BackgroundColor = Color.Transparent,
                VerticalTextAlignment = TextAlignment.Center
            };
            _searchBar.TextChanged += NullText_Completed;
            _searchBar.Completed += SelectClass;
            searchContent.Children.Add(_searchBar);

            var searchButton = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.End,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 25,
                Margin = new Thickness(10, 5)
            };
            searchButton.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, ImageSource.FromFile("super_search_m.png"));
            searchButton.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, Aspect.AspectFit);
            searchButton.Tapped += SelectClass;
            searchContent.Children.Add(searchButton);

            searchFrame.Content = searchContent;
            searchGrid.Children.Add(searchFrame);
            classGrid.Children.Add(searchGrid);

            _listview = new SfListView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.FromHex("#EDEDED"),
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                SelectionBackgroundColor = Color.Transparent,
                GroupHeaderSize = 60,
                ItemSize = 60,
                IsStickyGroupHeader = true,
                AllowGroupExpandCollapse = true
            };
            Grid.SetRow(_listview, 1);
            _listview.SetBinding(SfListView.ItemsSourceProperty, new Binding("ClassList"));

            var classDataSource = new Syncfusion.DataSource.DataSource();
            classDataSource.GroupDescriptors.Add(new GroupDescriptor { PropertyName = "ClassInfo" });
            _listview.SetValue(SfListView.DataSourceProperty, classDataSource);

            var classGroupHeaderLoader = new ClassGroupHeaderTemplateLoader { root = this };
            var classGroupHeaderTemplate = new DataTemplate(classGroupHeaderLoader.LoadDataTemplate);
            classGroupHeaderLoader.parentValues = new object[] { classGroupHeaderTemplate, _listview, classGrid, classView, rootGrid, this };
            _listview.GroupHeaderTemplate = classGroupHeaderTemplate;

            var classItemLoader = new ClassItemTemplateLoader { root = this };
            var classItemTemplate = new DataTemplate(classItemLoader.LoadDataTemplate);
            classItemLoader.parentValues = new object[] { classItemTemplate, _listview, classGrid, classView, rootGrid, this };
            _listview.ItemTemplate = classItemTemplate;

            classGrid.Children.Add(_listview);

            classView.Content = classGrid;
            rootGrid.Children.Add(classView);

            Content = rootGrid;
        }
    }
}
