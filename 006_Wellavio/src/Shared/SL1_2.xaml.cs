/*
 * Shows a single-choice question page: Init rebuilds the view from SubTitle, splitting its Title
 * on "||" into option controls and its Image on "||" into pictures, and restores any earlier
 * answer from Result. Taps keep one option selected at a time in AnswerSelectedItem, and GetResult
 * writes that option's original 1-based position back into Result.Answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XFShapeView;


namespace Wellavio.Shared
{
	public partial class SL1_2 : TemplateBase
	{
		public List<SuperOptionControl> Options
		{
			get => options;
			set
			{
				if (Equals(Options, value))
				{
					return;
				}

				options = value;
				OnPropertyChanged();
			}
		}

		public SuperOptionControl AnswerSelectedItem
		{
			get => answerSelectedItem;
			set
			{
				if (Equals(answerSelectedItem, value))
				{
					return;
				}

				answerSelectedItem = value;
				OnPropertyChanged();
			}
		}

		public bool IsHasAudio
		{
			get => isHasAudio;
			set
			{
				if (isHasAudio == value)
				{
					return;
				}

				isHasAudio = value;
				OnPropertyChanged();
			}
		}

		public bool IsHasImage
		{
			get => isHasImage;
			set
			{
				if (isHasImage == value)
				{
					return;
				}

				isHasImage = value;
				OnPropertyChanged();
			}
		}

		private SuperOptionControl answerSelectedItem;
		private List<SuperOptionControl> options = new List<SuperOptionControl>();

		private bool isHasAudio;

		private bool isHasImage;



		public SL1_2()
		{
			InitializeComponent();
		}



		public override void Init()
		{
			// Clearing first lets Init run again on the same page without adding a second set of
			// options, images and grid rows.
			Clear();
			_description.Text = Description;
			CorrectAnswer = SubTitle.Answer;
			Result.SubTitleId = SubTitle.Id;
			if (!string.IsNullOrEmpty(SubTitle.Audio))
			{
				IsHasAudio = true;
			} // !String.IsNullOrEmpty(SubTitle.Audio)
			if (! string.IsNullOrEmpty(SubTitle.Image))
			{
				// Each "||"-separated name becomes one image, for example "a||b" loads
				// ResourcePath + "a.png" and ResourcePath + "b.png".
				string[] imagesUrl = SubTitle.Image.Split(new[] { "||" },
						StringSplitOptions.None);
				foreach (var imageUrl in imagesUrl)
				{
					var image = new CachedImage
					{
						Source = $"{ResourcePath}{imageUrl}.png",
						HeightRequest = Device.Idiom == TargetIdiom.Phone ? 130 : 180,
						WidthRequest = Device.Idiom == TargetIdiom.Phone ? 130 : 180,
						Aspect = Aspect.AspectFit
					};
					HorizontalOptions = LayoutOptions.FillAndExpand;
					VerticalOptions = LayoutOptions.FillAndExpand;

					_flexLayout.Children.Add(image);
				}

				IsHasImage = true;
			}



			// -1 means no saved answer. Otherwise Result.Answer holds the OriId written by
			// GetResult.
			int selectedTextIndex = - 1;

			if (!string.IsNullOrEmpty(Result.Answer))
			{
				selectedTextIndex = int.Parse(Result.Answer);
			} // !String.IsNullOrEmpty(Result.Answer)

			string[] selectContent = SubTitle.Title.Split(new[] { "||" },
					StringSplitOptions.None);


			// OriId starts at 1 and follows the order in Title, so "x||y||z" gives x=1, y=2, z=3
			// whatever order the options are shown in.
			var index = 1;

			foreach (var sc in selectContent)
			{
				Options.Add(new SuperOptionControl
				{
					OriId = index,
					OptionContent = sc,
					IsSelected = false
				});
				index++;
			}


			// Options is replaced by what RandomSort returns, so the letters below follow that
			// order while OriId keeps the position from Title.
			Options = L1_1.RandomSort<SuperOptionControl>(Options);

			var num = 0;
			foreach (var option in Options)
			{
				option.OptionNum = ((char) ('A' + num)).ToString();

				var tapGestureRecognizer = new TapGestureRecognizer();

				tapGestureRecognizer.Tapped += (sender, e) =>
				{
					var border = (SuperOptionControl) sender;

					// Tapping an option that is already selected does nothing, so an answer can be
					// changed but not removed.
					if (border.IsSelected == false)
					{
						border.IsSelected = true;

						if (AnswerSelectedItem != null && !border.Equals(AnswerSelectedItem))
						{
							AnswerSelectedItem.IsSelected = false;
						}

						AnswerSelectedItem = border;
					}
				};
				option.GestureRecognizers.Add(tapGestureRecognizer);

				_gridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
				Grid.SetRow(option, num);
				_gridContent.Children.Add(option);

				num++;
			}

			if (selectedTextIndex != -1)
			{
				// The saved OriId is matched after reordering, so a saved "2" selects y wherever
				// it now sits.
				AnswerSelectedItem = Options.FirstOrDefault(x => x.OriId == selectedTextIndex);
				if (AnswerSelectedItem != null)
					AnswerSelectedItem.IsSelected = true;
			}
			
			RaiseLoadCompleted();
		}

		public void Clear()
		{
			AnswerSelectedItem = null;
			_flexLayout.Children.Clear();
			Options.Clear();
			_gridContent.Children.Clear();
			_gridContent.RowDefinitions.Clear();
		}

		public override TitleResult GetResult(bool isTimeout)
		{
			// With nothing selected, Result.Answer keeps whatever value it already had.
			if (AnswerSelectedItem != null)
			{
				Result.Answer = AnswerSelectedItem.OriId.ToString();
			}

			return Result;
		}
	}
}
