/*
 * Derives from MvxPagePresentationAttribute without adding any members or behavior.
 */
using MvvmCross.Forms.Presenters.Attributes;

namespace Wellavio.Shared.Core
{
    public class MvxPopupPagePresentationAttribute : MvxPagePresentationAttribute
    {
        
    }
}
