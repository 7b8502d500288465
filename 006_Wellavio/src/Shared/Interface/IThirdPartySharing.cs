/*
 * Has an Init call and OpenShare, which takes a URL, a message and an IShareResultCallback.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface IThirdPartySharing
    {
        void Init();
        void OpenShare(String url, String message, IShareResultCallback callback);
    }
}
