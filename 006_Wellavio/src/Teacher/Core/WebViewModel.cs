/*
 * Takes a string through navigation, stores it in WebSource for the bound view, and closes through
 * CloseCommand, which awaits Close before completing the command.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using System;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    public class WebViewModel : NavigateViewModelBase<string>
    {
        private string _webSource;
        public string WebSource 
        {
            get => _webSource;
            set
            {
                if (string.Equals(_webSource, value, StringComparison.Ordinal)) return;
                _webSource = value;
                RaisePropertyChanged(() => WebSource);
            }
        }

        public WebViewModel(IMvxNavigationService service) : base(service)
        {

        }

        /// <summary>
        /// Going through the property raises a change only when the new string differs ordinally
        /// from the current one.
        /// </summary>
        public override void Prepare(string parameter)
        {
            WebSource = parameter;
        }

        public ICommand CloseCommand => new FreshAwaitCommand(async (obj, tcs) => 
        {
            await Close();
            tcs.SetResult(true);
        });
    }
}
