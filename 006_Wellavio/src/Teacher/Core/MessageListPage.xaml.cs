/*
 * Shows a message list as a tab page and narrows it by the segment picked in a segmented control.
 * Each selection change installs FilterMessage on the list's data source and refreshes it.
 * FilterMessage looks up the selected index in the view model's TypeList to decide which session
 * types stay visible.
 */
using System;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Wellavio.Teacher.Core
{
    [MvxTabbedPagePresentation(TabbedPosition.Tab, WrapInNavigationPage = false, Position = TabbedPosition.Tab)]
    public partial class MessageListPage : ContentPageBase<MessageListViewModel>
    {
        public MessageListPage()
        {
            InitializeComponent();
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);
        }

        void SfSegmentedControl_SelectionChanged(System.Object sender, Syncfusion.XForms.Buttons.SelectionChangedEventArgs e)
        {
            if (_list.DataSource != null)
            {
                // Setting Filter alone does not re-run it; RefreshFilter re-evaluates every item
                // against the new segment.
                _list.DataSource.Filter = FilterMessage;
                _list.DataSource.RefreshFilter();
            }
        }

        bool FilterMessage(object obj)
        {
            // Until the view model is bound, every item is hidden.
            if (ViewModel == null) return false;
            // TypeValue -1 means "all types" and passes every item; 0 keeps P2P, 1 keeps Team, and
            // 10001 keeps SystemNotify, RequestAdmin and RequestVip together.
            int type = ViewModel.TypeList[_filter.SelectedIndex].TypeValue;
            if (type == -1) return true;
            // Items are expected to be MessageListItem; any other object makes the cast null.
            SessionType st = (obj as MessageListItem).MessageType;
            switch (st)
            {
                case SessionType.P2P:
                    return type == 0;
                case SessionType.Team:
                    return type == 1;
                case SessionType.SystemNotify:
                case SessionType.RequestAdmin:
                case SessionType.RequestVip:
                    return type == 10001;
                // Other session types appear only under the all-types segment.
                default:
                    return false;
            }
        }

        void _list_SwipeStarted(System.Object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {

        }
    }

}
