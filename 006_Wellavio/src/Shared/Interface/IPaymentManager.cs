/*
 * Starts a payment from a data string on a given ZhifuPlatform, taking the IPaymentCallback whose
 * OnResult has the matching platform parameter.
 */
using Wellavio.Shared.Model;
using Xamarin.Forms;

namespace Wellavio.Shared.Interface
{
    public interface IPaymentManager
    {
        void OnPay(string data, ZhifuPlatform platform, IPaymentCallback callback);
    }
}
