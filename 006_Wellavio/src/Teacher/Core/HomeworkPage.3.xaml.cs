using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    public partial class HomeworkPage : ContentPageBase<HomeworkViewModel>
    {
    }
}
