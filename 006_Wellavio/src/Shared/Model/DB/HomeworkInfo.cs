/*
 * Homework records and their per-question detail items, read from server JSON and stored as SQLite
 * rows. Data is ignored by SQLite, so detail items can only be stored as separate
 * HomeworkDetailsItem rows, whose HomeworkId is never filled from JSON. GetDefaultName builds a
 * homework title from the type, the full course and unit name and the custom or class-hour
 * settings.
 */
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using SQLite;
using System.Collections.Generic;

namespace Wellavio.Shared.Model.DB
{
    public class HomeworkDetailsItem
    {
        /// <summary>
        /// The local key is not in JSON, so it is null on items made from JSON until SQLite assigns
        /// it on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [JsonIgnore]
        public int? Id { get; set; }
        /// <summary>
        /// Not read from JSON, so it stays 0 until code sets it.
        /// </summary>
        [JsonIgnore]
        public int HomeworkId { get; set; }
        [JsonProperty(PropertyName = "title_id")]
        public int TitleId { get; set; }
        [JsonProperty(PropertyName = "subtitle_id")]
        public int SubTitleId { get; set; }
        [JsonProperty(PropertyName = "word_id")]
        public int WordId { get; set; }
        [JsonProperty(PropertyName = "mid")]
        public int ModelId { get; set; }
    }

    /// <summary>
    /// With OptOut, every public property is serialized, including Type, ClassHour, UserId and
    /// Note, which are matched by their own names.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkInfo
    {
        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "send_id")]
        public int SendId { get; set; }
        [JsonProperty(PropertyName = "parts_id")]
        public int PartsId { get; set; }
        public int Type { get; set; }
        [JsonProperty(PropertyName = "send_date")]
        public int SendDate { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }
        public int ClassHour { get; set; }
        [JsonProperty(PropertyName = "is_custom")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool IsCustom { get; set; }
        /// <summary>
        /// A null title_count in the JSON is skipped, so TitleCount keeps 0 instead of failing to
        /// convert null to int.
        /// </summary>
        [JsonProperty(PropertyName = "title_count", NullValueHandling = NullValueHandling.Ignore)]
        public int TitleCount { get; set; }
        [JsonProperty(PropertyName = "class_id")]
        public int ClassId { get; set; }
        [JsonProperty(PropertyName = "is_complete")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool IsComplete { get; set; }
        [JsonProperty(PropertyName = "correct_rate")]
        public double CorrectRate { get; set; }

        public string UserId { get; set; }
        public string Note { get; set; } = string.Empty;

        /// <summary>
        /// Not a column. A null data value in the JSON is skipped, leaving Data null.
        /// </summary>
        [Ignore]
        [JsonProperty(PropertyName = "data", NullValueHandling = NullValueHandling.Ignore)]
        public List<HomeworkDetailsItem> Data { get; set; }

        /// <summary>
        /// Types 0, 1 and 2 start from the full course and unit name and append a suffix. Type 0 or
        /// 2 with isCustom and a count of 5 appends the custom suffix with 5, and a count of 0
        /// leaves the number out. Type 0 with classHour 2 or more appends nothing. Type 7 and any
        /// other type return attachData2 as the whole title.
        /// </summary>
        public static string GetDefaultName(int type, int courseId, int unitId, bool isCustom, int customTitleCount, int classHour, string attachData2 = "")
        {
            string title = string.Empty;
            switch (type)
            {
                case 0:
                    title = CommonConstant.GetCourseUnitFullName(courseId, unitId);
                    if (isCustom)
                    {
                        title += string.Format(" 自选{0}题", customTitleCount > 0 ? customTitleCount.ToString() : "");
                    }
                    else if (classHour == 0)
                    {
                        title += " 课时1";
                    }
                    else if (classHour == 1)
                    {
                        title += " 课时2";
                    }
                    break;
                case 1:
                    title = CommonConstant.GetCourseUnitFullName(courseId, unitId);
                    if (isCustom)
                    {
                        title += " 随机选取前单元单词";
                    }
                    else
                    {
                        title += " 本单元单词";
                    }
                    break;
                case 2:
                    title = CommonConstant.GetCourseUnitFullName(courseId, unitId);
                    if (isCustom)
                    {
                        title += string.Format(" 自选{0}题", customTitleCount > 0 ? customTitleCount.ToString() : "");
                    }
                    else
                    {
                        title += " 系统随机选题";
                    }
                    break;
                case 7:
                default:
                    title = attachData2;
                    break;
            }
            return title;
        }
    }
}
