/*
 * Backs a popup that shows one notice picked from the history list, passed in as an untyped
 * navigation argument. Prepare checks the argument's runtime type and fills exactly one of
 * ClassNew, OrderNew or VIPCardNew. It then copies that item's PageSatuts into ShowSatuts and sets
 * a matching title. ClosedCommand closes the popup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public  class HistoricalNewsShowViewModel : PopupNavigateViewModelBase<object>
    {
        public HistoricalNewsShowViewModel(IMvxNavigationService service) : base(service)
        {
        }

        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// Types are checked in the order ClassNews, OrderNews, VIPCardNews. Any other argument,
        /// including null, leaves all three items null, Title unset and ShowSatuts at its default.
        /// </summary>
        public override void Prepare(object parameter)
        {
            if (parameter is ClassNews news)
            {
                ClassNew = news;
                ShowSatuts = ClassNew.PageSatuts;
                // Each item type gets a fixed title: class request, subscription information or
                // order details.
                Title = "班级申请";
            }
            else if (parameter is OrderNews orderNew)
            {
                OrderNew = orderNew;
                ShowSatuts = OrderNew.PageSatuts;
                Title = "订阅信息";
            }
            else if (parameter is VIPCardNews vipCardNews)
            {
                VIPCardNew = vipCardNews;
                ShowSatuts = VIPCardNew.PageSatuts;
                // The student list is replaced with one sorted newest OpTimeStamp first; for
                // example, students stamped 100, 300, 200 appear as 300, 200, 100.
                VIPCardNew.StudentList = new List<VIPStudentInfo>(VIPCardNew.StudentList.OrderByDescending(x => x.OpTimeStamp).ToList());
                Title = "订单详情";

            }
        }

        /// <summary>
        /// Taken from the shown item's PageSatuts rather than supplied separately by the caller.
        /// </summary>
        private ShowSatuts _showSatuts;

        public ShowSatuts ShowSatuts
        {
            get => _showSatuts;
            set
            {
                if (_showSatuts == value)
                {
                    return;
                }

                _showSatuts = value;
                RaisePropertyChanged(() => ShowSatuts);
            }
        }


        private ClassNews _classNew;

        public ClassNews ClassNew
        {
            get => _classNew;
            set
            {
                if (Equals(_classNew, value))
                {
                    return;
                }

                _classNew = value;
                RaisePropertyChanged(() => ClassNew);
            }
        }

        private OrderNews _orderNew;

        public OrderNews OrderNew
        {
            get => _orderNew;
            set
            {
                if (Equals(_orderNew, value))
                {
                    return;
                }

                _orderNew = value;
                RaisePropertyChanged(() => OrderNew);
            }
        }

        private VIPCardNews _vipCardNew;

        public VIPCardNews VIPCardNew
        {
            get => _vipCardNew;
            set
            {
                if (Equals(_vipCardNew, value))
                {
                    return;
                }

                _vipCardNew = value;
                RaisePropertyChanged(() => VIPCardNew);
            }
        }


        /// <summary>
        /// The completion source is set only after Close has finished.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            await Close();
            b.SetResult(true);
        });

    }

   
}
