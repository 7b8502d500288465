/*
 * Builds an exercise page from Title, optional images and SubTitle, chooses a layout by the
 * Template code, and later turns what the learner typed or chose back into Result.Answer. Init
 * fills stackLayout and records every fill-in entry from UnderlineLayout in answerlabels, keyed in
 * display order. For templates L8-2-6 and L8-2-6-1 it also shows lettered option labels, and
 * lastSelectLabel tracks the chosen one. Init also restores a saved answer into those controls.
 * GetResult writes the same "||"-separated format, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;

namespace Wellavio.Shared
{
	public class L8_2 : TemplateBase
	{
		/// <summary>
		/// Same three codes that Init tests literally to pick the display-only branch.
		/// </summary>
		public static readonly string[] WritingTemplates = new string[]
{
			"L8-2-7" ,"L8-2-8", "L8-2-9"
};
		// Label Selection 
		List<CustomLabel> labels;
		/// <summary>
		/// Keys run 0, 1, 2… in the order entries appear, so the index loops elsewhere can read
		/// answerlabels[i] directly.
		/// </summary>
		Dictionary <int, AnswerLabel> answerlabels;
		int answerOrder;
		StackLayout stackLayout;
		/// <summary>
		/// Option picked last; its OriId becomes the prefix of the saved answer in the L8-2-6
		/// templates.
		/// </summary>
		CustomLabel lastSelectLabel;
		public L8_2()
		{
			stackLayout = new StackLayout ();
			stackLayout.HorizontalOptions = LayoutOptions.Center;
		}
		public override void Init()
		{
			CreateStyle();
			Content = stackLayout;

			int startRowNum = 0;
			List<string> currentAnswer = new List<string>();
			if (!string.IsNullOrEmpty(Title))
			{
				// Each "||" or line-break segment becomes its own underlined line, green for
				// L8-2-5 and purple otherwise.
				var titleArray = Title.Split(new string[] { "||", "<br>", "< br >" }, StringSplitOptions.None);
				for (int i = 0; i < titleArray.Length; i++)
				{
					UnderlineLayout ulayout = new UnderlineLayout(titleArray[i], true);
					if (Template == "L8-2-5")
						ulayout.SetColor(Color.Green);
					else
						ulayout.SetColor(Color.Purple);
					stackLayout.Children.Add(ulayout);
				}
			}

			if (!string.IsNullOrEmpty(Image))
			{
				// startRowNum goes up by one for each picture added.
				setPic(Image, ref startRowNum);
			}
			if (!string.IsNullOrEmpty(SubTitle.Image))
			{
				setPic(SubTitle.Image, ref startRowNum);
			}
			// In these templates answerlabels stays null, so GetResult returns Result without
			// touching Answer.
			if (Template == "L8-2-7" || Template == "L8-2-8"|| Template == "L8-2-9")
			{
				var titleArray = SubTitle.Title.Split(new string[] { "<br>", "< br >" }, StringSplitOptions.None);
				for (int i = 0; i < titleArray.Length; i++)
				{
					UnderlineLayout ulayout = new UnderlineLayout(titleArray[i], true);
					stackLayout.Children.Add(ulayout);
				}
			}
			else if (Template == "L8-2-6"|| Template == "L8-2-6-1")
            {
				labels = new List<CustomLabel>();
				answerlabels = new Dictionary<int, AnswerLabel>();
				answerOrder = 0;
				Result.SubTitleId = SubTitle.Id;

				var subtitleArray = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
				UnderlineLayout ulayout2 = new UnderlineLayout(subtitleArray[0]);
				stackLayout.Children.Add(ulayout2);

				FlexLayout flexLayout = new FlexLayout { Margin = 20, Wrap = FlexWrap.Wrap, Direction = FlexDirection.Row, JustifyContent = FlexJustify.SpaceEvenly, AlignContent = FlexAlignContent.SpaceAround, AlignItems = FlexAlignItems.Center };
				// One recognizer is shared by all option labels; the handler tells them apart by
				// sender.
				TapGestureRecognizer labelTgr = new TapGestureRecognizer
				{
					NumberOfTapsRequired = 1
				};
				labelTgr.Tapped += LabelTgr_Tapped;
				for (int i = 1; i < subtitleArray.Count()-1; i++)
                {
					// i starts at 1, so i=1 gives 'A' and i=2 gives 'B'.
					var number = (char)('A' + i-1);
					CustomLabel customLabel = new CustomLabel(number+". " + subtitleArray[i], Color.Green, Device.GetNamedSize(NamedSize.Medium, typeof(Label)))
					{
						OriId = i-1
					};
					customLabel.Margin = 10;
					customLabel.GestureRecognizers.Add(labelTgr);

					flexLayout.Children.Add(customLabel);
					labels.Add(customLabel);
				}
				stackLayout.Children.Add(flexLayout);

                UnderlineLayout ulayout3 = new UnderlineLayout(subtitleArray[subtitleArray.Count() - 1]);
				foreach (var k in ulayout3.returnUnderLineEntrys)
				{
					answerlabels.Add(answerOrder++ , new AnswerLabel(k, false));
				}
				stackLayout.Children.Add(ulayout3);
			}
			else
			{
				answerlabels = new Dictionary<int, AnswerLabel>();
				answerOrder = 0;
				Result.SubTitleId = SubTitle.Id;

				// Numbering of entries runs on across all segments, so the saved answer's
				// positions line up with entries no matter which line they sit on.
				var subtitleArray = SubTitle.Title.Split(new string[] { "||", "<br>", "< br >" }, StringSplitOptions.None);
				for (int i = 0; i < subtitleArray.Length; i++)
				{
					UnderlineLayout ulayout = new UnderlineLayout(subtitleArray[i]);
					ulayout.Margin = 5;
					foreach (var k in ulayout.returnUnderLineEntrys)
					{
						answerlabels.Add(answerOrder++, new AnswerLabel(k, false));
					}
					if (Template == "L8-2-10" || Template == "L8-2-10_A")
						ulayout.SetColor(Color.Green);
					stackLayout.Children.Add(ulayout);
				}
			}
			
			currentAnswer = new List<string>();
			// Saved segment k-1 fills the entry with key k-1. Segments that are empty or a single
			// space leave the entry blank.
			if (!string.IsNullOrEmpty(Result.Answer) && Result.Answer != "")
			{
				currentAnswer = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
			}
			for (var k = 1; k < currentAnswer.Count + 1; k++)
			{
				if (!string.IsNullOrEmpty(currentAnswer[k - 1]) && currentAnswer[k - 1] != " ")
				{
					if (Template == "L8-2-6" || Template == "L8-2-6-1")
					{
						if (k - 1 == 0)
                        {
							// The first segment may be "optionId|text": "1|cat||dog" marks option
							// B blue and remembers it, then puts "cat" in entry 0 and "dog" in
							// entry 1.
							var currentAnswerArray = currentAnswer[k - 1].Split(new string[] { "|" }, StringSplitOptions.None);
							if(currentAnswerArray != null)
							{
								if(currentAnswerArray.Count() == 1)
                                {
									if (!string.IsNullOrEmpty(currentAnswerArray[0]) && currentAnswerArray[0] != " ")
									{
										answerlabels[k - 1].customLabel.Text = currentAnswerArray[0];
									}
								}
								else if(currentAnswerArray.Count() == 2)
                                {
									if (!string.IsNullOrEmpty(currentAnswerArray[0]) && currentAnswerArray[0] != " ")
									{
										var tempLable = labels.FirstOrDefault(x => x.OriId == int.Parse(currentAnswerArray[0]));
										if (tempLable != null)
										{
											tempLable.TextColor = Color.Blue;
											lastSelectLabel = tempLable;
										}
									}
									if (!string.IsNullOrEmpty(currentAnswerArray[1]) && currentAnswerArray[1] != " ")
									{
										answerlabels[k - 1].customLabel.Text = currentAnswerArray[1];
									}
								}
								
							}
						}
						else
                        {
							answerlabels[k - 1].customLabel.Text = currentAnswer[k - 1];
						}
					}
					else
                    {
						answerlabels[k - 1].customLabel.Text = currentAnswer[k - 1];
					}
				}
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// Raises the load event once, on the first allocation with a positive size.
			if (width <= 0 || height <= 0 || IsLoaded)
				return;

			IsLoaded = true;
			RaiseLoadCompleted();
		}

		void setPic(string imagePath, ref int startRowNum)
		{
			var image = new CustomImage();
			image.HeightRequest = 200;
			image.WidthRequest = 200;
			image.VerticalOptions = LayoutOptions.Center;
			image.HorizontalOptions = LayoutOptions.Center;
			image.Source = ResourcePath + imagePath + ".png";
			// Post-increment: this image gets the current row and the counter moves on for the
			// next picture.
			Grid.SetRow(image, startRowNum++);
			stackLayout.Children.Add(image);
		}
		
		void UnderlineTgr_Tapped(object sender, EventArgs e)
		{

			// The tapped entry is found by reference comparison; every other entry is cleared.
			for (int i = 0; i < answerlabels.Count; i++)
			{
				if (sender as HomeworkEntry == answerlabels[i].customLabel)
				{
					answerlabels[i].Selected = true;
				}
				else
					answerlabels[i].Selected = false;
			}

			for (int i = 0; i < answerlabels.Count; i++)
			{
				if (answerlabels[i].Selected)
				{
					answerlabels[i].Selected = false;

					if (i != answerlabels.Count - 1)
						answerlabels[i + 1].Selected = true;
				}
			}
		}


		/// <summary>
		/// Border styles chain through BaseResourceKey: base sets green, horz and vert add a 1-unit
		/// height or width, and top/bottom/left/right add alignment. The whole dictionary replaces
		/// Resources.
		/// </summary>
		void CreateStyle()
		{
			double thickness = 1;
			var resource = new ResourceDictionary();
			resource.Add("baseBorderStyle", new Style(typeof(BoxView))
			{
				Setters =
				{
					new Setter { Property = BoxView.ColorProperty, Value = Color.Green }
				}
			});
			resource.Add("horzBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "baseBorderStyle",
				Setters =
				{
					new Setter { Property = HeightRequestProperty, Value = thickness }
				}
			});
			resource.Add("topBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "horzBorderStyle",
				Setters =
				{
					new Setter { Property = VerticalOptionsProperty, Value = LayoutOptions.Start }
				}
			});
			resource.Add("bottomBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "horzBorderStyle",
				Setters =
				{
					new Setter { Property = VerticalOptionsProperty, Value = LayoutOptions.End }
				}
			});
			resource.Add("vertBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "baseBorderStyle",
				Setters =
				{
					new Setter { Property = WidthRequestProperty, Value = thickness }
				}
			});
			resource.Add("leftBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "vertBorderStyle",
				Setters =
				{
					new Setter { Property = HorizontalOptionsProperty, Value = LayoutOptions.Start }
				}
			});
			resource.Add("rightBorderStyle", new Style(typeof(BoxView))
			{
				BaseResourceKey = "vertBorderStyle",
				Setters =
				{
					new Setter { Property = HorizontalOptionsProperty, Value = LayoutOptions.End }
				}
			});
			Resources = resource;
		}

		/// <summary>
		/// Each entry adds its text plus "||", or " ||" when empty. L8-2-6 templates then get an
		/// "OriId|" or " |" prefix, and one trailing "||" is cut. Example: entries "cat" and ""
		/// with option 1 chosen give "cat|| ||", then "1|cat|| ||", then "1|cat|| ". Init reads
		/// this format back.
		/// </summary>
		public override TitleResult GetResult(bool isTimeout)
		{
			string result = "";
			if(answerlabels == null)
				return Result;
			for (int i = 0; i < answerlabels.Count; i++)
			{
				if (string.IsNullOrEmpty(answerlabels[i].customLabel.Text))
				{
					result += " ||";
					continue;
				}
					
				result += answerlabels[i].customLabel.Text + "||";
			}

			if(Template == "L8-2-6" || Template == "L8-2-6-1")
            {
				bool hasText = false;
				if (lastSelectLabel != null)
				{
					// The option id shares the first "||" segment with entry 0's text, which is
					// the "optionId|text" form that Init parses.
					result =  lastSelectLabel.OriId +"|"+ result;
					hasText = true;
				}
					
				if (!hasText)
					result = " |" + result;
			}
			if(result.EndsWith("||"))
            {
				result = result.Remove(result.LastIndexOf("||"));
			}
			Result.Answer = result;
			return Result;
		}

		private void LabelTgr_Tapped(object sender, EventArgs e)
		{
			// All options go back to green first, so only the tapped one stays blue and it
			// replaces any earlier choice.
			if(labels!=null)
				foreach (var vlabel in labels)
				{
					vlabel.TextColor = Color.Green;
				}
			CustomLabel uiLable = sender as CustomLabel;
			if (uiLable != null)
			{
				uiLable.TextColor = Color.Blue;
				lastSelectLabel = uiLable;
			}
			
		}

		private void HomeworkEntryTapped(object sender, bool e)
		{
			
		}
	}
}
