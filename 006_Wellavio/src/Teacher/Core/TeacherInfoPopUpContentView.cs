using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The rounded card of a teacher in the dean's list.
    /// </summary>
    public class TeacherInfoPopUpContentView : Frame
    {
        public TeacherInfoPopUpContentView()
        {
            HasShadow = false;
        }
    }
}
