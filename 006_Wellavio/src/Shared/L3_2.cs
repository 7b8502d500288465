/*
 * Builds a fill-in-the-blank exercise: the page's Title is split into rows whose underlined blanks
 * become AskLabel entries, and SubTitle.Title is split on "||" into answer options shown as
 * shuffled, lettered labels. Tapping an option marks it and copies its text into the blank at
 * CurrentIndex. GetResult reports the chosen option's position before shuffling and writes its
 * text into PreviousAnswer at the same index. CurrentIndex and PreviousAnswer are read during
 * Init, so they need to be set before it runs; a saved Result.Answer brings back the earlier
 * choice.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Wellavio.Shared
{
	/// <summary>
	/// Wraps a blank label so that its selection state drives its look, and keeps the label's
	/// starting text in orignalstring.
	/// </summary>
	public class AskLabel
	{
		private bool _selected;
		public bool Selected
		{
			get
			{
				return _selected;
			}
			// When Settings.LoginCourse is 1 or at least 8, a selected blank turns cyan and an
			// unselected one turns white, underlined unless its text contains "_". For every other
			// course it is light green when selected and light gray when not.
			set
			{
				_selected = value;
				if (Wellavio.Teacher.Core.Settings.LoginCourse >= 8 || Wellavio.Teacher.Core.Settings.LoginCourse == 1)
				{
					if (_selected)
					{
						customLabel.BackgroundColor = Color.FromHex("#65FEFE");
					}
					else
					{
						if (!customLabel.Text.Contains("_"))
						{
							customLabel.TextDecorations = TextDecorations.Underline;
						}
						customLabel.BackgroundColor = Color.White;
					}
				}
				else
				{
					if (_selected)
					{
						customLabel.BackgroundColor = Color.LightGreen;
					}
					else
					{
						customLabel.BackgroundColor = Color.LightGray;
					}
				}
			}
		}


		public CustomLabel customLabel { get; set; }
		public string orignalstring = "";

		/// <summary>
		/// The label and its Text must be non-null, because the text is copied here and the
		/// Selected setter may call Contains on it.
		/// </summary>
		public AskLabel(CustomLabel cl, bool b = false)
		{
			customLabel = cl;
			orignalstring = cl.Text;
			Selected = b;
		}
	}

	public class L3_2 : TemplateBase
	{
		private Dictionary<int, AskLabel> asklabels;
		List<CustomLabel> labels = new List<Control.CustomLabel>();
		StackLayout stackLayout = new StackLayout();
		private int currentIndex;
		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				if (currentIndex != value)
				{
					currentIndex = value;
					OnPropertyChanged("CurrentIndex");
				}
			}
		}
		private List<string> previousAnswer;
		public List<string> PreviousAnswer
		{
			get
			{
				return previousAnswer;
			}
			set
			{
				if (!object.Equals(PreviousAnswer, value))
				{
					previousAnswer = value;
					OnPropertyChanged("PreviousAnswer");
				}
			}
		}
		public override void Init()
		{
			asklabels = new Dictionary<int, AskLabel>();
			stackLayout.Padding = new Thickness(20, 5);
			CorrectAnswer = SubTitle.Answer;
			InitLayout(SubTitle.Title, SubTitle.Answer, false, SubTitle.Image == null ? null : SubTitle.Image);
		}

		private void InitLayout(string sentence, string answer, bool hasTitle, string imageurl = null)
		{
			if (!string.IsNullOrEmpty(Title))
			{
				// Each line of Title, split at "<br>", "< br >" or "\r\n", becomes its own
				// wrapping FlexLayout row.
				var splits = Title.Split(new string[] { "<br>", "< br >", "\r\n" }, StringSplitOptions.None);
				var t = 0;
				foreach (var item in splits)
				{
					var rt = new FlexLayout() { Wrap = FlexWrap.Wrap, Direction = FlexDirection.Row, AlignContent = FlexAlignContent.Start, AlignItems = FlexAlignItems.Start, JustifyContent = FlexJustify.Start };
					var customLayout = new UnderlineLayout(item, false, 0);
					foreach (var view in customLayout.returnAllobjectsforL3)
					{
						rt.Children.Add(view);
					}
					// t keeps counting across rows, so keys run 0..n-1 in reading order; rows with
					// 2 and 1 blanks give keys 0, 1, 2.
					for (int i = 0; i < customLayout.returnUnderLineLabels.Count; i++)
					{
						asklabels.Add(t, new AskLabel(cl: customLayout.returnUnderLineLabels[i], b: false));
						t++;
					}

					stackLayout.Children.Add(rt);
				}
				// CurrentIndex has to be one of those keys, because the lookup throws otherwise.
				asklabels[CurrentIndex].Selected = true;
				// Saved texts are restored only when their count matches the blank count; an empty
				// saved entry leaves that blank's text as it is.
				if (PreviousAnswer.Count == asklabels.Count)
				{
					for (int i =0; i < asklabels.Count; i++)
					{
						asklabels[i].customLabel.Text = PreviousAnswer[i] == "" ? asklabels[i].customLabel.Text : PreviousAnswer[i];
					}
				}
			}

			string[] strs = sentence.Split(new[] { "||" }, StringSplitOptions.None);

			var tgr = new TapGestureRecognizer();
			tgr.NumberOfTapsRequired = 1;
			tgr.Tapped += LabelTgr_Tapped;
			var i1 = 0;
			var flex = new FlexLayout()
			{
				Margin = 30,
				Direction = FlexDirection.Row,
				Wrap = FlexWrap.Wrap,
				AlignItems = FlexAlignItems.Stretch,
				AlignContent = FlexAlignContent.Stretch,
				JustifyContent = FlexJustify.SpaceAround
			};
			foreach (var item in strs)
			{
				
					// OriId is the option's 1-based position before shuffling, so for "cat||dog",
					// cat gets 1 and dog gets 2.
					var customLabel = new CustomLabel(item, Color.Green, Device.GetNamedSize(NamedSize.Large, typeof(Label))) { OriId = i1 + 1 };
					customLabel.GestureRecognizers.Add(tgr);
					labels.Add(customLabel);
					i1 = i1 + 1;
			
			}
			labels = L1_1.RandomSort<Control.CustomLabel>(labels);
			var j = 0;
			foreach (var lablee in labels)
			{
				// Letters follow the shuffled order: the first shown label gets "A. ", the next
				// "B. ". The prefix becomes part of Text, so it is also copied into the blank.
				lablee.Text = ((char)('A' + j)).ToString() + ". " + lablee.Text;
				flex.Children.Add(lablee);
				j = j + 1;
			}
			stackLayout.Children.Add(flex);
			Content = stackLayout;
			// Result.Answer holds a saved OriId, and " " counts as no answer.
			if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != " ")
			{
				var labeltemp = labels.FirstOrDefault(x => x.OriId.ToString() == Result.Answer);
				if (labeltemp != null)
				{
					labeltemp.TextColor = Color.Blue;
					asklabels[CurrentIndex].customLabel.Text = labeltemp.Text;
				}
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			// IsLoaded makes load completion fire only once, on the first allocation with a
			// positive size.
			if ((width <= 0) || (height <= 0) || IsLoaded)
			{
				return;
			}
			IsLoaded = true;
			RaiseLoadCompleted();
		}

		public override TitleResult GetResult(bool isTimeout)
		{
			// Only the last tapped label has Flag 1, so it is the answer; with no tap, Result is
			// returned unchanged.
			var lab = labels.FirstOrDefault(x => x.Flag == 1);
			if (lab == null)
			{
				return Result;
			}
			int resultrr = lab.OriId;
			Result.Answer = resultrr.ToString();
			// This writes the backing field directly, so no PreviousAnswer change notification is
			// raised.
			previousAnswer[CurrentIndex] = lab.Text;
			return Result;
		}

		private void LabelTgr_Tapped(object sender, EventArgs e)
		{
			var lb = sender as CustomLabel;
			if (labels != null)
			{
				// Every other option is reset to green with Flag 0, which keeps a single option
				// marked.
				foreach (var lab in labels)
				{
					if (sender != null && lab == lb)
					{
						lab.TextColor = Color.Blue;
						lab.Flag = 1;
					}
					else
					{
						lab.TextColor = Color.Green;
						lab.Flag = 0;
					}
				}
			}
			asklabels[CurrentIndex].customLabel.Text = lb.Text;
		}
	}
}
