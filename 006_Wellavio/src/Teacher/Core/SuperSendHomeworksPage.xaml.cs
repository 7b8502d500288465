/*
 * Drives a weekly homework-assignment grid for the unit picked in an SfPicker, with a common and a
 * custom layout chosen by the view model's IsCustom flag. Once the view model is set, the custom
 * grid is built a single time, with a fresh status object per weekday and exercise type and gray
 * row overlays whose visibility RearrangeLayout later updates. The common grid is torn down and
 * rebuilt from statuses the view model already holds. Cell taps toggle a status and keep selection
 * counts in the view model, or open a popup when a type offers several works. A reset restores the
 * common statuses to the view model's defaults.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Control;
using Wellavio.Shared.Model;
using Syncfusion.SfPicker.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// SuperSendHomeworksPage
    /// </summary>
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class SuperSendHomeworksPage : ContentPageBase<SuperSendHomeworksViewModel>
    {
        /// <summary>
        /// Gray overlays of the custom grid, keyed by the SuperModuleModel flag name that governs
        /// each row; filled by LoadCustomLayout and read by RearrangeLayout.
        /// </summary>
        private Dictionary<string, BoxView> BoxViewDic
        {
            get => _boxViewDic;
            set
            {
                if (Equals(BoxViewDic, value))
                    return;
                _boxViewDic = value;
                OnPropertyChanged();
            }
        }
        Dictionary<string, BoxView> _boxViewDic = new Dictionary<string, BoxView>();
        /// <summary>
        /// ShowIndex used for the last common-grid build; it starts at -1, so any non-negative
        /// ShowIndex counts as changed on the first call.
        /// </summary>
        private int _autoIndex
        {
            get => _autoIndexValue;
            set
            {
                if (_autoIndexValue == value)
                    return;
                _autoIndexValue = value;
                OnPropertyChanged();
            }
        }
        int _autoIndexValue = -1;
        /// <summary>
        /// 重置按钮的可见性
        /// </summary>
        public bool ResetShow
        {
            get => _resetShow;
            set
            {
                if (_resetShow == value)
                    return;
                _resetShow = value;
                OnPropertyChanged();
            }
        }
        bool _resetShow = false;
        /// <summary>
        /// 表格可见性
        /// </summary>
        public bool GridIsVisible
        {
            get => _gridisVisible;
            set
            {
                if (_gridisVisible == value)
                    return;
                _gridisVisible = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// True only when running on Android; SelectUnit_Tapped can switch it off later.
        /// </summary>
        bool _gridisVisible = Device.RuntimePlatform == Device.Android;
        public SuperSendHomeworksPage()
        {
            InitializeComponent();
            // Passing the page lets the item template find it through its name scope for the
            // IsSuper bindings.
            _sfPicker.ItemTemplate = new DataTemplate(new UnitPickerItemTemplate(this).LoadDataTemplate);
        }
        /// <summary>
        /// With a view model present, the back press is consumed and handed to CloseCommand with
        /// false instead of the default navigation.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CloseCommand.Execute(false);
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
        /// <summary>
        /// The custom grid is built here because it reads ViewModel and adds its statuses to
        /// SendCustomHomeworkList.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            ViewModel.RearrangeLayout += RearrangeLayout;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            LoadCustomLayout();
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each ShowIndex change replaces the picker's SelectedIndex binding with a new one
            // sourced on the current view model.
            if (e.PropertyName == nameof(ViewModel.ShowIndex))
            {
                _sfPicker.SetBinding(SfPicker.SelectedIndexProperty, new Binding(nameof(ViewModel.ShowIndex), source: ViewModel));
            }
        }
        void LoadCustomLayout()
        {
            // Custom columns run Monday to Sunday: day = i + 1 and 7 wraps to 0, so i = 6 gives
            // Sunday; day values use DayOfWeek numbering, with Sunday as 0.
            for (int i = 0; i < 7; i++)
            {
                int day = i + 1;
                if (day > 6)
                    day -= 7;
                string header;
                switch (day)
                {
                    case 0:
                        header = "Sun";
                        break;
                    case 1:
                        header = "Mon";
                        break;
                    case 2:
                        header = "Tue";
                        break;
                    case 3:
                        header = "Wed";
                        break;
                    case 4:
                        header = "Thu";
                        break;
                    case 5:
                        header = "Fri";
                        break;
                    case 6:
                        header = "Sat";
                        break;
                    default:
                        header = "Sun";
                        break;
                }
                // Headers go in _customWeekLayout at column i + 1 and row 0, while the cells below
                // go in _customLayout at column i.
                _customWeekLayout.Children.Add(new Label
                {
                    Text = header,
                    TextColor = Color.White,
                    FontSize = 18,
                    BackgroundColor = Color.Transparent
                }, i + 1, 0);
                // Rows 0 to 5 are Preview, Workbook, Mistake, Talkie, Dictation and PMReading, the
                // same order the overlays and the common grid use.
                for (int typeIndex = 0; typeIndex < 6; typeIndex++)
                {
                    SuperCourseType type;
                    switch (typeIndex)
                    {
                        case 0:
                            type = SuperCourseType.Preview;
                            break;
                        case 1:
                            type = SuperCourseType.Workbook;
                            break;
                        case 2:
                            type = SuperCourseType.Mistake;
                            break;
                        case 3:
                            type = SuperCourseType.Talkie;
                            break;
                        case 4:
                            type = SuperCourseType.Dictation;
                            break;
                        case 5:
                            type = SuperCourseType.PMReading;
                            break;
                        default:
                            type = SuperCourseType.Preview;
                            break;
                    }
                    // Declared inside the loop, so each tap handler captures its own cell's
                    // status.
                    SuperSendHomeworkStatus status = new SuperSendHomeworkStatus
                    {
                        Day = day,
                        Type = type
                    };
                    Image image = new Image
                    {
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        Aspect = Aspect.AspectFit
                    };
                    image.SetBinding(Image.SourceProperty, new Binding(nameof(status.Source), BindingMode.TwoWay, source: status));
                    TapGestureRecognizer tap = new TapGestureRecognizer();
                    // Selecting is refused with an alert (at most three exercises per day) once
                    // CustomDaySelectCount for that day reaches 3; deselecting skips this check.
                    // With Monday at 3, tapping an unselected Monday cell only alerts, while
                    // tapping a selected one clears it and Monday drops to 2.
                    tap.Tapped += (o, e) =>
                    {
                        int statusDay = status.Day;
                        if (!status.IsSelect && ViewModel.CustomDaySelectCount[statusDay] >= 3)
                        {
                            DisplayAlert("提示", "每天布置的练习不能超过三项", "确定");
                            return;
                        }
                        // The unit is read at tap time, so these cells act on whichever module
                        // ShowIndex currently points at.
                        var unitId = ViewModel.ModulesList[ViewModel.ShowIndex].UnitId.ToString();
                        int existCount = ViewModel.AdditionalWorks[unitId][status.Type].Count;
                        // When the type has more than one work for this unit, selecting opens the
                        // work popup instead of toggling; otherwise the first work's OrderNum is
                        // taken below.
                        if (!status.IsSelect && existCount > 1)
                        {
                            SelectAdditionalWork(status);
                            return;
                        }
                        status.IsSelect = !status.IsSelect;
                        if (status.IsSelect)
                        {
                            // The custom grid stores the first work's OrderNum, as the common
                            // grid does.
                            status.OrderNum = ViewModel.AdditionalWorks[unitId][status.Type][0].OrderNum;
                            ViewModel.CustomDaySelectCount[statusDay]++;
                        }
                        else
                        {
                            ViewModel.CustomDaySelectCount[statusDay]--;
                        }
                    };
                    image.GestureRecognizers.Add(tap);
                    _customLayout.Children.Add(image, i, typeIndex);
                    // Every cell's status is appended to the view model's SendCustomHomeworkList,
                    // 42 per call (7 days times 6 types).
                    ViewModel.SendCustomHomeworkList.Add(status);
                }
            }
            // Overlays cover rows 0 to 4, each spanning all 7 columns; row 5 (PMReading) gets
            // none, so it is never grayed out in this grid.
            for (int i = 0; i < 6; i++)
            {
                string typeName;
                switch (i)
                {
                    case 0:
                        typeName = nameof(SuperModuleModel.HasPreview);
                        break;
                    case 1:
                        typeName = nameof(SuperModuleModel.HasWorkbook);
                        break;
                    case 2:
                        typeName = nameof(SuperModuleModel.HasMistake);
                        break;
                    case 3:
                        typeName = nameof(SuperModuleModel.HasTalkie);
                        break;
                    case 4:
                        typeName = nameof(SuperModuleModel.HasDict);
                        break;
                    default:
                        continue;
                }
                var box = new BoxView()
                {
                    Color = Color.Gray,
                    Opacity = 0.8
                };
                Grid.SetColumnSpan(box, 7);
                Grid.SetRow(box, i);
                _customLayout.Children.Add(box);
                // Keys must be new because Dictionary.Add throws on a repeated key, so
                // LoadCustomLayout can run only once per page instance.
                BoxViewDic.Add(typeName, box);
            }
        }
        /// <summary>
        /// 重排布局
        /// </summary>
        /// <param name="status">强制刷新操作按钮状态</param>
        void RearrangeLayout(bool status = false)
        {
            // Custom mode only toggles overlays: a row is grayed when the shown module lacks that
            // exercise, and the Mistake row follows HasWorkbook, matching the common grid.
            if (ViewModel.IsCustom)
            {
                for (int i = 0; i < 6; i++)
                {
                    switch (i)
                    {
                        case 0:
                            BoxViewDic[nameof(SuperModuleModel.HasPreview)].IsVisible = !ViewModel.ShowModule.HasPreview;
                            break;
                        case 1:
                            BoxViewDic[nameof(SuperModuleModel.HasWorkbook)].IsVisible = !ViewModel.ShowModule.HasWorkbook;
                            break;
                        case 2:
                            BoxViewDic[nameof(SuperModuleModel.HasMistake)].IsVisible = !ViewModel.ShowModule.HasWorkbook;
                            break;
                        case 3:
                            BoxViewDic[nameof(SuperModuleModel.HasTalkie)].IsVisible = !ViewModel.ShowModule.HasTalkie;
                            break;
                        case 4:
                            BoxViewDic[nameof(SuperModuleModel.HasDict)].IsVisible = !ViewModel.ShowModule.HasDict;
                            break;
                        default:
                            continue;
                    }
                }
            }
            else
            {
                // Common mode rebuilds only when forced or when ShowIndex differs from the last
                // built index. With index 2 built, a call with status false and ShowIndex still 2
                // does nothing, while status true rebuilds.
                if (status || _autoIndex != ViewModel.ShowIndex)
                    RearrangeCommonLayout();
            }
        }
        /// <summary>
        /// 通用排版类型
        /// </summary>
        void RearrangeCommonLayout()
        {
            // Both grids are emptied first, so a rebuild replaces the previous headers and cells
            // rather than stacking on them.
            _commonWeekLayout.Children.Clear();
            _commonLayout.Children.Clear();
            for (int i = 0; i < 7; i++)
            {
                // Columns start on StartDay's weekday and wrap past Saturday: for a Wednesday
                // start (3), i = 4 gives 7 - 7 = 0 (Sunday) and i = 6 gives 2 (Tuesday).
                int day = (int)ViewModel.StartDay.DayOfWeek + i;
                if (day > 6)
                    day -= 7;
                string header;
                switch (day)
                {
                    case 0:
                        header = "Sun";
                        break;
                    case 1:
                        header = "Mon";
                        break;
                    case 2:
                        header = "Tue";
                        break;
                    case 3:
                        header = "Wed";
                        break;
                    case 4:
                        header = "Thu";
                        break;
                    case 5:
                        header = "Fri";
                        break;
                    case 6:
                        header = "Sat";
                        break;
                    default:
                        header = "Sun";
                        break;
                }
                //添加日期
                _commonWeekLayout.Children.Add(new Label
                {
                    Text = header,
                    TextColor = Color.White,
                    FontSize = 18,
                    BackgroundColor = Color.Transparent
                }, i + 1, 0);
                for (int typeIndex = 0; typeIndex < 6; typeIndex++)
                {
                    SuperCourseType type;
                    bool isEnable;
                    // A cell is enabled when the shown module offers that exercise; Mistake
                    // depends on HasWorkbook, and PMReading is always enabled.
                    switch (typeIndex)
                    {
                        case 0:
                            type = SuperCourseType.Preview;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasPreview;
                            break;
                        case 1:
                            type = SuperCourseType.Workbook;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasWorkbook;
                            break;
                        case 2:
                            type = SuperCourseType.Mistake;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasWorkbook;
                            break;
                        case 3:
                            type = SuperCourseType.Talkie;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasTalkie;
                            break;
                        case 4:
                            type = SuperCourseType.Dictation;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasDict;
                            break;
                        case 5:
                            type = SuperCourseType.PMReading;
                            isEnable = true;
                            break;
                        default:
                            type = SuperCourseType.Preview;
                            isEnable = ViewModel.ModulesList[ViewModel.ShowIndex].HasPreview;
                            break;
                    }
                    // Cells reuse the view model's existing statuses, so SendCommonHomeworkList
                    // needs one entry per day and type; with duplicates, the first match wins.
                    SuperSendHomeworkStatus status = ViewModel.SendCommonHomeworkList.FirstOrDefault(x => x.Day == day && x.Type == type);
                    Image image = new Image
                    {
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.Fill,
                        Aspect = Aspect.AspectFit,
                        IsEnabled = isEnable
                    };
                    image.SetBinding(Image.SourceProperty, new Binding(nameof(status.Source), BindingMode.TwoWay, source: status));
                    TapGestureRecognizer tap = new TapGestureRecognizer();
                    // Same rules as the custom grid, but this handler also keeps HomeSelectCount
                    // per type and shows the reset button after any toggle.
                    tap.Tapped += (o, e) =>
                    {
                        int statusDay = status.Day;
                        if (!status.IsSelect && ViewModel.CommonDaySelectCount[statusDay] >= 3)
                        {
                            DisplayAlert("提示", "每天布置的练习不能超过三项", "确定");
                            return;
                        }
                        int unitId = ViewModel.ModulesList[ViewModel.ShowIndex].UnitId;
                        var id = unitId.ToString();
                        int existCount = ViewModel.AdditionalWorks[id][status.Type].Count;
                        if (!status.IsSelect && existCount > 1)
                        {
                            SelectAdditionalWork(status);
                            return;
                        }
                        status.IsSelect = !status.IsSelect;
                        if (status.IsSelect)
                        {
                            status.OrderNum = ViewModel.AdditionalWorks[id][status.Type][0].OrderNum;
                            ViewModel.HomeSelectCount[status.Type]++;
                            ViewModel.CommonDaySelectCount[statusDay]++;
                        }
                        else
                        {
                            ViewModel.HomeSelectCount[status.Type]--;
                            ViewModel.CommonDaySelectCount[statusDay]--;
                        }
                        ResetShow = true;
                    };
                    image.GestureRecognizers.Add(tap);
                    _commonLayout.Children.Add(image, i, typeIndex);
                    // Disabled cells get a gray BoxView in the same cell, added after the image so
                    // it sits on top.
                    if (!isEnable)
                        _commonLayout.Children.Add(new BoxView
                        {
                            Color = Color.Gray,
                            Opacity = 0.8
                        }, i, typeIndex);
                }
            }
            // Recorded so RearrangeLayout can skip rebuilding for the same index.
            _autoIndex = ViewModel.ShowIndex;
            // The reset button also shows when TeacherHomeworkList holds any non-null entry.
            if (ViewModel.TeacherHomeworkList.Any(x => x != null))
                ResetShow = true;
        }
        /// <summary>
        /// 重置模式
        /// </summary>
        private void ResetModel_Tapped(object sender, EventArgs e)
        {
            // Clears every common status and zeroes the day and type counts for each day and type
            // present in the list, then reselects the view model's defaults.
            _indicator.IsRunning = true;
            foreach (var item in ViewModel.SendCommonHomeworkList)
            {
                item.IsSelect = false;
                item.IsDefault = false;
                ViewModel.HomeSelectCount[item.Type] = 0;
                ViewModel.CommonDaySelectCount[item.Day] = 0;
            }
            if (ViewModel.DefaultHomeworkList != null)
            {
                if (ViewModel.DefaultHomeworkList.Any(x => x != null && x.Count > 0))
                {
                    int day = 0;
                    // The list position is the day number, counting from 0, and each dictionary
                    // maps a type to its OrderNum. For [null, {Preview: 3}], day 1's Preview
                    // status is selected as default with OrderNum 3, and both counts rise by one.
                    foreach (var dic in ViewModel.DefaultHomeworkList)
                    {
                        if (dic != null)
                        {
                            foreach (var type in dic)
                            {
                                var status = ViewModel.SendCommonHomeworkList.FirstOrDefault(x => x.Day == day && x.Type == type.Key);
                                status.IsDefault = status.IsSelect = true;
                                status.OrderNum = type.Value;
                                ViewModel.HomeSelectCount[status.Type]++;
                                ViewModel.CommonDaySelectCount[status.Day]++;
                            }
                        }
                        // Advanced for null entries too, which keeps positions aligned with days.
                        day++;
                    }
                }
            }
            ResetShow = false;
            _indicator.IsRunning = false;
        }
        /// <summary>
        /// When the unit layout is visible, the selector takes a highlight color; otherwise it
        /// turns white and, if the grid is shown, GridIsVisible is flipped after a one-second wait.
        /// </summary>
        private async void SelectUnit_Tapped(object sender, EventArgs e)
        {
            if (_selectunitlayout.IsVisible)
            {
                _unitselect.Color = Color.FromHex("#7696DE");
            }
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
        /// 快捷设置模式切换
        /// </summary>
        private void SwitchingMode_Tapped(object sender, EventArgs e)
        {
            // Only flips the flag on the view model; no layout is rebuilt here.
            ViewModel.IsCustom = !ViewModel.IsCustom;
        }
        /// <summary>
        /// Works of the tapped type listed in the popup; filled by SelectAdditionalWork.
        /// </summary>
        List<GroupBook> _additionalWorkList;
        public List<GroupBook> AdditionalWorkList
        {
            get => _additionalWorkList;
            set
            {
                if (Equals(_additionalWorkList, value))
                    return;
                _additionalWorkList = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Status whose tap opened the popup; cleared when the popup closes.
        /// </summary>
        SuperSendHomeworkStatus _clickedHomeworkItem;
        SuperSendHomeworkStatus _clickHomeworkItem
        {
            get => _clickedHomeworkItem;
            set
            {
                if (Equals(_clickedHomeworkItem, value))
                    return;
                _clickedHomeworkItem = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Opens the popup for a status whose type has several works, listing ShowAdditionalWorks
        /// for that type.
        /// </summary>
        private void SelectAdditionalWork(SuperSendHomeworkStatus item)
        {
            _clickHomeworkItem = item;
            AdditionalWorkList = ViewModel.ShowAdditionalWorks[item.Type];
            sendPopupLayout.Show();
        }
        /// <summary>
        /// On close, every listed work is unselected and the tapped status is forgotten, so the
        /// next popup starts fresh.
        /// </summary>
        private void SendPopupLayout_Closed(object sender, EventArgs e)
        {
            AdditionalWorkList.ForEach(x =>
            {
                x.IsSelected = false;
            });
            _clickHomeworkItem = null;
        }
    }
}
