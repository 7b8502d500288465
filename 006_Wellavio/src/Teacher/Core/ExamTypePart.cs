/*
 * SQLite row keyed by part name, holding that part's area info as text.
 */
using Wellavio.Shared.Core;
using SQLite;

namespace Wellavio.Teacher.Core
{
    public class ExamTypePart
    {
        [PrimaryKey]
        public string PartName { get; set; }
        public string AreaInfo { get; set; }
    }
}
