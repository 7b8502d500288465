/*
 * Shows the "||"-separated image names from SubTitle.Image as tappable images that toggle between
 * selected (half opacity, Flag 1) and unselected. Init must run before GetResult, which reads the
 * imageList Init fills. Ids saved in Result.Answer are restored as selected, and GetResult writes
 * the selected ids back in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SL1_4 : TemplateBase
	{
		string[] pictures;
		List<CustomImage> imageList;
		Grid grid = new Grid();

		public SL1_4()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			_flexLayout.Children.Clear();
			CorrectAnswer = SubTitle.Answer;

			Result.SubTitleId = SubTitle.Id;

			_description.Text = Description;

			pictures = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);

			imageList = new List<CustomImage>();

			for (var i = 0; i < pictures.Length; i++)
			{
				// OriId is 1-based, so the third picture gets id 3; this is the value saved and
				// matched in Result.Answer.
				var image = new CustomImage()
				{
					OriId = i + 1,
				};
				image.Source = ResourcePath + pictures[i] + ".png";

				var tap = new TapGestureRecognizer();
				image.Flag = 0;
				tap.Tapped += (s, e) =>
				{
					var item = (CustomImage)s;

					if (item.Flag == 0)
					{
						item.Opacity = 0.5;
						item.Flag = 1;
					}
					else
					{
						item.Opacity = 1;
						item.Flag = 0;
					}
				};
				image.GestureRecognizers.Add(tap);

				_flexLayout.Children.Add(image);
				imageList.Add(image);

				// A saved answer "2||5||" splits into "2", "5" and an empty entry, which matches
				// no id.
				if (!String.IsNullOrEmpty(Result.Answer))
				{
					var filterAnwserList = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();

					foreach (var id in filterAnwserList)
					{
						if (image.OriId.ToString() == id)
						{
							image.Opacity = 0.5;
							image.Flag = 1;
						}
					}
				}
			}
		}

		public override TitleResult GetResult(bool isTimeout)
		{
			string Answer = "";

			List<int> filterList = new List<int>();
			for (var i = 0; i < imageList.Count; i++)
			{
				if (imageList[i].Flag == 1)
				{
					filterList.Add(imageList[i].OriId);
				}
			}

			if (filterList.Count > 0)
			{
				filterList.Sort();
			}

			foreach (var item in filterList)
			{
				// Each id gets a trailing separator, so ids 5 and 2 give "2||5||"; no selection
				// gives "".
				Answer = Answer + item + "||";
			}

			Result.Answer = Answer;

			return Result;
		}
	}
}
