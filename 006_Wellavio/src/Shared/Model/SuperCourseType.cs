/*
 * Course kinds with explicit numbers that skip 4 and 6, so the values are not contiguous.
 */
namespace Wellavio.Shared.Model
{
    public enum SuperCourseType
    {
        Workbook = 0,   
        Dictation = 1,  
        Mistake = 2,    
        Preview = 3,    
        PMReading = 5,  //句群阅读
        Talkie = 7, //国元晨读、短文领读
        OnlineHomework = 8,
    }
}
