namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// The values skip 10. CDW is a CD shown as a Workbook preview.
    /// </summary>
    public enum ResourceType
    {
        Workbook = 1,   //工作簿
        Ebook = 2,      //电子书
        StateBook = 3,  //笔记
        CD = 4,         //CD
        CDW = 5,        //CD转CW预览
        Preview = 6,    //复习卡
        Pindu = 7,
        Video = 8,
        KBB = 9,
        OtherBook=11    //有声图书等其他图书类
    }
}
