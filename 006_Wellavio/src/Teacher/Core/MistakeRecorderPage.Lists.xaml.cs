/*
 * Code-behind for the mistake recorder page: it builds row and group-header templates for three
 * lists, subscribes to the view model's reload events, and regroups a list when the view model's
 * group key changes. Back presses go to the view model's close command when one is set.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Wellavio.Shared;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>

    {
        public MistakeRecorderPage()
        {
            InitializeComponent();

            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
            // The lists are declared in the XAML; their rows and group headers are built here.
            _list.ItemTemplate = _typeList.ItemTemplate = CreateMistakeItemTemplate();
            // One header template is shared by all three lists, while _wordList gets its own row
            // template from LoadDataTemplate.
            _list.GroupHeaderTemplate = _typeList.GroupHeaderTemplate = _wordList.GroupHeaderTemplate = CreateGroupHeaderTemplate();
            _wordList.ItemTemplate = new DataTemplate(LoadDataTemplate);
        }


        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            if (ViewModel != null)
            {
                // Removing the handlers before adding them keeps a single subscription per event
                // if OnViewModelSet runs again with the same view model.
                ViewModel.WorkbookListReloaded -= _vm_WorkbookListReloaded;
                ViewModel.TypeListReloaded -= _vm_TypeListReloaded;
                ViewModel.WorkbookListReloaded += _vm_WorkbookListReloaded;
                ViewModel.TypeListReloaded += _vm_TypeListReloaded;
            }
        }

        private void _vm_TypeListReloaded()
        {
            try
            {
                if (ViewModel != null)
                {
                    // The list is regrouped only when the key differs from the first descriptor's
                    // property. If there are no descriptors, the index throws and the empty catch
                    // leaves grouping unchanged.
                    if (ViewModel.WorkbookSubViewModel.GroupKey != _typeList.DataSource.GroupDescriptors[0].PropertyName)
                    {
                        _typeList.DataSource.GroupDescriptors.Clear();
                        _typeList.DataSource.GroupDescriptors.Add(new GroupDescriptor(ViewModel.WorkbookSubViewModel.GroupKey));
                    }
                }
            }
            catch
            {
            }
        }

        private void _vm_WorkbookListReloaded()
        {
            try
            {
                if (ViewModel != null)
                {
                    // Same regrouping rule as the type list, applied to _list on workbook reloads.
                    if (ViewModel.WorkbookSubViewModel.GroupKey != _list.DataSource.GroupDescriptors[0].PropertyName)
                    {
                        _list.DataSource.GroupDescriptors.Clear();
                        _list.DataSource.GroupDescriptors.Add(new GroupDescriptor(ViewModel.WorkbookSubViewModel.GroupKey));
                    }
                }
            }
            catch
            {
            }
        }



        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                // Returning true marks the press as handled, so the default back navigation does
                // not run.
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
