/*
 * One recorded clip of a homework submission; GetStudentTalkieRecordList returns a submission's
 * clips by OrderNum.
 */
using SQLite;

namespace Wellavio.Teacher.Core
{
    public class StudentTalkieHomeworkRecord
    {
        [PrimaryKey]
        public string Id { get; set; }
        public string SubmitId { get; set; }
        public int OrderNum { get; set; }
        public long Duration { get; set; }
        public string FileUrl { get; set; }
    }
}
