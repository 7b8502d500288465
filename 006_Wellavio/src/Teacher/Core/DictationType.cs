using System;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Pairs a dictation type with its payload, which is either one word or a list of words
    /// depending on the type.
    /// </summary>
    public class DictationType
    {
        /// <summary>
        /// 听写类型
        /// </summary>
        public TitleType Type { get; set; }

        /// <summary>
        /// 联系类型是，表示要听写的单词　　
        /// 联系类型是，表示听写的单词列表
        /// </summary>
        public object TitleData { get; set; }
    }
}
