/*
 * Generic page for view models derived from ViewModelBase, adding nothing beyond ContentPageBase's
 * behavior.
 */
using Wellavio.Shared.Core;

namespace Wellavio.Shared.Control
{
    public class AudioPlayPage<TVieModel> : ContentPageBase<TVieModel>
        where TVieModel : ViewModelBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AudioPlayPage()
        {
        }
    }
}
