/*
 * Builds an ordering exercise. Init splits the question text into options and shows them as
 * tappable rows in display order, with one numbered circle for each option. Tapping a row writes
 * its letter into the first empty circle, and tapping a circle empties it. Each circle's label
 * keeps the original id of the option placed in it, or -1 when empty; the tap handlers, answer
 * loading and GetResult all share this state. GetResult writes, for each original option, the
 * circle it sits in, and Init reads that same string back to restore a saved answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared
{
  public partial class SL2_2 : TemplateBase
  {
    public SL2_2()
    {
      InitializeComponent();
    }

    bool _isHasBigTitle;
    public bool IsHasBigTitle
    {
      get => _isHasBigTitle;
      set
      {
        if (_isHasBigTitle == value)
          return;
        _isHasBigTitle = value;
        OnPropertyChanged(nameof(IsHasBigTitle));
      }
    }

    bool _isHasTitle;
    public bool IsHasTitle
    {
      get => _isHasTitle;
      set
      {
        if (_isHasTitle == value)
          return;
        _isHasTitle = value;
        OnPropertyChanged(nameof(IsHasTitle));
      }
    }

    bool _isHasAudio;
    public bool IsHasAudio
    {
      get => _isHasAudio;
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
      get => _isHasBigImage;
      set
      {
        if (_isHasBigImage == value)
          return;
        _isHasBigImage = value;
        OnPropertyChanged(nameof(IsHasBigImage));
      }
    }

    /// <summary>
    /// Init adds the rows here and then replaces the list with the reordered copy, so this list is
    /// in display order.
    /// </summary>
    List<SuperOptionControl> _options = new List<SuperOptionControl>();
    public List<SuperOptionControl> Options
    {
      get => _options;
      set
      {
        if (Equals(Options, value))
          return;
        _options = value;
        OnPropertyChanged(nameof(Options));
      }
    }

    SuperOptionControl _answerSelectedItem;
    public SuperOptionControl AnswerSelectedItem
    {
      get => _answerSelectedItem;
      set
      {
        if (Equals(_answerSelectedItem, value))
          return;
        _answerSelectedItem = value;
        OnPropertyChanged(nameof(AnswerSelectedItem));
      }
    }

    /// <summary>
    /// Width and height of each number circle.
    /// </summary>
    private double singlelineheight = 40;
    /// <summary>
    /// Circles in display order; a circle's index plus one equals its OriId, which is the position
    /// written into answers.
    /// </summary>
    List<CustomCircleShapeView> imageDic = new List<CustomCircleShapeView>();
    public override void Init()
    {
      // Clearing first lets Init run again without adding duplicate rows, circles or images.
      Clear();
      CorrectAnswer = SubTitle.Answer;

      _description.Text = Description;
      if (!string.IsNullOrEmpty(Title))
      {
        // Both the plain and the spaced break tag become newlines.
        _bigTitleText.Text = Title.Replace("<br>", "\n").Replace("< br >", "\n");
        IsHasBigTitle = true;
      }
      if (!string.IsNullOrEmpty(SubTitle.Audio))
      {
        IsHasAudio = true;
      }
      if (!string.IsNullOrEmpty(Image))
      {
        // Image names are separated by "||", and each resolves to ResourcePath + name + ".png",
        // sized 120 square on phones and 150 otherwise.
        foreach (var item in Image.Split(new string[] { "||" }, StringSplitOptions.None))
        {
          var image = new FFImageLoading.Forms.CachedImage
          {
            Source = ResourcePath + item + ".png",
            HeightRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150,
            WidthRequest = Device.Idiom == TargetIdiom.Phone ? 120 : 150,
            Aspect = Aspect.AspectFit
          };
          HorizontalOptions = LayoutOptions.FillAndExpand;
          VerticalOptions = LayoutOptions.FillAndExpand;
          _flexLayout.Children.Add(image);
        }
        IsHasBigImage = true;
      }
      var AnswerList = new List<string>();
      if (!string.IsNullOrEmpty(Result.Answer))
      {
        AnswerList = Result.Answer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
      }
      if (!string.IsNullOrEmpty(SubTitle.Title))
      {
        var aa = SubTitle.Title.Split(new string[] { "||" }, StringSplitOptions.None);
        // For L2-2-7 templates, the first "||" segment is a heading and the second holds the
        // options split on a single "|"; other templates treat every "||" segment as an option.
        if (Template.Contains("L2-2-7"))
        {
          _titleText.Text = aa[0];
          IsHasTitle = true;
          aa = aa[1].Split(new string[] { "|" }, StringSplitOptions.None);
        }
        for (int i = 0; i < aa.Count(); i++)
        {
          // OriId keeps the option's 1-based position before reordering, and answer strings are
          // keyed by it.
          Options.Add(new SuperOptionControl { OriId = i + 1, OptionContent = aa[i], IsSelected = false });
        }
        // Display order comes from RandomSort, while each OriId stays tied to its original
        // position.
        Options = CommonConstant.RandomSort(Options);
        var num = 0;
        foreach (var item in Options)
        {
          // Circles are numbered 1..n in display order, one per option.
          var layoutImage = new CustomCircleShapeView
          {
            OriId = num + 1,
            WidthRequest = singlelineheight,
            HeightRequest = singlelineheight,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            Color = Color.FromHex("#FFCC33")
          };
          var imageContent = new CustomLabel
          {
            FontSize = 16,
            OriId = -1,
            Text = "",
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
          };
          layoutImage.Content = imageContent;
          _flexLayoutNumber.Children.Add(layoutImage);
          imageDic.Add(layoutImage);
          var tapGestureRecognizer = new TapGestureRecognizer();
          layoutImage.Flag = 0;
          // Tapping a filled circle empties it; tapping an empty circle does nothing.
          tapGestureRecognizer.Tapped += (object s, EventArgs ee) =>
          {
            var _myS = layoutImage.Content as CustomLabel;
            if (_myS.OriId != -1)
            {
              _myS.OriId = -1;
              _myS.Text = "";
            };
          };
          layoutImage.GestureRecognizers.Add(tapGestureRecognizer);
          // Letters follow display position: num 0 gives "A", num 1 gives "B".
          item.OptionNum = ((char)(65 + num)).ToString();
          var itemTapGestureRecognizer = new TapGestureRecognizer();
          itemTapGestureRecognizer.Tapped += (object sender, EventArgs e) =>
          {
            var itemSelectOption = (SuperOptionControl)sender;
            // The highlight moves to the tapped row, and the previously selected row loses
            // IsSelected.
            if (!itemSelectOption.IsSelected)
            {
              itemSelectOption.IsSelected = true;
              if (AnswerSelectedItem != null && !itemSelectOption.Equals(AnswerSelectedItem))
              {
                AnswerSelectedItem.IsSelected = false;
              }
              AnswerSelectedItem = itemSelectOption;
            }
            // The tapped option's id and letter go into the first empty circle in display order;
            // if every circle is filled, nothing changes.
            foreach (var imageItem in imageDic)
            {
              var oo = imageItem.Content as CustomLabel;
              if (oo.OriId == -1)
              {
                oo.OriId = itemSelectOption.OriId;
                oo.Text = itemSelectOption.OptionNum;
                break;
              }
            }
          };
          item.GestureRecognizers.Add(itemTapGestureRecognizer);
          // Each option gets its own auto-height grid row at index num.
          _gridContent.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
          Grid.SetRow(item, num);
          _gridContent.Children.Add(item);
          num += 1;
        }
      }
      /*加载答案*/
      for (int i = 0; i < AnswerList.Count; i++)
      {
        // AnswerList[i] is the circle position of original option i+1, and empty or " " means
        // unplaced. For "3||1||2", option 1 goes into circle 3, option 2 into circle 1 and option
        // 3 into circle 2, each labelled with that option's letter.
        if (!string.IsNullOrEmpty(AnswerList[i]) && AnswerList[i] != " ")
        {
          var jj = imageDic[int.Parse(AnswerList[i]) - 1].Content as CustomLabel;
          var ss = Options.FirstOrDefault(x => x.OriId == i + 1);
          jj.OriId = i + 1;
          jj.Text = ss.OptionNum;
        }
      }
    }

    public void Clear()
    {
      // Undoes everything Init builds so the next Init starts from an empty layout.
      AnswerSelectedItem = null;
      Options.Clear();
      _flexLayout.Children.Clear();
      _gridContent.Children.Clear();
      _gridContent.RowDefinitions.Clear();
      _flexLayoutNumber.Children.Clear();
      imageDic.Clear();
    }
    public override TitleResult GetResult(bool isTimeout)
    {
      var resultStr = "";
      // The circle count equals the option count, so this loop covers original ids 1..n.
      for (int i = 0; i < imageDic.Count; i++)
      {
        // This finds the circle holding option i+1 and records that circle's position. Example:
        // options 2, 3 and 1 tapped in turn fill circles 1, 2 and 3, giving "3||1||2||".
        CustomCircleShapeView imageItem = imageDic.FirstOrDefault(x => (x.Content as CustomLabel).OriId == i + 1);
        if (imageItem != null)
        {
          resultStr += imageItem.OriId + "||";
        }
        else
          resultStr += " ||";
      }
      // Trailing separators are trimmed, so "3||1||2||" becomes "3||1||2"; an unplaced last option
      // leaves " ", which Init treats as unplaced.
      Result.Answer = resultStr.TrimEnd('|');
      return Result;
    }
  }
}
