/*
 * Success-only callback that delivers a MessageItemInfo; it has no failure member.
 */
using Wellavio.Shared.Model.DB;

namespace Wellavio.Shared.Interface
{
    public interface IRequestUserInfoCallback
    {
        void OnSuccess(MessageItemInfo userInfo);
    }
}
