using Newtonsoft.Json;
using SQLite;
using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// With OptOut, Id, Template, Description and ClassHour have no JsonProperty, so they are read
    /// and written under their own member names, while the ids and the order use snake_case names.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkWorkbookTitle
    {

        [PrimaryKey]
        public int Id { set; get; }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { set; get; }

        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { set; get; }

        public string Template { set; get; }

        public string Description { set; get; }

        /// <summary>
        /// Title, Image and Audio are left out of serialized JSON when null, and on reading, a JSON
        /// null for them leaves the current value in place.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title { set; get; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Image { set; get; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Audio { set; get; }

        /// <summary>
        /// ClassHourName uses this value to index CommonConstant.ClassHours, so its valid range is
        /// set by that collection, not here.
        /// </summary>
        public int ClassHour { set; get; }

        /// <summary>
        /// Sort key read from order_num; if the field is absent from JSON, it stays 0.
        /// </summary>
        [JsonProperty(PropertyName = "order_num")]
        public int Order { set; get; }

        /// <summary>
        /// Ignore keeps this derived name out of the SQLite table and JsonIgnore keeps it out of
        /// JSON, so it is never stored and is looked up again from ClassHour on every read.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string ClassHourName { get { return CommonConstant.ClassHours[ClassHour].Value; } }
    }

    /// <summary>
    /// A grammar label whose Type names its group; Ids run 1 to 81 without gaps, so an entry sits
    /// at index Id - 1 of WorkbookLabelList.
    /// </summary>
    public class HomeworkWorkbookLabel
    {
        public int Id { set; get; }

        public string Label { set; get; }

        public int Type { set; get; }

        public HomeworkWorkbookLabel(int id, string label, int type)
        {
            this.Id = id;
            this.Label = label;
            this.Type = type;
        }

        /// <summary>
        /// Names the four groups; its Ids 1 to 4 are exactly the Type values used in
        /// WorkbookLabelList, so a group's labels are those whose Type equals the group's Id.
        /// </summary>
        public readonly static List<KeyValueItem> TitleLabelTypeList = new List<KeyValueItem>()
        {
            new KeyValueItem(){Id = 1,Value = "词法"},
            new KeyValueItem(){Id = 2,Value = "句法"},
            new KeyValueItem(){Id = 3,Value = "时态"},
            new KeyValueItem(){Id = 4,Value = "动词"}
        };

        /// <summary>
        /// Entries are ordered by group: Ids 1 to 46 have Type 1, 47 to 72 Type 2, 73 to 77 Type 3
        /// and 78 to 81 Type 4, so each group's labels form one unbroken run. For example, label 74
        /// falls in the third run and matches the type entry with Id 3.
        /// </summary>
        public readonly static List<HomeworkWorkbookLabel> WorkbookLabelList = new List<HomeworkWorkbookLabel>()
        {
            //---词法---
            new HomeworkWorkbookLabel(1,"量词",1),
            new HomeworkWorkbookLabel(2,"名词",1),
            new HomeworkWorkbookLabel(3,"形容词",1),
            new HomeworkWorkbookLabel(4,"副词",1),
            new HomeworkWorkbookLabel(5,"数词",1),
            new HomeworkWorkbookLabel(6,"介词",1),
            new HomeworkWorkbookLabel(7,"冠词",1),
            new HomeworkWorkbookLabel(8,"代词",1),
            new HomeworkWorkbookLabel(9,"动词",1),
            new HomeworkWorkbookLabel(10,"名词单复数",1),
            new HomeworkWorkbookLabel(11,"名词所有格",1),
            new HomeworkWorkbookLabel(12,"形容词的位置",1),
            new HomeworkWorkbookLabel(13,"形容词的排列顺序",1),
            new HomeworkWorkbookLabel(14,"形容词的比较级",1),
            new HomeworkWorkbookLabel(15,"形容词的最高级",1),
            new HomeworkWorkbookLabel(16,"副词的比较级",1),
            new HomeworkWorkbookLabel(17,"副词的最高级",1),
            new HomeworkWorkbookLabel(18,"基数词",1),
            new HomeworkWorkbookLabel(19,"序数词",1),
            new HomeworkWorkbookLabel(20,"时间介词",1),
            new HomeworkWorkbookLabel(21,"方位介词",1),
            new HomeworkWorkbookLabel(22,"动向介词",1),
            new HomeworkWorkbookLabel(23,"方式、手段介词",1),
            new HomeworkWorkbookLabel(24,"其他介词",1),
            new HomeworkWorkbookLabel(25,"零冠词",1),
            new HomeworkWorkbookLabel(26,"定冠词",1),
            new HomeworkWorkbookLabel(27,"不定冠词",1),
            new HomeworkWorkbookLabel(28,"反身代词",1),
            new HomeworkWorkbookLabel(29,"人称代词",1),
            new HomeworkWorkbookLabel(30,"物主代词",1),
            new HomeworkWorkbookLabel(31,"be动词的用法",1),
            new HomeworkWorkbookLabel(32,"动词的变化规则",1),
            new HomeworkWorkbookLabel(33,"动词的分类",1),
            new HomeworkWorkbookLabel(34,"主格",1),
            new HomeworkWorkbookLabel(35,"宾格",1),
            new HomeworkWorkbookLabel(36,"形容词性",1),
            new HomeworkWorkbookLabel(37,"名词性",1),
            new HomeworkWorkbookLabel(38,"be动词及其过去式",1),
            new HomeworkWorkbookLabel(39,"be动词的肯定句",1),
            new HomeworkWorkbookLabel(40,"be动词的否定句",1),
            new HomeworkWorkbookLabel(41,"be动词的一般疑问句",1),
            new HomeworkWorkbookLabel(42,"动词+s的变化",1),
            new HomeworkWorkbookLabel(43,"动词ing的变化",1),
            new HomeworkWorkbookLabel(44,"动词的过去式变化",1),
            new HomeworkWorkbookLabel(45,"及物动词",1),
            new HomeworkWorkbookLabel(46,"不及物动词",1),
            //---句法---
            new HomeworkWorkbookLabel(47,"there be句型",2),
            new HomeworkWorkbookLabel(48,"感叹句",2),
            new HomeworkWorkbookLabel(49,"一般疑问句",2),
            new HomeworkWorkbookLabel(50,"选择疑问句",2),
            new HomeworkWorkbookLabel(51,"陈述句",2),
            new HomeworkWorkbookLabel(52,"祈使句",2),
            new HomeworkWorkbookLabel(53,"特殊疑问句",2),
            new HomeworkWorkbookLabel(54,"肯定句",2),
            new HomeworkWorkbookLabel(55,"否定句",2),
            new HomeworkWorkbookLabel(56,"wh-特殊疑问句",2),
            new HomeworkWorkbookLabel(57,"how引导的特殊疑问句",2),
            new HomeworkWorkbookLabel(58,"what",2),
            new HomeworkWorkbookLabel(59,"why",2),
            new HomeworkWorkbookLabel(60,"who",2),
            new HomeworkWorkbookLabel(61,"where",2),
            new HomeworkWorkbookLabel(62,"which",2),
            new HomeworkWorkbookLabel(63,"what color",2),
            new HomeworkWorkbookLabel(64,"what time",2),
            new HomeworkWorkbookLabel(65,"what number",2),
            new HomeworkWorkbookLabel(66,"wh其他引导词",2),
            new HomeworkWorkbookLabel(67,"how",2),
            new HomeworkWorkbookLabel(68,"how old",2),
            new HomeworkWorkbookLabel(69,"how long",2),
            new HomeworkWorkbookLabel(70,"how often",2),
            new HomeworkWorkbookLabel(71,"how many",2),
            new HomeworkWorkbookLabel(72,"how much",2),
            //---时态---
            new HomeworkWorkbookLabel(73,"一般现在时",3),
            new HomeworkWorkbookLabel(74,"现在进行时",3),
            new HomeworkWorkbookLabel(75,"一般将来时",3),
            new HomeworkWorkbookLabel(76,"一般过去时",3),
            new HomeworkWorkbookLabel(77,"过去完成式",3),
            //---动词---
            new HomeworkWorkbookLabel(78,"be动词",4),
            new HomeworkWorkbookLabel(79,"助动词",4),
            new HomeworkWorkbookLabel(80,"实义动词",4),
            new HomeworkWorkbookLabel(81,"情态动词",4)
        };
    }

}
