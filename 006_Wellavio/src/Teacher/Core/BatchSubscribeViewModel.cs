using MvvmCross.Navigation;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Batch subscribing in the classic course: the same work as the super course's, shown on
    /// BatchSubscribePage instead of SuperBatchSubscribePage.
    /// </summary>
    public class BatchSubscribeViewModel : SuperBatchSubscribeViewModel
    {
        public BatchSubscribeViewModel(IMvxNavigationService service) : base(service)
        {
        }
    }
}
