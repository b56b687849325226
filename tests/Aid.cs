using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace norviTia.Tests
{
    /// <summary>
    /// Base of every test: fresh saved settings before, and no form left open after. The program
    /// is driven as a user drives it, through the menu that the tray icon and bnMenu carry.
    /// </summary>
    public abstract class Aid : IDisposable
    {
        protected const string Access = "Software\\PrineVia\\Access";
        protected const string Shutter = "Software\\PrineVia\\Shutter";
        protected const string Colour = "Software\\PrineVia\\ColourCover";
        protected const string Run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        private frmSplash Splash;

        protected Aid()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\PrineVia", false);
        }

        /// <summary>Starts the program's tray form, as Program.Main does before its message loop.</summary>
        protected frmSplash Start()
        {
            Splash = new frmSplash();
            return Splash;
        }

        public void Dispose()
        {
            if (Splash != null)
            {
                // Mono's NotifyIcon(IContainer) does not join the container, so the form's Dispose
                // leaves the icon up, and a visible icon hangs the test domain's unloading.
                ((NotifyIcon)Field(Splash, "soltaBexIcon")).Dispose();
                Splash.Dispose();
            }
            foreach (Form F in Application.OpenForms.Cast<Form>().ToArray())
            {
                F.Dispose();
            }
        }

        protected static ToolStripMenuItem Item(frmSplash Splash, params string[] Path)
        {
            ToolStripItemCollection Items = ((Button)Splash.Controls["bnMenu"]).ContextMenuStrip.Items;
            ToolStripMenuItem Found = null;
            foreach (string Text in Path)
            {
                Found = Items.OfType<ToolStripMenuItem>().Single(I => I.Text == Text);
                Items = Found.DropDownItems;
            }
            return Found;
        }

        protected static void Click(frmSplash Splash, params string[] Path)
        {
            Item(Splash, Path).PerformClick();
        }

        protected static T[] Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToArray();
        }

        protected static object Field(object Owner, string Name)
        {
            return Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Owner);
        }

        /// <summary>Raises one Tick of the owner's timer, as its interval running out does.</summary>
        protected static void Tick(object Owner, string TimerName)
        {
            typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field(Owner, TimerName), new object[] { EventArgs.Empty });
        }

        /// <summary>Moves a settings form's slider as the user does, raising its Scroll event.</summary>
        protected static void Slide(Form Settings, string TrackBarName, int Value)
        {
            TrackBar Bar = (TrackBar)Field(Settings, TrackBarName);
            Bar.Value = Value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Bar, new object[] { EventArgs.Empty });
        }

        /// <summary>What picking a colour in the settings form's colour dialog applies.</summary>
        protected static void PickColour(Form Settings, int Red, int Green, int Blue)
        {
            Settings.GetType().GetMethod("set_colour", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Settings, new object[] { Red, Green, Blue });
        }

        /// <summary>
        /// Clicks the menu item that opens a settings form with ShowDialog, runs Act on that form
        /// while it is open, then closes it; what Act throws is thrown here.
        /// </summary>
        protected static void WithDialog<T>(frmSplash Splash, Action<T> Act, params string[] Path) where T : Form
        {
            Exception Failure = null;
            bool Shown = false;
            Timer Wait = new Timer();
            Wait.Interval = 50;
            Wait.Tick += (s, e) =>
            {
                T Settings = Open<T>().FirstOrDefault();
                if (Settings != null && !Shown)
                {
                    Shown = true;
                    Wait.Stop();
                    try { Act(Settings); }
                    catch (Exception Ex) { Failure = Ex; }
                    Settings.Close();
                }
            };
            Wait.Start();
            Click(Splash, Path);
            Wait.Dispose();
            Assert.True(Shown);
            if (Failure != null)
            {
                ExceptionDispatchInfo.Capture(Failure).Throw();
            }
        }
    }
}
