/*
 * Checks that opening Mouse Square settings logs a bug report only for stored shutter settings the
 * square cannot take. Reports reads the log named by BUGREPORT_LOG, and each case compares only
 * the lines added after its own count.
 */
using System;
using System.IO;
using System.Linq;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    /// <summary>
    /// Needs the bug-report stand-in running and BUGREPORT_LOG naming its log, as run-tests.sh sets.
    /// </summary>
    public class BugReportTests : Aid
    {
        private static string[] Reports()
        {
            string Log = Environment.GetEnvironmentVariable("BUGREPORT_LOG");
            Assert.NotNull(Log);
            // A log that does not exist yet counts as no reports, so the first count is zero
            // rather than an error.
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        /// <summary>
        /// The cases differ only in the first field: 5 sends one report, the default 25 sends none.
        /// </summary>
        [Theory]
        [InlineData("5:255:0:0:20:20", 1)]
        [InlineData("25:255:0:0:20:20", 0)]
        public void SquareSettingsReportSavedSettingsTheyCannotApply(string ColourSet, int Sent)
        {
            Reg.SetKey(Shutter, "ColourSet", ColourSet);
            int Before = Reports().Length;
            frmSplash Splash = Start();
            Click(Splash, "Mouse Square");
            WithDialog<frmSquareSettings>(Splash, Settings => { }, "Mouse Square", "Settings");
            string[] New = Reports().Skip(Before).ToArray();
            Assert.Equal(Sent, New.Length);
            Assert.All(New, R => Assert.Equal("ixraVia\t1.0\tSquare Form - Tried to open settings but no shutters created", R));
        }
    }
}
