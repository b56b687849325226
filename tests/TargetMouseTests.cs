/*
 * Checks that Target Mouse opens a vertical and a horizontal line that follow the cursor across
 * its screen and are disposed when turned off, with SetOn tracking the state.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    public class TargetMouseTests : Aid
    {
        [Fact]
        public void LinesFollowTheCursorUntilTurnedOff()
        {
            frmSplash Splash = Start();
            Click(Splash, "Target Mouse");
            frmCrossForm[] Lines = Open<frmCrossForm>();
            // The lines are told apart by shape.
            frmCrossForm Vertical = Lines.Single(L => L.Height > L.Width);
            frmCrossForm Horizontal = Lines.Single(L => L.Width > L.Height);
            Assert.Equal("0:1:0", Reg.GetKey(Access, "SetOn"));

            Cursor.Position = new Point(300, 200);
            Tick(Vertical, "timFollow");
            Tick(Horizontal, "timFollow");
            Rectangle S = Screen.FromPoint(Cursor.Position).Bounds;
            // With the cursor at (300,200) the lines sit one pixel past it, at x 301 and y 201.
            Assert.Equal(new Rectangle(301, S.Top, Vertical.Width, S.Height), Vertical.Bounds);
            Assert.Equal(new Rectangle(S.Left, 201, S.Width, Horizontal.Height), Horizontal.Bounds);

            Click(Splash, "Target Mouse");
            Assert.True(Vertical.IsDisposed && Horizontal.IsDisposed);
            Assert.Equal("0:0:0", Reg.GetKey(Access, "SetOn"));
        }
    }
}
