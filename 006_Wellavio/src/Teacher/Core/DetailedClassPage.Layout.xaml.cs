/*
 * Builds the class detail page in code: a class-info header bound to the view model, a two-column
 * swipeable student list, and a draggable radial menu.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRadialMenu.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public partial class DetailedClassPage : ContentPageBase<DetailedClassViewModel>
    {
        private DetailedClassPage _page;
        private Grid _main;
        private Grid _menuContainer;
        private Grid _smallGrid;
        private ColorChangableButton _workButton;
        private SfListView listView;
        private DataTemplate RightSwipeTemplate;
        private SfRadialMenu _menu;

        /// <summary>
        /// Each menu button carries its action name in StyleId. Named fields are registered in the
        /// page's name scope, and StyleId falls back to the name only when unset.
        /// </summary>
        private void InitializeComponent()
        {
            _page = this;

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("intToVisiblityConverter", new IntToVisiblityConverter());

            var menuItemContainerStyle = new Style(typeof(ColorChangableButton));
            menuItemContainerStyle.Setters.Add(new Setter { Property = XFShapeView.ShapeView.ShapeTypeProperty, Value = XFShapeView.ShapeType.Box });
            menuItemContainerStyle.Setters.Add(new Setter { Property = XFShapeView.ShapeView.ColorProperty, Value = Color.FromHex("#45BEF3") });
            menuItemContainerStyle.Setters.Add(new Setter { Property = ColorChangableButton.PressColorProperty, Value = Color.FromHex("#FF9D25") });
            menuItemContainerStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            menuItemContainerStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            menuItemContainerStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = MENU_ITEM_HEIGHT });
            menuItemContainerStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = MENU_ITEM_WIDTH });
            menuItemContainerStyle.Setters.Add(new Setter { Property = ColorChangableButton.AutoCornerRadiusProperty, Value = true });
            resources.Add("menuItemContainerStyle", menuItemContainerStyle);

            var menuItemContentStyle = new Style(typeof(Label));
            menuItemContentStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            menuItemContentStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 17d });
            menuItemContentStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            menuItemContentStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            resources.Add("menuItemContentStyle", menuItemContentStyle);

            var studentTemplateLoader = new StudentTemplateLoader { root = this };
            var studentTemplate = new DataTemplate(studentTemplateLoader.LoadDataTemplate);
            studentTemplateLoader.parentValues = new object[] { studentTemplate, resources, this };
            resources.Add("_studentTemplate", studentTemplate);

            var addButtonTemplateLoader = new AddButtonTemplateLoader { root = this };
            var addButtonTemplate = new DataTemplate(addButtonTemplateLoader.LoadDataTemplate);
            addButtonTemplateLoader.parentValues = new object[] { addButtonTemplate, resources, this };
            resources.Add("_addButtonTemplate", addButtonTemplate);

            var templateSelector = new AdditableListDataTemplateSelector
            {
                NormalTemplate = studentTemplate,
                AddButtonTemplate = addButtonTemplate
            };
            resources.Add("_templateSelector", templateSelector);

            object LoadImage(string file) => new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(file);

            _main = new Grid { RowSpacing = 0 };
            _main.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4, GridUnitType.Star) });
            _main.RowDefinitions.Add(new RowDefinition { Height = new GridLength(7.5, GridUnitType.Star) });

            var centerContainer = new Grid { Margin = new Thickness(0, MENU_ITEM_HEIGHT, 0, 0) };

            var classCover = new FFImageLoading.Forms.CachedImage();
            classCover.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, Aspect.Fill);
            classCover.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, LoadImage("classBack.png"));
            centerContainer.Children.Add(classCover);

            _menuContainer = new Grid
            {
                RowSpacing = 2,
                Margin = new Thickness(0, 8, 0, 0)
            };
            _menuContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.9, GridUnitType.Star) });
            _menuContainer.RowDefinitions.Add(new RowDefinition());
            _menuContainer.RowDefinitions.Add(new RowDefinition());
            _menuContainer.RowDefinitions.Add(new RowDefinition());
            _menuContainer.RowDefinitions.Add(new RowDefinition());
            _menuContainer.RowDefinitions.Add(new RowDefinition());
            _menuContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            _menuContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.9, GridUnitType.Star) });
            _menuContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3.5, GridUnitType.Star) });
            _menuContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            _menuContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.9, GridUnitType.Star) });

            Grid CreateInfoRow(int row, string caption, string valuePath, out Label valueLabel)
            {
                var rowGrid = new Grid
                {
                    Margin = new OnIdiom<Thickness> { Default = new Thickness(0), Tablet = new Thickness(80, 0, 0, 0) }
                };
                Grid.SetRow(rowGrid, row);
                Grid.SetColumn(rowGrid, 1);
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition());
                rowGrid.Children.Add(new Label { FontSize = 15, TextColor = Color.White, Text = caption });
                valueLabel = new Label { FontSize = 15, TextColor = Color.White };
                valueLabel.SetBinding(Label.TextProperty, valuePath);
                Grid.SetColumn(valueLabel, 1);
                rowGrid.Children.Add(valueLabel);
                return rowGrid;
            }

            var schoolMessageContainer = CreateInfoRow(1, "学校：", "ClassInfo.SchoolName", out _);
            Grid.SetColumnSpan(schoolMessageContainer, 2);
            _menuContainer.Children.Add(schoolMessageContainer);

            var classMessageContainer = CreateInfoRow(2, "班级：", "ClassInfo.ClassName", out var classNameLabel);
            Grid.SetColumnSpan(classMessageContainer, 2);
            classNameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            classNameLabel.MaxLines = 1;
            _menuContainer.Children.Add(classMessageContainer);

            var bookMessageContainer = CreateInfoRow(3, "课程：", "ClassInfo.CurrentBook", out _);
            Grid.SetColumnSpan(bookMessageContainer, 2);
            _menuContainer.Children.Add(bookMessageContainer);

            var pointsMessageContainer = CreateInfoRow(4, "积分：", "ClassInfo.Points", out _);
            _menuContainer.Children.Add(pointsMessageContainer);

            var rankingMessageContainer = CreateInfoRow(5, "排名：", "ClassInfo.Ranking", out _);
            _menuContainer.Children.Add(rankingMessageContainer);

            _smallGrid = new Grid { ColumnSpacing = 13 };
            Grid.SetRow(_smallGrid, 4);
            Grid.SetColumn(_smallGrid, 1);
            Grid.SetColumnSpan(_smallGrid, 2);
            _smallGrid.SetBinding(VisualElement.IsVisibleProperty, "CanEdit");
            _smallGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _smallGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            _workButton = new ColorChangableButton { ScaleFactor = 0.8 };
            _workButton.SetValue(XFShapeView.ShapeView.ColorProperty, Color.FromHex("#45BEF3"));
            _workButton.SetValue(XFShapeView.ShapeView.ShapeTypeProperty, XFShapeView.ShapeType.Box);
            _workButton.SetValue(ColorChangableButton.AutoCornerRadiusProperty, true);
            _workButton.SetBinding(ColorChangableButton.CommandProperty, "SendHomeworkCommand");
            _workButton.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            var workButtonLabel = new Label
            {
                Text = "布置练习",
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(9, 1.5)
            };
            _workButton.SetValue(ContentView.ContentProperty, workButtonLabel);
            _smallGrid.Children.Add(_workButton);

            var classMessageButton = new AnimateImageButton();
            Grid.SetColumn(classMessageButton, 1);
            classMessageButton.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, LoadImage("educationalNews.png"));
            classMessageButton.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, Aspect.AspectFit);
            classMessageButton.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            classMessageButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            classMessageButton.SetBinding(AnimateImageButton.CommandProperty, "ClassMessageCommand");
            classMessageButton.SetValue(VisualElement.HeightRequestProperty, 25d);
            _smallGrid.Children.Add(classMessageButton);

            _menuContainer.Children.Add(_smallGrid);
            centerContainer.Children.Add(_menuContainer);
            _main.Children.Add(centerContainer);

            var listContainer = new Grid { BackgroundColor = Color.FromHex("#CFDCF5") };
            Grid.SetRow(listContainer, 1);

            listView = new SfListView
            {
                Margin = new Thickness(0, 5),
                ItemSpacing = new Thickness(5),
                AllowSwiping = true,
                SwipeThreshold = MENU_ITEM_HEIGHT,
                SwipeOffset = 100,
                SelectionBackgroundColor = Color.Transparent
            };
            listView.SetBinding(SfListView.SelectedItemProperty, "LastTappedStudent", BindingMode.TwoWay);
            listView.SetBinding(SfListView.ItemsSourceProperty, "StudentList");
            listView.SwipeStarted += SfListView_SwipeStarted;
            listView.ItemTemplate = templateSelector;
            listView.ItemSize = new OnIdiom<double> { Default = 85, Tablet = 105, Desktop = 120 };
            listView.LayoutManager = new GridLayout { SpanCount = 2 };

            var itemTappedBehavior = new EventToCommandBehavior();
            itemTappedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "ItemTapped");
            itemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "ItemTappedCommand");
            listView.Behaviors.Add(itemTappedBehavior);

            var rightSwipeTemplateLoader = new RightSwipeTemplateLoader { root = this };
            RightSwipeTemplate = new DataTemplate(rightSwipeTemplateLoader.LoadDataTemplate);
            rightSwipeTemplateLoader.parentValues = new object[] { RightSwipeTemplate, listView, listContainer, _main, this };
            listView.RightSwipeTemplate = RightSwipeTemplate;
            listContainer.Children.Add(listView);

            var loadingIndicator = new ActivityIndicator
            {
                Color = Color.FromHex("#4C6DD4"),
                HeightRequest = 50,
                WidthRequest = 50,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            listContainer.Children.Add(loadingIndicator);
            _main.Children.Add(listContainer);

            _menu = new SfRadialMenu
            {
                AnimationDuration = 10,
                IsDragEnabled = true,
                EnableCenterButtonAnimation = true,
                LayoutType = Syncfusion.SfRadialMenu.XForms.LayoutType.Custom,
                EnableRotation = false,
                RimColor = Color.Transparent,
                SelectionColor = Color.Transparent,
                CenterButtonFontSize = 22,
                CenterButtonBorderColor = Color.FromHex("#FF9D25"),
                CenterButtonBackgroundColor = Color.FromHex("#FF9D25"),
                CenterButtonText = "\uE713",
                CenterButtonBackText = "\uE72B",
                CenterButtonFontFamily = "Segoe MDL2 Assets.ttf",
                CenterButtonBackFontFamily = "Segoe MDL2 Assets.ttf",
                RimRadius = new OnPlatform<double> { Android = 100, iOS = 130 },
                CenterButtonRadius = new OnPlatform<double> { Android = 24, iOS = 22 },
                VisibleSegmentsCount = new OnPlatform<int> { Android = 22, iOS = 12 }
            };
            Grid.SetRowSpan(_menu, 2);
            _menu.DragEnd += _menu_DragEnd;
            _menu.Opened += _menu_Opened;
            _menu.Closed += _menu_Closed;
            _menu.SetBinding(VisualElement.IsVisibleProperty, "CanEdit");

            SfRadialMenuItem CreateMenuItem(string action, string text, int androidSegment, int iosSegment)
            {
                var button = new ColorChangableButton { Style = menuItemContainerStyle };
                button.Tapped += MenuItem_Tapped;
                button.StyleId = action;
                var content = new Label { Text = text, Style = menuItemContentStyle };
                button.SetValue(ContentView.ContentProperty, content);
                return new SfRadialMenuItem
                {
                    ItemWidth = MENU_ITEM_WIDTH,
                    ItemHeight = MENU_ITEM_HEIGHT,
                    SegmentIndex = new OnPlatform<int> { Android = androidSegment, iOS = iosSegment },
                    View = button
                };
            }

            _menu.Items.Add(CreateMenuItem("Mistake", "错题", 3, 1));
            _menu.Items.Add(CreateMenuItem("History", "历史", 1, 0));
            _menu.Items.Add(CreateMenuItem("Report", "报告", 21, 11));
            _menu.Items.Add(CreateMenuItem("Upgrade", "升班", 8, 5));
            _menu.Items.Add(CreateMenuItem("Transfer", "转让", 10, 6));
            _menu.Items.Add(CreateMenuItem("Delete", "删除", 12, 7));
            _menu.Items.Add(CreateMenuItem("Rename", "改名", 14, 9));
            _main.Children.Add(_menu);

            var backButton = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = MENU_ITEM_HEIGHT,
                WidthRequest = MENU_ITEM_HEIGHT
            };
            backButton.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, LoadImage("blueLeft.png"));
            backButton.SetBinding(AnimateImageButton.CommandProperty, "BackCommand");
            _main.Children.Add(backButton);

            var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);

            void RegisterElement(string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId == null)
                {
                    element.StyleId = name;
                }
            }

            RegisterElement("_page", this);
            RegisterElement("_main", _main);
            RegisterElement("_menuContainer", _menuContainer);
            RegisterElement("_smallGrid", _smallGrid);
            RegisterElement("_workButton", _workButton);
            RegisterElement("listView", listView);
            nameScope.RegisterName("RightSwipeTemplate", RightSwipeTemplate);
            RegisterElement("_menu", _menu);

            Content = _main;
        }
    }
}
