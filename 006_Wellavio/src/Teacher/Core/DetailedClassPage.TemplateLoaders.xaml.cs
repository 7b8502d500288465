namespace Wellavio.Teacher.Core
{
    public partial class DetailedClassPage
    {
        /// <summary>
        /// A student tile of the class list.
        /// </summary>
        private sealed class StudentTemplateLoader
        {
            internal object[] parentValues;
            internal DetailedClassPage root;

            internal object LoadDataTemplate()
            {
                return CreateStudentTemplate().CreateContent();
            }
        }

        /// <summary>
        /// The "add a student" tile at the end of the class list.
        /// </summary>
        private sealed class AddButtonTemplateLoader
        {
            internal object[] parentValues;
            internal DetailedClassPage root;

            internal object LoadDataTemplate()
            {
                return CreateAddStudentTemplate().CreateContent();
            }
        }

        /// <summary>
        /// The buttons a student tile shows when swiped (delete, remind, transfer).
        /// </summary>
        private sealed class RightSwipeTemplateLoader
        {
            internal object[] parentValues;
            internal DetailedClassPage root;

            internal object LoadDataTemplate()
            {
                return root.LoadDataTemplate();
            }
        }
    }
}
