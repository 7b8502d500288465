/*
 * Registers AppStart as the MvvmCross start object that picks the first screen.
 */
using MvvmCross;
using MvvmCross.ViewModels;

namespace Wellavio.Teacher.Core
{
    public class CoreApp : MvxApplication
    {
        public override void Initialize()
        {
            RegisterCustomAppStart<AppStart>();
        }
    }
}
