/*
 * Builds the message page in code; data triggers on bound values such as SelectMessagesType show
 * one panel at a time.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Wellavio.Shared.Control;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XFShapeView;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;

namespace Wellavio.Teacher.Core
{
    public partial class SuperEducationalNewsPage : ContentPageBase<SuperEducationalNewsViewModel>
    {
        /// <summary>
        /// Controls are stored in fields only after the whole tree is built.
        /// </summary>
        private void InitializeComponent()
        {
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
                    new RowDefinition { Height = GridLength.Star },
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
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = new GridLength(0.05, GridUnitType.Star) }
                }
            };

            var headerBar = new BoxView { BackgroundColor = Color.FromHex("#4C6ED4") };
            Grid.SetColumnSpan(headerBar, 3);
            headerGrid.Children.Add(headerBar);

            var crownImage = new Image
            {
                BackgroundColor = Color.Transparent,
                Source = "super_crown_part.png",
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetColumnSpan(crownImage, 3);
            headerGrid.Children.Add(crownImage);

            var closeButton = new Grid
            {
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent
            };
            Grid.SetRowSpan(closeButton, 2);
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClosedCommand");
            closeButton.GestureRecognizers.Add(closeTap);
            closeButton.Children.Add(new Image
            {
                Source = "whiteLeft.png",
                HeightRequest = 18,
                Margin = new Thickness(5),
                WidthRequest = 18
            });
            headerGrid.Children.Add(closeButton);

            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                Text = "消息列表"
            };
            Grid.SetRowSpan(titleLabel, 2);
            Grid.SetColumn(titleLabel, 1);
            headerGrid.Children.Add(titleLabel);

            rootGrid.Children.Add(headerGrid);

            // Message type tabs
            var tabGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#4C6ED4"),
                ColumnSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(10) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(10) }
                }
            };
            Grid.SetRow(tabGrid, 2);

            var tabBar = new BoxView
            {
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 10,
                Color = Color.FromHex("#7696DE")
            };
            Grid.SetColumnSpan(tabBar, 4);
            tabGrid.Children.Add(tabBar);

            var adminTab = new ShapeView
            {
                Color = Color.FromHex("#EDEDED"),
                Margin = new Thickness(0, -10, 0, 10),
                CornerRadius = 10
            };
            Grid.SetColumn(adminTab, 1);
            var adminTabTap = new TapGestureRecognizer { CommandParameter = "0" };
            adminTabTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnSelectTabCommand");
            adminTab.GestureRecognizers.Add(adminTabTap);
            adminTab.Triggers.Add(new DataTrigger(typeof(ShapeView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#7696DE") } }
            });
            var adminTabLabel = new Label
            {
                Text = "教务管理",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Color.Black
            };
            adminTabLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#587AD7") } }
            });
            adminTab.Content = adminTabLabel;
            tabGrid.Children.Add(adminTab);

            var teacherTab = new ShapeView
            {
                Color = Color.FromHex("#7696DE"),
                Margin = new Thickness(0, -10, 0, 10),
                CornerRadius = 10
            };
            Grid.SetColumn(teacherTab, 2);
            var teacherTabTap = new TapGestureRecognizer { CommandParameter = "1" };
            teacherTabTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnSelectTabCommand");
            teacherTab.GestureRecognizers.Add(teacherTabTap);
            teacherTab.Triggers.Add(new DataTrigger(typeof(ShapeView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#EDEDED") } }
            });
            var teacherTabLabel = new Label
            {
                Text = "教师消息",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                TextColor = Color.FromHex("#587AD7")
            };
            teacherTabLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black } }
            });
            teacherTab.Content = teacherTabLabel;
            tabGrid.Children.Add(teacherTab);

            rootGrid.Children.Add(tabGrid);

            // Teacher messages
            var teacherView = new ContentView { IsVisible = false };
            Grid.SetRow(teacherView, 1);
            teacherView.Triggers.Add(new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "1",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var teacherGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#EDEDED"),
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(60) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) }
                }
            };

            var searchFrame = new ShapeView
            {
                Margin = new Thickness(20, 0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.White,
                CornerRadius = 5,
                BorderWidth = 1,
                BorderColor = Color.FromHex("#6699FF")
            };
            var searchGrid = new Grid { HeightRequest = 40 };

            var searchBar = new NoBorderEntry
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Placeholder = "name",
                PlaceholderColor = Color.FromHex("#CDCDCD"),
                Margin = new Thickness(10, -10),
                FontSize = 18,
                TextColor = Color.Black,
                BackgroundColor = Color.Transparent,
                VerticalTextAlignment = TextAlignment.Center
            };
            searchBar.TextChanged += NullText_Completed;
            searchGrid.Children.Add(searchBar);

            var searchButton = new AnimateImageButton
            {
                Source = "super_search_m.png",
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 25,
                Margin = new Thickness(10, 5)
            };
            searchButton.Tapped += SelectTeacher;
            searchGrid.Children.Add(searchButton);

            searchFrame.Content = searchGrid;
            teacherGrid.Children.Add(searchFrame);

            var listview = new SfListView
            {
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                ItemSize = 55,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0)
            };
            Grid.SetRow(listview, 1);
            listview.SetBinding(SfListView.ItemsSourceProperty, "TeacherInfos");
            var teacherInfoLoader = new TeacherInfoTemplate { root = this };
            var teacherInfoTemplate = new DataTemplate(teacherInfoLoader.LoadDataTemplate);
            teacherInfoLoader.parentValues = new object[] { teacherInfoTemplate, listview, teacherGrid, teacherView, rootGrid, this };
            listview.ItemTemplate = teacherInfoTemplate;
            teacherGrid.Children.Add(listview);

            teacherView.Content = teacherGrid;
            rootGrid.Children.Add(teacherView);

            // Educational news
            var educationView = new ContentView { IsVisible = false };
            Grid.SetRow(educationView, 1);
            educationView.Triggers.Add(new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("SelectMessagesType"),
                Value = "0",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var educationGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#EDEDED"),
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(50) },
                    new RowDefinition { Height = new GridLength(8, GridUnitType.Star) }
                }
            };

            var typeGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var subscribeButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Box,
                Color = Color.FromHex("#7696DE")
            };
            subscribeButton.SetBinding(ColorChangableButton.CommandProperty, "SelectTypeCommand");
            subscribeButton.SetValue(ColorChangableButton.CommandParameterProperty, "0");
            subscribeButton.Triggers.Add(new DataTrigger(typeof(ColorChangableButton))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "0",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#EDEDED") } }
            });
            var subscribeLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 18,
                Text = "订阅",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            subscribeLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "0",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black } }
            });
            subscribeButton.Content = subscribeLabel;
            typeGrid.Children.Add(subscribeButton);

            var adminInfoButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Box,
                Color = Color.FromHex("#7696DE")
            };
            Grid.SetColumn(adminInfoButton, 1);
            adminInfoButton.SetBinding(ColorChangableButton.CommandProperty, "SelectTypeCommand");
            adminInfoButton.SetValue(ColorChangableButton.CommandParameterProperty, "1");
            adminInfoButton.Triggers.Add(new DataTrigger(typeof(ColorChangableButton))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "1",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#EDEDED") } }
            });
            var adminInfoLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 18,
                Text = "教务信息",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            adminInfoLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black } }
            });
            adminInfoButton.Content = adminInfoLabel;
            typeGrid.Children.Add(adminInfoButton);

            var historyButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Box,
                Color = Color.FromHex("#7696DE")
            };
            Grid.SetColumn(historyButton, 2);
            historyButton.SetBinding(ColorChangableButton.CommandProperty, "SelectTypeCommand");
            historyButton.SetValue(ColorChangableButton.CommandParameterProperty, "2");
            historyButton.Triggers.Add(new DataTrigger(typeof(ColorChangableButton))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "2",
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#EDEDED") } }
            });
            var historyLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 18,
                Text = "历史记录",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            historyLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "2",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black } }
            });
            historyButton.Content = historyLabel;
            typeGrid.Children.Add(historyButton);

            educationGrid.Children.Add(typeGrid);

            var waitedFromList = new ListView
            {
                BackgroundColor = Color.FromHex("#EDEDED"),
                IsVisible = false,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                SeparatorVisibility = SeparatorVisibility.Default,
                Margin = new Thickness(10),
                SeparatorColor = Color.FromHex("#EDEDED"),
                RowHeight = 50,
                SelectionMode = ListViewSelectionMode.None
            };
            Grid.SetRow(waitedFromList, 1);
            waitedFromList.SetBinding(ListView.ItemsSourceProperty, "WaitedFrom");
            waitedFromList.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.ListView.SeparatorStyleProperty, Xamarin.Forms.PlatformConfiguration.iOSSpecific.SeparatorStyle.FullWidth);
            waitedFromList.Triggers.Add(new DataTrigger(typeof(ListView))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "0",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            var waitedFromLoader = new WaitedFromTemplate { root = this };
            var waitedFromTemplate = new DataTemplate(waitedFromLoader.LoadDataTemplate);
            waitedFromLoader.parentValues = new object[] { waitedFromTemplate, waitedFromList, educationGrid, educationView, rootGrid, this };
            waitedFromList.ItemTemplate = waitedFromTemplate;
            educationGrid.Children.Add(waitedFromList);

            var classAdminList = new ListView
            {
                BackgroundColor = Color.FromHex("#EDEDED"),
                IsVisible = false,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                SeparatorVisibility = SeparatorVisibility.Default,
                Margin = new Thickness(10),
                SeparatorColor = Color.FromHex("#EDEDED"),
                RowHeight = 50,
                SelectionMode = ListViewSelectionMode.None
            };
            Grid.SetRow(classAdminList, 1);
            classAdminList.SetBinding(ListView.ItemsSourceProperty, "ClassAdminMessages");
            classAdminList.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.ListView.SeparatorStyleProperty, Xamarin.Forms.PlatformConfiguration.iOSSpecific.SeparatorStyle.FullWidth);
            classAdminList.Triggers.Add(new DataTrigger(typeof(ListView))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "1",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            var classAdminLoader = new ClassAdminMessageTemplate { root = this };
            var classAdminTemplate = new DataTemplate(classAdminLoader.LoadDataTemplate);
            classAdminLoader.parentValues = new object[] { classAdminTemplate, classAdminList, educationGrid, educationView, rootGrid, this };
            classAdminList.ItemTemplate = classAdminTemplate;
            educationGrid.Children.Add(classAdminList);

            var historyGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#EDEDED"),
                IsVisible = false
            };
            Grid.SetRow(historyGrid, 1);
            historyGrid.Triggers.Add(new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("SelectEducationalNewsType"),
                Value = "2",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var periodGrid = new Grid
            {
                RowSpacing = 10,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition()
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var lastButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Triangle,
                Margin = new Thickness(5, 5, 0, 5),
                Color = Color.FromHex("#45BEF3"),
                AnchorX = 0.5,
                AnchorY = 0.5,
                Rotation = -90,
                WidthRequest = 30,
                HeightRequest = 20,
                ScaleFactor = 0.8
            };
            lastButton.SetBinding(ColorChangableButton.CommandProperty, "LastTabCommand");
            periodGrid.Children.Add(lastButton);

            var periodLabel = new Label
            {
                TextColor = Color.FromHex("#2FA2E2"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                Margin = new Thickness(0, 5)
            };
            Grid.SetColumn(periodLabel, 1);
            periodLabel.SetBinding(Label.TextProperty, "Title");
            periodGrid.Children.Add(periodLabel);

            var nextButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Triangle,
                Margin = new Thickness(0, 5, 5, 5),
                Color = Color.FromHex("#45BEF3"),
                AnchorX = 0.5,
                AnchorY = 0.5,
                Rotation = 90,
                WidthRequest = 30,
                HeightRequest = 20,
                ScaleFactor = 0.8
            };
            Grid.SetColumn(nextButton, 2);
            nextButton.SetBinding(ColorChangableButton.CommandProperty, "NextTabCommand");
            periodGrid.Children.Add(nextButton);

            var dottedLine = new Image
            {
                Source = "white_dottedline.png",
                Aspect = Aspect.Fill,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Fill,
                HeightRequest = 1
            };
            Grid.SetColumnSpan(dottedLine, 3);
            periodGrid.Children.Add(dottedLine);

            var listsGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(listsGrid, 1);
            Grid.SetColumnSpan(listsGrid, 3);

            var cardList = new ListView
            {
                Margin = new Thickness(15, 5),
                RowHeight = 80,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                SeparatorColor = Color.Black,
                SelectionMode = ListViewSelectionMode.None,
                IsVisible = false,
                BackgroundColor = Color.Transparent
            };
            cardList.SetBinding(ListView.ItemsSourceProperty, "VipCardList");
            cardList.ItemTapped += _newsList_ItemTapped;
            cardList.Triggers.Add(new DataTrigger(typeof(ListView))
            {
                Binding = new Binding("ShowSatuts"),
                Value = "3",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            var vipCardLoader = new VipCardTemplate { root = this };
            var vipCardTemplate = new DataTemplate(vipCardLoader.LoadDataTemplate);
            vipCardLoader.parentValues = new object[] { vipCardTemplate, cardList, listsGrid, periodGrid, historyGrid, educationGrid, educationView, rootGrid, this };
            cardList.ItemTemplate = vipCardTemplate;
            listsGrid.Children.Add(cardList);

            var newsList = new ListView
            {
                Margin = new Thickness(15, 5),
                RowHeight = 62,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                SeparatorColor = Color.Black,
                SelectionMode = ListViewSelectionMode.None,
                BackgroundColor = Color.Transparent
            };
            newsList.SetBinding(ListView.ItemsSourceProperty, "ShowNewsList");
            newsList.ItemTapped += _newsList_ItemTapped;
            newsList.Triggers.Add(new DataTrigger(typeof(ListView))
            {
                Binding = new Binding("ShowSatuts"),
                Value = "3",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            var newsLoader = new NewsTemplate { root = this };
            var newsTemplate = new DataTemplate(newsLoader.LoadDataTemplate);
            newsLoader.parentValues = new object[] { newsTemplate, newsList, listsGrid, periodGrid, historyGrid, educationGrid, educationView, rootGrid, this };
            newsList.ItemTemplate = newsTemplate;
            listsGrid.Children.Add(newsList);

            periodGrid.Children.Add(listsGrid);
            historyGrid.Children.Add(periodGrid);
            educationGrid.Children.Add(historyGrid);

            educationView.Content = educationGrid;
            rootGrid.Children.Add(educationView);

            _page = this;
            _searchBar = searchBar;
            _listview = listview;
            _cardList = cardList;
            _newsList = newsList;

            Content = rootGrid;
        }
    }


}
