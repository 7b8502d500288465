/*
 * HomeworkUnit is one course unit, stored in SQLite with Id as its primary key and read from
 * server JSON, where the flag fields go through ServerBoolConvert. After JSON deserialization, and
 * at the end of both parameterized constructors, OnDeserializedMethod derives ShortName and Alias
 * from UnitName, ModuleOrder and CourseId, and sometimes rewrites UnitName itself. ToString then
 * shows either ShortName or UnitName, depending on the course. The four static lists are shared by
 * every instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    public partial class HomeworkUnit
    {
        internal static readonly List<HomeworkUnit> OldUnitList = new List<HomeworkUnit>();
        internal static readonly List<HomeworkUnit> NewUnitList = new List<HomeworkUnit>();
        internal static readonly List<HomeworkUnit> SuperUnitList = new List<HomeworkUnit>();
        internal static readonly List<HomeworkUnit> TrialUnitList = new List<HomeworkUnit>();

        [PrimaryKey]
        public int Id
        {
            get; set;
        }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId
        {
            get; set;
        }

        [JsonProperty(PropertyName = "unit_name")]
        public string UnitName
        {
            get; set;
        }

        [JsonProperty(PropertyName = "has_preview")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasPreview
        {
            get; set;
        }

        [JsonProperty(PropertyName = "has_cd")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasCd
        {
            get; set;
        }

        [JsonProperty(PropertyName = "has_talkie")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasTalkie
        {
            get; set;
        }

        [JsonProperty(PropertyName = "order_num")]
        public int OrderNum
        {
            get; set;
        }

        /// <summary>
        /// Newtonsoft keeps the initializer value when a key is missing from the JSON, so this flag
        /// and the next three default to true.
        /// </summary>
        [JsonProperty(PropertyName = "has_workbook")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasWorkbook { get; set; } = true;

        [JsonProperty(PropertyName = "has_dict")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasDict { get; set; } = true;

        [JsonProperty(PropertyName = "has_ebook")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasEbook { get; set; } = true; 

        [JsonProperty(PropertyName = "is_can_send_homework")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool HasHomework { get; set; } = true; 

        [JsonIgnore]
        public string ShortName
        {
            get; set;
        }

        [JsonProperty(PropertyName = "module_id")]
        public int ModuleOrder
        {
            get; set;
        }

        [JsonIgnore]
        public string Alias { get; set; }

        public HomeworkUnit()
        {
        }
        public HomeworkUnit(int id, int courseid, string unitname, int order)
        {
            this.Id = id;
            this.CourseId = courseid;
            this.Alias = this.UnitName = unitname;
            this.OrderNum = order;
            // ModuleOrder is still 0 here, so the call takes the non-module branch, which also
            // reassigns Alias.
            this.OnDeserializedMethod(new System.Runtime.Serialization.StreamingContext());
        }
        public HomeworkUnit(int id, int courseid, string shortName, string unitname, int moduleOrder, int order)
        {
            this.Id = id;
            this.CourseId = courseid;
            this.ModuleOrder = moduleOrder;
            this.UnitName = unitname;
            this.OrderNum = order;
            // Derivation runs only after ModuleOrder and UnitName are set, and before the explicit
            // short name is applied.
            this.OnDeserializedMethod(new StreamingContext());
            // A non-null shortName overrides the derived value, while null keeps what
            // OnDeserializedMethod produced.
            this.ShortName = shortName ?? this.ShortName;
        }
        public override string ToString()
        {
            // Only course ids 201 and 202 display ShortName.
            if (CourseId >= 201 && CourseId <= 202)
            {
                return ShortName;
            }
            return this.UnitName;
        }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (ModuleOrder > 0)
            {
                // For a name with no "unit" but some 'u', such as "u3" with ModuleOrder 2, this
                // gives ShortName "m2u3", Alias "M2-U3" and UnitName "Unit 3". A name with neither
                // leaves both fields unset.
                if (this.UnitName.ToLower().IndexOf("unit") < 0)
                {
                    if (this.UnitName.IndexOf('u') >= 0)
                    {
                        ShortName = 'm' + ModuleOrder.ToString() + UnitName;
                        Alias = 'M' + ModuleOrder.ToString() + '-' + UnitName.ToUpper();
                        UnitName = UnitName.Replace("u", "Unit ");
                    }
                }
                else
                {
                    // For "Unit 3" with ModuleOrder 2, this yields "u3", then ShortName "m2u3" and
                    // Alias "M2-U3", and UnitName is kept.
                    var shortName = UnitName.ToLower().Replace("unit", "u").Replace(" ", "");
                    ShortName = 'm' + ModuleOrder.ToString() + shortName;
                    Alias = 'M' + ModuleOrder.ToString() + '-' + shortName.ToUpper();
                }
            }
            else
            {
                // Course ids above 200 with no module use the full name for both fields.
                if (CourseId > 200)
                {
                    this.ShortName = this.UnitName;
                    this.Alias = this.UnitName;
                    return;
                }
                Alias = UnitName;
                // UnitName must be non-empty. A first character above 127 takes the next two
                // characters, which needs a length of at least three.
                var c = this.UnitName[0];
                if (c > 127) this.ShortName = UnitName.Substring(1, 2);
                else if (c == 'F' || c == 'M') this.ShortName = c.ToString();
                else this.ShortName = c.ToString() + UnitName.Substring(UnitName.IndexOf(' ') + 1);
            }
        }
    }
}
