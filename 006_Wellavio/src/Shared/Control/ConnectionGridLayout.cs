/*
 * Lays out groups of text or image items in a Grid, with each group in its own fixed-width column
 * and a stretching gap column between neighbours, and lets the user link items of adjacent groups
 * by tapping one and then the other; tapping a drawn line removes the link. LoadItems must run
 * after ItemCollection and originItemCollection are set: it builds rows and columns, prepares
 * answerDic and places the items, and the sizing of the last item replays preAnswer through
 * setPreAnswer. Each link made by ConnectTo is kept three ways: as a ConnectionGridLine child, as
 * grid positions in both items' ConnectTo lists, and as list indexes in answerDic. GetResult turns
 * answerDic and entry texts into the same text format that setPreAnswer reads, in a two-group or a
 * three-group mode chosen from the number of groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public partial class ConnectionGridLayout : Grid
    {
        /// <summary>
        /// Layout sizes in device units, static and so shared by every instance. An item takes a
        /// 100-high row below a 20-high blank row, so one item step is 120, and a group of n items
        /// needs n*120+20 of height.
        /// </summary>
        public static double eachLineHeight = 100;
        public static double eachBlank = 20;
        public static double eachColWidth = 160;
        /// <summary>
        /// Horizontal extent of one gap column; AddConnectionLine recomputes it from the current
        /// Width before each line, and GetAngle uses it as the horizontal leg of the line's angle.
        /// </summary>
        public static double connectionLineWidth = 100;
        
        /// <summary>
        /// Items of each group, one inner list per column from left to right. The setter compares
        /// by reference, so changing the lists in place raises no property change.
        /// </summary>
        public List<List<ConnectionGridItem>> ItemCollection {
            get {
                return _itemCollection;
            }
            set {
                if (Equals(ItemCollection, value))
                {
                    return;
                }
                _itemCollection = value;
                OnPropertyChanged(nameof(ItemCollection));
            }
        }

        /// <summary>
        /// Content strings of each group, in the same order as ItemCollection; every answer index
        /// is a position in these lists, and items are found again by matching these strings
        /// against ConnectionGridItem.Content.
        /// </summary>
        public List<List<string>> originItemCollection
        {
            get
            {
                return _originCollection;
            }
            set
            {
                if (Equals(originItemCollection, value))
                {
                    return;
                }
                _originCollection = value;
                OnPropertyChanged(nameof(originItemCollection));
            }
        }

        /// <summary>
        /// Recorded links, one dictionary per gap between neighbouring groups. In two-group mode
        /// the key is a second-group index and the values are first-group indexes; in three-group
        /// mode gap 0 maps a first-group index to second-group indexes and gap 1 maps a
        /// second-group index to third-group indexes. All indexes are 0-based; GetResult adds 1.
        /// </summary>
        public List<Dictionary<int, List<int>>> answerDic
        {
            get
            {
                return _answerDic;
            }
            set
            {
                if (Equals(answerDic, value))
                {
                    return;
                }
                _answerDic = value;
                // Also announces GetResult, whose text depends on this value; links added or
                // removed inside the existing lists by ConnectTo and LineTapGesture_Tapped raise
                // no notification.
                OnPropertyChanged(nameof(GetResult));
                OnPropertyChanged(nameof(answerDic));
            }
        }

        /// <summary>
        /// True until LoadItems sees more than two groups; it selects the result format in
        /// GetResult, the parsing in setPreAnswer and how answerDic is keyed.
        /// </summary>
        private bool isTwoCol
        {
            get
            {
                return _isTwoCol;
            }
            set
            {
                if (_isTwoCol == value)
                {
                    return;
                }
                _isTwoCol = value;
                OnPropertyChanged(nameof(GetResult));
                OnPropertyChanged(nameof(isTwoCol));
            }
        }

        /// <summary>
        /// Text entries found inside second-group items, keyed by the item's index in
        /// originItemCollection[1]; AddChild fills it only for items whose Temp contains the marker
        /// it checks, and GetResult and setPreAnswer read it.
        /// </summary>
        private Dictionary<int,List<HomeworkEntry>> answerEntryDic
        {
            get
            {
                return _answerEntryDic;
            }
            set
            {
                if (Equals(answerEntryDic, value))
                {
                    return;
                }
                _answerEntryDic = value;
                OnPropertyChanged(nameof(GetResult));
                OnPropertyChanged(nameof(answerEntryDic));
            }
        }

        /// <summary>
        /// Color given to each new connection line; lines already drawn keep the color they were
        /// created with.
        /// </summary>
        public Color LineColor {
            get {
                return _lineColor;
            }
            set {
                if (_lineColor == value)
                {
                    return;
                }
                _lineColor = value;
                OnPropertyChanged(nameof(LineColor));
            }
        }

        /// <summary>
        /// When true, an item may have at most one link to each neighbouring group; LoadItems turns
        /// it off when group sizes differ, and nothing in this class turns it back on.
        /// </summary>
        public bool OneToOneMode {
            get {
                return _oneToOneMode;
            }
            set {
                if (_oneToOneMode == value)
                {
                    return;
                }
                _oneToOneMode = value;
                OnPropertyChanged(nameof(OneToOneMode));
            }
        }

        public StackOrientation Orientation {
            get {
                return _orientation;
            }
            set {
                if (_orientation == value)
                {
                    return;
                }
                _orientation = value;
                OnPropertyChanged(nameof(Orientation));
            }
        }

        /// <summary>
        /// Saved answer in GetResult's format; setPreAnswer replays it as links once the items are
        /// laid out, and an empty string means nothing to replay.
        /// </summary>
        public string preAnswer {
            get {
                return _preAnswer;
            }
            set {
                if (string.Equals(_preAnswer, value, StringComparison.Ordinal))
                {
                    return;
                }
                _preAnswer = value;
                OnPropertyChanged(nameof(preAnswer));
            }
        }

        /// <summary>
        /// Pairs of 1-based indexes in the form "a|b||c|d", one pair per first-group item; in
        /// three-group mode the first number of pair i names the second-group item whose
        /// third-group link is read or restored for row i.
        /// </summary>
        public string CorrectAnswer
        {
            get
            {
                return _correctAnswer;
            }
            set
            {
                if (string.Equals(_correctAnswer, value, StringComparison.Ordinal))
                {
                    return;
                }
                _correctAnswer = value;
                OnPropertyChanged(nameof(GetResult));
                OnPropertyChanged(nameof(CorrectAnswer));
            }
        }

        public string TemplateString
        {
            get
            {
                return _templateString;
            }
            set
            {
                if (string.Equals(_templateString, value, StringComparison.Ordinal))
                {
                    return;
                }
                _templateString = value;
                OnPropertyChanged(nameof(TemplateString));
            }
        }

        /// <summary>
        /// Builds the answer text from answerDic. Two-group mode gives one segment per second-group
        /// item, joined with "||": the sorted 1-based first-group indexes joined with "|", or -1
        /// when there are none, followed by the item's entry texts. Example: item 0 linked to
        /// first-group items 2 and 0, item 1 unlinked and item 2 linked to item 1 give
        /// "1|3||-1||2".
        /// </summary>
        public string GetResult {
            get {
                string tmpResult = "";
                if (isTwoCol)
                {
                    // Runs once per second-group index, since LoadItems gives answerDic[0] one key
                    // for each of them.
                    for (int i = 0; i < answerDic[0].Count; i++) {
                        List<int> resultList = new List<int>();
                        if (answerDic!=null&&answerDic[0]!=null&&answerDic[0].ContainsKey(i) && answerDic[0][i].Count > 0)
                        {
                            for (int j = 0; j < answerDic[0][i].Count; j++)
                            {
                                resultList.Add(answerDic[0][i][j] + 1);
                            }
                        }
                        // -1 marks an item with no links, and setPreAnswer skips it on the way
                        // back.
                        string pureResult = "-1";
                        if (resultList.Count > 0)
                        {
                            resultList.Sort();
                            pureResult = string.Join("|", resultList);
                        }
                        //entry 文字是放在返回的最后，和pureResult 用|隔开的
                        string entryResult = "";
                        // Each entry adds its text, or a single space when empty, so every entry
                        // keeps its slot; TrimEnd then strips the trailing separators. Two entries
                        // holding "ab" and nothing give "ab| ".
                        if (answerEntryDic.ContainsKey(i) && answerEntryDic[i] != null && answerEntryDic[i].Count > 0)
                        {
                            foreach (HomeworkEntry item in answerEntryDic[i])
                            {
                                if (string.IsNullOrEmpty(item.Text))
                                {
                                    entryResult += " |";
                                }
                                else
                                {
                                    entryResult += item.Text + "|";
                                }
                            }
                            entryResult = entryResult.TrimEnd("|".ToCharArray());
                        }
                        // Every segment ends with "||"; only the last one is cut after the loop.
                        tmpResult += entryResult == "" ? pureResult + "||" : pureResult + "|" + entryResult + "||";
                    }
                    // Removing from the last "||" to the end drops just that final separator,
                    // because the text ends with it here.
                    if (tmpResult.EndsWith("||"))
                    {
                        tmpResult = tmpResult.Remove(tmpResult.LastIndexOf("||"));
                    }
                    return tmpResult;
                }
                else
                {
                    // Three-group mode: one segment "A|B" per first-group item, where A is the
                    // first linked second-group item and B is the first third-group link of the
                    // second-group item CorrectAnswer names for this row, each 1-based or -1. Only
                    // the first entry of each link list is used.
                    if (answerDic.Count > 0)
                    {
                        List<int> srcList = new List<int>();
                        List<int> trgList = new List<int>();
                        if (!string.IsNullOrEmpty(CorrectAnswer))
                        {
                            // Parsed as 1-based index pairs; srcList[i] is read for every row
                            // below, so CorrectAnswer has to hold at least one pair per
                            // first-group item.
                            string[] str = CorrectAnswer.Split(new string[] { "||" }, StringSplitOptions.None);
                            foreach (var item in str)
                            {
                                string[] pairs = item.Split(new string[] { "|" }, StringSplitOptions.None);
                                srcList.Add(int.Parse(pairs[0]));
                                trgList.Add(int.Parse(pairs[1]));
                            }
                        }
                        for (int i = 0; i < answerDic[0].Count; i++)
                        {
                            string AtoB;
                            string BtoC;
                            // Example: CorrectAnswer "2|1||1|2" makes row 0 use second-group item
                            // 1; with answerDic[0][0] = [0] and answerDic[1][1] = [0] the segment
                            // is "1|1".
                            int tempIndex = srcList[i];
                            if (answerDic[0][i].Count == 0)
                            {
                                AtoB = "-1";
                                if (answerDic[1][tempIndex - 1].Count == 0)
                                {
                                    BtoC = "-1";
                                }
                                else
                                {
                                    BtoC = (answerDic[1][tempIndex - 1][0] + 1).ToString();
                                }
                            }
                            else
                            {
                                AtoB = (answerDic[0][i][0] + 1).ToString();
                                if (answerDic[1][tempIndex - 1].Count == 0)
                                {
                                    BtoC = "-1";
                                }
                                else
                                {
                                    BtoC = (answerDic[1][tempIndex - 1][0] + 1).ToString();
                                }
                            }
                            tmpResult += AtoB + "|" + BtoC + "||";
                        }
                        if (tmpResult.EndsWith("||"))
                        {
                            tmpResult = tmpResult.Remove(tmpResult.LastIndexOf("||"));
                        }
                        return tmpResult;
                    }
                }

                // Reached only in three-group mode when answerDic holds no gaps.
                return string.Empty;
            }
        }

        private bool _isTwoCol = true;
        private List<List<ConnectionGridItem>> _itemCollection;
        private List<List<string>> _originCollection;
        private List<Dictionary<int, List<int>>> _answerDic;
        /// <summary>
        /// Starts empty so GetResult's ContainsKey check works before any entry has been found.
        /// </summary>
        private Dictionary<int, List<HomeworkEntry>> _answerEntryDic = new Dictionary<int, List<HomeworkEntry>>();
        private Color _lineColor=Color.GreenYellow;
        private bool _oneToOneMode=true;
        private StackOrientation _orientation = StackOrientation.Vertical;
        private string _preAnswer = "";
        private string _correctAnswer;
        private string _templateString;
        /// <summary>
        /// Tallest group height and its item count; LoadItems sets both and AddChild centres
        /// shorter groups against dataLineNumber.
        /// </summary>
        private double maxHeight = 0;
        private int dataLineNumber=0;
        /// <summary>
        /// Number of groups, empty ones included; each adds one fixed column in LoadItems.
        /// </summary>
        private int dataColNumber = 0;
        /// <summary>
        /// Item selected by the first tap of a pair, or null; ConnectTo and AddConnectionLine share
        /// it and a line tap clears it.
        /// </summary>
        private ConnectionGridItem _lastTapped;
        /// <summary>
        /// One recognizer is shared by all item views and one by all lines; the handlers identify
        /// the tapped item or line from the sender.
        /// </summary>
        private TapGestureRecognizer _itemTapGesture;
        private TapGestureRecognizer _lineTapGesture;

        public ConnectionGridLayout()
        {
            // Zero spacing keeps every row and column at exactly its defined size, which the line
            // placement in AddConnectionLine and GetAngle counts on.
            RowSpacing = 0;
            ColumnSpacing = 0;
            _itemTapGesture = new TapGestureRecognizer();
            _itemTapGesture.Tapped += ItemTapGesture_Tapped;

            _lineTapGesture = new TapGestureRecognizer();
            _lineTapGesture.Tapped += LineTapGesture_Tapped;
        }

        /// <summary>
        /// Builds the grid from ItemCollection and originItemCollection and places the items; it
        /// needs at least two non-empty groups and adds rows, columns and children without clearing
        /// earlier ones.
        /// </summary>
        public void LoadItems() {

            // Two non-empty groups give (2-1)*2 = 2; anything fewer gives 0 or less and throws.
            double dataColSpanNumber = (ItemCollection.Count(x => x.Count > 0) - 1)*2;

            if (dataColSpanNumber < 2)
            {
                throw new InvalidOperationException($"加载内容前必须至少先设置{2}组Item");
            }

            dataColNumber = ItemCollection.Count;

            // More than two groups switches to three-group mode; the other members read only
            // groups 0 to 2.
            if(ItemCollection.Count > 2)
            {
                isTwoCol = false;
            }

            // Only group sizes are compared, so equal sizes keep the current OneToOneMode. The
            // else branch in effect checks the second against the third group, since the first two
            // are equal there.
            if(ItemCollection[0].Count != ItemCollection[1].Count)
            {
                OneToOneMode = false;
            }else if(ItemCollection.Count > 2)
            {
                if(ItemCollection[0].Count != ItemCollection[1].Count || ItemCollection[1].Count != ItemCollection[2].Count)
                {
                    OneToOneMode = false;
                }
            }
            
            //选择 最大高度的集合 高度为集合元素*(每行高+空白) 加上一个空白
            foreach (List<ConnectionGridItem> item in ItemCollection)
            {
                // Example: a group of 4 items needs 4*(100+20)+20 = 500; the largest such group
                // sets maxHeight and dataLineNumber.
                double height = item.Count() * (eachLineHeight + eachBlank) + eachBlank;
                if (maxHeight < height)
                {
                    maxHeight = height;
                    dataLineNumber = item.Count();
                }
            }
            
            int groupIndex = 0;
            //设置了行数 就相当于把父节点放大到让子节点有足够的空间
            HeightRequest = maxHeight;
            
            // Each item gets a blank row and an item row, plus one closing blank row, so item rows
            // sit at odd indexes: 4 items give 9 rows with items at rows 1, 3, 5 and 7.
            for (int i = 0; i < dataLineNumber; i++)
            {
                RowDefinitions.Add(new RowDefinition { Height = new GridLength(eachBlank) });
                RowDefinitions.Add(new RowDefinition { Height = new GridLength(eachLineHeight) });
            }
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(eachBlank) });

            // Groups take even column indexes with a star-sized gap column between them: three
            // groups give 160, *, 160, *, 160 and use columns 0, 2 and 4.
            for (int i = 0; i < dataColNumber; i++)
            {
                if (i != 0)
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                }
                ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(eachColWidth) });
            }

            groupIndex = 0;

            // One dictionary per gap, pre-filled with an empty list for every key. Keys run over
            // the second column's items in two-column mode and over the gap's left column otherwise.
            answerDic = new List<Dictionary<int,List<int>>>();

            for (int i = 0; i < ItemCollection.Count - 1; i++)
            {
                Dictionary<int, List<int>> answerItem = new Dictionary<int, List<int>>();
                var maxCountCol = isTwoCol ? originItemCollection[1] : originItemCollection[i];

                for (int j = 0; j < maxCountCol.Count; j++)
                {
                    answerItem[j] = new List<int>();
                }

                answerDic.Add(answerItem);
            }

            // Non-empty groups are placed at columns 0, 2, 4 in order; empty ones are skipped
            // without taking a column index.
            foreach (List<ConnectionGridItem> item in ItemCollection)
            {
                if (item != null && item.Count != 0)
                {
                    AddChild(item, groupIndex * 2);
                    groupIndex += 1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the links stored in preAnswer by calling ConnectTo twice per link, once to
        /// select and once to link, so the usual checks and answerDic updates apply;
        /// childsizeChanged runs it after layout. Indexes in the text are 1-based and are turned
        /// into items through originItemCollection and FindItemCollection.
        /// </summary>
        public void setPreAnswer()
        {
            if (preAnswer == "")
            {
                return;
            }

            if (isTwoCol)
            {
                // Two-group mode: segment i belongs to second-group item i, as in GetResult.
                // Example: "1|3||-1||2" links item 0 with first-group items 0 and 2, leaves item 1
                // alone and links item 2 with first-group item 1.
                var tmpList = preAnswer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    if (tmpList[i].Contains("|"))
                    {
                        var samePairs = tmpList[i].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                        // When the right column has entries, the last values fill this item's
                        // entries in order and the numbers before them are links; otherwise every
                        // number is a link.
                        if (answerEntryDic.Count > 0)
                        {
                            // Example: segment "2|ab| " for an item with two entries gives
                            // linkCount 1, so 2 is a link and "ab" fills the first entry; the
                            // blank for the second entry is skipped.
                            int linkCount = samePairs.Count - (answerEntryDic.ContainsKey(i) ? answerEntryDic[i].Count : 0);
                            for (int j = 0; j < samePairs.Count; j++)
                            {
                                if (j < linkCount)
                                {
                                    if (!string.IsNullOrEmpty(samePairs[j]) && samePairs[j] != " " && samePairs[j] != "-1")
                                    {
                                        var leftItem = FindItemCollection(originItemCollection[0][int.Parse(samePairs[j]) - 1]);
                                        var rightItem = FindItemCollection(originItemCollection[1][i]);
                                        if (leftItem != null && rightItem != null)
                                        {
                                            ConnectTo(leftItem);
                                            ConnectTo(rightItem);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(samePairs[j]) && samePairs[j] != " ")
                                    {
                                        //使用了entry
                                        answerEntryDic[i][j - linkCount].Text = samePairs[j];
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No entries anywhere, so every number in the segment is a 1-based
                            // first-group index.
                            foreach (var item in samePairs)
                            {
                                if (!string.IsNullOrEmpty(item) && item != " " && item != "-1")
                                {
                                    var leftItem = FindItemCollection(originItemCollection[0][int.Parse(item) - 1]);
                                    var rightItem = FindItemCollection(originItemCollection[1][i]);
                                    if (leftItem != null && rightItem != null)
                                    {
                                        ConnectTo(leftItem);
                                        ConnectTo(rightItem);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A segment without "|" holds one first-group index, or -1 or a blank for
                        // none.
                        if (!string.IsNullOrEmpty(tmpList[i]) && tmpList[i] != " " && tmpList[i] != "-1")
                        {
                            var leftItem = FindItemCollection(originItemCollection[0][int.Parse(tmpList[i]) - 1]);
                            var rightItem = FindItemCollection(originItemCollection[1][i]);
                            if (leftItem != null && rightItem != null)
                            {
                                ConnectTo(leftItem);
                                ConnectTo(rightItem);
                            }
                        }
                    }

                }
            }
            else
            {
                // Three-group mode: CorrectAnswer is parsed as in GetResult so row i can find
                // second-group item srcList[i].
                List<int> srcList = new List<int>();
                List<int> trgList = new List<int>();
                if (!string.IsNullOrEmpty(CorrectAnswer))
                {
                    string[] str = CorrectAnswer.Split(new string[] { "||" }, StringSplitOptions.None);
                    foreach (var item in str)
                    {
                        string[] pairs = item.Split(new string[] { "|" }, StringSplitOptions.None);
                        srcList.Add(int.Parse(pairs[0]));
                        trgList.Add(int.Parse(pairs[1]));
                    }
                }

                // Segment i is "A|B" for first-group item i, with A a 1-based second-group index
                // and B a 1-based third-group index, -1 meaning no link.
                var tmpList = preAnswer.Split(new string[] { "||" }, StringSplitOptions.None).ToList();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    var tempList = tmpList[i].Split(new string[] { "|" }, StringSplitOptions.None).ToList();
                    int tempIndex = srcList[i];

                    if (tempList[0] != "-1")
                    {
                        var leftItem = FindItemCollection(originItemCollection[0][i]);
                        var rightItem = FindItemCollection(originItemCollection[1][int.Parse(tempList[0]) - 1]);
                        if (leftItem != null && rightItem != null)
                        {
                            ConnectTo(leftItem);
                            ConnectTo(rightItem);
                        }
                        // The third-column link starts from the second-column item CorrectAnswer
                        // names for this row, as GetResult reads it.
                        if (tempList[1] != "-1")
                        {
                            var middleItem = FindItemCollection(originItemCollection[1][tempIndex - 1]);
                            var rightResult = FindItemCollection(originItemCollection[2][int.Parse(tempList[1]) - 1]);
                            if (middleItem != null && rightResult != null)
                            {
                                ConnectTo(middleItem);
                                ConnectTo(rightResult);
                            }
                        }
                    }
                    else
                    {
                        // With no first link, the third-group link is still restored from the
                        // second-group item CorrectAnswer names for the row.
                        if (tempList[1] != "-1")
                        {
                            var leftItem = FindItemCollection(originItemCollection[1][tempIndex - 1]);
                            var rightItem = FindItemCollection(originItemCollection[2][int.Parse(tempList[1]) - 1]);
                            if (leftItem != null && rightItem != null)
                            {
                                ConnectTo(leftItem);
                                ConnectTo(rightItem);
                            }
                        }
                    }
                }
                
            }
        }
        /// <summary>
        /// Returns the first item, searching group by group from the left, whose Content equals the
        /// string, or null; content that appears in two groups always resolves to the earlier
        /// group.
        /// </summary>
        private ConnectionGridItem FindItemCollection(string originString)
        {
            foreach (var item in ItemCollection)
            {
                foreach (var item2 in item)
                {
                    if (item2.Content == originString)
                    {
                        return item2;
                    }
                }
            }
            return null;
        }

        //groupIndex 指明了当前列
        private void AddChild(List<ConnectionGridItem> group, int groupIndex) {

            // Starts at an item row and centres a shorter group by whole items, using integer
            // division. Example: 5 items in the tallest group and 2 in this one give (5-2)/2*2+1 =
            // 3, so the items go to rows 3 and 5.
            double currentIndex = (dataLineNumber - group.Count()) / 2 * 2 + 1;
            int cnt = 0;
            foreach (ConnectionGridItem item in group)
            {
                
                View view=null;
                if (item.IsText)
                {
                    // Text with an underscore is shown by UnderlineLayout; for items whose Temp
                    // carries the checked marker, its HomeworkEntry children go into
                    // answerEntryDic under the item's second-group index, in child order.
                    if (item.Content.Contains("_"))
                    {
                        view = new FlexLayout();
                        view.HeightRequest = eachLineHeight;
                        view.WidthRequest = eachColWidth;
                        UnderlineLayout tmpItem = new UnderlineLayout(item.Content,false,0);
                        tmpItem.SetColor(Color.Green);
                        if (item.Temp != null)
                        {
                            if (item.Temp.Contains("L7-3-2"))
                            {
                                // cnt is the item's position in originItemCollection[1], the same
                                // key GetResult and setPreAnswer use for the entries.
                                cnt = originItemCollection[1].IndexOf(item.Content);
                                answerEntryDic[cnt] = new List<HomeworkEntry>();
                            }
                        }
                        tmpItem.GestureRecognizers.Add(_itemTapGesture);
                        // ToList walks a separate list of the children; CustomLabel children get
                        // the same green as SetColor.
                        foreach (var tmp in tmpItem.Children.ToList())
                        {
                            if (tmp is HomeworkEntry)
                            {
                                if (item.Temp != null && item.Temp.Contains("L7-3-2"))
                                {
                                    answerEntryDic[cnt].Add(tmp as HomeworkEntry);
                                }
                            }else if (tmp is CustomLabel)
                            {
                                (tmp as CustomLabel).TextColor = Color.Green;
                            }
                        }
                        view = tmpItem;
                    }
                    else
                    {
                        view = new FlexLayout();
                        view.HeightRequest = eachLineHeight;
                        view.WidthRequest = eachColWidth;
                        UnderlineLayout tmpItem = new UnderlineLayout(item.Content,false, 0);
                        tmpItem.SetColor(Color.Green);
                        tmpItem.GestureRecognizers.Add(_itemTapGesture);
                        view = tmpItem;
                    }

                }
                else
                {
                    // For images the gesture sits on the image itself, so item.View is the
                    // CustomImage that ItemTapGesture_Tapped compares with the sender.
                    view = new CustomImage();
                    view.HeightRequest = eachLineHeight;
                    view.WidthRequest = eachColWidth;

                    var image = new CustomImage
                    {
                        HeightRequest = eachLineHeight,
                        WidthRequest = eachLineHeight,
                        Source = item.IsFromResouce ? (ImageSource)item.Content : Xamarin.Forms.ImageSource.FromResource(item.Content, (Type)null),
                        Aspect = Aspect.AspectFit,
                        GestureRecognizers = { _itemTapGesture }
                    };
                    image.HorizontalOptions = LayoutOptions.Start;
                    view = image;
                }

                // Each item goes into its group's column and the next item row, two grid rows
                // further down each time.
                Grid.SetRow(view, (int)(currentIndex));
                Grid.SetColumn(view, groupIndex);
                view.VerticalOptions = LayoutOptions.Center;
                Children.Add(view);

                item.View = view;
                // Position holds grid coordinates (column, row), not pixels; ConnectTo compares
                // the columns and AddConnectionLine turns both into line placement.
                item.Position = new Point(groupIndex, currentIndex);
                currentIndex += 2;
                
                // Only the last item of the last non-empty group triggers the replay of the saved
                // answer, once it has been sized.
                if (item==ItemCollection.Last(x => x.Count > 0).Last())
                {
                    view.SizeChanged += childsizeChanged;
                }
            }
        }

        private void childsizeChanged(object sender, EventArgs e)
        {
            (sender as View).SizeChanged -= childsizeChanged;
            // The handler unsubscribes first so the replay runs once, then queues setPreAnswer on
            // the main thread instead of running it inside the size-change event.
            Device.BeginInvokeOnMainThread(() =>
            {
                setPreAnswer();
                });
            //警告所有子控件的sizeChanged事件都不再那么重要，我么挑选最后一个控件进行绑定，只要有这个控件，前面的控件已经被添加完成了
            
        }

        /// <summary>
        /// Draws the line between _lastTapped and toItem, so callers must set _lastTapped first.
        /// The line sits in the gap column right of the left item, starts at that item's row and is
        /// rotated about its left end.
        /// </summary>
        private void AddConnectionLine(ConnectionGridItem toItem)
        {
            var from = _lastTapped.Position;
            var to = toItem.Position;

            Point pointFrom = new Point();
            Point PointTo = new Point();
       
            //左右位置的判断
            if (from.X < to.X)
            {
                pointFrom = new Point(from.X, from.Y);
                PointTo = new Point(to.X, to.Y);
            }
            else
            {
                PointTo= new Point(from.X, from.Y);
                pointFrom = new Point(to.X, to.Y);
            }

            // Width of one star column: total width minus the fixed columns, divided by the number
            // of gaps. Example: 5 columns and a width of 880 give (880 - 3*160) / 2 = 200.
            connectionLineWidth = (Width - Math.Ceiling(ColumnDefinitions.Count() / 2.0) * eachColWidth) / ((ColumnDefinitions.Count() - 1) / 2);

            double angle = GetAngle(pointFrom, PointTo);
            double length = ConnectionGridLine.GetConnectionLineLength(pointFrom, PointTo);
             
            var line = new ConnectionGridLine(_lastTapped, toItem)
            {
                //计算两个实际可见Cell之间的连线
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Color = LineColor, AnchorX = 0, AnchorY = 0.5,
                WidthRequest = length,
                HeightRequest = 5,
                Rotation = angle
            };

            line.GestureRecognizers.Add(_lineTapGesture);
            // The top margin of half an item height moves the start to the middle of the item row;
            // the negative right margin lets a line longer than the gap column run past its cell.
            line.Margin = new Thickness(0, eachLineHeight / 2, -(length - connectionLineWidth), 0);
            // Both branches pick the left point's row: a downward line (positive angle) starts at
            // the smaller row, an upward one at the larger. The span is the row difference, so row
            // 1 to row 5 spans 4 rows and a level line still spans 1.
            Grid.SetRow(line, angle > 0 ? (int)Math.Min(pointFrom.Y, PointTo.Y) : (int)Math.Max(pointFrom.Y, PointTo.Y));
            Grid.SetColumn(line, (int)Math.Min(pointFrom.X, PointTo.X) + 1);
            //连线跨越的行数
            Grid.SetRowSpan(line, Math.Max((int)Math.Abs(pointFrom.Y - PointTo.Y), 1));

            Children.Add(line);
        }

        /// <returns>The bounding box.</returns>
        /// <param name="layoutBounds">Bounding rectangle.</param>
        Rectangle GetRealRect(Rectangle layoutBounds)
        {
            // Follows the AbsoluteLayout proportional rule: sizes are fractions of this control,
            // and an X or Y of 0 puts the box at the start, 1 at the end. Example: Width 400,
            // width fraction 0.5 and X 1 give width 200 at x 200.
            var realWidth = layoutBounds.Width * Width;
            var realHeight = layoutBounds.Height * Height;
            var realX = (Width - realWidth) * layoutBounds.X;
            var realY = (Height - realHeight) * layoutBounds.Y;
            return new Rectangle(realX, realY, realWidth, realHeight);
        }

        /// <summary>
        /// Undoes the link of the tapped line: drops each end's position from the other's
        /// ConnectTo, removes the line and clears any pending selection, then removes the index
        /// from answerDic with the same keying ConnectTo used.
        /// </summary>
        private void LineTapGesture_Tapped(object sender, EventArgs e)
        {
            var connectionLine = ((sender as ConnectionGridLine));
            connectionLine.From.ConnectTo.Remove(connectionLine.To.Position);
            connectionLine.To.ConnectTo.Remove(connectionLine.From.Position);
            AbsoluteLayout.GetLayoutBounds(connectionLine);
            Children.Remove(connectionLine);

            if (_lastTapped != null)
            {
                _lastTapped.UnSelect();
                _lastTapped = null;
            }

            // Two-group mode: whichever end is From, the key is the second-group index and the
            // removed value the first-group index; List<int>.Remove takes the value, not a
            // position.
            if (isTwoCol)
            {
                if (originItemCollection[0].Contains(connectionLine.From.Content))
                {
                    int fromIndex = originItemCollection[0].IndexOf(connectionLine.From.Content);
                    int toIndex = originItemCollection[1].IndexOf(connectionLine.To.Content);
                    answerDic[0][toIndex].Remove(fromIndex);
                }else if (originItemCollection[1].Contains(connectionLine.From.Content))
                {
                    int fromIndex = originItemCollection[0].IndexOf(connectionLine.To.Content);
                    int toIndex = originItemCollection[1].IndexOf(connectionLine.From.Content);
                    answerDic[0][toIndex].Remove(fromIndex);
                }
            }else
            {
                // Three-group mode: gap 0 is keyed by the first-group index and gap 1 by the
                // second-group index, whichever end was tapped first; a pair that fits neither gap
                // returns after the line has already been removed.
                if (originItemCollection[0].Contains(connectionLine.From.Content))
                {
                    if (originItemCollection[1].Contains(connectionLine.To.Content)) {
                        int fromIndex = originItemCollection[0].IndexOf(connectionLine.From.Content);
                        int toIndex = originItemCollection[1].IndexOf(connectionLine.To.Content);
                        answerDic[0][fromIndex].Remove(toIndex);
                    }
                    else
                    {
                        return;
                    }
                }
                else if (originItemCollection[1].Contains(connectionLine.From.Content))
                {
                    if (originItemCollection[0].Contains(connectionLine.To.Content))
                    {
                        int toIndex = originItemCollection[0].IndexOf(connectionLine.To.Content);
                        int fromIndex = originItemCollection[1].IndexOf(connectionLine.From.Content);
                        answerDic[0][toIndex].Remove(fromIndex);
                    }else if (originItemCollection[2].Contains(connectionLine.To.Content))
                    {
                        int fromIndex = originItemCollection[1].IndexOf(connectionLine.From.Content);
                        int toIndex = originItemCollection[2].IndexOf(connectionLine.To.Content);
                        answerDic[1][fromIndex].Remove(toIndex);
                    }
                    else
                    {
                        return;
                    }
                }
                else if (originItemCollection[2].Contains(connectionLine.From.Content)){
                    if (originItemCollection[1].Contains(connectionLine.To.Content))
                    {
                        int toIndex = originItemCollection[1].IndexOf(connectionLine.To.Content);
                        int fromIndex = originItemCollection[2].IndexOf(connectionLine.From.Content);
                        answerDic[1][toIndex].Remove(fromIndex);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Finds the item whose view raised the tap by searching each non-empty group and hands it
        /// to ConnectTo; a sender matching no item does nothing.
        /// </summary>
        private void ItemTapGesture_Tapped(object sender, EventArgs e)
        {
            foreach (var item1 in ItemCollection)
            {
                if (item1 != null && item1.Count > 0)
                { 
                    var item = item1.FirstOrDefault(x => x.View == sender);
                    if (item != null)
                    {
                        ConnectTo(item);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A tap on an item: the first tap selects it, a tap on an item of a neighbouring column
        /// links the two and records the link in answerDic (the reverse of LineTapGesture_Tapped).
        /// A second tap on the same item, or a link that exists already or that OneToOneMode
        /// forbids, drops the selection; a tap in another column moves it.
        /// </summary>
        private void ConnectTo(ConnectionGridItem item)
        {
            if (_lastTapped == null)
            {
                _lastTapped = item;
                item.Select();
                return;
            }
            // From here the earlier selection is cleared, whatever happens next.
            var from = _lastTapped;
            from.UnSelect();
            _lastTapped = null;
            if (from == item)
            {
                return;
            }
            // Adjacent groups are two columns apart, with the gap column between; any other
            // distance, same group or two groups away, makes this item the new selection.
            if (Math.Abs(from.Position.X - item.Position.X) != 2)
            {
                _lastTapped = item;
                item.Select();
                return;
            }
            if (from.ConnectTo.Contains(item.Position))
            {
                return;
            }
            // Example: a first-group item already linked to any item in column 2 cannot take a
            // second link to column 2, and neither can an item there already linked back to column
            // 0.
            if (OneToOneMode && (from.ConnectTo.Any(p => p.X == item.Position.X) || item.ConnectTo.Any(p => p.X == from.Position.X)))
            {
                return;
            }

            // AddConnectionLine reads _lastTapped as the line's start, so it is set back for the
            // call and cleared again afterwards.
            _lastTapped = from;
            AddConnectionLine(item);
            _lastTapped = null;
            from.ConnectTo.Add(item.Position);
            item.ConnectTo.Add(from.Position);

            // Mirrors the link into answerDic with the keying described on that property, so
            // GetResult sees it.
            if (isTwoCol)
            {
                if (originItemCollection[0].Contains(from.Content))
                {
                    answerDic[0][originItemCollection[1].IndexOf(item.Content)].Add(originItemCollection[0].IndexOf(from.Content));
                }
                else if (originItemCollection[1].Contains(from.Content))
                {
                    answerDic[0][originItemCollection[1].IndexOf(from.Content)].Add(originItemCollection[0].IndexOf(item.Content));
                }
            }
            else
            {
                if (originItemCollection[0].Contains(from.Content) && originItemCollection[1].Contains(item.Content))
                {
                    answerDic[0][originItemCollection[0].IndexOf(from.Content)].Add(originItemCollection[1].IndexOf(item.Content));
                }
                else if (originItemCollection[1].Contains(from.Content) && originItemCollection[0].Contains(item.Content))
                {
                    answerDic[0][originItemCollection[0].IndexOf(item.Content)].Add(originItemCollection[1].IndexOf(from.Content));
                }
                else if (originItemCollection[1].Contains(from.Content) && originItemCollection[2].Contains(item.Content))
                {
                    answerDic[1][originItemCollection[1].IndexOf(from.Content)].Add(originItemCollection[2].IndexOf(item.Content));
                }
                else if (originItemCollection[2].Contains(from.Content) && originItemCollection[1].Contains(item.Content))
                {
                    answerDic[1][originItemCollection[1].IndexOf(item.Content)].Add(originItemCollection[2].IndexOf(from.Content));
                }
            }
        }

        /// <summary>
        /// Rotation in degrees of the line from the left position to the right one; positive
        /// when it goes down.
        /// </summary>
        private double GetAngle(Point from, Point to)
        {
            // Two grid rows make one item step of 120, so the row difference is halved and scaled.
            // Example: rows 1 to 5 give dy = 240; with a gap width of 200, atan2 gives about 50.2
            // degrees.
            var dy = (to.Y - from.Y) / 2 * (eachLineHeight + eachBlank);
            return Math.Atan2(dy, connectionLineWidth) * 180 / Math.PI;
        }

        private void HomeworkEntryTapped(object sender,bool e)
        {
        }
        
    }
}
