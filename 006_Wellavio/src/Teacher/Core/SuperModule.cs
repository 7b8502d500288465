namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A unit (with its module) that homework is sent for, and which kinds of homework it has.
    /// </summary>
    public class SuperModule
    {
        public int ModuleId { get; set; }

        public string ModuleName { get; set; }

        public int UnitId { get; set; }

        public string UnitName { get; set; }

        public bool IsSuper { get; set; } = true;

        public bool HasPreview { get; set; }

        public bool HasWorkbook { get; set; }

        public bool HasTalkie { get; set; }

        public bool HasDict { get; set; }
    }
}
