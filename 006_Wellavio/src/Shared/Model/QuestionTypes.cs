/*
 * Question kinds numbered 0 to 2, with Dictation as the default zero value.
 */
namespace Wellavio.Shared.Model
{
    public enum QuestionTypes
    {
        Dictation = 0,  // Question.ExtField中有答题的类型：音写还是字写
        Syntax = 1,     //语法填空题型
        PMReading = 2,  //句群阅读
    }
}
