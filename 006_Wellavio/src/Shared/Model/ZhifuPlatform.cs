/*
 * Payment platforms numbered 1 to 3, with None as 0.
 */
namespace Wellavio.Shared.Model
{
    public enum ZhifuPlatform
    {
        None = 0,
        Alipay = 1,
        WechatPay = 2,
        iOSIap = 3,
    }
}
