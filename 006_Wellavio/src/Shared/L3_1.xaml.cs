/*
 * Presents a fill-in-the-blank question. The title's first "||" segment is laid out as text with
 * tappable blanks, and the remaining segments become lettered choices. Init must run before any
 * taps, since it builds asklabels: the blanks keyed 0..n-1 in reading order, with the first one
 * selected. Tapping a blank selects it, and tapping a choice fills the selected blank, records the
 * choice's original 1-based number in answerDic and moves the selection on. GetResult and the
 * restore step in InitLayout share one format: one number per blank joined by "||", with " " for
 * an empty blank.
 */
using FFImageLoading.Extensions;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class L3_1 : TemplateBase
	{
		string[] sentences;
		int askOrder;
		public L3_1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts as an absolute height of 1 and becomes one star only when the question has an
		/// image.
		/// </summary>
		GridLength imageHeight = new GridLength(1);

		public GridLength ImageHeight
		{
			get
			{
				return imageHeight;
			}
			set
			{
				if (imageHeight.Equals(value))
				{
					return;
				}
				imageHeight = value;
				this.OnPropertyChanged(nameof(ImageHeight));
			}
		}
		public List<Control.CustomLabel> OptionItems
		{
			get { return optionItems; }
			set
			{
				if (Object.Equals(OptionItems, value))
					return;
				optionItems = value;
				this.OnPropertyChanged(nameof(OptionItems));
			}
		}

		private List<Control.CustomLabel> optionItems = new List<Control.CustomLabel>();

		Dictionary<int, AskLabel> asklabels = new Dictionary<int, AskLabel>();
		/// <summary>
		/// Maps a blank's index to the OriId of the choice placed in it; blanks with no key are
		/// unanswered.
		/// </summary>
		Dictionary<int, int> answerDic = new Dictionary<int, int>();

		public override void Init()
		{
			base.Init();
			CorrectAnswer = SubTitle.Answer;
			InitLayout(SubTitle.Title, SubTitle.Answer, false, SubTitle.Image == null ? null : SubTitle.Image);
		}
		private void InitLayout(string sentence, string answer, bool hasTitle, string imageurl = null)
		{
			if (!string.IsNullOrEmpty(imageurl))
			{
				ImageHeight = new GridLength(1, GridUnitType.Star);

				var image = new Control.CustomImage
				{
					Source = ResourcePath + imageurl + ".png",
					Margin = 0,
					WidthRequest = 150,
					HeightRequest = 150,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center
				};
				Grid.SetRow(image, 0);
				_grid.Children.Add(image);
			}

			// This local shadows the field. For a title "S||go||home", it holds ["S","go","home"],
			// while the field gets ["go","home"], the choices alone.
			var sentences = sentence.Split(new[] { "||" }, StringSplitOptions.None);
			var cc = sentences.ToList();

			cc.RemoveAt(0);

			this.sentences = cc.ToArray();

			var underlineTgr = new TapGestureRecognizer();
			underlineTgr.NumberOfTapsRequired = 1;
			underlineTgr.Tapped += UnderlineTgr_Tapped;

			StackLayout stackLayout = new StackLayout()
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start
			};

			// Each line of the sentence, split at the three line-break forms, gets its own
			// wrapping row.
			foreach (var item in sentences[0].Split(new[] { "<br>", "< br >", "\r\n" }, StringSplitOptions.None))
			{
				FlexLayout flex = new FlexLayout()
				{
					Direction = FlexDirection.Row,
					Wrap = FlexWrap.Wrap,
					JustifyContent = FlexJustify.Start,
					AlignContent = FlexAlignContent.Start,
					AlignItems = FlexAlignItems.Start
				};

				var underLine = new UnderlineLayout(item, false, 0);

				foreach (var itm in underLine.returnAllobjectsforL3)
				{
					flex.Children.Add(itm);
				}
				foreach (var itm in underLine.returnUnderLineLabels)
				{
					itm.BackgroundColor = Color.LightGray;
					itm.GestureRecognizers.Add(underlineTgr);
					// askOrder keeps counting across rows, so the keys stay 0..n-1 in reading
					// order, which the index loops in the tap handlers and GetResult rely on.
					asklabels.Add(askOrder, new AskLabel(itm, askOrder == 0 ? true : false));
					askOrder++;
				}

				stackLayout.Children.Add(flex);
			}

			Grid.SetRow(stackLayout, 1);
			_grid.Children.Add(stackLayout);


			int i = 0;
			foreach (var item in this.sentences)
			{
				OptionItems.Add(new CustomLabel(item, Color.Green, Device.GetNamedSize(NamedSize.Large, typeof(Label)))
				{
					// OriId is the choice's 1-based position in the title and is kept through the
					// reorder below, so saved answers don't depend on display order.
					OriId = i + 1
				});
				i++;
			}

			OptionItems = L1_1.RandomSort(OptionItems);

			int j = 0;
			foreach (var item in OptionItems)
			{
				// Letters follow display order: the first item gets "A. " and the second "B. ".
				// Filled blanks show this prefix too, since they copy the option text.
				item.Text = ((char)('A' + j)) + ". " + item.Text;
				j++;
			}

			List<string> answers = new List<string>();
			if (!string.IsNullOrEmpty(Result.Answer))
			{
				answers = Result.Answer.Split(new[] { "||" }, StringSplitOptions.None).ToList();
			}

			int k = 0;
			// Restores a saved answer: the k-th segment names the choice in blank k, and a segment
			// that is " " or empty leaves that blank unfilled.
			foreach (string ans in answers)
			{
				if (!string.IsNullOrEmpty(ans) && ans != " ")
				{
					var optionLabel = OptionItems.FirstOrDefault(x => x.OriId.ToString() == ans);
					optionLabel.TextColor = Color.Blue;
					asklabels[k].customLabel.Text = optionLabel.Text;
					answerDic[k] = optionLabel.OriId;
				}

				k++;
			}

		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			if (width <= 0 || height <= 0 || IsLoaded)
				return;

			// The flag makes load completion fire only once, on the first nonzero size.
			IsLoaded = true;
			RaiseLoadCompleted();
		}

		public override TitleResult GetResult(bool isTimeout)
		{
			string crtResult = "";
			try
			{
				if (asklabels == null)
				{
					return Result;
				}

				// Example: three blanks with answerDic {0:2, 2:1} give "2|| ||1||", and the trim
				// below turns this into "2|| ||1".
				for (int i = 0; i < asklabels.Count(); i++)
				{
					if (answerDic.Keys.Contains(i) && !string.IsNullOrEmpty(answerDic[i].ToString()))
					{
						crtResult += answerDic[i].ToString() + "||";
					}
					else
					{
						crtResult += " ||";
					}
				}
			}
			catch
			{

			}

			if (crtResult.EndsWith("||"))
			{
				// Remove cuts from the last "||" to the end, dropping only the trailing separator.
				crtResult = crtResult.Remove(crtResult.LastIndexOf("||"));
			}
			Result.Answer = crtResult;

			return Result;
		}
		private void LabelTgr_Tapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
		{
			var label = e.ItemData as CustomLabel;


			// Only the first selected blank is filled, and if none is selected the tap does
			// nothing. After filling, the selection moves to the next blank unless this was the
			// last one.
			for (int i = 0; i < asklabels.Count; i++)
			{
				if (asklabels[i].Selected)
				{
					asklabels[i].customLabel.Text = label.Text;
					answerDic[i] = label.OriId;
					asklabels[i].Selected = false;
					if (i + 1 > asklabels.Count - 1)
					{
						break;
					}

					asklabels[i + 1].Selected = true;

					break;
				}
			}
		}
		private void UnderlineTgr_Tapped(object sender, EventArgs e)
		{
			// Selects the tapped blank and clears every other, so at most one blank is selected.
			for (int i = 0; i < asklabels.Count; i++)
			{
				if (sender as CustomLabel == asklabels[i].customLabel)
				{
					asklabels[i].Selected = true;
				}
				else
				{
					asklabels[i].Selected = false;
				}
			}

			if (sender is UnderlineLayout underlineLayout)
			{
				underlineLayout.SetColor(Color.Blue);
			}
		}
	}
}
