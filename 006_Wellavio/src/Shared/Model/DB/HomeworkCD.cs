/*
 * Two per-unit record types that are read from server JSON through snake_case property names and
 * stored as SQLite rows, each keyed by UnitId. Both carry a course id, a config file, a resource
 * file and a version number. HomeworkCD also has two flags that ServerBoolConvert turns from the
 * server's form into bool.
 */
using System;
using Newtonsoft.Json;
using SQLite;
using Wellavio.Shared.Service;

namespace Wellavio.Shared.Model.DB
{
    public class HomeworkCD
    {
        /// <summary>
        /// UnitId alone is the primary key, so the table holds at most one row per unit whatever
        /// its CourseId.
        /// </summary>
        [PrimaryKey]
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "has_book")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasBook { get; set; }
        [JsonProperty(PropertyName = "has_workbook")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasWorkbook { get; set; }
        [JsonProperty(PropertyName = "config_file")]
        public string ConfigFile { get; set; }
        [JsonProperty(PropertyName = "version")]
        public int Version { get; set; }
        [JsonProperty(PropertyName = "res_file")]
        public string ResFile { get; set; }



    }


    public class HomeworkEBook
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }
        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }
        [JsonProperty(PropertyName = "config_file")]
        public string ConfigFile { get; set; }
        [JsonProperty(PropertyName = "version")]
        public int Version { get; set; }
        [JsonProperty(PropertyName = "res_file")]
        public string ResFile { get; set; }



    }
}
