/*
 * Runs a confirmation popup that asks whether homework should be sent as the default and sent
 * automatically, and returns the answer to the caller. Prepare reads a two-item list whose first
 * item is a boxed bool for IsCustom and whose second item gives the unit name through ToString.
 * Cancel closes with null, so a null result means the user backed out. Confirm closes with a
 * dictionary of the two flags.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using System.Windows.Input;

namespace Wellavio.Teacher.Core
{
    public class SuperSendHomeworkPromptConfirmViewModel : PopupNavigateViewModelBase<List<object>, Dictionary<string, bool>>
    {
        private bool _isDefault;

        public bool IsDefault
        {
            get => _isDefault;
            set
            {
                if (_isDefault == value) return;
                _isDefault = value;
                RaisePropertyChanged(() => IsDefault);
            }
        }

        private bool _autoSend;

        public bool AutoSend
        {
            get => _autoSend;
            set
            {
                if (_autoSend == value) return;
                _autoSend = value;
                RaisePropertyChanged(() => AutoSend);
            }
        }

        private string _unitName;

        public string UnitName
        {
            get => _unitName;
            set
            {
                if (string.Equals(_unitName, value, StringComparison.Ordinal)) return;
                _unitName = value;
                RaisePropertyChanged(() => UnitName);
            }
        }

        private bool _isCustom;

        public bool IsCustom
        {
            get => _isCustom;
            set
            {
                if (_isCustom == value) return;
                _isCustom = value;
                RaisePropertyChanged(() => IsCustom);
            }
        }

        private bool _noLastUnit;

        public bool NoLastUnit
        {
            get => _noLastUnit;
            set
            {
                if (_noLastUnit == value) return;
                _noLastUnit = value;
                RaisePropertyChanged(() => NoLastUnit);
            }
        }
        public SuperSendHomeworkPromptConfirmViewModel(IMvxNavigationService service) : base(service)
        {
        }

        /// <summary>
        /// The list needs at least two items. Item 0 must be a bool or the cast throws, and item 1
        /// must not be null or ToString throws.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            UnitName = parameter[1].ToString();
            // True whenever the unit name has at least one character.
            NoLastUnit = UnitName.Length!=0;
            IsCustom = (bool)parameter[0];
            // For a non-custom prompt, both flags are forced on. For example, {false, "Unit 3"}
            // gives UnitName "Unit 3", NoLastUnit true and AutoSend and IsDefault true. In the
            // custom case they keep their false defaults until the view changes them.
            if (!IsCustom)
            {
                AutoSend = true;
                IsDefault = true;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await Close(null);
                    tcs.SetResult(true);
                });
            }
        }

        public ICommand ConfirmCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The result keys are the strings "IsDefault" and "AutoSend", and the caller
                    // must read them by these exact names.
                    await Close(new Dictionary<string,bool>() { { "IsDefault",IsDefault},{ "AutoSend",AutoSend} });
                    tcs.SetResult(true);
                });
            }
        }
    }
}
