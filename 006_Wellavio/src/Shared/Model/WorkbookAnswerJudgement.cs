using System;
using System.Linq;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// 习题答案判断. Answers are text in three levels: ANSWER_SPLITTER3 separates questions,
    /// ANSWER_SPLITTER2 the blanks (or picks) of one question, ANSWER_SPLITTER the accepted
    /// alternatives of one blank.
    /// </summary>
    public static class WorkbookAnswerJudgement
    {
        public const string ANSWER_SPLITTER = "|";
        public const string ANSWER_SPLITTER2 = "||";
        public const string ANSWER_SPLITTER3 = "|||";

        /// <summary>
        /// Whether a done answer matches the sub-title's answer, blank by blank. A blank matches
        /// when it equals the whole correct blank or one of its alternatives, ignoring case and
        /// surrounding or repeated spaces. Every template stores its answer in this form, so the
        /// template needs no case of its own.
        /// </summary>
        public static bool JudgeAnswer(HomeworkWorkbookSubTitle subTitle, TitleResult result, string template)
        {
            if (subTitle == null || result == null || result.Status != ResultStatus.Done || string.IsNullOrEmpty(subTitle.Answer))
            {
                return false;
            }
            var correct = subTitle.Answer
                .Split(new[] { ANSWER_SPLITTER3 }, StringSplitOptions.None)
                .SelectMany(x => x.Split(new[] { ANSWER_SPLITTER2 }, StringSplitOptions.None))
                .ToList();
            var given = (result.Answer ?? string.Empty)
                .Split(new[] { ANSWER_SPLITTER3, ANSWER_SPLITTER2 }, StringSplitOptions.None)
                .ToList();
            if (correct.Count != given.Count)
            {
                return false;
            }
            for (int i = 0; i < correct.Count; i++)
            {
                var answer = Normalize(given[i]);
                if (answer != Normalize(correct[i])
                    && !correct[i].Split(new[] { ANSWER_SPLITTER }, StringSplitOptions.None).Any(x => Normalize(x) == answer))
                {
                    return false;
                }
            }
            return true;
        }

        private static string Normalize(string text)
        {
            return string.Join(" ", (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
        }
    }
}
