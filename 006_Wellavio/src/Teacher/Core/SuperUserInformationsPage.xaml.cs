/*
 * Shows a QR code taken from the view model and forwards the entry's Completed event and the back
 * button to view model commands. Setup waits for OnViewModelSet, since both the barcode value and
 * the handler need a view model.
 */
using Wellavio.Shared.Core;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
	[MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
	public partial class SuperUserInformationsPage : ContentPageBase<SuperUserInformationsViewModel>
	{
		public SuperUserInformationsPage()
		{
			InitializeComponent();

		}
		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			if (ViewModel != null)
			{
				SetQrCode();
				_entry.Completed += _entry_Completed;
			}
		}

		/// <summary>
		/// 设置QrCode
		/// </summary>
		void SetQrCode()
		{
			codeView.BarcodeOptions.Margin = 5;
			codeView.BarcodeOptions.Width = 600;
			codeView.BarcodeOptions.Height = 600;
			codeView.BarcodeOptions.Margin = 5;
			if (Device.Idiom == TargetIdiom.Tablet)
			{
				codeView.HeightRequest = 300;
				codeView.WidthRequest = 300;
			}
			else
			{
				codeView.HeightRequest = 200;
				codeView.WidthRequest = 200;
			}

			// A null or empty value leaves the barcode unset, but loading is still cleared.
			if (!string.IsNullOrEmpty(ViewModel.QRCodeValue))
			{
				codeView.BarcodeValue = ViewModel.QRCodeValue;
			}
			ViewModel.IsLoading = false;
		}
		protected override bool OnBackButtonPressed()
		{
			if (ViewModel != null)
			{
				ViewModel.ClosedCommand.Execute(null);
				// Returning true swallows the back press, leaving navigation to ClosedCommand.
				return true;
			}

			return base.OnBackButtonPressed();
		}

		void _entry_Completed(object sender, EventArgs e)
		{
			// ViewModel is non-null here, since the handler is attached only after the null check.
			ViewModel.ConfirmCommand.Execute(null);
		}
	}
}
