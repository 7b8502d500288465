/*
 * Outcome callback carrying either an untyped success object, an int failure code or an exception
 * message string.
 */
using System;

namespace Wellavio.Shared.Interface
{
    public interface IRequestCallback
    {
        void OnSuccess(Object obj);
        void OnFailed(int code);
        void OnException(string ex);
    }
}
