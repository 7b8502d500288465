namespace Wellavio.Teacher.Core
{
    public partial class SuperTodayHomeworkPage
    {
        /// <summary>
        /// A student row of the online homework: progress, reminder and details.
        /// </summary>
        private sealed class OnlineWorkTemplate
        {
            internal object[] parentValues;
            internal SuperTodayHomeworkPage root;

            internal object LoadDataTemplate()
            {
                return root.CreateStudentItemView();
            }
        }

        /// <summary>
        /// A student row of the other homework: done or not, and the reminder.
        /// </summary>
        private sealed class OtherWorkTemplate
        {
            internal object[] parentValues;
            internal SuperTodayHomeworkPage root;

            internal object LoadDataTemplate()
            {
                return new StudentItemTemplate(root).LoadDataTemplate();
            }
        }

        /// <summary>
        /// The header of a group of students who got the homework in the same sending.
        /// </summary>
        private sealed class GroupHeadInfoTemplate
        {
            internal object[] parentValues;
            internal SuperTodayHomeworkPage root;

            internal object LoadDataTemplate()
            {
                return root.LoadGroupHeaderTemplate();
            }
        }

        /// <summary>
        /// A homework-kind tab.
        /// </summary>
        private sealed class CourseTypeTemplate
        {
            internal object[] parentValues;
            internal SuperTodayHomeworkPage root;

            internal object LoadDataTemplate()
            {
                return root.CreateHomeworkTypeTemplate().CreateContent();
            }
        }

        /// <summary>
        /// The tab of the homework kind shown.
        /// </summary>
        private sealed class SelectedCourseTypeTemplate
        {
            internal object[] parentValues;
            internal SuperTodayHomeworkPage root;

            internal object LoadDataTemplate()
            {
                return root.CreateSelectedHomeworkTypeTemplate().CreateContent();
            }
        }
    }
}
