/*
 * QR code kinds numbered 0 to 4, with None as the default zero value.
 */
namespace Wellavio.Shared.Core
{
    public enum QRCodeType
    {
        None = 0,
        UserAccount = 1,
        Card = 2,
        Login = 3,
        CourseData = 4
    }
}
