/*
 * Share result callbacks for start, generic success, OnWXSuccess and OnQQSuccess, a failure code,
 * exception text and cancellation; OnQQSuccess also carries two ints, p0 and p1.
 */
namespace Wellavio.Shared.Interface
{
    public interface IShareResultCallback
    {
        void OnStart(object obj);
        void OnWXSuccess(object obj);
        void OnQQSuccess(int p0, int p1, object obj);
        void OnSuccess(object obj);
        void OnFailed(int code);
        void OnException(string ex);
        void OnCancel(object obj);
    }
}
