/*
 * Checks start-up: the aids named by the stored SetOn are restored, the splash form hides itself
 * after about four seconds, and Exit removes the startup entry and disposes the form.
 */
using System.Diagnostics;
using System.Windows.Forms;
using RegistryCode;
using Xunit;

namespace norviTia.Tests
{
    public class StartTests : Aid
    {
        /// <summary>
        /// 1:1:3 means one cover per screen, the two target lines and both shutter aids, whose 2
        /// lines plus 4 square bars make 6.
        /// </summary>
        [Theory]
        [InlineData("1:1:3", 1, 2, 6)]
        [InlineData("0:0:0", 0, 0, 0)]
        public void RestoresTheSavedAids(string SetOn, int CoversPerScreen, int Lines, int Bars)
        {
            Reg.SetKey(Access, "SetOn", SetOn);
            Start();
            Assert.Equal(CoversPerScreen * Screen.AllScreens.Length, Open<frmColourCover>().Length);
            Assert.Equal(Lines, Open<frmCrossForm>().Length);
            Assert.Equal(Bars, Open<frmShutter>().Length);
            Assert.Equal(SetOn, Reg.GetKey(Access, "SetOn"));
        }

        [Fact]
        public void SplashHidesAfterFourSeconds()
        {
            frmSplash Splash = Start();
            Splash.Show();
            Assert.Equal("Licenced To: Northfield Learning", Splash.Controls["label2"].Text);
            Stopwatch Clock = Stopwatch.StartNew();
            // Pumps messages for up to six seconds so the splash timer can fire.
            while (Splash.Visible && Clock.ElapsedMilliseconds < 6000)
            {
                Application.DoEvents();
            }
            Assert.False(Splash.Visible);
            Assert.InRange(Clock.ElapsedMilliseconds, 3500, 6000);
        }

        [Fact]
        public void ExitRemovesTheRunEntryAndCloses()
        {
            // Adds the entry first so Exit has something to remove.
            AddToStartup.AddApplicationToStartup("soltaBex Accessibility", "norviTia.exe");
            frmSplash Splash = Start();
            Splash.Show();
            Click(Splash, "Exit");
            Assert.Equal("", Reg.GetKey(Run, "soltaBex Accessibility"));
            Assert.True(Splash.IsDisposed);
        }
    }
}
