namespace Wellavio.Shared.Model
{
    /// <summary>
    /// The numbers are explicit and not in order. ToSendSuperHomework is 121 but is listed after
    /// 211. Message payloads carry these numbers, so never renumber them.
    /// </summary>
    public enum ImMessageSubType
    {
        Homework = 101,             //作业
        HintStudent = 102,          //催作业
        AccountStop = 103,          //账户被禁用
        AccountActive = 104,        //账户解禁
        StudentReport = 105,        //学生反馈
        ClassAdmin = 106,           //申请管理
        ClassAdminResult = 108,     //管理结果
        PurchaseResult = 109,       // 支付反馈
        CommonMessage = 110,        //普通消息
        ClassUpgrade = 111,         //课程升级通知
        ClassStudentUpdate = 112,   //班级成员更新
        TalkieSubmitNotify = 113,   // 国参晨读、短文领读批改言语结果
        TalkieHomeworkShare = 114,  // 分享国参晨读或短文领读作业
        RequestVip = 115,           // 发送VIP申请
        RequestVipResult = 116,     // VIP申请结果
        AddStudent = 117,           //班级加入学生
        RemoveStudent = 118,        //班级移出学生
        ClassGas = 119,             //班级加油
        CloseClass = 120,           //关闭班级
        /// <summary>
        /// DeleteClass, PKRequest and CommonPKMessage use the 2xx range, apart from the others.
        /// </summary>
        DeleteClass = 211,          //删除班级
        ToSendSuperHomework = 121,      // 发送超课听说作业
        SendSuperHomeworkComplete = 122,    // 发送超课听说作业完成
        PKRequest = 212,            // 发送PK申请
        CommonPKMessage = 213,      // 普通PK消息
    }
}
