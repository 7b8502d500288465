/*
 * Holds one dictation word with its answer options, plus the learner's submitted answer, time and
 * choices, and grades it through IsCorrect. For the Word_Select and Voice_Select forms, an answer
 * must be non-empty and exactly equal to Word. For other forms it is compared to Word, then to
 * Alias when Alias is set. ToString builds a one-line result with the word padded to 30
 * characters, the verdict and the seconds used.
 */
using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
    public class WordItem
    {
        public int CourseId { get; set; }
        public int UnitId { get; set; }
        public int WordId { get; set; }
        public string Word { get; set; }
        public string Alias { get; set; }
        public string Translation { get; set; }
        public string VoiceFile { get; set; }

        public DictationForm DictationForm { get; set; }

        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public string Option4 { get; set; }

        public int CorrectIndex { get; set; } = -1;
        public List<WordItem> ChooseTranslationOptions { get; set; }

        // 以下是用户提交的信息
        public string InputAnswer { get; set; } = "";
        public string InputAnswerTranslation { get; set; } = "";
        public int Radio { get; set; } = -1;

        /// <summary>
        /// 用时
        /// </summary>
        public int UsedTime { get; set; } = 0;
        public int SelectIndex { get; set; } = 0;

        public bool IsCorrect
        {
            get
            {
                if (DictationForm == DictationForm.Word_Select || DictationForm == DictationForm.Voice_Select)
                {
                    return !string.IsNullOrEmpty(InputAnswer) && InputAnswer == Word;
                }

                // Uses current-culture comparison rather than ordinal. Here an empty InputAnswer
                // against an empty Word counts as correct, unlike in the select branch above.
                var isCorrect = string.Compare(InputAnswer, Word, System.StringComparison.CurrentCulture) == 0;

                if (!isCorrect && !string.IsNullOrEmpty(Alias))
                {
                    isCorrect = string.Compare(InputAnswer, Alias, System.StringComparison.CurrentCulture) == 0;
                }

                return isCorrect;
            }
        }

        public override string ToString()
        {
            return string.Format("单词：{0}  {1}  用时{2}秒", Word.PadRight(30, ' '), IsCorrect ? "正确" : "错误", UsedTime);
        }
    }
}
