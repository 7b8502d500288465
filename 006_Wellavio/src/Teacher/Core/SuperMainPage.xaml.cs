using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Wellavio.Shared.Control;
using Syncfusion.ListView.XForms;
using System;
using System.Linq;
using Wellavio.Shared.Interface;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(NoHistory = true, WrapInNavigationPage = true)]
    public partial class SuperMainPage : ContentPageBase<SuperMainViewModel>
    {
        public SuperMainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Back leaves the app in the background instead of closing the main page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            DependencyService.Get<IMessagingManager>().BackApplication();
            return true;
        }

        /// <summary>
        /// Wired to the class list (a ListView) and to the SfListView of the _classItem template.
        /// </summary>
        private void _listview_ItemTapped(object sender, EventArgs e)
        {
            var item = (e as Xamarin.Forms.ItemTappedEventArgs)?.Item ?? (e as Syncfusion.ListView.XForms.ItemTappedEventArgs)?.ItemData;
            ViewModel?.TapClassCommand.Execute(item);
        }

        /// <summary>
        /// Shows only the classes whose name holds the search text, case ignored.
        /// </summary>
        private void SelectClass(object sender, EventArgs e)
        {
            if (ViewModel == null || string.IsNullOrEmpty(_searchBar.Text))
                return;
            var txtLower = _searchBar.Text.ToLower().Trim();
            _listview.ItemsSource = ViewModel.ClassList.Where(x => x.ClassName != null && x.ClassName.ToLower().Contains(txtLower)).ToList();
        }

        private void _searchBar_Completed(object sender, EventArgs e)
        {
            SelectClass(sender, e);
        }

        /// <summary>
        /// Wired to TextChanged; once the box is empty the list is bound to all classes again.
        /// </summary>
        private void NullText_Completed(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_searchBar.Text))
                _listview.SetBinding(ListView.ItemsSourceProperty, nameof(ViewModel.ClassList));
        }

        /// <summary>
        /// The two expanders of the management tab open one at a time.
        /// </summary>
        private void SfAccordion_Expanded(object sender, EventArgs e)
        {
            _otherBookItem.IsExpanded = false;
        }

        /// <summary>
        /// Folding leaves the other expander as it is.
        /// </summary>
        private void SfAccordion_Collapsed(object sender, EventArgs e)
        {
        }

        private void OtherSfAccordion_Expanded(object sender, EventArgs e)
        {
            _accordionItem.IsExpanded = false;
        }

        /// <summary>
        /// Folding leaves the other expander as it is.
        /// </summary>
        private void OtherSfAccordion_Collapsed(object sender, EventArgs e)
        {
        }
    }
}
