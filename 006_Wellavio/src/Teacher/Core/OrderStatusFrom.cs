using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The one-key batch orders waiting for the dean.
    /// </summary>
    public class OrderStatusFrom
    {
        [JsonProperty("waited_list")]
        public List<OrderFormItem> WaitedList { get; set; }
    }
}
