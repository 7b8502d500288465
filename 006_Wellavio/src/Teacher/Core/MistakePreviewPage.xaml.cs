/*
 * Code-behind for an MvvmCross Xamarin.Forms page that lists the view model's mistake items in a
 * Syncfusion list view and switches it between a browse mode and a multi-select mode. Entering
 * multi-select, by long-press or by the tap handler, preselects every item whose state is
 * assigned. After that, each select or deselect flips an item between assignable and assigned and
 * refreshes the selected-count header. Cancelling clears the selection and returns to browse mode,
 * and the back button is routed to the view model's close command.
 */
using System;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MistakePreviewPage : ContentPageBase<MistakePreviewViewModel>
    {
        public MistakePreviewPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            // The navigation bar is hidden above, so the root view gets a top margin from the
            // shared constant.
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
        }

        private void listView_ItemHolding(object sender, ItemHoldingEventArgs e)
        {
            // Long-press only acts outside multi-select mode, so holding an item while already
            // selecting does nothing.
            if (listView.SelectionMode != Syncfusion.ListView.XForms.SelectionMode.Multiple)
            {
                UpdateSelectionTempate();

                // Items already in the assigned state are put back into the selection, so earlier
                // assignments show as selected.
                for (int i = 0; i < ViewModel.MistakeList.Count; i++)
                {
                    var item = ViewModel.MistakeList[i];
                    if (item.ExerciseState == ExerciseStateType.assigned)
                    {
                        listView.SelectedItems.Add(item);
                        item.IsSelected = true;
                    }
                }

                ViewModel.HeaderInfo = listView.SelectedItems.Count.ToString() + " 选中";
            }
        }

        /// <summary>
        /// 不同模式间切换
        /// </summary>
        public void UpdateSelectionTempate()
        {
            // Acts as a toggle. From browse mode, where selectionEdit is visible, it enters
            // multi-select. In multi-select with items selected, it stays in multi-select but
            // clears the selection. In multi-select with nothing selected, it returns to browse
            // mode.
            if (listView.SelectedItems.Count > 0 ||
                selectionEdit.IsVisible)
            {
                listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple;
                listView.SelectionBackgroundColor = Color.Transparent;
                listView.SelectedItems.Clear();

                // The selection was cleared just above, so this header always shows a count of
                // zero.
                ViewModel.HeaderInfo = listView.SelectedItems.Count.ToString() + " 选中";
                ViewModel.TitleInfo = "";
                ViewModel.IsVisible = true;
                selectionEdit.IsVisible = false;
                _send.IsVisible = false;
            }
            else
            {
                listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
                listView.SelectionBackgroundColor = Color.FromRgb(228, 228, 228);
                ViewModel.HeaderInfo = "";
                ViewModel.TitleInfo = "错题列表";
                ViewModel.IsVisible = false;
                selectionEdit.IsVisible = true;
                _send.IsVisible = true;
            }
        }

        private void listView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Selection events are ignored outside multi-select mode.
            if (listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.Multiple)
            {
                ViewModel.HeaderInfo = listView.SelectedItems.Count.ToString() + " 选中";

                for (int i = 0; i < e.AddedItems.Count; i++)
                {
                    var item = e.AddedItems[i] as TeacherWorkbookMistake;

                    if (item != null)
                    {
                        item.IsSelected = true;
                        // Only assignable items become assigned on selection; items in any other
                        // state keep it, although IsSelected is still set.
                        if (item.ExerciseState == ExerciseStateType.assignable)
                        {
                            item.ExerciseState = ExerciseStateType.assigned;
                        }
                    }
                }

                for (int i = 0; i < e.RemovedItems.Count; i++)
                {
                    var item = e.RemovedItems[i] as TeacherWorkbookMistake;
                    if (item != null)
                    {
                        item.IsSelected = false;
                        // Deselection reverses only the assigned state, back to assignable.
                        if (item.ExerciseState == ExerciseStateType.assigned)
                        {
                            item.ExerciseState = ExerciseStateType.assignable;
                        }
                    }
                }
            }
        }

        private void selectionCancel_Tapped(object sender, EventArgs e)
        {
            // Only IsSelected is reset here; ExerciseState values set during selection are left as
            // they are.
            for (int i = 0; i < ViewModel.MistakeList.Count; i++)
            {
                ViewModel.MistakeList[i].IsSelected = false;
            }

            // Emptying the selection first makes the count zero, so the toggle below falls to
            // browse mode while selectionEdit is hidden.
            listView.SelectedItems.Clear();
            UpdateSelectionTempate();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Unlike the long-press handler there is no mode check, so the toggle always runs
            // before assigned items are re-added.
            UpdateSelectionTempate();

            for (int i = 0; i < ViewModel.MistakeList.Count; i++)
            {
                var item = ViewModel.MistakeList[i];
                if (item.ExerciseState == ExerciseStateType.assigned)
                {
                    listView.SelectedItems.Add(item);
                    item.IsSelected = true;
                }
            }

            ViewModel.HeaderInfo = listView.SelectedItems.Count.ToString() + " 选中";
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // When a view model exists, its close command handles leaving the page, and
                // returning true stops the default back navigation.
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }
    }
}
