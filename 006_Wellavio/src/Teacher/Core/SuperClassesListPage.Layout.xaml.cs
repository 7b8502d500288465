/*
 * Builds the page's UI in code: shared styles, a top bar whose controls bind to view-model
 * commands, a seven-column header, a list bound to TeacherListInfo and a loading spinner.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;
using FFImageLoading.Forms;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SuperClassesListPage : ContentPageBase<SuperClassesListViewModel>
    {
        private SuperClassesListPage _page;
        private SfListView _listview1;

        private void InitializeComponent()
        {
            _page = this;

            #region 资源
            Resources.Add("itemHeightConverter", new ItemHeightConverter());

            Resources.Add(new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Default, typeof(Label)) },
                    new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("DefaultTextColor") },
                }
            });

            Resources.Add(new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Grid.RowSpacingProperty, Value = 0d },
                    new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d },
                }
            });

            Style headerStyle = new Style(typeof(ShapeView))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#EDEDED") },
                    new Setter { Property = ShapeView.BorderWidthProperty, Value = 1f },
                    new Setter { Property = ShapeView.BorderColorProperty, Value = Color.FromHex("#CCCCCC") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = new Binding("ShapeViewHeight", source: _page) },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                }
            };
            Resources.Add("_header", headerStyle);

            Style headerLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.CharacterSpacingProperty, Value = 2d },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.CharacterWrap },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                }
            };
            Resources.Add("_headerLabel", headerLabelStyle);

            Style boxviewBaseStyle = new Style(typeof(BoxView))
            {
                Setters =
                {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d },
                }
            };
            Resources.Add("_boxviewBase", boxviewBaseStyle);

            Resources.Add("_shortBoxview", new Style(typeof(BoxView))
            {
                BasedOn = boxviewBaseStyle,
                Setters =
                {
                    new Setter { Property = BoxView.ColorProperty, Value = Color.FromHex("#CCCCCC") },
                }
            });

            Resources.Add("_dottedLineStyle", new Style(typeof(Image))
            {
                Setters =
                {
                    new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("super_dottedline_v.png") },
                    new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 1d },
                }
            });
            #endregion

            Grid rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(5.4, GridUnitType.Star) },
                }
            };

            #region 顶部栏
            Grid topGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#7696DE"),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(24) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.05, GridUnitType.Star) },
                }
            };
            Grid.SetRow(topGrid, 0);

            BoxView topBackground = new BoxView
            {
                BackgroundColor = Color.FromHex("#4C6ED4"),
            };
            Grid.SetRow(topBackground, 0);
            Grid.SetRowSpan(topBackground, 2);
            Grid.SetColumn(topBackground, 0);
            Grid.SetColumnSpan(topBackground, 3);
            topGrid.Children.Add(topBackground);

            Image crownImage = new Image
            {
                BackgroundColor = Color.Transparent,
                Source = "super_crown_part.png",
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
            };
            Grid.SetRow(crownImage, 1);
            Grid.SetColumn(crownImage, 2);
            topGrid.Children.Add(crownImage);

            Grid backGrid = new Grid
            {
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
            };
            Grid.SetRow(backGrid, 1);
            Grid.SetRowSpan(backGrid, 2);
            Grid.SetColumn(backGrid, 0);
            TapGestureRecognizer backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClosedCommand");
            backGrid.GestureRecognizers.Add(backTap);
            backGrid.Children.Add(new Image
            {
                Source = "whiteLeft.png",
                HeightRequest = 18,
                Margin = new Thickness(5),
                WidthRequest = 18,
            });
            topGrid.Children.Add(backGrid);

            Grid titleGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                }
            };
            Grid.SetRow(titleGrid, 1);
            Grid.SetColumn(titleGrid, 1);
            Label titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Text = "我的教务组",
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            };
            Grid.SetRow(titleLabel, 0);
            titleGrid.Children.Add(titleLabel);
            Image teacherImage = new Image
            {
                Source = "super_top_teacher.png",
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
            };
            Grid.SetRow(teacherImage, 1);
            titleGrid.Children.Add(teacherImage);
            topGrid.Children.Add(titleGrid);

            Grid buttonGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                }
            };
            Grid.SetRow(buttonGrid, 1);
            Grid.SetColumn(buttonGrid, 2);

            AnimateImageButton newsButton = new AnimateImageButton();
            newsButton.SetValue(CachedImage.SourceProperty, ImageSource.FromFile("super_message.png"));
            newsButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            newsButton.SetBinding(AnimateImageButton.CommandProperty, "EducationalNewsCommand");
            buttonGrid.Children.Add(newsButton);

            ColorChangableButton manageButton = new ColorChangableButton();
            manageButton.SetValue(Grid.ColumnProperty, 1);
            manageButton.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            manageButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            manageButton.SetValue(ShapeView.ShapeTypeProperty, ShapeType.Box);
            manageButton.SetBinding(ColorChangableButton.CommandProperty, "TeacherManageCommand");
            manageButton.ScaleFactor = 0.8;
            manageButton.SetValue(ContentView.ContentProperty, new CachedImage
            {
                Source = ImageSource.FromFile("super_ellipses.png"),
                InputTransparent = true,
                HeightRequest = 30,
                WidthRequest = 30,
            });
            buttonGrid.Children.Add(manageButton);
            topGrid.Children.Add(buttonGrid);

            rootGrid.Children.Add(topGrid);
            #endregion

            #region 表头
            Grid headerGrid = new Grid
            {
                Margin = new Thickness(0),
            };
            Grid.SetRow(headerGrid, 1);

            string[] headerTitles = { "教师", "班级", "周练习量", "练习完成率", "练习正确率", "查看错题次数", "订阅人次" };
            for (int column = 0; column < headerTitles.Length; column++)
            {
                ShapeView header = new ShapeView
                {
                    Style = headerStyle,
                    Content = new Label
                    {
                        Text = headerTitles[column],
                        Style = headerLabelStyle,
                    },
                };
                Grid.SetColumn(header, column);
                headerGrid.Children.Add(header);
            }
            rootGrid.Children.Add(headerGrid);
            #endregion

            #region 列表
            Grid listGrid = new Grid
            {
                Margin = new Thickness(0),
            };
            Grid.SetRow(listGrid, 2);

            _listview1 = new SfListView
            {
                ItemSize = 100,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.SingleDeselect,
                BackgroundColor = Color.FromHex("#EDEDED"),
                ItemTemplate = new DataTemplate(LoadDataTemplate),
            };
            _listview1.SetBinding(SfListView.ItemsSourceProperty, "TeacherListInfo");
            listGrid.Children.Add(_listview1);
            rootGrid.Children.Add(listGrid);
            #endregion

            ActivityIndicator loadingIndicator = new ActivityIndicator
            {
                Color = Color.FromHex("#4C6DD4"),
                HeightRequest = 50,
                WidthRequest = 50,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetRow(loadingIndicator, 0);
            Grid.SetRowSpan(loadingIndicator, 3);
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
            rootGrid.Children.Add(loadingIndicator);

            Content = rootGrid;
        }
    }
}
