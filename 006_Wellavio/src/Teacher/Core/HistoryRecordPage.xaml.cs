/*
 * Shows homework records for the view model's current date on a page wrapped in a navigation page.
 * Once the view model is set, the list gets a date filter, and changes to CurrentDate re-run it.
 * Tapping a record runs the select command; Back unsubscribes and runs the close command.
 */
using Wellavio.Shared.Core;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.ListView.XForms;
using MvvmCross.ViewModels;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class HistoryRecordPage : ContentPageBase<HistoryRecordViewModel>
    {
        public HistoryRecordPage()
        {
            InitializeComponent();
            // The details rows are the templates built in code (its DetailTemplates and MessageTemplates pieces).
            var selector = (HomeworkDetailsItemTemplateSelector)Resources["_templateSelector"];
            selector.WorkbookTitleTemplate = CreateTitleTemplate();
            selector.WordTemplate = CreateDescriptionTemplate();
            selector.TalkieTextTemplate = CreateTagTemplate();
            selector.TalkieAudioTemplate = CreateAudioMessageTemplate();
            selector.TalkieImageTemplate = CreateImageMessageTemplate();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                workList.DataSource.Filter = FilterContacts;
                ViewModel.PropertyChanged += _vm_PropertyChanged;
            }
        }

        private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (ViewModel != null && e.PropertyName == nameof(HistoryRecordViewModel.CurrentDate))
            {

                // The filter reads CurrentDate only when it runs, so it is reapplied here to show
                // the new date's records.
                workList.DataSource.RefreshFilter();
            }
        }

        void workList_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            ViewModel?.SelectHomeworkCommand.Execute(e.ItemData);
        }

        bool FilterContacts(object obj)
        {
            // With no view model, every item is hidden.
            if (ViewModel == null) return false;
            return (obj as HomeworkInfo).SendDate == ViewModel.CurrentDate.Id;
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Unsubscribing first stops this page from reacting to the view model once it has
                // closed.
                ViewModel.PropertyChanged -= _vm_PropertyChanged;
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks Back as handled, so the default navigation is skipped and
                // closing is left to ClosedCommand.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
