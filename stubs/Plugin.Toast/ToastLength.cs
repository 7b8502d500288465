// Stand-in for Plugin.Toast (not served here): how long a toast stays.
namespace Plugin.Toast
{
    public enum ToastLength
    {
        Short,
        Long
    }
}
