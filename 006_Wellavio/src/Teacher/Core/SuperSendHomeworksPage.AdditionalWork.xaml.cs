/*
 * Handles the additional-work part of the super homework sending page. Tapping a type icon either
 * opens readPopupLayout with that type's extra exercises or, when the current unit has at most
 * one, goes straight to that type's page. The list tap handlers clear every mark in
 * AdditionalWorkList and then mark the tapped GroupBook, and closing the popup clears the marks
 * again. The view button passes the marked item to the page for selectType. The select button
 * spreads the marked items over the week starting from _clickHomeworkItem.Day, updating the view
 * model's day counters, then clears the marks and _clickHomeworkItem and dismisses
 * sendPopupLayout.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;

namespace Wellavio.Teacher.Core
{
    public partial class SuperSendHomeworksPage : ContentPageBase<SuperSendHomeworksViewModel>
    {
        SuperCourseType _selectType;
        /// <summary>
        /// Holds the type from the last icon tap; ShowHomework_Tapped sets it and
        /// ReadAdditional_Tapped reads it to choose the page to open.
        /// </summary>
        private SuperCourseType selectType
        {
            get { return _selectType; }
            set
            {
                // An equal value returns early, so property change is raised only on a real
                // change.
                if (_selectType == value)
                {
                    return;
                }
                _selectType = value;
                OnPropertyChanged(nameof(selectType));
            }
        }

        /// <summary>
        /// 点击附加作业图标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowHomework_Tapped(object sender, EventArgs e)
        {
            Label label = sender as Label;
            // The type comes from the CommandParameter of the label's first gesture recognizer,
            // converted to int and cast to the enum, so each icon's parameter must match a
            // SuperCourseType value.
            var labelGesture = label?.GestureRecognizers[0] as TapGestureRecognizer;
            selectType = (SuperCourseType)Convert.ToInt32(labelGesture.CommandParameter);
            // AdditionalWorks is keyed by the UnitId, as a string, of the module at ShowIndex.
            string current = ViewModel.ModulesList[ViewModel.ShowIndex].UnitId.ToString();
            // More than one entry for this type means there is a choice, so the popup list is
            // shown; with one or none the page opens directly, with -1 as the id for the Talkie
            // and homework pages.
            if (ViewModel.AdditionalWorks[current][selectType].Count > 1)
            {
                // The popup lists ShowAdditionalWorks for the type, not the per-unit dictionary
                // counted above.
                AdditionalWorkList = ViewModel.ShowAdditionalWorks[selectType];
                readPopupLayout.Show();
            }
            else
            {
                switch (selectType)
                {
                    case SuperCourseType.Dictation:
                        ViewModel.ToDictationCommand.Execute();
                        break;
                    case SuperCourseType.Preview:
                        ViewModel.ToPreviewPageCommand.Execute();
                        break;
                    case SuperCourseType.Talkie:
                        ViewModel.ToTalkiePageCommand.Execute(-1);
                        break;
                    case SuperCourseType.Workbook:
                    case SuperCourseType.Mistake:
                    // Workbook, Mistake and any other value share the homework page.
                    default:
                        ViewModel.ToHomeworkPageCommand.Execute(-1);
                        break;
                }
            }
        }

        /// <summary>
        /// Clears every mark and then marks the selected item, so one item stays marked.
        /// </summary>
        private void ShowHomework_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as GroupBook;
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            item.IsSelected = true;
        }

        /// <summary>
        /// 附加练习选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowHomework_ItemSelected(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Keeps the same single-mark rule for the Syncfusion list's tap event, reading the
            // item from ItemData.
            var item = e.ItemData as GroupBook;
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            item.IsSelected = true;
        }

        /// <summary>
        /// 附加练习选择列表关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadPopupLayout_Closed(object sender, EventArgs e)
        {
            // Clearing here makes the next opening of the popup start with nothing marked.
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
        }

        /// <summary>
        /// 选择附加作业按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAdditional_Tapped(object sender, EventArgs e)
        {
            // The marked items in list order; the loops below give their OrderNum values to the
            // days in this order.
            var selectAdditionalWorks = AdditionalWorkList.FindAll(x => x.IsSelected);
            if (selectAdditionalWorks.Count() == 0)
            {
                DisplayAlert("提示", "没有选择任何要发送的练习", "确定");
                return;
            }

            // Seven is the number of days the loops below can fill.
            if (selectAdditionalWorks.Count() > 7)
            {
                DisplayAlert("提示", "一周最多发送7个练习", "确定");
                return;
            }
            // Custom mode or send-by-student status uses the custom list and counters; otherwise
            // the common ones are used.
            if (ViewModel.IsCustom || ViewModel.IsSendStudentStatus)
            {
                // remainNum counts the days holding fewer than three items, where a new item can
                // still go.
                int remainNum = ViewModel.CustomDaySelectCount.Count(x => x < 3);
                int selectNum = ViewModel.SendCustomHomeworkList.Count(x => x.IsSelect && x.Type == _clickHomeworkItem.Type && ViewModel.CustomDaySelectCount[x.Day] >= 3);
                // Days already holding this type are reused, so only the extra picks need a day
                // with room. With 4 picks and 2 full days of this type already selected, 2 other
                // days under three items are enough.
                if (remainNum >= selectAdditionalWorks.Count() - selectNum)
                {
                    // it indexes the marked items; each qualifying day takes the next one.
                    int it = 0;
                    for (int i = 0; i < 7; i++)
                    {
                        // Walks the week from the clicked day and wraps past the end; with Day 5
                        // the order is 5, 6, 0, 1, 2, 3, 4.
                        int day = _clickHomeworkItem.Day + i >= 7 ? _clickHomeworkItem.Day + i - 7 : _clickHomeworkItem.Day + i;
                        // A day qualifies if it has room or already holds a selected item of this
                        // type, which is then overwritten instead of added.
                        if (ViewModel.CustomDaySelectCount[day] < 3 || ViewModel.SendCustomHomeworkList.FindAll(x => x.Day == day && x.IsSelect).Any(x => x.Type == _clickHomeworkItem.Type))
                        {
                            // Picks the slot for this day and type and gives it the OrderNum of
                            // the next marked item.
                            var selectHomework = ViewModel.SendCustomHomeworkList.FirstOrDefault(x => x.Day == day && x.Type == _clickHomeworkItem.Type);
                            selectHomework.OrderNum = AdditionalWorkList.FindAll(x => x.IsSelected)[it].OrderNum;
                            // Only a slot that was not yet selected raises the day's count, so a
                            // reused slot leaves the count unchanged.
                            if (!selectHomework.IsSelect)
                            {
                                selectHomework.IsSelect = true;
                                ViewModel.CustomDaySelectCount[day]++;
                            }
                            it++;
                            // Stops once every marked item has been placed.
                            if (it >= selectAdditionalWorks.Count())
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Too few days with room: the alert is shown and the method returns with the
                    // popup still open and the marks intact.
                    DisplayAlert("提示", "每天布置的练习不能超过三项", "确定");
                    return;
                }
            }
            else
            {
                // Mirrors the custom branch, using the common list and the common day counters.
                int remainNum = ViewModel.CommonDaySelectCount.Count(x => x < 3);
                int selectNum = ViewModel.SendCommonHomeworkList.Count(x => x.IsSelect && x.Type == _clickHomeworkItem.Type && ViewModel.CommonDaySelectCount[x.Day] >= 3);
                if (remainNum >= selectAdditionalWorks.Count() - selectNum)
                {
                    int it = 0;
                    for (int i = 0; i < 7; i++)
                    {
                        int day = _clickHomeworkItem.Day + i >= 7 ? _clickHomeworkItem.Day + i - 7 : _clickHomeworkItem.Day + i;
                        if (ViewModel.CommonDaySelectCount[day] < 3 || ViewModel.SendCommonHomeworkList.FindAll(x => x.Day == day && x.IsSelect).Any(x => x.Type == _clickHomeworkItem.Type))
                        {
                            var selectHomework = ViewModel.SendCommonHomeworkList.FirstOrDefault(x => x.Day == day && x.Type == _clickHomeworkItem.Type);
                            selectHomework.OrderNum = AdditionalWorkList.FindAll(x => x.IsSelected)[it].OrderNum;
                            if (!selectHomework.IsSelect)
                            {
                                selectHomework.IsSelect = true;
                                ViewModel.CommonDaySelectCount[day]++;
                                // Here each newly selected slot also raises HomeSelectCount for
                                // its type, which the custom branch does not do.
                                ViewModel.HomeSelectCount[selectHomework.Type]++;
                            }
                            it++;
                            if (it >= selectAdditionalWorks.Count())
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    DisplayAlert("提示", "每天布置的练习不能超过三项", "确定");
                    return;
                }
            }
            // Reached only on success, so the marks, the clicked item and the popup are reset
            // together.
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            _clickHomeworkItem = null;
            sendPopupLayout.Dismiss();
        }

        /// <summary>
        /// 附加练习查看按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadAdditional_Tapped(object sender, EventArgs e)
        {
            // Takes the first marked item; the marks are cleared before the null check, so the
            // list is reset even when nothing was chosen.
            var readAdditionalWorks = AdditionalWorkList.FirstOrDefault(x => x.IsSelected);
            AdditionalWorkList.ForEach(x => x.IsSelected = false);
            if (readAdditionalWorks == null)
            {
                DisplayAlert("提示", "请选择要查看的练习", "确定");
                return;
            }
            // The popup closes before the page opens.
            readPopupLayout.Dismiss();
            // Dictation and Preview pages open without the item; Talkie and the homework types get
            // its Id.
            switch (selectType)
            {
                case SuperCourseType.Dictation:
                    ViewModel.ToDictationCommand.Execute();
                    break;
                case SuperCourseType.Preview:
                    ViewModel.ToPreviewPageCommand.Execute();
                    break;
                case SuperCourseType.Talkie:
                    ViewModel.ToTalkiePageCommand.Execute(readAdditionalWorks.Id);
                    break;
                case SuperCourseType.Workbook:
                case SuperCourseType.Mistake:
                default:
                    ViewModel.ToHomeworkPageCommand.Execute(readAdditionalWorks.Id);
                    break;
            }
        }
    }
}
