/*
 * Backs a popup that shows the download progress of one library item and closes itself when that
 * item reports its download is complete. Prepare subscribes to the item's DownloadCompleted event.
 * The completion handler and the close command both unsubscribe before closing, so the popup's
 * handler is not left attached to the item.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core {
	public class SuperDownloadStatusViewModel : PopupNavigateViewModelBase<LibraryItem> {
		public LibraryItem CurrentLibraryItem {
			get => currentLibraryItem;
			set {
				if (Equals(currentLibraryItem, value)) {
					return;
				}
				currentLibraryItem = value;
				RaisePropertyChanged(() => CurrentLibraryItem);
			}
		}

		public SuperDownloadStatusViewModel(IMvxNavigationService navigationService) : base(navigationService) {
		}

		public override void Prepare(LibraryItem parameter) {
			CurrentLibraryItem = parameter;
			// Caps the shown progress at 1, e.g. 1.2 becomes 1.
			CurrentLibraryItem.DownloadInfo.Progress = Math.Min(CurrentLibraryItem.DownloadInfo.Progress, 1d);
			// The popup ends with the download.
			CurrentLibraryItem.DownloadCompleted += OnDownloadCompleted;
		}

		private async void OnDownloadCompleted(LibraryItem item) {
			item.DownloadCompleted -= OnDownloadCompleted;
			await Close();
		}

		public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) => {
			CurrentLibraryItem.DownloadCompleted -= OnDownloadCompleted;
			await Close();
			tcs.SetResult(true);
		});

		public ICommand DownloadCommand => new FreshAwaitCommand(async (obj, tcs) => {
			 // Starting the download is handed to the shared SuperBookDownloadViewModel instance
			 // with this item.
			 SuperBookDownloadViewModel.Instance.DownloadCommand.Execute(CurrentLibraryItem);
			tcs.SetResult(true);
		});

		private LibraryItem currentLibraryItem;
	}
}
