/*
 * Subclass of CdPlayViewModel that adds no behaviour and only forwards the navigation service to
 * the base constructor.
 */
using MvvmCross.Navigation;

namespace Wellavio.Shared
{
    public class SuperCdPlayViewModel : CdPlayViewModel
    {
        public SuperCdPlayViewModel(IMvxNavigationService service) : base(service)
        {
        }
    }
}
