/*
 * Holds one workbook subtitle entry that is both a SQLite row and a Json.NET object read from
 * snake_case keys. Raw label ids (Label11 through Label41) arrive as integers, and each SLabelNN
 * getter turns its id into text through HomeworkWorkbookLabel.WorkbookLabelList and caches the
 * result. SLabel1 and SLabel2 then join up to three of those texts with underscores, while SLabel3
 * and SLabel4 pass a single one through. The label list must be filled before any SLabel getter is
 * first read, because a lookup that finds nothing caches an empty string for good. Properties
 * marked Ignore stay out of the SQLite table.
 */
namespace Wellavio.Shared.Model.DB
{
    using Newtonsoft.Json;
    using SQLite;
    using System.Linq;
    /// <summary>
    /// OptOut makes Json.NET include every public property unless it carries JsonIgnore, so
    /// properties without JsonProperty are matched by their own names.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class HomeworkWorkbookSubTitle
    {
        /// <summary>
        /// There is no AutoIncrement here, so the Id value has to come from the incoming data or
        /// from code.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// CourseId is skipped by JSON in both directions, so it is only set in code.
        /// </summary>
        [JsonIgnore]
        public int CourseId { get; set; }

        [JsonProperty("title_id")]
        public int TitleId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        public string Answer { get; set; }

        public float Value { get; set; }

        [JsonProperty("time_limit")]
        public int Time { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Image { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Audio { get; set; }

        [JsonProperty("order_num")]
        public int Order { get; set; }

        /// <summary>
        /// Backing field for Thumb; the accessors below put a fixed fallback file name in place of
        /// null or empty values.
        /// </summary>
        private string _thumb;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Thumb
        {
            // Returns the fallback name when nothing is stored, so readers never get null or
            // empty, and NullValueHandling.Ignore therefore never drops Thumb from output.
            get
            {
                if (!string.IsNullOrEmpty(_thumb))
                {
                    return _thumb;
                }
                else
                {
                    return "iconXiti.png";
                }
            }
            // Stores the new value, then replaces a null or empty result with the fallback, so
            // assigning null or an empty string leaves the field holding the fallback name.
            set
            {
                if (value != _thumb)
                {
                    _thumb = value;
                }

                if (string.IsNullOrEmpty(_thumb))
                {
                    _thumb = "iconXiti.png";
                }
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        /// <summary>
        /// Label ids are grouped by first digit: 11 to 13 feed SLabel1, 21 to 23 feed SLabel2, 31
        /// feeds SLabel3 and 41 feeds SLabel4.
        /// </summary>
        [JsonProperty("label_id11", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int Label11 { get; set; }

        /// <summary>
        /// SubtitleType and Label11 are virtual, as are SLabel11 and its protected cache field, so
        /// a subclass can replace them.
        /// </summary>
        [JsonProperty("subtitle_type", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int SubtitleType { get; set; }

        [JsonProperty("label_id12", NullValueHandling = NullValueHandling.Ignore)]
        public int Label12 { get; set; }

        [JsonProperty("label_id13", NullValueHandling = NullValueHandling.Ignore)]
        public int Label13 { get; set; }

        [JsonProperty("label_id21", NullValueHandling = NullValueHandling.Ignore)]
        public int Label21 { get; set; }

        [JsonProperty("label_id22", NullValueHandling = NullValueHandling.Ignore)]
        public int Label22 { get; set; }

        [JsonProperty("label_id23", NullValueHandling = NullValueHandling.Ignore)]
        public int Label23 { get; set; }

        [JsonProperty("label_id31", NullValueHandling = NullValueHandling.Ignore)]
        public int Label31 { get; set; }

        [JsonProperty("label_id41", NullValueHandling = NullValueHandling.Ignore)]
        public int Label41 { get; set; }


        [Ignore]
        public string SLabel { get; set; } = null;

        /// <summary>
        /// Null means not yet looked up; after the first read it holds the resolved text or an
        /// empty string.
        /// </summary>
        protected string _sLabel11;
        [Ignore]
        public virtual string SLabel11
        {
            // Takes the Label text of the first list entry whose Id equals Label11, or an empty
            // string when none matches. The result is cached, so later changes to Label11 or to
            // the list are not seen. Example: Label11 = 5 with an entry whose Id is 5 yields that
            // entry's text; with no such entry it yields an empty string.
            get
            {
                if (_sLabel11 == null)
                {
                    _sLabel11 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label11) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel11;
            }
        }

        /// <summary>
        /// SLabel12 through SLabel41 repeat the SLabel11 lookup for their own id, each with its own
        /// cache field.
        /// </summary>
        private string _sLabel12;
        [Ignore]
        public string SLabel12
        {
            get
            {
                if (_sLabel12 == null)
                {
                    _sLabel12 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label12) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel12;
            }
        }

        private string _sLabel13;
        [Ignore]
        public string SLabel13
        {
            get
            {
                if (_sLabel13 == null)
                {
                    _sLabel13 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label13) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel13;
            }
        }


        private string _sLabel21;
        [Ignore]
        public string SLabel21
        {
            get
            {
                if (_sLabel21 == null)
                {
                    _sLabel21 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label21) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel21;
            }
        }

        private string _sLabel22;
        [Ignore]
        public string SLabel22
        {
            get
            {
                if (_sLabel22 == null)
                {
                    _sLabel22 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label22) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel22;
            }
        }

        private string _sLabel23;
        [Ignore]
        public string SLabel23
        {
            get
            {
                if (_sLabel23 == null)
                {
                    _sLabel23 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label23) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel23;
            }
        }

        private string _sLabel31;
        [Ignore]
        public string SLabel31
        {
            get
            {
                if (_sLabel31 == null)
                {
                    _sLabel31 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label31) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel31;
            }
        }

        private string _sLabel41;
        [Ignore]
        public string SLabel41
        {
            get
            {
                if (_sLabel41 == null)
                {
                    _sLabel41 = HomeworkWorkbookLabel.WorkbookLabelList.FirstOrDefault(x => x.Id == Label41) is HomeworkWorkbookLabel label ? label.Label : string.Empty;
                }
                return _sLabel41;
            }
        }

        /// <summary>
        /// Caches the joined text; because the check is IsNullOrEmpty, an empty result is rebuilt
        /// on every read from the already cached parts.
        /// </summary>
        private string _sLabel1;
        [Ignore]
        public string SLabel1
        {
            // Builds first_second_third from SLabel11, SLabel12 and SLabel13, stopping at the
            // first empty part: texts A, B, C give A_B_C; texts A, empty, C give just A; an empty
            // SLabel11 gives an empty string whatever follows.
            get
            {
                if (string.IsNullOrEmpty(_sLabel1))
                {
                    if (string.IsNullOrEmpty(SLabel11))
                    {
                        _sLabel1 = string.Empty;
                    }
                    else
                    {
                        _sLabel1 = SLabel11;
                        if (!string.IsNullOrEmpty(SLabel12))
                        {
                            _sLabel1 += "_" + SLabel12;
                            if (!string.IsNullOrEmpty(SLabel13))
                            {
                                _sLabel1 += "_" + SLabel13;
                            }
                        }
                    }
                }
                return _sLabel1;
            }
        }

        private string _sLabel2;
        [Ignore]
        public string SLabel2
        {
            // Same chaining as SLabel1 over SLabel21, SLabel22 and SLabel23; for example texts X
            // and Y with an empty third give X_Y.
            get
            {
                if (string.IsNullOrEmpty(_sLabel2))
                {
                    if (string.IsNullOrEmpty(SLabel21))
                    {
                        _sLabel2 = string.Empty;
                    }
                    else
                    {
                        _sLabel2 = SLabel21;
                        if (!string.IsNullOrEmpty(SLabel22))
                        {
                            _sLabel2 += "_" + SLabel22;
                            if (!string.IsNullOrEmpty(SLabel23))
                            {
                                _sLabel2 += "_" + SLabel23;
                            }
                        }
                    }
                }
                return _sLabel2;
            }
        }

        private string _sLabel3;
        [Ignore]
        public string SLabel3
        {
            // Only one part exists here, so the result is SLabel31 itself, or empty when that
            // lookup found nothing.
            get
            {
                if (string.IsNullOrEmpty(_sLabel3))
                {
                    if (string.IsNullOrEmpty(SLabel31))
                    {
                        _sLabel3 = string.Empty;
                    }
                    else
                    {
                        _sLabel3 = SLabel31;
                    }
                }
                return _sLabel3;
            }
        }

        private string _sLabel4;
        [Ignore]
        public string SLabel4
        {
            // Likewise passes SLabel41 through unchanged, with no underscore joining.
            get
            {
                if (string.IsNullOrEmpty(_sLabel4))
                {
                    if (string.IsNullOrEmpty(SLabel41))
                    {
                        _sLabel4 = string.Empty;
                    }
                    else
                    {
                        _sLabel4 = SLabel41;
                    }
                }
                return _sLabel4;
            }
        }
    }
}
