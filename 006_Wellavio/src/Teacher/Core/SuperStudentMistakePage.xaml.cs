/*
 * Page that hands hardware back presses to its view model's ClosedCommand and sizes each bordered
 * item to a third of the screen width.
 */
using System;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	[MvxContentPagePresentation(WrapInNavigationPage = true)]
	public partial class SuperStudentMistakePage : ContentPageBase<SuperStudentMistakeViewModel>
	{
		public SuperStudentMistakePage()
		{
			InitializeComponent();
		}
		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
		}
		protected override bool OnBackButtonPressed()
		{
			if (ViewModel != null)
			{
				ViewModel.ClosedCommand.Execute();
				// Returning true marks the back press as handled, so the default back navigation
				// does not run.
				return true;
			}
			return base.OnBackButtonPressed();
		}

		/// <summary>
		/// Sets each border's width to a third of the screen width minus 60, e.g. a width of 420
		/// gives (420 - 60) / 3 = 120.
		/// </summary>
		private void SfBorder_SizeChanged(object sender, EventArgs e)
		{
			(sender as Syncfusion.XForms.Border.SfBorder).WidthRequest = (CommonConstant.ScreenWidth - 60) / 3;
		}
	}
}
