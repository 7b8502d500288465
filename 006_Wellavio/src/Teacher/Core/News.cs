using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The news history: handled class requests and subscription orders.
    /// </summary>
    public class News
    {
        [JsonProperty("class_info_list")]
        public List<ClassNews> ClassInfoList { get; set; } = new List<ClassNews>();

        [JsonProperty("orders_list")]
        public List<OrderNews> OrdersList { get; set; } = new List<OrderNews>();
    }
}
