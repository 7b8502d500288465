/*
 * Builds the popup's layout in code: four white frames share one grid cell, each showing when
 * FramePageVisible, passed through the converter, matches its parameter "0" to "3".
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using XFShapeView;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    public partial class UserInformationsPage : PopupPageBase<UserInformationsViewModel>
    {
        /// <summary>
        /// The loading indicator is added last, so it spans every row and sits above the frames.
        /// </summary>
        private void InitializeComponent()
        {
            double mediumSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            double largeSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            Color captionColor = Color.FromHex("#2B5583");
            Color valueColor = Color.FromHex("#4984C4");
            Color dividerColor = Color.FromHex("#EDEDED");
            Color placeholderColor = Color.FromHex("#D1DCD8");

            var enumVisibleConverter = new EnumVisibleConverter();
            Resources = new ResourceDictionary();
            Resources.Add("enumVisibleConverter", enumVisibleConverter);
            SetValue(Page.BackgroundImageProperty, "userInfoBack.png");

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(6, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(5) },
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = new GridLength(5) }
                }
            };

            // Title bar
            TiltleImage = new CachedImage
            {
                HorizontalOptions = LayoutOptions.Center,
                Source = "winTitle.png",
                WidthRequest = 190,
                HeightRequest = 50
            };
            rootGrid.Children.Add(TiltleImage, 0, 3, 1, 2);

            var pageNameLabel = new Label
            {
                FontSize = 28,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            pageNameLabel.SetBinding(Label.TextProperty, "PageNameString");
            rootGrid.Children.Add(pageNameLabel, 0, 3, 1, 2);

            CloseImage = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.End,
                Source = "winClose.png",
                HeightRequest = 40,
                WidthRequest = 40
            };
            CloseImage.SetBinding(AnimateImageButton.CommandProperty, "ClosedCommand");
            rootGrid.Children.Add(CloseImage, 1, 1);

            // Page 0: user information
            var infoFrame = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(10)
            };
            infoFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("FramePageVisible", converter: enumVisibleConverter, converterParameter: "0"));

            var infoGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1.8, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(2, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) }
                }
            };

            var profileGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) }
                }
            };

            var headGrid = new Grid
            {
                Margin = new Thickness(5, 10, 0, 10),
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = new GridLength(40) }
                }
            };

            var headImage = new AnimateImageButton
            {
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(5)
            };
            headImage.SetBinding(CachedImage.SourceProperty, "Teacher.HeadImage");
            headImage.SetBinding(AnimateImageButton.CommandProperty, "SetHeaderCommand");
            headImage.Transformations.Add(new CircleTransformation());
            headGrid.Children.Add(headImage, 0, 0);

            var levelGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                    new ColumnDefinition()
                }
            };
            var levelTap = new TapGestureRecognizer();
            levelTap.SetBinding(TapGestureRecognizer.CommandProperty, "LeftImageCommand");
            levelGrid.GestureRecognizers.Add(levelTap);

            LeftImage = new Image { Source = "iconHZ95_1.png" };
            levelGrid.Children.Add(LeftImage, 0, 0);
            MidImage = new Image { Source = "iconHZ95_2.png" };
            levelGrid.Children.Add(MidImage, 1, 0);
            RightImage = new Image { Source = "iconHZ95_3.png" };
            levelGrid.Children.Add(RightImage, 2, 0);
            headGrid.Children.Add(levelGrid, 0, 1);

            profileGrid.Children.Add(headGrid, 0, 0);

            var detailGrid = new Grid
            {
                Margin = new Thickness(0, 0, 5, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            detailGrid.Children.Add(new Label { Text = "积分:", TextColor = captionColor, HorizontalOptions = LayoutOptions.End, FontSize = mediumSize }, 0, 0);
            detailGrid.Children.Add(new Label { Text = "昵称:", TextColor = captionColor, HorizontalOptions = LayoutOptions.End, FontSize = mediumSize }, 0, 1);
            detailGrid.Children.Add(new Label { Text = "学校:", TextColor = captionColor, HorizontalOptions = LayoutOptions.End, FontSize = mediumSize }, 0, 3);
            detailGrid.Children.Add(new Label { Text = "职位:", TextColor = captionColor, HorizontalOptions = LayoutOptions.End, FontSize = mediumSize }, 0, 4);

            var pointsLabel = new Label
            {
                TextColor = Color.FromHex("#4DBFFF"),
                HorizontalOptions = LayoutOptions.Start,
                FontSize = largeSize
            };
            pointsLabel.SetBinding(Label.TextProperty, "Teacher.Points");
            detailGrid.Children.Add(pointsLabel, 1, 0);

            var nameLabel = new Label
            {
                TextColor = valueColor,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = mediumSize
            };
            nameLabel.SetBinding(Label.TextProperty, "Teacher.Name");
            detailGrid.Children.Add(nameLabel, 1, 1);

            var schoolLabel = new Label
            {
                TextColor = valueColor,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = mediumSize,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            schoolLabel.SetBinding(Label.TextProperty, "Teacher.SchoolName");
            detailGrid.Children.Add(schoolLabel, 1, 3, 3, 4);

            var roleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.FromHex("#69AD19"),
                FontSize = mediumSize
            };
            roleLabel.SetBinding(Label.TextProperty, "Teacher.Role");
            detailGrid.Children.Add(roleLabel, 1, 3, 4, 5);

            var changeNameButton = new ColorChangableButton
            {
                HorizontalOptions = LayoutOptions.End,
                ShapeType = ShapeType.Circle,
                Color = Color.FromHex("#FF9D25"),
                HeightRequest = 27,
                WidthRequest = 27
            };
            changeNameButton.SetBinding(ColorChangableButton.CommandProperty, "ChangeNameCommand");
            changeNameButton.ScaleFactor = 0.8;
            changeNameButton.Content = new Label
            {
                TextColor = Color.White,
                Text = "\uE932",
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = new OnPlatform<string>
                {
                    iOS = "Segoe MDL2 Assets",
                    Android = "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets"
                }
            };
            detailGrid.Children.Add(changeNameButton, 2, 1);

            profileGrid.Children.Add(detailGrid, 1, 0);
            infoGrid.Children.Add(profileGrid, 0, 0);

            infoGrid.Children.Add(new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                Color = dividerColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            }, 0, 1);

            _codeContainer = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            _codeContainer.Children.Add(new Label
            {
                Text = "我的二维码",
                TextColor = captionColor,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = mediumSize
            }, 0, 1);
            infoGrid.Children.Add(_codeContainer, 0, 2);

            infoGrid.Children.Add(new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                Color = dividerColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            }, 0, 3);

            var accountGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var modifyPasswordButton = new AnimateGridButton
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            modifyPasswordButton.SetBinding(AnimateGridButton.CommandProperty, "ModifyPasswordCommand");
            modifyPasswordButton.Children.Add(new CachedImage { Source = "blueBtn.png" });
            modifyPasswordButton.Children.Add(new Label
            {
                Text = "账号安全",
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = mediumSize
            });
            accountGrid.Children.Add(modifyPasswordButton, 0, 0);

            var logoffButton = new AnimateGridButton
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            logoffButton.SetBinding(AnimateGridButton.CommandProperty, "LogoffButtonCommand");
            logoffButton.Children.Add(new CachedImage { Source = "redBtn.png" });
            logoffButton.Children.Add(new Label
            {
                Text = "退出登录",
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = mediumSize
            });
            accountGrid.Children.Add(logoffButton, 1, 0);

            infoGrid.Children.Add(accountGrid, 0, 4);

            infoGrid.Children.Add(new BoxView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                Color = dividerColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            }, 0, 5);

            var switchAppButton = new AnimateGridButton
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(3.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(13, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) }
                }
            };
            switchAppButton.SetBinding(AnimateGridButton.CommandProperty, "SwitchAppCommand");
            switchAppButton.Children.Add(new Label
            {
                Text = "切换到启航老师App",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                FontSize = new OnIdiom<double> { Default = 18, Tablet = 25 }
            }, 2, 0);
            switchAppButton.Children.Add(new Image
            {
                Source = "qihangicon.png",
                Aspect = Aspect.AspectFit,
                WidthRequest = new OnIdiom<double> { Default = 22, Tablet = 30 }
            }, 1, 0);
            infoGrid.Children.Add(switchAppButton, 0, 6);

            infoFrame.Content = infoGrid;
            rootGrid.Children.Add(infoFrame, 1, 2);

            // Page 1: change nickname
            var nameFrame = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(5)
            };
            nameFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("FramePageVisible", converter: enumVisibleConverter, converterParameter: "1"));

            var nameScroll = new ScrollView();
            var nameOuterGrid = new Grid { Margin = new Thickness(10) };

            var nameBackButton = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Start,
                Source = "blueLeft.png"
            };
            nameBackButton.SetBinding(AnimateImageButton.CommandProperty, "ChangeUserInfoCommand");
            nameOuterGrid.Children.Add(nameBackButton);

            var nameGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(50) }
                }
            };
            nameGrid.Children.Add(new Label
            {
                Text = "请输入昵称",
                TextColor = captionColor,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = largeSize
            }, 0, 0);

            NameEntry = new CustomEntry
            {
                BackgroundColor = Color.White,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(10)
            };
            NameEntry.SetBinding(Entry.TextProperty, "OtherName");
            nameGrid.Children.Add(NameEntry, 0, 1);

            var confirmNameButton = new AnimateGridButton
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            confirmNameButton.SetBinding(AnimateGridButton.CommandProperty, "ConfirmCommand");
            confirmNameButton.Children.Add(new CachedImage { Source = "blueBtn.png" });
            confirmNameButton.Children.Add(new Label
            {
                Text = "确认",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = largeSize,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            });
            nameGrid.Children.Add(confirmNameButton, 0, 2);

            nameOuterGrid.Children.Add(nameGrid);
            nameScroll.Content = nameOuterGrid;
            nameFrame.Content = nameScroll;
            rootGrid.Children.Add(nameFrame, 1, 2);

            // Page 2: medals
            var medalFrame = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(5)
            };
            medalFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("FramePageVisible", converter: enumVisibleConverter, converterParameter: "2"));

            var medalGrid = new Grid
            {
                Margin = new Thickness(10),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(30) },
                    new ColumnDefinition()
                }
            };

            var medalBackButton = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 30,
                Source = "blueLeft.png",
                VerticalOptions = LayoutOptions.Center
            };
            medalBackButton.SetBinding(AnimateImageButton.CommandProperty, "ChangeUserInfoCommand");
            medalGrid.Children.Add(medalBackButton, 0, 0);

            var medalList = new SfListView
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, -5)
            };
            medalList.SetBinding(SfListView.ItemsSourceProperty, "MedalItems");
            medalList.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple;
            medalList.ItemSize = new OnIdiom<double> { Default = 80, Tablet = 120, Desktop = 120 };
            medalList.LayoutManager = new GridLayout { SpanCount = 3 };
            medalList.ItemTemplate = new DataTemplate(new MedalTemplateLoader { root = this }.LoadDataTemplate);
            medalGrid.Children.Add(medalList, 1, 0);

            medalFrame.Content = medalGrid;
            rootGrid.Children.Add(medalFrame, 1, 2);

            // Page 3: account security
            var passwordFrame = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(5)
            };
            passwordFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("FramePageVisible", converter: enumVisibleConverter, converterParameter: "3"));

            var passwordOuterGrid = new Grid { Margin = new Thickness(10) };

            var passwordBackButton = new AnimateImageButton
            {
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 30,
                Source = "blueLeft.png",
                VerticalOptions = LayoutOptions.Start
            };
            passwordBackButton.SetBinding(AnimateImageButton.CommandProperty, "ChangeUserInfoCommand");
            passwordOuterGrid.Children.Add(passwordBackButton);

            _passwordGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(60) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition()
                }
            };

            _oldPassword = new CustomEntry
            {
                Placeholder = "输入您的旧密码",
                PlaceholderColor = placeholderColor,
                BackgroundColor = Color.Transparent,
                HeightRequest = 45,
                Margin = new Thickness(5, 5, 5, 2.5),
                HorizontalOptions = LayoutOptions.Fill,
                IsPassword = true
            };
            _oldPassword.SetBinding(Entry.TextProperty, "OldPassword", BindingMode.TwoWay);
            _passwordGrid.Children.Add(_oldPassword, 0, 0);

            _password = new CustomEntry
            {
                Placeholder = "输入您的新密码",
                PlaceholderColor = placeholderColor,
                BackgroundColor = Color.Transparent,
                HeightRequest = 45,
                Margin = new Thickness(5, 2.5),
                HorizontalOptions = LayoutOptions.Fill,
                IsPassword = true
            };
            _password.SetBinding(Entry.TextProperty, "NewPassword", BindingMode.TwoWay);
            _passwordGrid.Children.Add(_password, 0, 1);

            _confirmPassword = new CustomEntry
            {
                Placeholder = "确认您的新密码",
                PlaceholderColor = placeholderColor,
                HorizontalOptions = LayoutOptions.Fill,
                HeightRequest = 45,
                Margin = new Thickness(5, 2.5, 5, 5),
                BackgroundColor = Color.Transparent,
                IsPassword = true
            };
            _confirmPassword.SetBinding(Entry.TextProperty, "ConfirmNewPassword", BindingMode.TwoWay);
            _passwordGrid.Children.Add(_confirmPassword, 0, 2);

            var changePasswordButton = new AnimateGridButton
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 2.5)
            };
            changePasswordButton.SetBinding(AnimateGridButton.CommandProperty, "ChangePasswordCommand");
            changePasswordButton.Children.Add(new CachedImage { Source = "blueBtn.png" });
            changePasswordButton.Children.Add(new Label
            {
                Text = "确认",
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = largeSize,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            });
            _passwordGrid.Children.Add(changePasswordButton, 0, 3);

            var deleteAccountLabel = new Label
            {
                Text = "删除账号",
                TextDecorations = TextDecorations.Underline,
                TextColor = Color.Red,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            var deleteAccountTap = new TapGestureRecognizer();
            deleteAccountTap.SetBinding(TapGestureRecognizer.CommandProperty, "DeleteAccountCommand");
            deleteAccountLabel.GestureRecognizers.Add(deleteAccountTap);
            _passwordGrid.Children.Add(deleteAccountLabel, 0, 5);

            passwordOuterGrid.Children.Add(_passwordGrid);
            passwordFrame.Content = passwordOuterGrid;
            rootGrid.Children.Add(passwordFrame, 1, 2);

            // Loading indicator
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
            rootGrid.Children.Add(loadingIndicator, 0, 3, 0, 4);

            Content = rootGrid;
        }
    }
}
