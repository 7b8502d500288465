/*
 * Builds the teacher's student message list page, which loads its view model's data each time the
 * page appears. It also builds the row template for student entries: a tappable button wrapping a
 * grid with a circular avatar and a remark label. A sentinel row with Id "-1" is drawn as a
 * disabled placeholder with fixed grey text.
 */
using System.Threading.Tasks;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using XFShapeView;

namespace Wellavio.Teacher.Core
{
	[MvxContentPagePresentation(WrapInNavigationPage = true)]
	public partial class SuperMessageListPage : ContentPageBase<SuperMessageListViewModel>
	{
		public SuperMessageListPage()
		{
			InitializeComponent ();
		}
        protected override void OnAppearing()
        {
            base.OnAppearing();
			// The view model can still be unset when the page first appears, so loading is skipped
			// rather than dereferencing null.
			if (ViewModel != null)
			{
				// The load command is started on a thread-pool thread and not awaited, so
				// OnAppearing returns at once and the load runs on its own.
				Task.Run(() => ViewModel.LoadDataCommand.TryExecute());
			}
        }

        /// <summary>
        /// Each call of the returned template's factory creates a fresh set of controls for one
        /// list row.
        /// </summary>
        private DataTemplate CreateStudentItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var button = new ColorChangableButton();
                button.SetValue(ShapeView.ColorProperty, Color.Transparent);
                // The command comes from the page's view model through _page, while the parameter
                // binds to the row's own item, so the tapped student is passed to the command.
                button.SetBinding(ColorChangableButton.CommandProperty, new Binding("ViewModel.OpenStudentMessageCommand", source: _page));
                button.SetBinding(ColorChangableButton.CommandParameterProperty, new Binding("."));

                // When the row's Id equals "-1" the button is disabled, so the placeholder row
                // cannot open a conversation.
                var buttonTrigger = new DataTrigger(typeof(ColorChangableButton))
                {
                    Binding = new Binding("Id"),
                    Value = "-1"
                };
                buttonTrigger.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
                button.Triggers.Add(buttonTrigger);

                // The avatar gets a fixed 50-unit column and the remark fills the remaining width.
                var grid = new Grid
                {
                    Margin = new Thickness(80d, 0d),
                    ColumnSpacing = 20d
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var headImage = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetColumn(headImage, 0);
                headImage.SetBinding(CachedImage.SourceProperty, new Binding("HeadImage"));
                // The cached image is cropped to a circle before display.
                headImage.Transformations.Add(new CircleTransformation());
                grid.Children.Add(headImage);

                var remarkLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = Color.Black,
                    FontSize = 18d
                };
                Grid.SetColumn(remarkLabel, 1);
                remarkLabel.SetBinding(Label.TextProperty, new Binding("Remark"));

                // For the "-1" row this trigger replaces the bound remark with fixed grey
                // placeholder text.
                var labelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Id"),
                    Value = "-1"
                };
                labelTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "暂时没有学生" });
                labelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Gray });
                remarkLabel.Triggers.Add(labelTrigger);
                grid.Children.Add(remarkLabel);

                // The one-unit dotted line sits at the bottom and spans both columns as a row
                // separator.
                var dottedLine = new Image
                {
                    Source = ImageSource.FromFile("white_dottedline.png"),
                    Aspect = Aspect.Fill,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.Fill,
                    HeightRequest = 1d
                };
                Grid.SetColumnSpan(dottedLine, 2);
                grid.Children.Add(dottedLine);

                button.Content = grid;
                return button;
            });
        }
    }
}
