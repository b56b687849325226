/*
 * Tests the registry helpers without any forms. Each settings class writes its default on first
 * read and reads back what it set, as colon-joined strings returned split into fields. Startup
 * entries keep the first path and tolerate removing nothing.
 */
using Microsoft.Win32;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    public class RegistryCodeTests : Aid
    {
        [Fact]
        public void SettingsWriteTheirDefaultOnFirstReadAndReadBackWhatWasSet()
        {
            string Current;
            string[] Split;
            ColourCoverCode Cover = new ColourCoverCode();
            // The first read finds no value, so it stores and returns the default.
            Cover.getCurrentSettings(out Current, out Split);
            Assert.Equal(new[] { "25", "255", "0", "0" }, Split);
            Assert.Equal("25:255:0:0", Reg.GetKey(Colour, "ColourSet"));
            // The four numbers are stored colon-joined, as 40:1:2:3.
            Cover.setCurrentSettings(40, 1, 2, 3);
            Cover.getCurrentSettings(out Current, out Split);
            Assert.Equal(new[] { "40", "1", "2", "3" }, Split);

            ShutterCode Bars = new ShutterCode();
            Bars.getCurrentSettings(out Current, out Split);
            // Shutter settings carry two more fields than the cover's, both defaulting to 20.
            Assert.Equal(new[] { "25", "255", "0", "0", "20", "20" }, Split);
            Assert.Equal("25:255:0:0:20:20", Reg.GetKey(Shutter, "ColourSet"));
            Bars.setCurrentSettings(30, 4, 5, 6, 7, 8);
            Bars.getCurrentSettings(out Current, out Split);
            Assert.Equal("30:4:5:6:7:8", Current);

            Access Aids = new Access();
            Aids.getCurrentSettings(out Current, out Split);
            // SetOn holds three flags, all off by default.
            Assert.Equal(new[] { "0", "0", "0" }, Split);
            Assert.Equal("0:0:0", Reg.GetKey(Access, "SetOn"));
            Aids.setCurrentSettings(1, 0, 3);
            Aids.getCurrentSettings(out Current, out Split);
            Assert.Equal(new[] { "1", "0", "3" }, Split);
        }

        [Fact]
        public void LocationIsEmptyUntilSet()
        {
            ColourCoverCode Cover = new ColourCoverCode();
            string[] Location;
            Cover.getLocationColourCover(out Location);
            // With nothing stored the location reads as an empty array, not null.
            Assert.Empty(Location);
            Registry.CurrentUser.CreateSubKey(Colour);
            Cover.setLocationColourCover(1, 2, 300, 400);
            Cover.getLocationColourCover(out Location);
            Assert.Equal(new[] { "1", "2", "300", "400" }, Location);
        }

        [Fact]
        public void KeysAndApplications()
        {
            const string Sub = "Software\\PrineVia\\Example\\Deep";
            // A missing key or value reads as an empty string rather than failing.
            Assert.Equal("", Reg.GetKey(Sub, "Key"));
            Reg.SetKey(Sub, "Other", "x");
            // Another value in the same key does not satisfy the read.
            Assert.Equal("", Reg.GetKey(Sub, "Key"));
            Reg.SetKey(Sub, "Key", "Value");
            Assert.Equal("Value", Reg.GetKey(Sub, "Key"));

            Assert.False(CheckApplication.ApplicationInstalled("ixraVia"));
            CheckApplication.RegisterApplication("ixraVia");
            Assert.True(CheckApplication.ApplicationInstalled("ixraVia"));
        }

        [Fact]
        public void StartupKeepsAnExistingPathAndRemovingAMissingEntryIsIgnored()
        {
            // Clears any entry left by an earlier run so the first add really creates it.
            AddToStartup.RemoveApplicationFromStartup("ixraVia");
            AddToStartup.AddApplicationToStartup("ixraVia", "/first/ixraVia.exe");
            AddToStartup.AddApplicationToStartup("ixraVia", "/second/ixraVia.exe");
            // The second add leaves the existing entry alone, so the first path stays.
            Assert.Equal("/first/ixraVia.exe", Reg.GetKey(Run, "ixraVia"));
            AddToStartup.RemoveApplicationFromStartup("ixraVia");
            Assert.Equal("", Reg.GetKey(Run, "ixraVia"));
            // Removing an entry that is already gone must not throw.
            AddToStartup.RemoveApplicationFromStartup("ixraVia");
        }
    }
}
