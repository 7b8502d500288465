/*
 * Drives a landscape e-book reader that pages through a course's units, each unit being an ordered
 * list of XML page files. Navigation hands in a CourseContentSelection; Initialize forces
 * landscape and starts LoadData, which builds the unit list off the UI thread and then selects the
 * requested unit. Setting SelectedUnit resets that unit to its first page and parses it through
 * GetEBookData, while MovedPage moves the same page cursor left or right. When a page file cannot
 * be found, GetEBookData returns null and the caller runs ExceptionHandling, which alerts and
 * closes the view. Each exit path clears CommonConstant.LockLandscape, which the constructor sets,
 * before calling Close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core;
using Xamarin.Forms;

namespace Wellavio.Shared
{
    public class EBookViewModel : NavigateViewModelBase<CourseContentSelection, CourseContentSelection>
    {
        /// <summary>
        /// Selection passed in by navigation. CourseContentCommand updates it in place and replaces
        /// it when the user switches to another course; LoadData reads its CourseId and UnitId.
        /// </summary>
        CourseContentSelection _initData;
        EBookUnitItem _old;

        /// <summary>
        /// How GetEBookData picks the target page: Right is the next page, Left the previous one,
        /// and None returns to page 0 of the selected unit.
        /// </summary>
        internal enum Direction
        {
            Right,
            Left,
            None
        }

        /// <summary>
        /// One entry per unit of the current course that has an e-book. It is filled by LoadData
        /// and replaced whenever the course changes.
        /// </summary>
        List<EBookUnitItem> _pages;
        public List<EBookUnitItem> Pages
        {
            get => _pages;
            set
            {
                if (Equals(Pages, value)) return;

                _pages = value;
                RaisePropertyChanged(() => Pages);
            }
        }

        EBookUnitItem _selectedUnit;
        public EBookUnitItem SelectedUnit
        {
            get => _selectedUnit;
            set
            {
                // OnSelectedUnitChanged runs before the change notification, so CurrentData
                // already holds the new unit's first page when bindings observe the new unit.
                if (Equals(_selectedUnit, value)) return;

                _selectedUnit = value;
                OnSelectedUnitChanged();
                RaisePropertyChanged(() => SelectedUnit);
            }
        }

        /// <summary>
        /// Parsed content of the page being shown, or null after a page file was not found.
        /// </summary>
        EBookItem _currentData;
        public EBookItem CurrentData
        {
            get => _currentData;
            private set
            {
                if (Equals(_currentData, value)) return;

                _currentData = value;
                RaisePropertyChanged(() => CurrentData);
            }
        }

        /// <summary>
        /// 当前选中句子的翻译
        /// </summary>
        string _currentTranslate;
        public string CurrentTranslate
        {
            get => _currentTranslate;
            set
            {
                if (string.Equals(_currentTranslate, value)) return;

                _currentTranslate = value;
                RaisePropertyChanged(() => CurrentTranslate);
            }
        }

        /// <summary>
        /// Starts true and is set from the navigation parameter's ShowSelect in Prepare.
        /// </summary>
        bool _showCourseContentBtn = true;
        public bool ShowCourseContentBtn
        {
            get => _showCourseContentBtn;
            set
            {
                if (_showCourseContentBtn == value) return;
                _showCourseContentBtn = value;
                RaisePropertyChanged(() => ShowCourseContentBtn);
            }
        }

        public EBookViewModel(IMvxNavigationService service) : base(service)
        {
            // Set for the lifetime of this view; every path that closes it (back, missing file,
            // leaving for non-e-book content) resets it to false first.
            CommonConstant.LockLandscape = true;
        }

        public override void Prepare(CourseContentSelection parameter)
        {
            _initData = parameter;
            ShowCourseContentBtn = parameter.ShowSelect;
        }

        public override Task Initialize()
        {
            // Landscape is forced before loading starts. LoadData is async void and is not
            // awaited, so Initialize returns while pages are still being built.
            DependencyService.Get<IScreenOrientationManager>().ForceLandscape();
            LoadData();
            return base.Initialize();
        }

        /// <summary>
        /// page翻页
        /// </summary>
        public void MovedPage(bool direction)
        {
            // Audio from the previous page is stopped before flipping. Passing true moves right,
            // to the next page, and false moves left. At either end the page index is clamped, so
            // the same page is reparsed.
            AudioPlayerManager.StopMediaPlaying(false);
            if (direction)
                CurrentData = GetEBookData(Direction.Right);
            else
                CurrentData = GetEBookData(Direction.Left);

            // Null means the page's XML file was missing; the view then alerts and closes. The
            // translation is cleared so that text from the old page does not stay on screen.
            if (CurrentData == null) ExceptionHandling();
            CurrentTranslate = string.Empty;
        }

        /// <summary>
        /// ebook句子被点击
        /// </summary>
        public void TouchedRegion(int itemIndex)
        {
            // itemIndex is a position in CurrentData.Items, that is, in the order the Item
            // elements appear in the page XML.
            var item = CurrentData.Items[itemIndex];

            CurrentTranslate = item.Translate.Trim();
            // A blank or whitespace-only translation is replaced by a fixed placeholder text so
            // the translation area never shows empty. Only the item's first audio file is played.
            if (string.IsNullOrEmpty(CurrentTranslate)) CurrentTranslate = "(无翻译)";
            AudioPlayerManager.PlayLocalAudio(item.Audios[0], false, false, false, false);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        async void LoadData()
        {
            // The unit list and the database lookups run on a worker thread. The per-unit database
            // call is blocked on with GetResult inside that thread rather than awaited.
            Pages = await Task.Run(() =>
            {
                // Units of the requested course that have an e-book, ordered by OrderNum, each
                // becoming an empty EBookUnitItem keyed by the unit Id.
                var ebooks = HomeworkCourse.UnitList
                                .Where(x => x.CourseId == _initData.CourseId && x.HasEbook)
                                .OrderBy(x => x.OrderNum)
                                .Select(x => new EBookUnitItem { Id = x.Id })
                                .ToList();

                int num = 0;
                foreach (var ebook in ebooks)
                {
                    // Content is a 1-based display number in OrderNum order: the third unit gets
                    // "3", whatever its Id.
                    ebook.Content = (++num).ToString();
                    // ConfigFile is a semicolon-separated list of page file names, and empty
                    // entries are dropped. For example, "p1.xml;p2.xml;" gives two pages, p1.xml
                    // at index 0 and p2.xml at index 1.
                    var fileNames = DbHelper.DB.GetUnitEBookData(ebook.Id).GetAwaiter().GetResult().ConfigFile.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    ebook.Contents.AddRange(fileNames);
                }

                return ebooks;
            });

            // Selecting the unit triggers OnSelectedUnitChanged, which loads its first page. First
            // throws if no loaded unit has the requested UnitId.
            SelectedUnit = Pages?.First(x => x.Id == _initData.UnitId);
        }

        /// <summary>
        /// Runs from the SelectedUnit setter each time the selection changes, including the first
        /// selection made by LoadData.
        /// </summary>
        void OnSelectedUnitChanged()
        {
            AudioPlayerManager.StopMediaPlaying(false);
            if (SelectedUnit != null)
            {
                // Every unit opens at page 0, even if it was left on a later page before.
                // GetEBookData with None then loads that page.
                SelectedUnit.CurrentPage = 0;
                _old = SelectedUnit;
                CurrentData = GetEBookData(Direction.None);
                if (CurrentData == null) ExceptionHandling();
                CurrentTranslate = string.Empty;
            }
        }

        /// <summary>
        /// Moves SelectedUnit.CurrentPage according to direction, then parses that page's XML file
        /// from the unit's resource folder into an EBookItem. Image and audio names are turned into
        /// full paths under the same folder.
        /// </summary>
        EBookItem GetEBookData(Direction direction)
        {
            var retVal = new EBookItem();

            string fileName = SelectedUnit.Contents[0];
            int targetPage = 0;
            // With 3 pages and CurrentPage 2, Right gives Min(3, 2) = 2, so the index stays on the
            // last page. From page 0, Left gives Max(-1, 0) = 0.
            if (direction == Direction.Right)
                targetPage = Math.Min(SelectedUnit.CurrentPage + 1, SelectedUnit.Contents.Count - 1);
            else if (direction == Direction.Left)
                targetPage = Math.Max(SelectedUnit.CurrentPage - 1, 0);
            fileName = SelectedUnit.Contents[targetPage];
            // The index is stored before the file is opened, so it has already moved even when the
            // read below fails.
            SelectedUnit.CurrentPage = targetPage;

            string filePath = DependencyService.Get<IFileHelper>().GetEBookResourcePath(SelectedUnit.Id.ToString()) + "/";

            try
            {
                using (var reader = XmlReader.Create(filePath + fileName))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            var nodeName = reader.Name;
                            if (nodeName == "UnitNo")
                            {
                                // Each scalar field takes the node that directly follows its start
                                // tag as its value. A number that does not parse is stored as 0,
                                // because TryParse sets its out value to 0 on failure.
                                if (reader.Read())
                                {
                                    int.TryParse(reader.Value, out int unitNumber);
                                    retVal.UnitNo = unitNumber;
                                }
                            }
                            else if (nodeName == "CourseName")
                            {
                                if (reader.Read())
                                {
                                    retVal.CourseName = reader.Value;
                                }
                            }
                            else if (nodeName == "ImageName")
                            {
                                if (reader.Read())
                                {
                                    retVal.ImageUrl = filePath + reader.Value;
                                }
                            }
                            else if (nodeName == "ImageWidth")
                            {
                                if (reader.Read())
                                {
                                    int.TryParse(reader.Value, out int width);
                                    retVal.ImageWidth = width;
                                }
                            }
                            else if (nodeName == "ImageHeight")
                            {
                                if (reader.Read())
                                {
                                    int.TryParse(reader.Value, out int height);
                                    retVal.ImageHeight = height;
                                }
                            }
                            else if (nodeName == "ItemList")
                            {
                                // These coordinates are declared once for the whole list and not
                                // reset per Item. An Item that omits a coordinate element
                                // therefore reuses the value from the previous Item.
                                double x = 0, y = 0, width = 0, height = 0;
                                // This loop is not ended by the closing ItemList tag; it reads on
                                // to the end of the document. Only Item elements are handled and
                                // all others are skipped.
                                while (reader.Read())
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        nodeName = reader.Name;
                                        if (nodeName == "Item")
                                        {
                                            var item = new TextItem();
                                            // Reads the children of one Item until its own end
                                            // tag. Other end tags, such as those of XPosition, are
                                            // skipped through continue.
                                            while (reader.Read())
                                            {
                                                nodeName = reader.Name;

                                                if (reader.NodeType == XmlNodeType.EndElement)
                                                {
                                                    if (nodeName == "Item") break;
                                                    continue;
                                                }

                                                if (nodeName == "XPosition")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        double.TryParse(reader.Value, out x);
                                                    }
                                                }
                                                else if (nodeName == "YPosition")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        double.TryParse(reader.Value, out y);
                                                    }
                                                }
                                                else if (nodeName == "Width")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        double.TryParse(reader.Value, out width);
                                                    }
                                                }
                                                else if (nodeName == "Height")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        double.TryParse(reader.Value, out height);
                                                    }
                                                }
                                                else if (nodeName == "Translate")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        item.Translate = reader.Value;
                                                    }
                                                }
                                                else if (nodeName == "Rotation")
                                                {
                                                    if (reader.Read())
                                                    {
                                                        double.TryParse(reader.Value, out double deg);
                                                        item.Rotation = deg;
                                                    }
                                                }
                                                else if (nodeName == "Audios")
                                                {
                                                    // Collects each AudioName inside Audios as a full
                                                    // path, in document order, until the closing Audios
                                                    // tag is reached.
                                                    while (reader.Read())
                                                    {
                                                        nodeName = reader.Name;
                                                        if (reader.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if (nodeName == "Audios") break;
                                                            continue;
                                                        }

                                                        if (nodeName == "AudioName")
                                                        {
                                                            if (reader.Read())
                                                            {
                                                                item.Audios.Add(filePath + reader.Value);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The hit box is built from the raw XML numbers, in
                                            // whatever units the page file uses.
                                            item.Location = new Rectangle(x, y, width, height);
                                            retVal.Items.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// async void, so MovedPage and OnSelectedUnitChanged continue without waiting. The view
        /// closes only after the alert is dismissed.
        /// </summary>
        async void ExceptionHandling()
        {
            await DisplayAlert("提示", "资源文件缺失,清除缓存(电子书)，重新下载后再做尝试...", "确定");
            CommonConstant.LockLandscape = false;
            // Closes with the same StateBook result that BackCommand uses.
            await Close(new CourseContentSelection(ResourceType.StateBook, 0, 0, true, true));
        }

        public ICommand BackCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Audio is stopped and the orientation lock is released before the view closes.
            AudioPlayerManager.StopMediaPlaying(false);
            CommonConstant.LockLandscape = false;
            await Close(new CourseContentSelection(ResourceType.StateBook, 0, 0, true, true));
            tcs.SetResult(true);
        });

        public ICommand CourseContentCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // The current unit and the landscape origin are written into the shared selection
            // before the selector opens, so it can start from where the reader is.
            _initData.UnitId = SelectedUnit.Id;
            _initData.FromLandscape = true;
            var retSelect = await NavigationService.Navigate<CourseContentSelectViewModel, CourseContentSelection, CourseContentSelection?>(_initData);
            // A null result means the selector returned no choice, and the reader stays as it is.
            if (retSelect != null)
            {
                var data = retSelect.Value;
                // A non-e-book choice cannot be shown here, so it is passed back through Close for
                // the caller to open.
                if (data.ResourceType != ResourceType.Ebook)
                {
                    AudioPlayerManager.StopMediaPlaying(false);
                    data.FromLandscape = true;
                    CommonConstant.LockLandscape = false;
                    await Close(data);
                }
                else
                {
                    // A different course needs a full reload. LoadData then selects data.UnitId
                    // within the new course.
                    if (data.CourseId != _initData.CourseId)
                    {
                        _initData = data;
                        LoadData();
                    }
                    else
                    {
                        // Within the same course, only a different unit is switched to. Choosing
                        // the current unit again leaves the current page unchanged.
                        if (data.UnitId != SelectedUnit.Id)
                            SelectedUnit = Pages.First(x => x.Id == data.UnitId);
                    }
                }
            }
            // Completes the task source handed to the command on every path, including a cancelled
            // selection.
            tcs.SetResult(true);
        });
    }
}
