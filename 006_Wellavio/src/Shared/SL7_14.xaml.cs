/*
 * Builds a matching exercise in which square cards are placed in columns, each with an orange
 * circle beside it, and the user joins circles from different columns with lines. RefreshLayout
 * runs once from the size-change handler: it lays out the cards through SetView, then redraws any
 * answer already saved in Result.Answer through SetLine. ImageTapCommand draws a line on the
 * second tap of a point at a different X. PicDoubleTapCommand removes every line touching a point.
 * Lines holds the drawn shapes and ObjectDetails holds the matching point pairs, and the two are
 * always added to together. GetResult turns ObjectDetails back into the same "||"/"|" answer
 * format that RefreshLayout reads.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;
using Rectangle = Xamarin.Forms.Rectangle;

namespace Wellavio.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SL7_14 : TemplateBase
	{

		/// <summary>
		/// One entry per drawn connection, pairing the point with the smaller X (LeftPoint) with
		/// the other one; GetResult reads only these entries.
		/// </summary>
		List<ObjectDetail> ObjectDetails = new List<ObjectDetail>();
		List<CustomShapeView> leftCustomShapeViewList = new List<CustomShapeView>();
		List<CustomShapeView> rightCustomShapeViewList = new List<CustomShapeView>();
		/// <summary>
		/// Keyed by the 1-based row of a label card; collects one AnswerLabel per entry that
		/// UnderlineLayout returns for that row.
		/// </summary>
		Dictionary<int, List<AnswerLabel>> answerlabels = new Dictionary<int, List<AnswerLabel>>();
		/// <summary>
		/// Layout metrics in device units: the gap from a card to its circle, the circle diameter,
		/// the vertical gap between rows, and the card side; Init resets the last two per idiom.
		/// </summary>
		double imageToCircle = 8;
		double circleWidth = 15;
		double betweenHeight = 10;
		double _contentWidth = 100;
		/// <summary>
		/// Horizontal space left between the two columns of circles, recomputed from the page width
		/// in RefreshLayout.
		/// </summary>
		double midWidth = 40;
		List<Line> Lines = new List<Line>();
		/// <summary>
		/// Point picked by the first tap of a pair, or null when nothing is selected.
		/// </summary>
		CustomShapeView lastSelectPoint;

		bool _isHasBigTitle;
		public bool IsHasBigTitle
		{
			get { return _isHasBigTitle; }
			set
			{
				// Notifies only on a real change, so setting the same value again raises nothing.
				if (_isHasBigTitle == value)
					return;

				_isHasBigTitle = value;
				OnPropertyChanged(nameof(IsHasBigTitle));
			}
		}

		bool _isHasAudio;
		public bool IsHasAudio
		{
			get { return _isHasAudio; }
			set
			{
				if (_isHasAudio == value)
					return;

				_isHasAudio = value;
				OnPropertyChanged(nameof(IsHasAudio));
			}
		}

		bool _isHasBigImage;
		public bool IsHasBigImage
		{
			get { return _isHasBigImage; }
			set
			{
				if (_isHasBigImage == value)
					return;

				_isHasBigImage = value;
				OnPropertyChanged(nameof(IsHasBigImage));
			}
		}

		public SL7_14()
		{
			InitializeComponent();
			// Removing before adding keeps the handler attached at most once.
			SizeChanged -= SL7_12_SizeChanged;
			SizeChanged += SL7_12_SizeChanged;
		}

		public override void Init()
		{
			// Phones get a 10-unit row gap and 100-unit cards; other idioms get 20 and 120.
			betweenHeight = (Device.Idiom == TargetIdiom.Phone ? 10 : 20);
			_contentWidth = (Device.Idiom == TargetIdiom.Phone ? 100 : 120);
			CorrectAnswer = SubTitle.Answer;
			if (!string.IsNullOrEmpty(Title))
			{
				// Both the plain and the spaced break markers become newlines.
				_bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
				IsHasBigTitle = true;
			}
			if (!string.IsNullOrEmpty(SubTitle.Audio))
			{
				IsHasAudio = true;
			}
			if (!string.IsNullOrEmpty(Image))
			{
				//數組1
				var strArray1 = Image.Split(new string[] { "||" }, StringSplitOptions.None);
				var i = 0;
				// Each "||"-separated source becomes its own image in the flex layout; the images
				// take no part in the matching.
				foreach (var a in strArray1)
				{
					var image = new CachedImage
					{
						Source = a,
						HeightRequest = (Device.Idiom == TargetIdiom.Phone ? 120 : 150),
						WidthRequest = (Device.Idiom == TargetIdiom.Phone ? 120 : 150),
						Aspect = Aspect.AspectFit 
					};
					HorizontalOptions = LayoutOptions.FillAndExpand;
					VerticalOptions = LayoutOptions.FillAndExpand;
					_flexLayout.Children.Add(image);
					i++;
				}
				IsHasBigImage = true;
			}
		}

		/// <summary>
		/// Tap handler shared by every card and its circle, with the circle as parameter. Two taps
		/// on points at different X join them; tapping the selected point again deselects it; any
		/// other tap, including one in the same column, replaces the selection.
		/// </summary>
		public ICommand ImageTapCommand => new FreshAwaitCommand((obj, tcs) =>
		{
			CustomShapeView currentPoint = (CustomShapeView)obj;

			//第二次選擇不同點時即連線
			if (lastSelectPoint != null && lastSelectPoint.X != currentPoint.X)
			{
				// Orders the pair by X so the line always runs from the left point to the right
				// one, which is the order IsInLine checks.
				var leftPoint = (lastSelectPoint.X > currentPoint.X ? currentPoint : lastSelectPoint);
				var rightPoint = (lastSelectPoint.X > currentPoint.X ? lastSelectPoint : currentPoint);
				var line = new Line
				{
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Start,
					X1 = leftPoint.X + circleWidth / 2,
					Y1 = leftPoint.Y + circleWidth / 2,
					X2 = rightPoint.X + circleWidth / 2,
					Y2 = rightPoint.Y + circleWidth / 2,
					Stroke = Brush.DarkBlue,
					StrokeThickness = 3
				};
				//如果已存在多選項，就不連線
				var linePointExist = Lines.FirstOrDefault(x => IsInLine(leftPoint, rightPoint, x));
				// If this pair is already joined, nothing is added and the first point stays
				// selected.
				if (linePointExist == null)
				{
					ObjectDetails.Add(new ObjectDetail
					{
						LeftPoint = leftPoint,
						RightPoint = rightPoint
					});

					// Inserting at index 0 puts the line first among the layout's children, so it
					// is drawn beneath the cards and circles.
					absoluteLayout.Children.Insert(0, line);
					Lines.Add(line);
					lastSelectPoint = null;
				}


			}
			else if (lastSelectPoint == currentPoint) //點擊相同點取消選取
			{
				lastSelectPoint = null;
			}
			else //一般選取
			{
				lastSelectPoint = currentPoint;
			}
			tcs.SetResult(true);
		});

		public ICommand PicDoubleTapCommand => new FreshAwaitCommand((obj, tcs) =>
		{
			Device.BeginInvokeOnMainThread(() =>
			  {
				  var currentPoint = (CustomShapeView)obj;
				  //刪除line
				  var objectsFind = Lines.Where(x => IsInLine(currentPoint, x));
				  if (objectsFind != null)
				  {
					  ObjectDetails.RemoveAll(x => x.LeftPoint == currentPoint || x.RightPoint == currentPoint);
					  // ToList takes a snapshot, because the Where query reads Lines lazily and
					  // removing from Lines while enumerating it would throw.
					  foreach (var objectFind in objectsFind.ToList())
					  {
						  absoluteLayout.Children.Remove(objectFind);
						  Lines.Remove(objectFind);
					  }
				  }
				  tcs.SetResult(true);
			  });
		});

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			// A zero or negative size means nothing has been laid out yet, so load completion is
			// only signalled once a real size exists.
			if (width <= 0 || height <= 0)
				return;

			RaiseLoadCompleted();
		}

		void SL7_12_SizeChanged(object sender, EventArgs e)
		{
			// RefreshLayout sets IsLoaded, so the layout is built only on the first size change
			// that has a positive size.
			if (Width > 0 && Height > 0 && !IsLoaded)
			{
				absoluteLayout.WidthRequest = Width;

				RefreshLayout();
			}
		}

		void RefreshLayout()
		{
			leftCustomShapeViewList.Clear();
			rightCustomShapeViewList.Clear();
			// Example on a phone, with a width of 400 and a left margin of 10: 400 − 20 − 16 − 30
			// − 200 leaves 134.
			midWidth = Width - absoluteLayout.Margin.Left * 2 - imageToCircle * 2 - circleWidth * 2 - _contentWidth * 2;
			// With titles only, each "||" group is one column and "|" separates its cards; column
			// 0 fills the left list, and every other column fills the right list.
			if (!string.IsNullOrEmpty(SubTitle.Title)&& string.IsNullOrEmpty(SubTitle.Image))
			{
				//數組1
				var strArray1 = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
				var i = 0;
				foreach (var a in strArray1)
				{
					//數組2
					var strArray2 = a.Split(new string[] { "|" }, StringSplitOptions.None);
					SetView(strArray2, i, true);
					i++;
				}
			}
			// With both titles and images, the titles form the left column and the images the
			// right one, both split on "||".
			if (!string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
			{
				//數組1
				var strArray1 = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
				SetView(strArray1, 0, true);
				var strArray2 = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
				SetView(strArray2, 1, false);

			}
			if (string.IsNullOrEmpty(SubTitle.Title) && !string.IsNullOrEmpty(SubTitle.Image))
			{
				var strArray2 = SubTitle.Image.Split(new string[] { "||" }, StringSplitOptions.None);
				int i = 0;
				foreach (var a in strArray2)
				{
					//數組2
					var strArray3 = a.Split(new string[] { "|" }, StringSplitOptions.None);
					SetView(strArray3, i, false);
					i++;
				}
			}
			if (!string.IsNullOrEmpty(Result.Answer))
			{
				// Group i of the saved answer belongs to the left point with OriId i + 1 and lists
				// the OriIds of its right points. A " " group from GetResult equals no OriId, so
				// it draws nothing.
				var currentAnswer = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
				for (int i = 0; i < currentAnswer.Count; i++)
				{
					//判斷是否為多選
					if (currentAnswer[i].Contains("|"))
					{
						foreach (var ans in currentAnswer[i].Split(new string[] { "|" }, StringSplitOptions.None).ToList())
						{
							//線段左邊起始座標
							SetLine(leftCustomShapeViewList.FirstOrDefault(x => x.OriId == i + 1),
								rightCustomShapeViewList.FirstOrDefault(x => x.OriId.ToString() == ans));
						}
					}
					else
					{
						//線段左邊起始座標
						var leftPoint = leftCustomShapeViewList.FirstOrDefault(x => x.OriId == i + 1);
						if (leftPoint != null)
						{
							SetLine(leftPoint,
								rightCustomShapeViewList.FirstOrDefault(x => x.OriId.ToString() == currentAnswer[i]));
						}
					}
				}
			}


			IsLoaded = true;
		}
		private void SetLine(CustomShapeView leftPoint, CustomShapeView rightPoint)
		{
			// A left or right OriId that has no point on screen is skipped silently.
			if (leftPoint == null || rightPoint == null)
				return;
			//線段左邊起始座標
			var leftBounds = AbsoluteLayout.GetLayoutBounds(leftPoint);
			// Uses layout bounds rather than rendered positions, since restored lines are drawn
			// while the layout is still being built.
			var rightBounds = AbsoluteLayout.GetLayoutBounds(rightPoint);
			Line line = new Line
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start,
				X1 = leftBounds.X + circleWidth / 2,
				Y1 = leftBounds.Y + circleWidth / 2,
				X2 = rightBounds.X + circleWidth / 2,
				Y2 = rightBounds.Y + circleWidth / 2,
				Stroke = Brush.DarkBlue,
				StrokeThickness = 3
			};
			ObjectDetails.Add(new ObjectDetail
			{
				LeftPoint = leftPoint,
				RightPoint = rightPoint
			});

			absoluteLayout.Children.Insert(0, line);
			Lines.Add(line);
		}
		/// <summary>
		/// Whether the line joins the two points, its ends being their centres.
		/// </summary>
		private bool IsInLine(CustomShapeView leftPoint, CustomShapeView rightPoint, Line line)
		{
			return IsLineEnd(leftPoint, line.X1, line.Y1) && IsLineEnd(rightPoint, line.X2, line.Y2);
		}

		/// <summary>
		/// Whether one end of the line is the point.
		/// </summary>
		private bool IsInLine(CustomShapeView point, Line line)
		{
			return IsLineEnd(point, line.X1, line.Y1) || IsLineEnd(point, line.X2, line.Y2);
		}

		private bool IsLineEnd(CustomShapeView point, double x, double y)
		{
			// Exact comparison of the circle centre, which is the point's position plus half the
			// diameter, with a line end.
			return point.X + circleWidth / 2 == x && point.Y + circleWidth / 2 == y;
		}

		private void SetView(string[] contentArray, int columNum, bool isLabel)
		{
			// Row index within the column; OriId is this value plus 1, so ids start at 1 in each
			// column.
			var numStar = 0;
			foreach (var singleContent in contentArray)
			{
				var contentGrid = new Grid
				{
					Padding = 5,
					BackgroundColor = Color.FromHex("#E8E8E8"),
				};
				if (!isLabel)
				{
					// The image file is ResourcePath, then the content text, then ".png".
					var customImage = new CustomImage()
					{
						OriId = numStar + 1,
						Source = ResourcePath + singleContent + ".png",
						HeightRequest = (Device.Idiom == TargetIdiom.Phone ? 100 : 120),
						WidthRequest = (Device.Idiom == TargetIdiom.Phone ? 100 : 120),
						Aspect = Aspect.AspectFit
					};
					contentGrid.TabIndex = columNum;
					contentGrid.Children.Add(customImage);
				}
				else
				{
					// Text with underscores in an "L7-3-2" template becomes an UnderlineLayout;
					// this branch sets no OriId.
					if (singleContent.Contains("_")&&Template.Contains("L7-3-2"))
					{
						UnderlineLayout underlineLayout = new UnderlineLayout(singleContent, false);
						underlineLayout.SetColor((Color)Application.Current.Resources["DarkCommonTextColor"]);
						foreach (var homeworkEntry in underlineLayout.returnUnderLineEntrys)
						{
							if (!answerlabels.ContainsKey(numStar + 1))
							{
								answerlabels[numStar + 1] = new List<AnswerLabel>();
							}
							answerlabels[numStar + 1].Add(new AnswerLabel(homeworkEntry, false));
						}
						contentGrid.TabIndex = columNum;
						contentGrid.Children.Add(underlineLayout);
					}
					else { 
						CustomLabel customLabel = new CustomLabel()
						{
							OriId = numStar + 1,
							Text = singleContent,
							FontSize = (Device.Idiom == TargetIdiom.Phone ? 18 : 20),
							HorizontalOptions = LayoutOptions.Center,
							VerticalOptions = LayoutOptions.Center
						};
						contentGrid.TabIndex = columNum;
						contentGrid.Children.Add(customLabel);
					}
				}

				// Column step equals card plus two circle gaps plus midWidth. On a phone with
				// midWidth 134, column 1 starts at x 280 and row 1 at y 110.
				AbsoluteLayout.SetLayoutBounds(contentGrid, new Rectangle((_contentWidth + (circleWidth + imageToCircle) * 2 + midWidth) * columNum, (_contentWidth + betweenHeight) * numStar, _contentWidth, _contentWidth));
				AbsoluteLayout.SetLayoutFlags(contentGrid, AbsoluteLayoutFlags.None);
				CustomShapeView customShapeView = new CustomShapeView();
				//左邊
				if (columNum == 0)
				{
					customShapeView.OriId = numStar + 1;
					customShapeView.ShapeType = XFShapeView.ShapeType.Circle;
					customShapeView.Color = Color.Orange;
					// The left circle sits 8 units past the card (x 108) and is centred on the
					// row: 50 − 7.5 gives y 42.5 for row 0.
					AbsoluteLayout.SetLayoutBounds(customShapeView, new Rectangle(
						_contentWidth + imageToCircle, 
						_contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * numStar, 
						circleWidth, 
						circleWidth));
					AbsoluteLayout.SetLayoutFlags(customShapeView, AbsoluteLayoutFlags.None);
				}
				else//右邊
				{
					customShapeView.OriId = numStar + 1;
					customShapeView.ShapeType = XFShapeView.ShapeType.Circle;
					customShapeView.Color = Color.Orange;
					// For column 1 this gives 100 + 134 + 23 = 257, so the circle ends at 272, 8
					// units before the card at 280.
					AbsoluteLayout.SetLayoutBounds(customShapeView, new Rectangle(
						(_contentWidth + midWidth) * columNum + (imageToCircle + circleWidth) * (2 * columNum - 1), 
						_contentWidth / 2 - circleWidth / 2 + (_contentWidth + betweenHeight) * numStar, 
						circleWidth, 
						circleWidth));
					AbsoluteLayout.SetLayoutFlags(customShapeView, AbsoluteLayoutFlags.None);
				}
				//建立連線事件
				TapGestureRecognizer lineGesture = new TapGestureRecognizer
				{
					Command = ImageTapCommand,
					CommandParameter = customShapeView
				};
				// The same recognizer goes on both the card and its circle, so tapping either one
				// selects the circle.
				contentGrid.GestureRecognizers.Add(lineGesture);
				customShapeView.GestureRecognizers.Add(lineGesture);

				TapGestureRecognizer tapPicGesture = new TapGestureRecognizer();
				tapPicGesture.Tapped += (sender, eventArgs) =>
				{
				};
				contentGrid.GestureRecognizers.Add(tapPicGesture);

				//Doubletap刪除左右方線條
				TapGestureRecognizer doubleTapPicGesture = new TapGestureRecognizer()
				{
					Command = PicDoubleTapCommand,
					CommandParameter = customShapeView,
					NumberOfTapsRequired = 2
				};
				// A double tap works only on the card, not on the circle itself.
				contentGrid.GestureRecognizers.Add(doubleTapPicGesture);

				absoluteLayout.Children.Add(contentGrid);
				absoluteLayout.Children.Add(customShapeView);
				// Column 0 goes to the left list and every other column to the right list;
				// GetResult and the answer restore rely on this split.
				if (columNum == 0)
				{
					leftCustomShapeViewList.Add(customShapeView);
				}
				else
				{
					rightCustomShapeViewList.Add(customShapeView);
				}
				numStar++;
			}
		}

		/// <summary>
		/// Builds one group per left point in row order, with right OriIds in ascending order.
		/// Example with three rows, 1→2, 1→3 and 3→1: "2|3||", then " ||", then "1||", giving
		/// "2|3|| ||1".
		/// </summary>
		public override TitleResult GetResult(bool isTimeout)
		{
			var answer = "";
			for (int i = 0; i < leftCustomShapeViewList.Count; i++)
			{
				var lineExist = ObjectDetails.Where(x => x.LeftPoint.OriId == i + 1);
				if (lineExist.Any())
				{
					foreach (var objectDetail in lineExist.OrderBy(it=>it.RightPoint.OriId).ToList())
					{
						answer += $"{objectDetail.RightPoint.OriId}|";
					}

					// Trimming only strips the "|" after this group's last id, because each group
					// writes an id before it ends.
					answer = answer.TrimEnd('|') + "||";
				}
				else
				{
					answer += " ||";
				}
			}
			// Removes the trailing "||" so the string has exactly one group per left row.
			Result.Answer = answer.TrimEnd('|');
			return Result;
		}

		void HomeworkEntryTapped(object sender, bool e)
		{


		}
	}
}
