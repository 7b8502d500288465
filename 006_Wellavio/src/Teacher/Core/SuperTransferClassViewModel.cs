/*
 * Lets the user pick classes from a collection handed in at navigation and passes their ids on to
 * the next step of a transfer. Prepare keeps the caller's collection as ClassList, TapClassCommand
 * flips each tapped item's IsSelected, and TransferClassCommand joins the selected ids and
 * navigates to SuperTransferClassToTeacherViewModel with that string. ClosedCommand clears every
 * selection before closing, because the items belong to the caller's collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SuperTransferClassViewModel:NavigateViewModelBase<ObservableCollection<SuperClassDetail>>
    {
        public SuperTransferClassViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
           
        }
        private ObservableCollection<SuperClassDetail> _classList;
        public ObservableCollection<SuperClassDetail> ClassList
        {
            get => _classList;
            set
            {
                if (Equals(ClassList, value)) return;
                _classList = value;
                RaisePropertyChanged(() => ClassList);
            }
        }
        public override void Prepare(ObservableCollection<SuperClassDetail> parameter)
        {
            ClassList = parameter;
        }
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // These are the caller's own items, since Prepare stores the passed collection itself,
            // so clearing here resets what the caller sees too.
            foreach (var item in ClassList)
            {
                item.IsSelected = false;
            }
            await Close();
            b.SetResult(true);
        });
        public ICommand TransferClassCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // With nothing selected, the command shows an error toast and finishes without
            // navigating.
            if (!ClassList.Any(x=>x.IsSelected))
            {
                ToastManager.ShowError("没有选择任何班级");
                tcs.SetResult(true);
                return;
            }
            // For example, selected items with Id 3 and 7 give cids "3,7".
            var arrry = ClassList.ToList().FindAll(x => x.IsSelected).Select(x => x.Id);
            var cids = string.Join(",", arrry.ToArray());
            await NavigationService.Navigate<SuperTransferClassToTeacherViewModel,string>(cids);
            tcs.SetResult(true);
        });
        public ICommand TapClassCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            (obj as SuperClassDetail).IsSelected = !(obj as SuperClassDetail).IsSelected;
            tcs.SetResult(true);
        });
    }
}
