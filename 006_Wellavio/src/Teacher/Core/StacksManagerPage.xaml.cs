/*
 * Teacher-side page for a list of books that forwards list taps, long holds and back presses to
 * view-model commands. It blocks swiping on items that still need downloading and makes two
 * buttons pill-shaped once layout has sized them.
 */
using System;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Teacher.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class StacksManagerPage : ContentPageBase<StacksManagerViewModel>
    {
        public StacksManagerPage()
        {
            InitializeComponent();
        }

        void Grid_SizeChanged(object sender, EventArgs e)
        {
            Grid grid = sender as Grid;

            // Size is not positive until layout has run; a 40-high button then gets radius 20,
            // making its ends fully round.
            if (grid.Height > 0 && grid.Width > 0)
            {
                _btnTrial.CornerRadius = (float)_btnTrial.Height / 2;
                _btnOld.CornerRadius = (float)_btnOld.Height / 2;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true consumes the back press, so the close command handles leaving
                // instead of the default pop.
                return true;
            }

            return base.OnBackButtonPressed();
        }

        void list_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            // The swiped item is looked up by index in SelectedLibraries, so the list's items must
            // line up with that collection.
            if (ViewModel.SelectedLibraries[e.ItemIndex].State == BookState.NeedDownload)
            {
                e.Cancel = true;
            }
        }

        void Ring_Tapped(object sender, EventArgs e)
        {
            // Closes any open swipe when the ring is tapped.
            list.ResetSwipe(false);
        }

        void list_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.BookTappedCommand.Execute(e.ItemData);
            }
        }

        void list_ItemHolding(object sender, ItemHoldingEventArgs e)
        {
            if (ViewModel != null)
            {
                // A long hold deletes the held book.
                ViewModel.DeleteBookCommand.Execute(e.ItemData);
            }
        }
    }
}
