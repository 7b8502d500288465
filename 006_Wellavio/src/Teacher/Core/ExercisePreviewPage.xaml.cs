/*
 * Drives an exercise list page that switches a Syncfusion list between a plain browsing mode and a
 * multi-select mode for marking exercises as assigned. A long press, or a tap on the edit control,
 * calls UpdateSelectionTempate to enter multi-select and then preselects every item already in the
 * assigned state. Selection events then move items between assignable and assigned. Cancel clears
 * every item's flag and the selection, which makes the same toggle fall back to browsing mode.
 * Header, title and visibility values for each mode are pushed into the view model.
 */
using System;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class ExercisePreviewPage:ContentPageBase<ExercisePreviewViewModel>
    {
        /// <summary>
        /// The presentation attribute wraps the page in a navigation page, but its bar is hidden
        /// here, and the main layout is pushed down by the shared safe top margin.
        /// </summary>
        public ExercisePreviewPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _main.Margin = new Thickness(0, (double)CommonConstant.SafeTopMargin, 0, 0);
        }

        void listView_ItemHolding(System.Object sender, Syncfusion.ListView.XForms.ItemHoldingEventArgs e)
        {
            // Long press only acts in browsing mode and when the view model's NeedDoHomework is
            // false; a press while already multi-selecting does nothing.
            if (this.listView.SelectionMode != Syncfusion.ListView.XForms.SelectionMode.Multiple && !this.ViewModel.NeedDoHomework)
            {
                // The toggle clears SelectedItems first, so the count below includes only the
                // assigned items added in the loop; with five exercises of which two are assigned,
                // the header reads "2 选中".
                UpdateSelectionTempate();

                for(int i = 0; i < this.ViewModel.ExercisesList.Count; i++)
                {
                    ExerciseItem item = this.ViewModel.ExercisesList[i];
                    if(item.ExerciseState == ExerciseStateType.assigned)
                    {
                        this.listView.SelectedItems.Add(item);
                        item.IsSelected = true;
                    }
                }

                this.ViewModel.HeaderInfo = this.listView.SelectedItems.Count.ToString() + " 选中";
            }
        }

        /// <summary>
        /// Acts as a toggle decided by current state: a visible edit control (browsing mode) or any
        /// selected item leads to multi-select, which clears the selection and hides the edit and
        /// send controls. Otherwise it restores browsing mode with a grey selection color and the
        /// list title. To leave multi-select, a caller must clear SelectedItems first, as the
        /// cancel handler does, or this stays in multi-select.
        /// </summary>
        public void UpdateSelectionTempate()
        {
            if(this.listView.SelectedItems.Count > 0 || this.selectionEdit.IsVisible)
            {
                this.listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple;
                this.listView.SelectionBackgroundColor = Color.Transparent;
                this.listView.SelectedItems.Clear();
                this.ViewModel.HeaderInfo = this.listView.SelectedItems.Count.ToString() + " 选中";
                this.ViewModel.TitleInfo = "";
                this.ViewModel.IsVisible = true;
                this.selectionEdit.IsVisible = false;
                this._send.IsVisible = false;
            }
            else
            {
                this.listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
                this.listView.SelectionBackgroundColor = Color.FromRgb(228, 228, 228);
                this.ViewModel.HeaderInfo = "";
                this.ViewModel.TitleInfo = "习题列表";
                this.ViewModel.IsVisible = false;
                this.selectionEdit.IsVisible = true;
                this._send.IsVisible = true;
            }
        }


        /// <summary>
        /// Only multi-select changes state. Each added item is flagged and, if assignable, becomes
        /// assigned; each removed item is unflagged and, if assigned, returns to assignable. Items
        /// in other states keep their state.
        /// </summary>
        void listView_SelectionChanged(System.Object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            if (this.listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.Multiple)
            {
                this.ViewModel.HeaderInfo = this.listView.SelectedItems.Count.ToString() + " 选中";
                for (int i = 0; i < e.AddedItems.Count; i++)
                {
                    ExerciseItem item = e.AddedItems[i] as ExerciseItem;
                    if (item != null)
                    {
                        item.IsSelected = true;
                        if (item.ExerciseState == ExerciseStateType.assignable)
                        {
                            item.ExerciseState = ExerciseStateType.assigned;
                        }
                    }
                }

                for (int i = 0; i < e.RemovedItems.Count; i++)
                {
                    ExerciseItem item = e.RemovedItems[i] as ExerciseItem;
                    if (item != null)
                    {
                        item.IsSelected = false;
                        if (item.ExerciseState == ExerciseStateType.assigned)
                        {
                            item.ExerciseState = ExerciseStateType.assignable;
                        }
                    }
                }
            }

        }

       
        /// <summary>
        /// Clearing the flags and SelectedItems before the toggle makes its condition false (edit
        /// control hidden, nothing selected), so the page returns to browsing mode. Item states
        /// changed during selection are left as they are.
        /// </summary>
        void selectionCancel_Tapped(System.Object sender, System.EventArgs e)
        {
            for(int i = 0; i < this.ViewModel.ExercisesList.Count; i++)
            {
                this.ViewModel.ExercisesList[i].IsSelected = false;
            }

            this.listView.SelectedItems.Clear();
            this.UpdateSelectionTempate();
         }

        /// <summary>
        /// Unlike the long press, this has no mode or NeedDoHomework check; from browsing mode it
        /// enters multi-select and preselects assigned items the same way.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            this.UpdateSelectionTempate();

            for (int i = 0; i < this.ViewModel.ExercisesList.Count; i++)
            {
                ExerciseItem item = this.ViewModel.ExercisesList[i];
                if (item.ExerciseState == ExerciseStateType.assigned)
                {
                    this.listView.SelectedItems.Add(item);
                    item.IsSelected = true;
                }
            }

            this.ViewModel.HeaderInfo = this.listView.SelectedItems.Count.ToString() + " 选中";
        }

        /// <summary>
        /// Returning true consumes the hardware back press so that the view model's close command
        /// alone handles leaving; without a view model the default behaviour runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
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
