/*
 * A settings row with a Name, a string Data1 that is empty by default, an int Data2 and a UserId;
 * SQLite assigns the auto-increment Id.
 */
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public class SystemConfig
    {
        [PrimaryKey, AutoIncrement]
        public int? Id { get; set; }       
        public string Name { get; set; }
        public string Data1 { get; set; } = string.Empty;
        public int Data2 { get; set; }
        public string UserId { get; set; }
    }
}
