/*
 * Drives the colour cover from the splash menu and checks how it looks and what it stores. Saved
 * colour and location apply when it turns on, and a first run stores the primary screen. The
 * settings dialog changes the cover live but saves only a changed value, on close. The tray menu
 * and settings dialogs pause its topmost timer.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    public class ColourCoverTests : Aid
    {
        [Fact]
        public void OnTakesTheStoredColourAndLocation()
        {
            // ColourSet is strength, then red, green and blue; a strength of 40 gives the 0.4
            // opacity checked below.
            Reg.SetKey(Colour, "ColourSet", "40:0:128:255");
            // ColourLocation is left:top:width:height and becomes the cover's bounds.
            Reg.SetKey(Colour, "ColourLocation", "10:20:300:200");
            Click(Start(), "Colour Cover");
            frmColourCover Cover = Open<frmColourCover>()[0];
            Assert.Equal(new Rectangle(10, 20, 300, 200), Cover.Bounds);
            Assert.Equal(Color.FromArgb(0, 128, 255).ToArgb(), Cover.BackColor.ToArgb());
            Assert.Equal(0.4, Cover.Opacity, 2);
            Assert.Equal("1:0:0", Reg.GetKey(Access, "SetOn"));
        }

        [Fact]
        public void FirstRunStoresTheScreenAndOffDisposesTheCovers()
        {
            frmSplash Splash = Start();
            Click(Splash, "Colour Cover");
            frmColourCover[] Covers = Open<frmColourCover>();
            Rectangle S = Screen.PrimaryScreen.Bounds;
            Assert.Equal(S.Left + ":" + S.Top + ":" + S.Width + ":" + S.Height, Reg.GetKey(Colour, "ColourLocation"));
            Assert.Equal(S, Covers[0].Bounds);
            Click(Splash, "Colour Cover");
            Assert.All(Covers, C => Assert.True(C.IsDisposed));
            Assert.Equal("0:0:0", Reg.GetKey(Access, "SetOn"));
        }

        [Fact]
        public void SettingsTurnTheCoverOnChangeItLiveAndSaveOnlyAChange()
        {
            frmSplash Splash = Start();
            // Opening Settings while the cover is off turns it on first.
            Click(Splash, "Colour Cover", "Settings");
            frmColourCover Cover = Open<frmColourCover>()[0];
            frmColourCoverSettings Settings = Open<frmColourCoverSettings>().Single();
            Assert.Equal("1:0:0", Reg.GetKey(Access, "SetOn"));
            Slide(Settings, "trkStrength", 40);
            PickColour(Settings, 0, 255, 0);
            Assert.Equal(0.4, Cover.Opacity, 2);
            Assert.Equal(Color.Lime.ToArgb(), Cover.BackColor.ToArgb());
            // The live changes are not saved yet: ColourSet still holds the default until the
            // dialog closes.
            Assert.Equal("25:255:0:0", Reg.GetKey(Colour, "ColourSet"));
            Settings.Close();
            Assert.Equal("40:0:255:0", Reg.GetKey(Colour, "ColourSet"));

            // A value stored before opening survives a close with no edits.
            Reg.SetKey(Colour, "ColourSet", "30:1:2:3");
            Click(Splash, "Colour Cover", "Settings");
            Open<frmColourCoverSettings>().Single().Close();
            Assert.Equal("30:1:2:3", Reg.GetKey(Colour, "ColourSet"));
        }

        [Fact]
        public void TrayMenuAndSettingsDialogsPauseTheCoverTimers()
        {
            frmSplash Splash = Start();
            Click(Splash, "Colour Cover");
            Timer CoverTimer = (Timer)Field(Open<frmColourCover>()[0], "timTopMost");
            ContextMenuStrip Menu = ((Button)Splash.Controls["bnMenu"]).ContextMenuStrip;
            Menu.Show(0, 0);
            Assert.False(CoverTimer.Enabled);
            Menu.Close();
            Assert.True(CoverTimer.Enabled);

            Menu.Show(0, 0);
            // The menu is closed inside the dialog, so the timer staying off there is due to the
            // dialog alone; it runs again once the dialog closes.
            WithDialog<frmShutterFormSettings>(Splash, S => { Menu.Close(); Assert.False(CoverTimer.Enabled); }, "Shutter Lines", "Settings");
            Assert.True(CoverTimer.Enabled);
        }
    }
}
