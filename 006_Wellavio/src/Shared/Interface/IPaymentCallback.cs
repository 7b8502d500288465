/*
 * Receives a payment result string together with the ZhifuPlatform it relates to.
 */
using Wellavio.Shared.Model;

namespace Wellavio.Shared.Interface
{
    public interface IPaymentCallback
    {
        void OnResult(string result, ZhifuPlatform platform);
    }
}
