/*
 * Covers two splash menu items. smartDox creates an empty sd.dox in the working directory when it
 * is missing and leaves an existing one as it is. Joystick Mouse runs a timer that keeps nudging
 * the cursor in the direction of a recent move until the cursor is moved back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace norviTia.Tests
{
    public class SmartDoxJoystickTests : Aid
    {
        [Fact]
        public void SmartDoxCreatesAnEmptyDocumentAndKeepsAnExistingOne()
        {
            string Before = Environment.CurrentDirectory;
            // A fresh temporary folder as working directory ensures no sd.dox exists yet; the old
            // directory is restored in finally.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                frmSplash Splash = Start();
                // Opening the document is the desktop's job, which Mono here cannot do.
                void Open()
                {
                    try { Click(Splash, "smartDox"); }
                    catch (Win32Exception) { }
                }
                Open();
                Assert.Equal("", File.ReadAllText("sd.dox"));
                File.WriteAllText("sd.dox", "notes");
                Open();
                Assert.Equal("notes", File.ReadAllText("sd.dox"));
            }
            finally
            {
                Environment.CurrentDirectory = Before;
            }
        }

        [Fact]
        public void JoystickMouseDriftsAfterAFlickAndStopsOnAFlickBack()
        {
            frmSplash Splash = Start();
            Timer Joystick = (Timer)Field(Splash, "timJoystick");
            Cursor.Position = new Point(500, 400);
            Click(Splash, "Joystick Mouse");
            Assert.True(Joystick.Enabled && Item(Splash, "Joystick Mouse").Checked);
            Tick(Splash, "timJoystick");
            Cursor.Position = new Point(515, 400);
            // After a 15 pixel move right, each tick carries the cursor a further 5 pixels: 520,
            // 525, 530.
            for (int i = 1; i <= 3; i++)
            {
                Tick(Splash, "timJoystick");
                Assert.Equal(new Point(515 + (5 * i), 400), Cursor.Position);
            }
            Cursor.Position = new Point(510, 400);
            Tick(Splash, "timJoystick");
            Tick(Splash, "timJoystick");
            // Moving back to 510 stops the drift, so two more ticks leave the cursor there.
            Assert.Equal(new Point(510, 400), Cursor.Position);
            Click(Splash, "Joystick Mouse");
            Assert.False(Joystick.Enabled || Item(Splash, "Joystick Mouse").Checked);
        }
    }
}
