/*
 * Holds one class's id, student count, points and name as a single mutable value.
 */
namespace Wellavio.Teacher.Core
{
    public struct ClassEditInfo
    {
        public int ClassId { get; set; }
        public int StudentCount { get; set; }
        public long ClassPoints { get; set; }
        public string ClassName { get; set; }
    }
}
