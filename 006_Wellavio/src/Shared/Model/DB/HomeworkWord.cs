/*
 * Maps a vocabulary entry between JSON, through Newtonsoft attributes that give snake_case field
 * names, and a SQLite table keyed on Id. It also holds two fixed in-memory tables, word categories
 * and part-of-speech tags, each built once by its class's static initializer. HomeworkWord stores
 * only numeric ids in LabelId and Property1 to Property3, while the two lists pair numeric ids
 * with display text.
 */
using Newtonsoft.Json;
using SQLite;
using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// OptOut serializes every public property not marked JsonIgnore, so Id, which has no
    /// JsonProperty, travels under its own member name.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkWord
    {
        /// <summary>
        /// Primary key of the SQLite table, so each Id names at most one stored word.
        /// </summary>
        [PrimaryKey]
        public int Id { set; get; }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { set; get; }

        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { set; get; }

        [JsonProperty(PropertyName = "word")]
        public string Word { set; get; }

        /// <summary>
        /// Ignore leaves a null Alias out of serialized JSON, and on reading it skips a JSON null
        /// so the property keeps its current value.
        /// </summary>
        [JsonProperty(PropertyName = "alias", NullValueHandling = NullValueHandling.Ignore)]
        public string Alias { set; get; }

        [JsonProperty(PropertyName = "translation", NullValueHandling = NullValueHandling.Ignore)]
        public string Translation { set; get; }

        /// <summary>
        /// For an int, Ignore matters only when reading: a JSON null for property_id1 is skipped
        /// and the value stays 0, while writing always emits the number.
        /// </summary>
        [JsonProperty(PropertyName = "property_id1", NullValueHandling = NullValueHandling.Ignore)]
        public int Property1 { set; get; }

        [JsonProperty(PropertyName = "property_id2", NullValueHandling = NullValueHandling.Ignore)]
        public int Property2 { set; get; }

        [JsonProperty(PropertyName = "property_id3", NullValueHandling = NullValueHandling.Ignore)]
        public int Property3 { set; get; }

        [JsonProperty(PropertyName = "label_id", NullValueHandling = NullValueHandling.Ignore)]
        public int LabelId { set; get; }

        [JsonProperty(PropertyName = "image", NullValueHandling = NullValueHandling.Ignore)]
        public string ImageFile { set; get; }

        [JsonProperty(PropertyName = "voice", NullValueHandling = NullValueHandling.Ignore)]
        public string AudioFile { set; get; }

        /// <summary>
        /// Sort key read from order_num; it has no null handling, so a JSON null here cannot be
        /// converted into the int.
        /// </summary>
        [JsonProperty(PropertyName = "order_num")]
        public int Order { set; get; }

    }

    /// <summary>
    /// Category table whose Ids run 1 to 27 without gaps in list order, so the entry for an Id sits
    /// at index Id - 1.
    /// </summary>
    public class HomeworkWordLabel
    {        
        public int Id { set; get; }
        
        public string Label { set; get; }

        public HomeworkWordLabel(int id, string label)
        {
            this.Id = id;
            this.Label = label;
        }

        public readonly static List<HomeworkWordLabel> WordLabelList = new List<HomeworkWordLabel>()
        {
            //{类型}
            new HomeworkWordLabel(1,"人物或称谓"),
            new HomeworkWordLabel(2,"职业"),
            new HomeworkWordLabel(3,"其他"),
            new HomeworkWordLabel(4,"气象"),
            new HomeworkWordLabel(5,"动词或动词短语"),
            new HomeworkWordLabel(6,"生活用品"),
            new HomeworkWordLabel(7,"学习用品"),
            new HomeworkWordLabel(8,"颜色"),
            new HomeworkWordLabel(9,"地点"),
            new HomeworkWordLabel(10,"动物"),
            new HomeworkWordLabel(11,"数量词"),
            new HomeworkWordLabel(12,"方位"),
            new HomeworkWordLabel(13,"食品"),
            new HomeworkWordLabel(14,"形容词"),
            new HomeworkWordLabel(15,"节日"),
            new HomeworkWordLabel(16,"交通工具"),
            new HomeworkWordLabel(17,"衣服"),
            new HomeworkWordLabel(18,"人体"),
            new HomeworkWordLabel(19,"水果"),
            new HomeworkWordLabel(20,"蔬菜"),
            new HomeworkWordLabel(21,"饮料"),
            new HomeworkWordLabel(22,"国家或城市"),
            new HomeworkWordLabel(23,"课程"),
            new HomeworkWordLabel(24,"时间"),
            new HomeworkWordLabel(25,"植物"),
            new HomeworkWordLabel(26,"患病"),
            new HomeworkWordLabel(27,"代词")

        };
    }

    /// <summary>
    /// Part-of-speech table with Ids 1 to 18 in list order, so an entry sits at index Id - 1; entry
    /// 1 holds a single space, which shows as blank text.
    /// </summary>
    public class HomeworkWordProperty
    {
        public int Id { set; get; }

        public string Property { set; get; }

        /// <summary>
        /// The constructor never sets Explain, so every entry in WordPropertyList keeps it null.
        /// </summary>
        public string Explain { set; get; }

        public HomeworkWordProperty(int id, string property)
        {
            this.Id = id;
            this.Property = property;
        }

        public readonly static List<HomeworkWordProperty> WordPropertyList = new List<HomeworkWordProperty>()
        {
            //{词性}
            new HomeworkWordProperty(1," "),
            new HomeworkWordProperty(2,"subj."),
            new HomeworkWordProperty(3,"n."),
            new HomeworkWordProperty(4,"poss."),
            new HomeworkWordProperty(5,"phr."),
            new HomeworkWordProperty(6,"v."),
            new HomeworkWordProperty(7,"adj."),
            new HomeworkWordProperty(8,"num."),
            new HomeworkWordProperty(9,"prep."),
            new HomeworkWordProperty(10,"adv."),
            new HomeworkWordProperty(11,"conj."),
            new HomeworkWordProperty(12,"int."),
            new HomeworkWordProperty(13,"pron."),
            new HomeworkWordProperty(14,"vt."),
            new HomeworkWordProperty(15,"art."),
            new HomeworkWordProperty(16,"vi."),
            new HomeworkWordProperty(17,"aux."),
            new HomeworkWordProperty(18,"vbl.")
        };
    }

}
