/*
 * Shows a two-choice prompt popup for a PromptPageData. Prepare keeps the passed object and uses
 * its Type to pick the message, the confirm-button label and the background image. The Cancel and
 * Confirm commands write false or true into that same object's Result and close the popup with it,
 * so the caller reads the choice from the data it gets back. Prepare must run before either
 * command, because both use _initData.
 */
using System;
using System.Windows.Input;
using Mvx = MvvmCross.Forms;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    public class PromptConfirmViewModel : PopupNavigateViewModelBase<PromptPageData, PromptPageData>
    {
        #region Members

        /// <summary>
        /// The object received in Prepare is also the object returned on close; the commands change
        /// its Result instead of building a new result.
        /// </summary>
        PromptPageData _initData;
        string _contentText;
        string _confirmText;
        string _backName;

        #endregion



        #region Propertys
        public string ContentText
        {
            get => _contentText;
            set
            {
                if (string.Equals(_contentText, value, StringComparison.Ordinal)) return;
                _contentText = value;
				RaisePropertyChanged(() => ContentText);
            }
        }

        public string ConfirmText
        {
            get => _confirmText;
            set
            {
                if (string.Equals(_confirmText, value, StringComparison.Ordinal)) return;
                _confirmText = value;
				RaisePropertyChanged(() => ConfirmText);
            }
        }

		public string BackName
		{
			get => _backName;
			set
			{
				if (string.Equals(_backName, value, StringComparison.Ordinal)) return;

				_backName = value;
				RaisePropertyChanged(() => BackName);
			}
		}
		#endregion
		#region Constructors

		public PromptConfirmViewModel(IMvxNavigationService service) : base(service)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Calls the parameterless base Prepare first, then fills the three display properties. A
		/// Type that matches no case leaves them null.
		/// </summary>
		public override void Prepare(PromptPageData promptPageData)
        {
            base.Prepare();
            _initData = promptPageData;
            SetPromptText();
        }

        void SetPromptText()
        {
            switch (_initData.Type)
            {
                case TipType.Delete:
                    {
                        ContentText = "删除班级后学生再次进班需要重新开卡，确认删除吗? ";
                        ConfirmText = "确认";
						BackName = "editSchoolNameBack.png";
					}
                    break;
				case TipType.DoHomework:
					{
						ContentText = "做完本单元习题才能布置练习，现在需要做习题吗? ";
						ConfirmText = "做题";
						BackName = "back0.png";
                    }
                    break;
				case TipType.UpdateResource:
					{
						ContentText = "请先更新本单元资源，才能正常使用哦! ";
						ConfirmText = "更新";
						BackName = "back0.png";
					}
					break;
				case TipType.Upgrade:
					{
						// For Upgrade, Data is cast to a string array and indexes 0, 1 and 2 are
						// read. They fill, in order, the class name, the current course and the
						// target course in the message.
						var tempString= _initData.Data as string[];
						ContentText = $"是否确认将班级【{tempString[0]}】的课程从【{tempString[1]}】升为【{tempString[2]}】?";
						ConfirmText = "确认";
						BackName = "editSchoolNameBack.png";
					}
					break;

            }
        }
        #endregion

        
        #region Commands

        /// <summary>
        /// Each read of this property builds a new command. tcs is completed only after Close has
        /// been awaited.
        /// </summary>
        public ICommand CancelCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            _initData.Result = false;
            await Close(_initData);
            tcs.SetResult(true);
        });

        /// <summary>
        /// Works the same as CancelCommand, except that Result is set to true.
        /// </summary>
        public ICommand ConfirmCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            _initData.Result = true;
            await Close(_initData);
            tcs.SetResult(true);
        });
        #endregion
    }
}
