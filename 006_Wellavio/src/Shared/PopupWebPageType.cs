/*
 * Two page kinds, Agreement as 0 and NormalWeb as 1.
 */
namespace Wellavio.Shared
{
    public enum PopupWebPageType
    {
        Agreement,
        NormalWeb
    }
}
