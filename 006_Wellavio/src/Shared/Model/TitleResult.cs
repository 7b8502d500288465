/*
 * TitleResult carries the outcome of one answered question, sub-question included, for upload. It
 * holds the time used, the answer, the status and the score.
 */
using System;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// 上传的题目结果
    /// </summary>
    public class TitleResult
    {
        public int TitleId { get; set; }
        public int SubTitleId { get; set; }
        public int UsedTime { get; set; }
        public bool IsCorrect { get; set; }
        /// <summary>
        /// 是否做了这道题，为做过的题目不上传
        /// </summary>
        [Obsolete("废弃，使用Status")]
        public bool Done { get; set; }

        public string Answer { get; set; } = string.Empty;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultStatus Status { get; set; }
        /// <summary>
        /// 返回分数
        /// </summary>
        public float Score { get; set; }

        /// <summary>
        /// 连词游戏的消除点
        /// </summary>
        public object AnswerXY { get; set; }
        public string Template { get; set; }
    }
}
