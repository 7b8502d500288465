/*
 * WorkbookTitleItem groups the lists of words, titles, subtitles and intensify items for a
 * workbook. The lowercase property names are used directly as the JSON keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Wellavio.Shared.Model.DB;

namespace Wellavio.Shared.Model
{
    public class WorkbookTitleItem
    {
        public List<HomeworkWord> word { get; set; }
        public List<HomeworkWorkbookTitle> title { get; set; }
        public List<HomeworkWorkbookSubTitle> subtitle { get; set; }
        /// <summary>
        /// The two intensify lists are omitted from JSON when null, and an incoming JSON null
        /// leaves them unchanged.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<HomeworkIntensifyTitle> inten_title { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<HomeworkIntensifySubtitle> inten_sub { get; set; }
    }
}
