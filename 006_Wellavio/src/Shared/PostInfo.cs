/*
 * Holds the property names that item models pass when raising change notifications, so every
 * sender and listener uses the same spelling. Each value is the text of its constant's name, so it
 * matches what nameof gives for a property of that name.
 */
namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Property names the item models raise change notifications with.
    /// </summary>
    public static class PostInfo
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const string HeadImage = "HeadImage";
        /// <summary>
        /// UserName and Username differ only in case and are separate names; matching by name tells
        /// them apart, so a listener for one does not react to the other.
        /// </summary>
        public const string UserName = "UserName";
        public const string Username = "Username";
        public const string Note = "Note";
        public const string Post = "Post";
        public const string Remark = "Remark";
        public const string Points = "Points";
        /// <summary>
        /// PointsFormat and ScoreFormat are notified apart from Points and Score, so a binding to
        /// the formatted text refreshes only when its own name is raised.
        /// </summary>
        public const string PointsFormat = "PointsFormat";
        public const string Score = "Score";
        public const string ScoreFormat = "ScoreFormat";
        public const string SchoolId = "SchoolId";
        public const string IdNumber = "IdNumber";
        public const string Hintable = "Hintable";
        public const string DingCount = "DingCount";
        public const string PKState = "PKState";
        public const string SubjectGroupID = "SubjectGroupID";
        public const string HeadString = "HeadString";
        public const string SubjectItemCount = "SubjectItemCount";
        public const string Expanded = "Expanded";
        public const string OrderId = "OrderId";
        public const string GoodItemCode = "GoodItemCode";
        public const string CreateTimeStamp = "CreateTimeStamp";
        public const string UsedNum = "UsedNum";
        public const string TotalNum = "TotalNum";
        public const string GoodItemName = "GoodItemName";
        public const string CreateTimeString = "CreateTimeString";
        public const string StudentList = "StudentList";
        public const string Level = "Level";
        public const string MedalImage = "MedalImage";
        public const string MedalOpacity = "MedalOpacity";
        public const string IsGetted = "IsGetted";
    }
}
