/*
 * Builds the teacher's homework-assignment page in code. It is the layout half of a partial page
 * class bound to a HomeworkViewModel. InitializeComponent registers converters and the wheel
 * templates, then builds an outer grid with four parts: a header with a title, conditional preview
 * links and a help button; a row of three homework-type buttons; a presenter for the selected
 * type's view; and a strip for naming and sending. A white message overlay sits over the content
 * area. Almost all changing state comes from bindings to view-model paths such as HomeworkType,
 * SubViewModels[n] and SelectedHomeworkVM, so triggers and commands switch what is shown. Each
 * builder method returns a detached element with its grid row or column already set, and the
 * caller adds it.
 */
using Xamarin.Forms;
using FFImageLoading.Forms;
using XFShapeView;
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
	public partial class HomeworkPage : ContentPageBase<HomeworkViewModel>
	{
        private Grid _main;
        /// <summary>
        /// Only the type-0 button is kept in a field, and only it gets a SizeChanged handler; the
        /// other two type buttons are added without references.
        /// </summary>
        private ColorChangableButton _workType;
        private CachedImage _imgWb;
        private CachedImage _imgDi;
        private CachedImage _imgMi;
        /// <summary>
        /// Its Content is never set in this layout; it sits in the middle, 3-star row of the
        /// content grid, so it gets most of the content height.
        /// </summary>
        private ContentPresenter _contentView;
        private CustomEntry _noteText;
        private Xamarin.Forms.CheckBox _chkConfirm;

        /// <summary>
        /// The outer grid has rows of 18, Auto, 12 and star. The top background spans the first
        /// three rows so it lies behind the header in row 1. Row 3 takes the remaining height and
        /// holds both the content grid and the message view. The message view is added later, so it
        /// draws on top and covers the whole content area while ShowMessage is true. The content
        /// grid splits its height 1.2:3:1.2; for example, 540 units give 120 to the type selector,
        /// 300 to the presenter and 120 to the send strip. Each wheel template is created once and
        /// shared by its own resource entry and the selector.
        /// </summary>
        private void InitializeComponent()
        {
            var oneWheelTemplate = new DataTemplate(LoadOneWheelTemplate);
            var twoWheelsTemplate = new DataTemplate(LoadTwoWheelsTemplate);

            Resources = new ResourceDictionary
            {
                { "enumVisibleConverter", new EnumVisibleConverter() },
                { "enumNotVisibleConverter", new EnumNotVisibleConverter() },
                { "_oneWheelTemplate", oneWheelTemplate },
                { "_twoWheelsTemplate", twoWheelsTemplate },
                {
                    "_titleListSelector",
                    new HomeworkTypeTemplateSelector
                    {
                        OneWheelTemplate = oneWheelTemplate,
                        TwoWheelsTemplate = twoWheelsTemplate
                    }
                }
            };
            BackgroundColor = Color.FromHex("#EEF4FF");

            _main = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 18 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 12 },
                    new RowDefinition()
                }
            };

            var topBackground = new CachedImage
            {
                Source = "imgBgTop.png",
                Aspect = Aspect.Fill
            };
            Grid.SetRow(topBackground, 0);
            Grid.SetRowSpan(topBackground, 3);
            _main.Children.Add(topBackground);

            _main.Children.Add(CreateHeader());

            var contentGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1.2, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1.2, GridUnitType.Star) }
                }
            };
            Grid.SetRow(contentGrid, 3);

            var contentBackground = new CachedImage
            {
                Source = "homeworkBackImage.png",
                Aspect = Aspect.Fill
            };
            Grid.SetRowSpan(contentBackground, 3);
            contentGrid.Children.Add(contentBackground);

            contentGrid.Children.Add(CreateHomeworkTypeGrid());

            _contentView = new ContentPresenter
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.Azure
            };
            Grid.SetRow(_contentView, 1);
            contentGrid.Children.Add(_contentView);

            contentGrid.Children.Add(CreateSendGrid());

            _main.Children.Add(contentGrid);

            var messageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                TextColor = Color.DarkGray,
                Margin = new Thickness(20, 0)
            };
            messageLabel.SetBinding(Label.TextProperty, "Message");

            var messageView = new ContentView
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Content = messageLabel
            };
            Grid.SetRow(messageView, 3);
            messageView.SetBinding(VisualElement.IsVisibleProperty, "ShowMessage");
            _main.Children.Add(messageView);

            Content = _main;
        }

        private Grid CreateHeader()
        {
            // The header grid has no row or column definitions, so all children share one cell and
            // only horizontal alignment separates them: the title is centered, the preview labels
            // sit at the end and the help button at the start.
            var header = new Grid();
            Grid.SetRow(header, 1);

            header.Children.Add(new Label
            {
                Text = "布置练习",
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center
            });

            // Both preview labels occupy the same end position, but one needs HomeworkType "0" and
            // the other "2", so at most one is visible at a time.
            header.Children.Add(CreatePreviewLabel("习题预览", "0", "SubViewModels[0].SelectedIndex2", "3", "SubViewModels[0].IsEnabled"));
            header.Children.Add(CreatePreviewLabel("错题预览", "2", "SubViewModels[2].SelectedIndex1", "0", "SubViewModels[2].IsEnabled"));

            var helpButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Circle,
                Color = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(10, 0, 0, 0)
            };
            helpButton.SetValue(ColorChangableButton.PressColorProperty, Color.DarkGray);
            helpButton.SetBinding(ColorChangableButton.CommandProperty, "HelpCommand");
            // The label text is a single glyph from an icon font. The font family is chosen per
            // platform, and on platforms other than iOS and Android PlatformValue yields null.
            helpButton.Content = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13.5,
                TextColor = Color.FromHex("#7097C2"),
                Text = "\uE897",
                Margin = new Thickness(4),
                FontFamily = PlatformValue("Segoe MDL2 Assets", "Segoe MDL2 Assets.ttf#Segoe MDL2 Assets")
            };
            header.Children.Add(helpButton);

            return header;
        }

        /// <summary>
        /// Builds a header link that starts hidden. Its MultiTrigger shows it only while all three
        /// conditions hold: HomeworkType equals homeworkType, the value at indexPath equals
        /// indexValue, and enabledPath equals "True". For the exercise link that means type "0",
        /// SubViewModels[0].SelectedIndex2 at "3" and SubViewModels[0].IsEnabled true. As soon as
        /// any condition fails, the setter is undone and the label hides again.
        /// </summary>
        private static Label CreatePreviewLabel(string text, string homeworkType, string indexPath, string indexValue, string enabledPath)
        {
            var label = new Label
            {
                Text = text,
                TextColor = Color.White,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 0),
                IsVisible = false
            };

            var tap = new TapGestureRecognizer();
            // Both preview links bind the same ExercisePreviewCommand and set no CommandParameter.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "ExercisePreviewCommand");
            label.GestureRecognizers.Add(tap);

            label.Triggers.Add(new MultiTrigger(typeof(Label))
            {
                Conditions =
                {
                    new BindingCondition { Binding = new Binding("HomeworkType"), Value = homeworkType },
                    new BindingCondition { Binding = new Binding(indexPath), Value = indexValue },
                    new BindingCondition { Binding = new Binding(enabledPath), Value = "True" }
                },
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            return label;
        }

        private Grid CreateHomeworkTypeGrid()
        {
            // Builds a 3x3 grid in which each column is one homework type (0, 1, 2): a 20-unit
            // arrow row, the button row and an Auto caption row.
            var typeGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 20 },
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                    new ColumnDefinition()
                }
            };
            Grid.SetRow(typeGrid, 0);

            // Arrows get no row, so they land in row 0 above the button in the same column.
            typeGrid.Children.Add(CreateArrow(0, "0"));
            typeGrid.Children.Add(CreateArrow(1, "1"));
            typeGrid.Children.Add(CreateArrow(2, "2"));

            _imgWb = new CachedImage { Margin = new Thickness(10), Source = "hw_wb.png" };
            _workType = CreateHomeworkTypeButton(0, "0", _imgWb, "SubViewModels[0].IsSelected");
            _workType.SizeChanged += ColorChangableButton_SizeChanged;
            typeGrid.Children.Add(_workType);

            _imgDi = new CachedImage { Margin = new Thickness(10), Source = "hw_dic.png" };
            typeGrid.Children.Add(CreateHomeworkTypeButton(1, "1", _imgDi, "SubViewModels[1].IsSelected"));

            // TranslationX moves the image 2 units right after layout without changing the space
            // it is given.
            _imgMi = new CachedImage { Margin = new Thickness(10), Source = "hw_mis.png", TranslationX = 2 };
            typeGrid.Children.Add(CreateHomeworkTypeButton(2, "2", _imgMi, "SubViewModels[2].IsSelected"));

            typeGrid.Children.Add(CreateTypeLabel(0, "习题练习"));
            typeGrid.Children.Add(CreateTypeLabel(1, "听写练习"));
            typeGrid.Children.Add(CreateTypeLabel(2, "错题巩固"));

            return typeGrid;
        }

        /// <summary>
        /// The arrow starts hidden, and its DataTrigger shows it while HomeworkType equals
        /// homeworkType, so only the arrow above the current type appears.
        /// </summary>
        private static CachedImage CreateArrow(int column, string homeworkType)
        {
            var arrow = new CachedImage
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = "blueArrow.png",
                Aspect = Aspect.AspectFit,
                IsVisible = false
            };
            Grid.SetColumn(arrow, column);
            arrow.Triggers.Add(new DataTrigger(typeof(CachedImage))
            {
                Binding = new Binding("HomeworkType"),
                Value = homeworkType,
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            return arrow;
        }

        private static ColorChangableButton CreateHomeworkTypeButton(int column, string homeworkType, CachedImage image, string selectedPath)
        {
            var button = new ColorChangableButton
            {
                Margin = new Thickness(4),
                ShapeType = ShapeType.Circle,
                Color = Color.FromHex("#D0EAFF"),
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(button, column);
            Grid.SetRow(button, 1);
            button.SetBinding(ColorChangableButton.CommandProperty, "SetHomeworkTypeCommand");
            // The command receives the type as a string, for example "1" for the middle button.
            // This is the same string the DataTrigger below compares against HomeworkType.
            button.SetValue(ColorChangableButton.CommandParameterProperty, homeworkType);
            // While this button's type is current, the trigger replaces the #D0EAFF fill with
            // #45BEF3. When HomeworkType moves on, the trigger is undone and the original fill
            // returns.
            button.Triggers.Add(new DataTrigger(typeof(ColorChangableButton))
            {
                Binding = new Binding("HomeworkType"),
                Value = homeworkType,
                Setters = { new Setter { Property = ShapeView.ColorProperty, Value = Color.FromHex("#45BEF3") } }
            });

            var checkedImage = new CachedImage
            {
                Source = "checked.png",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 16,
                HeightRequest = 16
            };
            // The check badge follows SubViewModels[n].IsSelected, a flag separate from
            // HomeworkType, so the badge and the highlighted fill are driven independently.
            checkedImage.SetBinding(VisualElement.IsVisibleProperty, selectedPath);

            // The image and the 16x16 badge share one cell; End/End alignment puts the badge at
            // the bottom-right of the image.
            button.Content = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Children = { image, checkedImage }
            };
            return button;
        }

        /// <summary>
        /// Places the caption in row 2 of the type grid, under the button in the same column.
        /// </summary>
        private static Label CreateTypeLabel(int column, string text)
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                Text = text,
                FontSize = 16,
                TextColor = Color.FromHex("#7097C2")
            };
            Grid.SetColumn(label, column);
            Grid.SetRow(label, 2);
            return label;
        }

        private Grid CreateSendGrid()
        {
            // Two columns (Auto and star) and two equal star rows 8 units apart. The name entry
            // spans both columns in row 0; in row 1 the confirm option takes the Auto column and
            // the send button the star column.
            var sendGrid = new Grid
            {
                RowSpacing = 8,
                Margin = new Thickness(5),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition()
                }
            };
            Grid.SetRow(sendGrid, 2);

            // MaxLength 30 enforces the limit that the placeholder text states.
            _noteText = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.Fill,
                Placeholder = "给练习起个名字(可选，不超过30个字符)",
                PlaceholderColor = Color.FromHex("#D2E7FF"),
                MaxLength = 30,
                FontSize = 14,
                TextColor = Color.FromHex("#2B5583"),
                Margin = new Thickness(5, 3, 8, 2),
                BackgroundColor = PlatformValue(Color.White, Color.Transparent)
            };
            Grid.SetColumnSpan(_noteText, 2);
            _noteText.SetBinding(Entry.TextProperty, new Binding("SelectedHomeworkVM.Name", BindingMode.TwoWay) { UpdateSourceEventName = "TextChanged" });
            // The entry and the confirm option both hide when SelectedHomeworkVM.IsEnabled is
            // false; the send button has no such binding and stays visible.
            _noteText.SetBinding(VisualElement.IsVisibleProperty, "SelectedHomeworkVM.IsEnabled");
            sendGrid.Children.Add(_noteText);

            var confirmLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0)
            };
            Grid.SetRow(confirmLayout, 1);
            confirmLayout.SetBinding(VisualElement.IsVisibleProperty, "SelectedHomeworkVM.IsEnabled");

            // Height is 20 on iOS and 15 on Android, through PlatformValue.
            _chkConfirm = new Xamarin.Forms.CheckBox
            {
                Color = Color.FromHex("#45BEF3"),
                HeightRequest = PlatformValue(20d, 15d)
            };
            _chkConfirm.CheckedChanged += _chkConfirm_CheckedChanged;
            confirmLayout.Children.Add(_chkConfirm);

            var confirmLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "确认并布置其他练习",
                TextColor = Color.Black,
                FontSize = PlatformValue(18d, 16d)
            };
            var confirmTap = new TapGestureRecognizer();
            // Taps on the label go to ConfirmTapped, a handler separate from the checkbox's
            // CheckedChanged.
            confirmTap.Tapped += ConfirmTapped;
            confirmLabel.GestureRecognizers.Add(confirmTap);
            confirmLayout.Children.Add(confirmLabel);

            sendGrid.Children.Add(confirmLayout);

            var sendButton = new ColorChangableButton
            {
                ShapeType = ShapeType.Box,
                Color = Color.FromHex("#45BEF3"),
                ScaleFactor = 0.8,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(sendButton, 1);
            Grid.SetColumn(sendButton, 1);
            sendButton.SetValue(ColorChangableButton.AutoCornerRadiusProperty, true);
            // Sending is driven only through SendToClassButtonCommand; no click handler is
            // attached.
            sendButton.SetBinding(ColorChangableButton.CommandProperty, "SendToClassButtonCommand");
            sendButton.Content = new Label
            {
                Text = "发送给班级",
                TextColor = Color.White,
                FontSize = 17,
                Margin = new Thickness(15, 8),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            sendGrid.Children.Add(sendButton);

            return sendGrid;
        }

        /// <summary>
        /// Returns the iOS or Android argument according to Device.RuntimePlatform. Any other
        /// platform gets default(T), which is null for the font family and 0 for the double sizes
        /// passed in this file.
        /// </summary>
        private static T PlatformValue<T>(T iOS, T android)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return default(T);
            }
        }
    }
}
