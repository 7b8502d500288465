/*
 * WordResult carries the outcome of one word exercise for upload. It identifies the word, course
 * and unit, and holds the time used, the answer, the status and the score.
 */
using System.Xml.Serialization;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// 上传的单词结果
    /// </summary>
    public class WordResult
    {
        public int WordId { get; set; }
        public int CourseId { get; set; }
        public int UnitId { get; set; }
        public int UsedTime { get; set; }
        public bool IsCorrect { get; set; }

        /// <summary>
        /// Both answer strings start empty rather than null.
        /// </summary>
        public string Answer { get; set; } = string.Empty;
        /// <summary>
        /// 拼写模式的所有者的回答翻译
        /// </summary>
        public string AnswerTranslation { get; set; } = string.Empty;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultStatus Status { get; set; }
        /// <summary>
        /// 返回分数
        /// </summary>
        public float Score { get; set; }
    }
}
