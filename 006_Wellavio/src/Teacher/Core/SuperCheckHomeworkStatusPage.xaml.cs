/*
 * Draws a week-by-course grid of homework completion rates and routes taps on it to view-model
 * commands. LoadWeekLayout clears and refills `_weekLayout` and `_statusLayout` from the view
 * model's StartDay, Thistime, NoHomework, HomeworkStatusList and ShowIndex. It runs once when the
 * view model is set and again each time the view model raises LoadLayout. A course-row tap goes
 * through ShowHomework_Tapped, which either navigates at once or fills AdditionalWorkList and
 * opens `readPopupLayout`. Popup selection marks one GroupBook, and ReadAdditional_Tapped
 * navigates with its Id. Both handlers share selectType, so the popup path depends on
 * ShowHomework_Tapped having set it first.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Syncfusion.XForms.PopupLayout;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
	[MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute (WrapInNavigationPage = true)]
	public partial class SuperCheckHomeworkStatusPage : ContentPageBase<SuperCheckHomeworkStatusViewModel>
	{
		/// <summary>
		/// Raises PropertyChanged only when the value actually changes. The initial value comes
		/// from the field below: true on Android, false on other platforms.
		/// </summary>
		public bool GridIsVisible {
		    get { return gridIsVisible; }
		    set
		    {
		        if (gridIsVisible != value)
		        {
		            gridIsVisible = value;
		            OnPropertyChanged();
		        }
		    }
		}
		bool gridIsVisible = Device.RuntimePlatform == Device.Android ? true : false;
        public SuperCheckHomeworkStatusPage()
        {
            InitializeComponent();
            // The picker builds each item's view by calling LoadModuleUnitItemTemplate.
            _sfPicker.ItemTemplate = new DataTemplate(LoadModuleUnitItemTemplate);
        }

        /// <summary>
        /// Draws the layout as soon as a view model exists, then subscribes so the view model can
        /// ask for a rebuild whenever its data changes.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            LoadWeekLayout();
            ViewModel.LoadLayout += LoadWeekLayout;
        }
        void LoadWeekLayout()
        {
            // Each rebuild starts from empty grids, so repeated LoadLayout events replace cells
            // instead of stacking duplicates.
            _statusLayout.Children.Clear();
            _weekLayout.Children.Clear();

            //星期指示
            _weekLayout.Children.Add(new BoxView() { Color = Color.FromHex("#1BA0D8"), VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.End, TranslationX = 0.5, WidthRequest = 1 });
            // The arrow and the separator line before it are added without a position, so both sit
            // in the grid's default cell, column 0; the day labels fill columns 1 to 7.
            var preUnitInfo = new Image()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
            };
            // On iOS the font family is named directly, while other platforms use the font-file
            // form with a trailing '#'. The glyph, size and colour are identical.
            if (Device.RuntimePlatform == Device.iOS)
            {
                preUnitInfo.Source = new FontImageSource()
                {
                    Glyph = "\ue938",
                    FontFamily = "Segoe MDL2 Assets",
                    Size = 26,
                    Color = Color.White
                };
            }
            else
            {
                preUnitInfo.Source = new FontImageSource()
                {
                    Glyph = "\ue938",
                    FontFamily = "Segoe MDL2 Assets.ttf#",
                    Size = 26,
                    Color = Color.White
                };
            }
            preUnitInfo.TranslationX = -10;
            var tg = new TapGestureRecognizer();
            tg.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PreUnitInfoCommand", source: "ViewModel"));
            // Besides the bound command, a tap steps ShowIndex back by one and never lets it go
            // below 0.
            tg.Tapped += (o, e) =>
            {
                if (ViewModel.ShowIndex > 0)
                {
                    ViewModel.ShowIndex--;
                }
            };
            // Hides the arrow while ShowIndex equals 0, so there is no earlier unit to step back
            // to; the arrow shows again once ShowIndex rises.
            var trigger = new DataTrigger(preUnitInfo.GetType())
            {
                Binding = new Binding("ShowIndex", source: ViewModel),
                Value = 0,
            };
            trigger.Setters.Add(new Setter
            {
                Property = IsVisibleProperty,
                Value = false,
            });
            preUnitInfo.Triggers.Add(trigger);
            preUnitInfo.GestureRecognizers.Add(tg);
            _weekLayout.Children.Add(preUnitInfo);
            // Builds seven day columns, starting from StartDay's weekday.
            for (int i = 0; i < 7; i++)
            {
                Dictionary<SuperCourseType, Label> AdditionalIndex = new Dictionary<SuperCourseType, Label>();
                // Wraps the weekday into 0–6. For example, StartDay on Friday (5) with i = 3 gives
                // 8, which becomes 1, "Mon".
                int test = (int)ViewModel.StartDay.DayOfWeek + i;
                if (test > 6) test -= 7;
                string t = "";
                switch (test)
                {
                    case 0:
                        t = "Sun";
                        break;
                    case 1:
                        t = "Mon";
                        break;
                    case 2:
                        t = "Tue";
                        break;
                    case 3:
                        t = "Wed";
                        break;
                    case 4:
                        t = "Thu";
                        break;
                    case 5:
                        t = "Fri";
                        break;
                    case 6:
                        t = "Sat";
                        break;
                    // For DayOfWeek values 0–6, the wrap above keeps test in range, so those
                    // values never reach this branch.
                    default:
                        t = "Sun";
                        break;
                }
                _weekLayout.Children.Add(new Label()
                {
                    Text = t,
                    TextColor = Color.White,
                    FontSize = 18,
                    BackgroundColor = ViewModel.NoHomework ? Color.Transparent : test == (int)ViewModel.Thistime.DayOfWeek ? Color.FromRgba(0, 0, 0, 100) : Color.Transparent
                }, i + 1, 0);
                // Selects the statuses for this column's weekday only.
                foreach (var item in ViewModel.HomeworkStatusList.FindAll(x => (int)x.DayOfWeek == test).ToList())
                {
                    int row;
                    // Each course type has a fixed row: Preview 0, Workbook 1, Mistake 2, Talkie
                    // 3, Dictation 4, PMReading 5. Unlisted types share row 1 with Workbook.
                    switch (item.CourseType)
                    {
                        case SuperCourseType.Workbook:
                            row = 1;
                            break;
                        case SuperCourseType.Dictation:
                            row = 4;
                            break;
                        case SuperCourseType.Mistake:
                            row = 2;
                            break;
                        case SuperCourseType.Preview:
                            row = 0;
                            break;
                        case SuperCourseType.Talkie:
                            row = 3;
                            break;
                        case SuperCourseType.PMReading:
                            row = 5;
                            break;
                        default:
                            row = 1;
                            break;
                    }
                    // Only the first status of each course type per day gets a cell. Any later one
                    // turns that cell's text into "..." so the cell shows there is more.
                    // AdditionalIndex is recreated for every day, so this check is per day.
                    if (AdditionalIndex.ContainsKey(item.CourseType))
                    {
                        AdditionalIndex[item.CourseType].Text = "...";
                        continue;
                    }
                    var content = new Label()
                    {
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        Text = item.CompletionRate,
                        FontSize = 18,
                        TextColor = item.IsCustom == 1 ? Color.FromRgb(83, 161, 0) : Color.FromRgb(65, 192, 192),
                    };

                    var tapgestures = new TapGestureRecognizer();

                    // The foreach variable is fresh on each iteration, so every cell's handler
                    // opens its own status item.
                    tapgestures.Tapped += (o, e) =>
                    {
                        ViewModel.OpenHomeworkItemCommand.Execute(item);
                    };

                    content.GestureRecognizers.Add(tapgestures);
                    // Status cells use column i with no offset, unlike the day labels at i + 1.
                    _statusLayout.Children.Add(content, i, row);
                    AdditionalIndex.Add(item.CourseType, content);
                }
            }
        }
        /// <summary>
        /// Sets the selector colour from `_selectunitlayout`'s visibility. When that layout is
        /// hidden and the grid is shown, it waits one second before hiding the grid.
        /// </summary>
        async void SelectUnit_Tapped(object sender, System.EventArgs e)
        {
            if (_selectunitlayout.IsVisible)
                _unitselect.Color = Color.FromHex("#7696DE");
            else
            {
                _unitselect.Color = Color.White;
                if (GridIsVisible)
                {
                   await Task.Delay(1000);
                   GridIsVisible = !GridIsVisible;
                }
            }
        }
        /// <summary>
        /// Routes the back button to CloseCommand and returns true to consume the event. Without a
        /// view model, the default back behaviour runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel == null)
                return base.OnBackButtonPressed();

            ViewModel.CloseCommand.Execute(null);
            return true;
        }
        /// <summary>
        /// Course type of the row last tapped in ShowHomework_Tapped; ReadAdditional_Tapped reads
        /// it to pick a destination.
        /// </summary>
        SuperCourseType _selectType;
        SuperCourseType selectType
        {
            get { return _selectType; }
            set
            {
                if (_selectType != value)
                {
                    _selectType = value;
                    OnPropertyChanged();
                }
            }
        }
        List<GroupBook> additionalWorkList;
        public List<GroupBook> AdditionalWorkList
        {
            get { return additionalWorkList; }
            set
            {
                // Equals(object, object) on lists compares references, so assigning the same list
                // instance raises no notification.
                if (Equals(AdditionalWorkList, value)) return;
                additionalWorkList = value;
                OnPropertyChanged();
            }
        }
        void ShowHomework_Tapped(object sender, System.EventArgs e)
        {
            // The tapped label's first gesture recognizer carries the course type as its numeric
            // CommandParameter.
            TapGestureRecognizer tg = ((sender as Label).GestureRecognizers[0] as TapGestureRecognizer);
            selectType = (SuperCourseType)Convert.ToInt32(tg.CommandParameter);
            // The unit is the entry of ModulesList at ShowIndex, the one the arrow pages through.
            string unitId = ViewModel.ModulesList[ViewModel.ShowIndex].UnitId.ToString();
            // With more than one additional work for this unit and type, the user picks one from
            // the popup. Otherwise navigation happens at once, passing -1 for Workbook, Mistake,
            // Talkie and unlisted types, and null for Dictation and Preview.
            if (ViewModel.AdditionalWorks[unitId][selectType].Count > 1)
            {
                AdditionalWorkList = ViewModel.ShowAdditionalWorks[selectType];
                readPopupLayout.Show(false);
            }
            else
            {
                switch (selectType)
                {
                    case SuperCourseType.Workbook:
                    case SuperCourseType.Mistake:
                        ViewModel.ToHomeworkPageCommand.Execute(-1);
                        break;
                    case SuperCourseType.Dictation:
                        ViewModel.ToDictationCommand.Execute(null);
                        break;
                    case SuperCourseType.Preview:
                        ViewModel.ToPreviewPageCommand.Execute(null);
                        break;
                    case SuperCourseType.Talkie:
                        ViewModel.ToTalkiePageCommand.Execute(-1);
                        break;
                    default:
                        ViewModel.ToHomeworkPageCommand.Execute(-1);
                        break;
                }
            }
        }

        /// <summary>
        /// Clears every selection flag on close, so the popup opens unselected next time.
        /// </summary>
        void ReadPopupLayout_Closed(object sender, System.EventArgs e)
        {
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
        }

        void ReadAdditional_Tapped(object sender, System.EventArgs e)
        {
            // Reads the chosen item before clearing all flags. The list is therefore reset on both
            // paths, and after the alert the user must choose again.
            var item = AdditionalWorkList.FirstOrDefault(x => x.IsSelected);
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            if (item == null)
            {
                DisplayAlert("提示", "请选择要查看的练习", "确定");
                return;
            }
            // Closes the popup before navigating. Dictation and Preview ignore the chosen item,
            // while the other types pass its Id.
            readPopupLayout.Dismiss();
            switch (selectType)
            {
                case SuperCourseType.Workbook:
                case SuperCourseType.Mistake:
                    ViewModel.ToHomeworkPageCommand.Execute(item.Id);
                    break;
                case SuperCourseType.Dictation:
                    ViewModel.ToDictationCommand.Execute(null);
                    break;
                case SuperCourseType.Preview:
                    ViewModel.ToPreviewPageCommand.Execute(null);
                    break;
                case SuperCourseType.Talkie:
                    ViewModel.ToTalkiePageCommand.Execute(item.Id);
                    break;
                default:
                    ViewModel.ToHomeworkPageCommand.Execute(item.Id);
                    break;
            }
        }
        /// <summary>
        /// Makes the selection exclusive: it clears every flag, then marks only the newly selected
        /// GroupBook.
        /// </summary>
        void ShowHomework_ItemSelected(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as GroupBook;
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            item.IsSelected = true;
        }

        /// <summary>
        /// Same exclusive selection as the overload above, taking the item from the tapped row's
        /// ItemData.
        /// </summary>
        void ShowHomework_ItemSelected(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var item = e.ItemData as GroupBook;
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            item.IsSelected = true;
        }
    }
}
