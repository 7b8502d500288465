/*
 * Plain data holders for an exam paper. A paper holds areas, and each area holds a part label and
 * its list of questions. Each question carries its text, options, answers, comment, image and a
 * type code stored as a string. QuestionContentInfo pairs an already typed question kind with
 * content and an image.
 */
using QuestionType = Wellavio.Shared.Model.QuestionTypes;
using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
    public class ExamTitleInfo
    {
        public string Id { get; set; }
        public string Num { get; set; }
        public string TitleId { get; set; }
        public string jieci { get; set; }
        public string tag { get; set; }
        public string Content { get; set; } = "";
        public List<string> Answer { get; set; } = new List<string>();
        public List<string> Option { get; set; } = new List<string>();
        public string Comment { get; set; } = "";
        public string title_type { get; set; }
        public string image { get; set; }

        /// <summary>
        /// Parses title_type on every read. A null or non-numeric value fails TryParse and leaves
        /// 0, so "3" gives (QuestionType)3 while "x" gives (QuestionType)0.
        /// </summary>
        public QuestionType TheType { 
            get
            {
                int type;
                int.TryParse(title_type, out type);
                return (QuestionType)type;
            }
        }
    }

    public class ExamAreaInfo
    {
        public string part { get; set; }
        public List<ExamTitleInfo> quate { get; set; }
    }

    public class ExamPartInfo
    {
        public List<ExamAreaInfo> exampaper { get; set; }
    }

    public class ExamCommentInfo
    {
        public string num { get; set; }
        public string comment { get; set; }
    }

    public class QuestionContentInfo
    {
        public QuestionType TheType { get; set; }
        public string Image { get; set; }
        public string Content { get; set; }
    }
}
