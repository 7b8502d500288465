/*
 * Message origins System 1 and User 2; zero names no member.
 */
namespace Wellavio.Shared.Model.DB
{
    public enum ServerMessageType
    {   
        System=1,
        User=2
    }
}
