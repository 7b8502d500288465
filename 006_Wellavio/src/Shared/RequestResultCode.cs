namespace Wellavio.Shared
{
    /// <summary>
    /// Every value is set by hand to match a server result code, so the file order does not follow
    /// the numbers. ErrorLoginState and Offline are negative, which keeps them apart from the
    /// positive server codes. Renumbering any member changes how server replies are read.
    /// </summary>
    public enum RequestResultCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 200, //成功
        /// <summary>
        /// 账户禁用
        /// </summary>
        AccountStop = 301, //账户禁用
        /// <summary>
        /// 授权失败
        /// </summary>
        Unauthorized = 401, //授权失败
        /// <summary>
        /// 未发现要操作的
        /// </summary>
        NotFound = 404, //未发现要操作的
        /// <summary>
        /// 版本错误，异常退出
        /// </summary>
        ErrorVersion = 201, // 版本错误，异常退出
        /// <summary>
        /// 参数错误
        /// </summary>
        ErrorParam = 414, //参数错误
        /// <summary>
        /// 服务器错误
        /// </summary>
        ErrorServer = 500, //服务器错误
        /// <summary>
        /// im 错误 
        /// </summary>
        ErrorIm = 503, // im 错误 
        /// <summary>
        /// 需要确认的操作
        /// </summary>
        NeeConfirm = 801, //需要确认的操作
        /// <summary>
        /// 非法登录状态 
        /// </summary>
        ErrorLoginState = -100, // 非法登录状态 
        /// <summary>
        /// 离线
        /// </summary>
        Offline = -200, //离线
        /// <summary>
        /// 已经操作过
        /// </summary>
        DoneAlready = 601, //已经操作过
        /// <summary>
        /// 操作已不存在
        /// </summary>
        NotExists = 602, //操作已不存在
    }
}
