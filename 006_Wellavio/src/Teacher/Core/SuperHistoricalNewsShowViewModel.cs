/*
 * Backs a detail page for a single message passed in as the navigation parameter. Prepare checks
 * the parameter's runtime type, stores it in the matching ClassNew, OrderNew or VIPCardNew
 * property, copies its PageSatuts into ShowSatuts and sets a fixed title. Each property setter
 * raises change notification only when the value really changes, and ClosedCommand closes the
 * page.
 */
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 消息详情页
    /// </summary>
    public class SuperHistoricalNewsShowViewModel : NavigateViewModelBase<object>
    {

        string _title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Ordinal comparison means any difference in characters counts as a change and
                // raises notification.
                if (!string.Equals(_title, value, StringComparison.Ordinal))
                {
                    _title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }


        //页面状态
        ShowSatuts _showSatuts;


        public ShowSatuts ShowSatuts
        {
            get { return _showSatuts; }
            set
            {
                if (_showSatuts != value)
                {
                    _showSatuts = value;
                    RaisePropertyChanged(() => ShowSatuts);
                }
            }
        }


        /// <summary>
        /// 班级消息
        /// </summary>
        private ClassNews _classNew;

        public ClassNews ClassNew
        {
            get { return _classNew; }
            set
            {
                // The static Equals accepts null on either side, so assigning null to a null
                // field, or the same object again, skips notification.
                if (Equals(_classNew, value))
                {
                    return;
                }

                _classNew = value;
                RaisePropertyChanged(() => ClassNew);
            }
        }

        /// <summary>
        /// 订阅消息
        /// </summary>
        private OrderNews _orderNew;
        public OrderNews OrderNew
        {
            get { return _orderNew; }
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

        /// <summary>
        /// 会员卡的详情
        /// </summary>
        private VIPCardNews _vipcardNew;
        public VIPCardNews VIPCardNew
        {
            get { return _vipcardNew; }
            set
            {
                if (Equals(_vipcardNew, value))
                {
                    return;
                }

                _vipcardNew = value;
                RaisePropertyChanged(() => VIPCardNew);
            }
        }


        public SuperHistoricalNewsShowViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// Only the branch matching the parameter's type runs, so the other two message properties
        /// stay null. A null parameter or one of any other type matches no branch and leaves Title
        /// and ShowSatuts unset.
        /// </summary>
        public override void Prepare(object parameter)
        {
            if (parameter is ClassNews)
            {
                ClassNew = parameter as ClassNews;
                ShowSatuts =ClassNew.PageSatuts;

                Title = "班级申请";
            }
            else if (parameter is OrderNews)
            {
                OrderNew= parameter as OrderNews;
                ShowSatuts = OrderNew.PageSatuts;
                Title = "订阅信息";

            }
            else if (parameter is VIPCardNews)
            {
                VIPCardNew = parameter as VIPCardNews;

                ShowSatuts = VIPCardNew.PageSatuts;

                // Replaces the list on the passed-in object itself with a copy sorted by
                // OpTimeStamp, newest first: stamps 5, 9, 7 become 9, 7, 5. StudentList must not
                // be null, or OrderByDescending throws ArgumentNullException.
                VIPCardNew .StudentList = new List<VIPStudentInfo>(VIPCardNew .StudentList.OrderByDescending(x => x.OpTimeStamp).ToList());



                Title = "订单详情";
            }


        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <value>The closed command.</value>
        public ICommand ClosedCommand =>
            new FreshAwaitCommand(async (a, b) =>
            {
                // The result is set on the second argument only after Close has finished.
                await Close();
                b.SetResult(true);
            });




    }
}
