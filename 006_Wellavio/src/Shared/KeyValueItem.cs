namespace Wellavio.Shared
{
    /// <summary>
    /// A choice in a picker or wheel, shown by its Value. Key is the text form of the id (or the
    /// key given), so lists of items can be ordered by it.
    /// </summary>
    public class KeyValueItem
    {
        public static readonly KeyValueItem Empty = new KeyValueItem(string.Empty, string.Empty);

        public KeyValueItem()
        {
        }

        public KeyValueItem(int id, string value)
        {
            Id = id;
            Key = id.ToString();
            Value = value;
        }

        public KeyValueItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public int Id { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
