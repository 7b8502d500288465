/*
 * Holds a single value, Server, numbered 10; zero names no member.
 */
namespace Wellavio.Shared.Model
{
    public enum ImMessageType
    {
        Server=10,
    }
}
