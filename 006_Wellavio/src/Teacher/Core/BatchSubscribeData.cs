using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The products chosen for one student, as sent to the server.
    /// </summary>
    public class BatchSubscribeData
    {
        public string student_id { get; set; }

        public List<string> codes { get; set; }
    }
}
