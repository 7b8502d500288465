namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// A messaging user as the messaging service knows it.
    /// </summary>
    public class MessageItemInfo
    {
        public string Account { get; set; }

        public string Name { get; set; }

        public string Avatar { get; set; }
    }
}
