/*
 * Defines the units that belong to the courses listed in the course catalogue, with a static list
 * that ties each unit to course 201 or 202 through its course id. The constructor stores the
 * module order and short name and derives a display alias from the short name. ModuleOrder and
 * Alias raise PropertyChanged only when their value really changes, so bound views refresh without
 * redundant notifications. Both properties are excluded from JSON, while the other public members
 * are still serialized.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Wellavio.Shared.Model.DB
{
    /// <summary>
    /// With OptOut, Json.NET serializes every public member unless it is marked JsonIgnore.
    /// ModuleOrder and Alias are marked that way, so they never reach or come from JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class SuperHomeworkUnit:HomeworkUnit,INotifyPropertyChanged
    {
        private int _moduleOrder;
        [JsonIgnore]
        public int ModuleOrder { get => _moduleOrder;
            set
            {
                if (_moduleOrder==value)
                    return;
                _moduleOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ModuleOrder)));
            } }

        private string _alias;

        [JsonIgnore]
        public string Alias
        {
            get => _alias;
            set
            {
                // The static string.Equals compares ordinally and accepts null on either side, so
                // assigning null to a null alias also raises nothing.
                if (string.Equals(_alias,value))
                    return;
                _alias = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Alias)));
            }
            
        }

        /// <summary>
        /// The base constructor receives only id, courseid, unitname and order. ShortName,
        /// ModuleOrder and Alias are set only in this body.
        /// </summary>
        public SuperHomeworkUnit(int id, int courseid, string shortName, string unitname,int moduleOrder, int order): base(id, courseid, unitname,order)
        {
            Id = id;
            CourseId = courseid;
            // This runs during construction, before any handler can subscribe, so PropertyChanged
            // is still null here and OnPropertyChanged does nothing.
            ModuleOrder = moduleOrder;
            UnitName = unitname;
            OrderNum = order;
            ShortName = shortName;
            // shortName must not be null, or IndexOf throws. If the string contains no 'u', the
            // branch is skipped and Alias stays null.
            var index = shortName.IndexOf('u');
            if (index >= 0)
            {
                // Inserts a hyphen before the first 'u' and then uppercases the result. For
                // example, "m1u2" becomes "m1-u2" and then "M1-U2", and "m10u1" becomes "M10-U1".
                Alias = shortName.Insert(index, "-").ToUpper();
            }
        }

        /// <summary>
        /// Course 201 has 24 units, two per module for modules 1 to 12, with OrderNum = (module −
        /// 1) × 2 + unit; for example, m3u2 gives 2 × 2 + 2 = 6. Course 202 repeats the pattern for
        /// modules 1 and 2 only. The object initializer sets the Has* flags after the constructor
        /// runs, and every entry here has all flags true except HasCd.
        /// </summary>
        public static readonly List<SuperHomeworkUnit> HomeworkUnitList = new List<SuperHomeworkUnit>
        {
            new SuperHomeworkUnit(1001,201,"m1u1","unit 1",1,1){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1002,201,"m1u2","unit 2",1,2){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1003,201,"m2u1","unit 1",2,3){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1004,201,"m2u2","unit 2",2,4){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1005,201,"m3u1","unit 1",3,5){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1006,201,"m3u2","unit 2",3,6){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1007,201,"m4u1","unit 1",4,7){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1008,201,"m4u2","unit 2",4,8){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1009,201,"m5u1","unit 1",5,9){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1010,201,"m5u2","unit 2",5,10){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1011,201,"m6u1","unit 1",6,11){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1012,201,"m6u2","unit 2",6,12){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1013,201,"m7u1","unit 1",7,13){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1014,201,"m7u2","unit 2",7,14){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1015,201,"m8u1","unit 1",8,15){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1016,201,"m8u2","unit 2",8,16){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1017,201,"m9u1","unit 1",9,17){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1018,201,"m9u2","unit 2",9,18){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1019,201,"m10u1","unit 1",10,19){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1020,201,"m10u2","unit 2",10,20){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1021,201,"m11u1","unit 1",11,21){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1022,201,"m11u2","unit 2",11,22){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1023,201,"m12u1","unit 1",12,23){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1024,201,"m12u2","unit 2",12,24){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},

            new SuperHomeworkUnit(1025,202,"m1u1","unit 1",1,1){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1026,202,"m1u2","unit 2",1,2){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1027,202,"m2u1","unit 1",2,3){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true},
            new SuperHomeworkUnit(1028,202,"m2u2","unit 2",2,4){HasWorkbook = true,HasDict=true,HasEbook = true,HasPreview = true,HasCd = false,HasTalkie = true}
        };

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising safe when no handler is attached.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
