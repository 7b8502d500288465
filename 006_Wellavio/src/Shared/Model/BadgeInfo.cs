/*
 * BadgeInfo holds a medal id and level, both kept as strings.
 */
namespace Wellavio.Shared.Model
{
    public class BadgeInfo
    {
        public string medal_id { get; set; }
        public string medal_level { get; set; }
    }
}
