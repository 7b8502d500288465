/*
 * UnitCdItem loads one unit's audio track and its list of timed text items from an XML file using
 * XmlSerializer. After loading, it tidies the spacing in each item's Content before returning the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Wellavio.Shared.Model
{
    /// <summary>
    /// The XML root element must be named UnitCdItem for deserialization to match.
    /// </summary>
    [XmlRootAttribute("UnitCdItem")]
    public class UnitCdItem
    {
        public int UnitId { get; set; }
        public bool IsWorkbook { get; set; }
        public string AudioFile { get; set; }
        public List<CdTimedItem> CdItems { get; set; }


        /// <summary>
        /// Returns null only when the file does not exist. Any other read or XML error propagates
        /// to the caller.
        /// </summary>
        public static UnitCdItem GetUnitCdItemFromXml(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UnitCdItem));
            UnitCdItem ui = null;

            try
            {
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(file))
                {
                    ui = serializer.Deserialize(reader) as UnitCdItem;
                }
            }
            catch (FileNotFoundException)
            {
                return null;
            }

            if (ui.CdItems != null)
            {
                foreach (CdTimedItem m in ui.CdItems)
                {
                    // A single Replace only halves a run of spaces, so the loop repeats until none
                    // remain. For example, four spaces become two, then one.
                    while (m.Content != null && m.Content.IndexOf("  ") >= 0)
                    {
                        m.Content = m.Content.Replace("  ", " ");
                    }
                }
            }


            return ui;
        }
    }
    public class CdTimedItem
    {
        public double StartTime { get; set; }

        /// <summary>
        /// IsNullable makes a null value serialize as an explicit nil element instead of being left
        /// out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Title { get; set; } = string.Empty;

        [XmlElement(IsNullable = true)]
        public string Content { get; set; }
    }
}
