/*
 * Plain JSON shape for a talkie title: Id and Name bind by their C# names, while unit_id and
 * order_num map to UnitId and OrderNum.
 */
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class TalkieTitleModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        [JsonProperty(PropertyName ="unit_id")]
        public int UnitId { get; set; }
        [JsonProperty(PropertyName ="order_num")]
        public int OrderNum { get; set; }
    }
}
