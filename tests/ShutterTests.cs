/*
 * Tests the two shutter lines and the four-bar mouse square, which share the Shutter ColourSet and
 * the third SetOn field. Bars pulls the live bar forms out of the splash form. Follow moves the
 * cursor and ticks each bar's follow timer so positions can be checked at once. The tests trace
 * bar geometry, on and off states, and the settings dialogs.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    public class ShutterTests : Aid
    {
        private static frmShutter[] Bars(frmSplash Splash, bool Square)
        {
            // The square keeps its four bars in one array, in top, bottom, left, right order as
            // the bounds below show; the lines are two separate fields.
            return Square ? (frmShutter[])Field(Splash, "vRectangle") : new[] { (frmShutter)Field(Splash, "Shutter1"), (frmShutter)Field(Splash, "Shutter2") };
        }

        private static frmShutter[] Follow(frmShutter[] Bars, int X, int Y)
        {
            // Ticking the timers by hand makes the bars move to the new cursor now rather than on
            // their own schedule.
            Cursor.Position = new Point(X, Y);
            foreach (frmShutter Bar in Bars)
            {
                Tick(Bar, "timFollow");
            }
            return Bars;
        }

        [Fact]
        public void ShutterLinesStandAroundTheCursorAndShareTheSavedPlaceWithTheSquare()
        {
            // Strength 30, blue, line width 12 and gap 40.
            Reg.SetKey(Shutter, "ColourSet", "30:0:0:255:12:40");
            frmSplash Splash = Start();
            Click(Splash, "Shutter Lines");
            Assert.Equal("0:0:1", Reg.GetKey(Access, "SetOn"));
            frmShutter[] Lines = Follow(Bars(Splash, false), 400, 300);
            Rectangle S = Screen.FromPoint(Cursor.Position).Bounds;
            // With the cursor at y 300 and gap 40 the lines sit 20 either side: the upper one ends
            // at 280 so its top is 268, the lower starts at 320, and both span the screen.
            Assert.Equal(new Rectangle(S.Left, 268, S.Width, 12), Lines[0].Bounds);
            Assert.Equal(new Rectangle(S.Left, 320, S.Width, 12), Lines[1].Bounds);
            Assert.All(Lines, L => Assert.Equal(Color.Blue.ToArgb(), L.BackColor.ToArgb()));
            // Strength 30 gives 0.55 here and 40 gives 0.65 below, 0.25 above strength/100.
            Assert.All(Lines, L => Assert.Equal(0.55, L.Opacity, 2));

            Click(Splash, "Mouse Square");
            // The third SetOn field is 1 for lines, 2 for the square and 3 for both, so each aid
            // toggles independently of the other.
            Assert.Equal("0:0:3", Reg.GetKey(Access, "SetOn"));
            Click(Splash, "Shutter Lines");
            Assert.Equal("0:0:2", Reg.GetKey(Access, "SetOn"));
            Assert.All(Lines, L => Assert.True(L.IsDisposed));
            Click(Splash, "Shutter Lines");
            Assert.Equal("0:0:3", Reg.GetKey(Access, "SetOn"));
            Click(Splash, "Mouse Square");
            Click(Splash, "Shutter Lines");
            Assert.Equal("0:0:0", Reg.GetKey(Access, "SetOn"));
        }

        [Fact]
        public void MouseSquareFramesTheCursor()
        {
            Reg.SetKey(Shutter, "ColourSet", "25:255:0:0:10:30");
            frmSplash Splash = Start();
            Click(Splash, "Mouse Square");
            frmShutter[] Square = Follow(Bars(Splash, true), 400, 300);
            // Cursor (400,300), gap 30 and width 10: inner edges sit 15 from the cursor and outer
            // ones 25, giving a 50 wide top bar at y 275, a bottom bar at 315, and 30 tall side
            // bars at x 375 and 415.
            Assert.Equal(new Rectangle(375, 275, 50, 10), Square[0].Bounds);
            Assert.Equal(new Rectangle(375, 315, 50, 10), Square[1].Bounds);
            Assert.Equal(new Rectangle(375, 285, 10, 30), Square[2].Bounds);
            Assert.Equal(new Rectangle(415, 285, 10, 30), Square[3].Bounds);
            Assert.Equal("0:0:2", Reg.GetKey(Access, "SetOn"));
        }

        [Fact]
        public void ShutterSettingsChangeBothBarsLiveAndSaveOnlyAChange()
        {
            frmSplash Splash = Start();
            Click(Splash, "Shutter Lines");
            frmShutter[] Lines = Bars(Splash, false);
            WithDialog<frmShutterFormSettings>(Splash, Settings =>
            {
                Slide(Settings, "trkStrength", 40);
                Slide(Settings, "trkWidth", 30);
                Slide(Settings, "trkGap", 60);
                PickColour(Settings, 0, 255, 0);
                Assert.All(Lines, L => Assert.Equal(0.65, L.Opacity, 2));
                Assert.All(Lines, L => Assert.Equal(30, L.Height));
                Assert.All(Lines, L => Assert.Equal(30, L.TempHeight));
                Assert.All(Lines, L => Assert.Equal(60, L.Gap));
                Assert.All(Lines, L => Assert.Equal(Color.Lime.ToArgb(), L.BackColor.ToArgb()));
                // Live changes are not saved until the dialog closes.
                Assert.Equal("25:255:0:0:20:20", Reg.GetKey(Shutter, "ColourSet"));
            }, "Shutter Lines", "Settings");
            Assert.Equal("40:0:255:0:30:60", Reg.GetKey(Shutter, "ColourSet"));

            // An unchanged dialog leaves a pre-set value as it is.
            Reg.SetKey(Shutter, "ColourSet", "30:1:2:3:40:50");
            WithDialog<frmShutterFormSettings>(Splash, Settings => { }, "Shutter Lines", "Settings");
            Assert.Equal("30:1:2:3:40:50", Reg.GetKey(Shutter, "ColourSet"));
        }

        [Fact]
        public void SquareSettingsChangeAllFourBarsLiveAndSave()
        {
            frmSplash Splash = Start();
            Click(Splash, "Mouse Square");
            frmShutter[] Square = Bars(Splash, true);
            WithDialog<frmSquareSettings>(Splash, Settings =>
            {
                PickColour(Settings, 0, 255, 0);
                Assert.All(Square, B => Assert.Equal(Color.Lime.ToArgb(), B.BackColor.ToArgb()));
                Slide(Settings, "trkStrength", 40);
                Slide(Settings, "trkWidth", 30);
                Slide(Settings, "trkGap", 60);
                Assert.All(Square, B => Assert.Equal(0.65, B.Opacity, 2));
                Assert.All(Square, B => Assert.Equal(60, B.Gap));
                Assert.All(Square, B => Assert.Equal(30, B.TempHeight));
                // Top and bottom bars take the width as their height; side bars take the gap as
                // height and the width as width.
                Assert.Equal(new[] { 30, 30, 60, 60 }, Square.Select(B => B.Height));
                Assert.Equal(new[] { 30, 30 }, Square.Skip(2).Select(B => B.Width));
            }, "Mouse Square", "Settings");
            Assert.Equal("40:0:255:0:30:60", Reg.GetKey(Shutter, "ColourSet"));
        }

        [Theory]
        [InlineData("Shutter Lines")]
        [InlineData("Mouse Square")]
        public void SettingsAfterOnAndOffTurnTheAidBackOnAndWorkOnLiveBars(string Aid)
        {
            frmSplash Splash = Start();
            Click(Splash, Aid);
            // Turned on and off again before the dialog is opened.
            Click(Splash, Aid);
            bool Square = Aid == "Mouse Square";
            void Act(Form Settings)
            {
                Slide(Settings, "trkWidth", 30);
                Assert.All(Bars(Splash, Square), B => Assert.Equal(30, B.TempHeight));
            }
            if (Square)
            {
                WithDialog<frmSquareSettings>(Splash, Act, Aid, "Settings");
            }
            else
            {
                WithDialog<frmShutterFormSettings>(Splash, Act, Aid, "Settings");
            }
            // Opening settings turns the aid back on, and the width change must land on those live
            // bars rather than disposed ones.
            Assert.True(Item(Splash, Aid).Checked);
            Assert.All(Bars(Splash, Square), B => Assert.False(B.IsDisposed));
        }
    }
}
