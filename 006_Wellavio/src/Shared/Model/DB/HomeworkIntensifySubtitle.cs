/*
 * A subtitle record whose Label11 is read from the JSON key label_id11. SLabel11 turns that id
 * into display text through a fixed three-entry table.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Wellavio.Shared.Service;
using SQLite;

namespace Wellavio.Shared.Model.DB
{
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkIntensifySubtitle: HomeworkWorkbookSubTitle
    {
        public static readonly List<KeyValueItem> TitleLabelTypeList = new List<KeyValueItem>()
        {
            new KeyValueItem{Id = 0, Value = "听力"},
            new KeyValueItem{Id = 1, Value = "词汇语法"},
            new KeyValueItem{Id = 2, Value = "阅读"}
        };
        
        [JsonProperty(PropertyName = "label_id11", NullValueHandling = NullValueHandling.Ignore)]
        public override int Label11 { get; set; }
        /// <summary>
        /// Ignore keeps this derived text out of the SQLite table.
        /// </summary>
        [Ignore]
        public override string SLabel11
        {
            get
            {
                // Computed on first read and cached in the base field; an id with no table entry,
                // such as 5, caches string.Empty.
                if (_sLabel11 == null)
                {
                    var item = TitleLabelTypeList.FirstOrDefault(x => x.Id == Label11);
                    _sLabel11 = item == null ? string.Empty : item.Value;
                }
                return _sLabel11;
            }
        }
    }
}
