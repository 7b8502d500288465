/*
 * Shows a popup for choosing one goods item from a list. Prepare receives the list and marks its
 * first item selected. SelectItemCommand moves the IsSelected flag to the item whose GoodId
 * matches the command parameter. Submit closes and returns that item, while Closed returns null.
 * Both close commands clear the flag after closing.
 */
using System.Collections.Generic;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    public class SelectGoodViewModel : PopupNavigateViewModelBase<List<SchoolGoodsItem>,SchoolGoodsItem>
    {
        #region Propertys

        List<SchoolGoodsItem> _schoolGoodsList;
        public List<SchoolGoodsItem> SchoolGoodsList
        {
            get => _schoolGoodsList;
            set
            {
                if (Equals(SchoolGoodsList, value)) return;

                _schoolGoodsList = value;
                RaisePropertyChanged(() => SchoolGoodsList);
            }
        }

		SchoolGoodsItem _lastSelectItem;
		public SchoolGoodsItem LastSelectItem
		{
			get => _lastSelectItem;
			set
			{
				if (Equals(_lastSelectItem, value)) return;

				_lastSelectItem = value;
				RaisePropertyChanged(() => LastSelectItem);
			}
		}

		#endregion

		#region Constructors

		public SelectGoodViewModel(IMvxNavigationService service) : base(service)
		{
		}
		#endregion

		#region Methods

		public override void Prepare(List<SchoolGoodsItem> parameter)
		{
			SchoolGoodsList = parameter;
			// Index 0 is read directly, so the list must hold at least one item. The first item is
			// the default, so submitting without a tap returns it.
			LastSelectItem = SchoolGoodsList[0];
			LastSelectItem.IsSelected = true;
		}

		#endregion

		#region Commands

		public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{
			await Close(null);
			// Clears the flag after Close has been awaited, so the item does not stay marked if it
			// is reused.
			LastSelectItem.IsSelected = false;
			tcs.SetResult(true);
		});

		public ICommand SubmitCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{
			await Close(LastSelectItem);
			LastSelectItem.IsSelected = false;
			tcs.SetResult(true);
		});

        public ICommand SelectItemCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            LastSelectItem.IsSelected = false;
            // GoodId is compared with the parameter's string form, so the view has to pass the
            // item's id.
            LastSelectItem = SchoolGoodsList.Find(x => x.GoodId.Equals(obj.ToString()));
            LastSelectItem.IsSelected = true;
            tcs.SetResult(true);
        });
		#endregion
	}
}
