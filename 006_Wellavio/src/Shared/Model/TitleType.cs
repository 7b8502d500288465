namespace Wellavio.Shared.Model
{
    /// <summary>
    /// This has the same members and numbers as Wellavio.Teacher.Core.TitleType, so keep the two in
    /// step.
    /// </summary>
    public enum TitleType
    {
        Homework = 0,   // 作业中发送的
        Mistake = 1,    // 改错
        Workbook = 2,   //超课工作簿
        ImproveFiveWord = 3,    //改五词
        ImproveFiveWorkBook = 4,    //改五词工作簿
    }
}
