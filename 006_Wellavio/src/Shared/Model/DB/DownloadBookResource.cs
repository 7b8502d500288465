namespace Wellavio.Shared.Model.DB
{
    using SQLite;

    /// <summary>
    /// Local record of a book resource on the device: one row per course and resource type, with
    /// the state it was left in.
    /// </summary>
    public class DownloadBookResource
    {
        [PrimaryKey, AutoIncrement]
        public int? Id { get; set; }

        [Indexed]
        public int CourseId { get; set; }

        public ResourceType ResourceType { get; set; }

        public BookState CurrentState { get; set; }
    }
}
