namespace Wellavio.Shared.Service
{
    public static class ErrorMessageHelper
    {
        /// <summary>
        /// The text for an error code of the messaging (IM) login; unknown codes are shown as the
        /// number.
        /// </summary>
        public static string GetIMErrorMessage(int code)
        {
            switch (code)
            {
                case 302:
                    return "账号或密码错误";
                case 408:
                    return "连接超时";
                case 415:
                    return "网络连接出错";
                case 416:
                    return "操作太频繁";
                case 417:
                    return "已在其他设备登录";
                case 422:
                    return "账号已被禁用";
                case 500:
                    return "服务器错误";
                case 503:
                    return "服务器繁忙";
                default:
                    return "错误码" + code;
            }
        }
    }
}
