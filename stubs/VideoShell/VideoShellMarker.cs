// Stand-in for VideoShell (not served here): the namespace the app imports without using a type from it.
namespace VideoShell
{
    public static class VideoShellMarker
    {
    }
}
