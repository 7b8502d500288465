/*
 * Writes a temporary caption XML whose content has runs of spaces and parses it with
 * UnitCdItem.GetUnitCdItemFromXml. The test checks the unit id, that "Hello     there  you" comes
 * back as "Hello there you", and that a path with no file gives null rather than an exception.
 */
using System.IO;
using Wellavio.Shared.Model;
using Xunit;

namespace Wellavio.Tests
{
    // The CD player reads a unit's timed captions from its XML file.
    public class CdPlayTests
    {
        [Fact]
        public void CaptionsCollapseRunsOfSpacesAndAMissingFileGivesNull()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "<UnitCdItem><UnitId>3</UnitId><AudioFile>u3.mp3</AudioFile><CdItems>" +
                "<CdTimedItem><StartTime>1.5</StartTime><Title>Part A</Title><Content>Hello     there  you</Content></CdTimedItem>" +
                "</CdItems></UnitCdItem>");

            var unit = UnitCdItem.GetUnitCdItemFromXml(file);

            Assert.Equal(3, unit.UnitId);
            Assert.Equal("Hello there you", Assert.Single(unit.CdItems).Content);
            Assert.Null(UnitCdItem.GetUnitCdItemFromXml(file + ".missing"));
        }
    }
}
