/*
 * Writes one record and checks that the last line of the shared log ends with the three
 * tab-separated values.
 */
using System;
using System.IO;
using System.Linq;
using taltaVel.CeeWriter;
using Xunit;

namespace Tests
{
    public class L2RecordTouchPointInfoTests
    {
        [Fact]
        public void RecordTouchPointInfoAppendsALineWithTheThreeValues()
        {
            // The GUID ties the line to this run; the timestamp is unknown, so only the end of the
            // line is compared.
            var touchPoint = "Home Button " + Guid.NewGuid().ToString("N");
            L2RecordTouchPointInfo.RecordTouchPointInfo(touchPoint, "MainFrame", "Accessories");

            var logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TouchPointInfo.log");
            Assert.EndsWith("\t" + touchPoint + "\tMainFrame\tAccessories", File.ReadLines(logFile).Last());
        }
    }
}
