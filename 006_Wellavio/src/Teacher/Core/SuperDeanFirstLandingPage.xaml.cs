using System;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperDeanFirstLandingPage : ContentPageBase<SuperDeanFirstLandingViewModel>
    {
        /// <summary>
        /// The step the phone number was typed on (_create or _continue); ReturnCreate goes back there.
        /// </summary>
        private View _inputStep;
        private bool _greeted;

        public SuperDeanFirstLandingPage()
        {
            InitializeComponent();
            _inputStep = _create;
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            ViewModel?.SetPageControl(this);
        }

        /// <summary>
        /// The greeting shows first, then the page moves on to creating the team.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (_greeted)
                return;
            _greeted = true;
            ShowStep(_hello);
            await Task.Delay(1500);
            ShowStep(_create);
        }

        /// <summary>
        /// Shows one step grid and hides the others.
        /// </summary>
        private void ShowStep(View step)
        {
            foreach (var view in new View[] { _hello, _create, _userInfo, _list, _continue, _guide })
            {
                view.IsVisible = view == step;
                view.Opacity = view == step ? 1 : 0;
            }
        }

        /// <summary>
        /// Called by the view model once the searched teacher is found.
        /// </summary>
        public void ToUserInfoPage()
        {
            ShowStep(_userInfo);
        }

        /// <summary>
        /// Called by the view model once the teacher is added to the team.
        /// </summary>
        public void AddTeacherTapped()
        {
            ShowStep(_list);
        }

        private void PhoneInputCompleted(object sender, EventArgs e)
        {
            _inputStep = sender == _phoneNumber ? _create : _continue;
            ViewModel?.SearchCommand.Execute(null);
        }

        private void ReturnCreate(object sender, EventArgs e)
        {
            ShowStep(_inputStep);
        }

        private void CreateToGuide(object sender, EventArgs e)
        {
            ShowStep(_guide);
        }

        private void ListToContinue(object sender, EventArgs e)
        {
            ViewModel?.ClearData();
            ShowStep(_continue);
        }

        private void ListToGuide(object sender, EventArgs e)
        {
            ShowStep(_guide);
        }

        private void ContinueToGuide(object sender, EventArgs e)
        {
            ShowStep(_guide);
        }
    }
}
