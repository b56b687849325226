/*
 * Runs a borderless splash window that hides itself after a few seconds and leaves a tray icon
 * whose menu switches on-screen accessibility overlays on and off: per-screen colour covers, a
 * crosshair pair, shutter lines, a four-part mouse square, and a timer-driven joystick mode for
 * the cursor. The three-entry Split array is the shared state. The constructor loads it through
 * Access and replays the matching menu toggles, and each overlay toggle except the joystick
 * updates its entry and writes the whole array back through SetAccess. Settings items first force
 * their overlay on, then pause the colour cover timers around their dialogs, and DontChange stops
 * the menu's Closed handler from resuming them early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using RegistryCode;

namespace norviTia
{
    /// <summary>
    /// Acts both as the startup splash and as the owner of the overlay windows it creates; the
    /// overlays are kept in fields so a second click on the same menu item can dispose them.
    /// </summary>
    public class frmSplash : Form
    {
        /// <summary>
        /// Holds one colour cover per screen; it is rebuilt each time the cover is switched on, and
        /// emptied with its forms disposed when the cover is switched off.
        /// </summary>
        private List<frmColourCover> Cover;
        /// <summary>
        /// Holds the crosshair windows for Target Mouse; these are only valid while that item is
        /// checked, because switching it off disposes them without clearing the fields.
        /// </summary>
        private frmCrossForm Vertical;
        private frmCrossForm Horizontal;
        /// <summary>
        /// The Shutter Lines pair, which is passed by ref to the shutter settings dialog.
        /// </summary>
        private frmShutter Shutter1;
        private frmShutter Shutter2;
        /// <summary>
        /// Four shutter forms that together make the mouse square.
        /// </summary>
        private frmShutter[] vRectangle;
        /// <summary>
        /// Cursor position seen at the end of the last joystick tick; the 10-pixel dead zone is
        /// measured from it.
        /// </summary>
        private Point CurrentMouse;
        /// <summary>
        /// Joystick drift flags: index 0 is right, 1 left, 2 down, 3 up. The tick logic never sets
        /// both flags of one axis at once.
        /// </summary>
        private bool[] MouseMove;
        /// <summary>
        /// Persisted feature flags stored as digit strings: [0] is the colour cover (0/1), [1] is
        /// the target mouse (0/1), and [2] is a combined code where 0 is none, 1 shutter lines, 2
        /// mouse square and 3 both.
        /// </summary>
        private string[] Split;
        /// <summary>
        /// True while a modal settings dialog is open.
        /// </summary>
        private bool DontChange;

        public frmSplash()
        {
            Cover = new List<frmColourCover>();
            vRectangle = new frmShutter[4];
            CurrentMouse = new Point(0, 0);
            MouseMove = new bool[4];
            Split = new string[3];
            DontChange = false;

            //Initailise the form
            InitializeComponent();

            // Appends the licensee name to the label's designer text "Licenced To: ".
            label2.Text += "Northfield Learning";

            //Hide button
            bnMenu.Visible = false;



            // Replaces Split with the stored flags; the first out value is discarded.
            Access MyAccess = new Access();
            MyAccess.getCurrentSettings(out _, out Split);

            // Each matching toggle runs as if it had been clicked, so the menu checks and overlays
            // come back as they were; every toggle also calls SetAccess, which rewrites the same
            // values.
            if (Split[0] == "1") 
            {colourCoverToolStripMenuItem_Click(this, new EventArgs());}
            if (Split[1] == "1")
            {targetMouseToolStripMenuItem_Click(this, new EventArgs());}
            // Code 3 needs both branches. The shutter toggle leaves 3 untouched because it only
            // maps 0 to 1 and 2 to 3, and the square toggle then also leaves it, since it only
            // maps 0 to 2 and 1 to 3.
            if (Split[2] == "1" || Split[2] == "3")
            {shutterLinesToolStripMenuItem_Click(this, new EventArgs());}
            if (Split[2] == "2" || Split[2] == "3")
            {mouseSquareToolStripMenuItem_Click(this, new EventArgs());}

            
        }

        //Close
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the startup entry registered under the tray icon's text before closing.
            AddToStartup.RemoveApplicationFromStartup("soltaBex Accessibility");

            this.Close();
        }

        //End Form 1
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires once, 4000 ms after start per the designer setting. The timer stops itself,
            // the splash hides, and a balloon tip points the user to the tray menu with a 2000 ms
            // timeout.
            timer1.Enabled = false;
            this.Visible = false;
            soltaBexIcon.ShowBalloonTip(2000, "soltaBex", "Right-Click the Icon for Menu!", ToolTipIcon.Info);

        }

        //Settings()
        private void colourCoverSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the cover until at least one cover window exists. From off, one pass builds
            // them; if the item were checked with an empty list, the first pass would switch it
            // off and the second would rebuild it.
            while (Cover == null || Cover.Count == 0)
            {
              colourCoverToolStripMenuItem_Click(sender, e);
            }

            // Cover timers stay off after this handler; the settings form works by ref on the
            // first cover in the list.
            if(Cover != null){foreach(frmColourCover C in Cover)C.TimerOff();}
           
            
            frmColourCover f1 = Cover[0];
            frmColourCoverSettings f2 = new frmColourCoverSettings(ref f1);
            f2.Show();
        }
       
        //Settings()
        private void shutterLinesSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Makes sure the shutters exist before the dialog receives them by ref.
            while(!shutterLinesToolStripMenuItem1.Checked)
            {
                shutterLinesToolStripMenuItem_Click(sender, e);
            }
            frmShutterFormSettings f = new frmShutterFormSettings(ref Shutter1, ref Shutter2);
            if(Cover != null){foreach(frmColourCover C in Cover)C.TimerOff();}

            // Set around the modal dialog so IconMenu_Closed does not turn the cover timers back
            // on; they are resumed only after the dialog returns.
            DontChange = true;
            f.ShowDialog();
            DontChange = false;

            if (Cover != null) { foreach (frmColourCover C in Cover) C.TimerOn(); }
        }

        //ColourCover
        private void colourCoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An unchecked item means the covers are off, so this branch builds them; a checked
            // item means they are on, so the else branch disposes them.
            if (!colourCoverToolStripMenuItem1.Checked)
            {
                Cover.Clear();
                foreach(Screen S in Screen.AllScreens)
                {
                    frmColourCover Cover1 = new frmColourCover();
                    Cover1.SendToScreen(S);
                    Cover1.Show();
                    Cover.Add(Cover1);
                    // Only the primary screen's cover has a stored rectangle. When none exists
                    // yet, its current bounds are saved; otherwise the saved left, top, width and
                    // height strings are applied in that order. Covers on other screens simply
                    // fill their screen's bounds.
                    if(S == Screen.PrimaryScreen)
                    {
                        RegistryCode.ColourCoverCode Code = new RegistryCode.ColourCoverCode();
                        string[] us;
                        Code.getLocationColourCover(out us);
                        if (us.Length == 0)
                        { Code.setLocationColourCover(S.Bounds.Left, S.Bounds.Top, S.Bounds.Width, S.Bounds.Height); }
                        else
                        {
                            Cover1.Left = Convert.ToInt32(us[0]);
                            Cover1.Top = Convert.ToInt32(us[1]);
                            Cover1.Width = Convert.ToInt32(us[2]);
                            Cover1.Height = Convert.ToInt32(us[3]);
                        }
                    }
                    else
                    {
                        Cover1.Left = S.Bounds.Left;
                        Cover1.Top = S.Bounds.Top;
                        Cover1.Width = S.Bounds.Width;
                        Cover1.Height = S.Bounds.Height;
                    }
                }


                colourCoverToolStripMenuItem1.Checked = true;
                Split[0] = "1";


            }
            else
            {
                foreach (frmColourCover F in Cover)
                {
                    F.Dispose();
                }
                Cover.Clear();
                colourCoverToolStripMenuItem1.Checked = false;
                Split[0] = "0";


            }
            SetAccess();


        }

        /// <summary>
        /// Writes all three flags at once; each entry must parse as an integer, or Convert.ToInt32
        /// throws.
        /// </summary>
        private void SetAccess()
        {
            Access MyAccess = new Access();
            MyAccess.setCurrentSettings(Convert.ToInt32(Split[0]), Convert.ToInt32(Split[1]), Convert.ToInt32(Split[2]));

        }

        //TargetMouse
        private void targetMouseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!targetMouseToolStripMenuItem1.Checked)
            {
                // Fresh forms are made each time the feature is switched on, since the previous
                // pair was disposed when it was switched off.
                Vertical = new frmCrossForm(true);
                Horizontal = new frmCrossForm(false);
                Vertical.Show();
                Horizontal.Show();
                targetMouseToolStripMenuItem1.Checked = true;
                Split[1] = "1";



            }
            else
            {
                Vertical.Dispose();
                Horizontal.Dispose();
                targetMouseToolStripMenuItem1.Checked = false;
                Split[1] = "0";


            }
            SetAccess();
        }

       //ZoomMouse
        private void zoomMouseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        
        //ShutterLines
        private void shutterLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(!shutterLinesToolStripMenuItem1.Checked)
            {
                Shutter1 = new frmShutter(true, false, false, false);
                Shutter2 = new frmShutter(false, false, false, false);
                Shutter1.Show();
                Shutter2.Show();
                shutterLinesToolStripMenuItem1.Checked = true;
                // Adds shutter lines to the shared code: 0 becomes 1, and 2 (square only) becomes
                // 3 (both).
                if(Split[2] == "0")
                Split[2] = "1";
                else if(Split[2] == "2")
                Split[2] = "3";
            }
            else
            {
                Shutter1.Dispose();
                Shutter2.Dispose();
                shutterLinesToolStripMenuItem1.Checked = false;
                // Removes shutter lines from the code: 1 becomes 0, and 3 becomes 2.
                if (Split[2] == "1")
                    Split[2] = "0";
                else if (Split[2] == "3")
                    Split[2] = "2";
            }
            SetAccess();

        }

       //ColourReplace
        private void colourReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }



        //Zoom scrolling
        private void timZoom_Tick(object sender, EventArgs e)
        {
            
        }

        private void timColourReplace_Tick(object sender, EventArgs e)
        {

        }

        //soltaBex Website Opener
        private void soltaBexWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.studio.example/soltaBex/");
        }


        //JoystickMouse
        private void joystickMouseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Joystick mode is not stored in Split, so it is never restored at start.
            if (!joystickMouseToolStripMenuItem.Checked)
            {
                // Starting on the 500 ms pause makes the first tick take the cursor as its baseline.
                MouseMove = new bool[4];
                timJoystick.Interval = 500;
                timJoystick.Enabled = true;
                joystickMouseToolStripMenuItem.Checked = true;
            }
            else
            {
                timJoystick.Enabled = false;
                joystickMouseToolStripMenuItem.Checked = false;
            }
        }

        //Joystick
        private void timJoystick_Tick(object sender, EventArgs e)
        {
            // An interval of 500 marks a fresh start or a just-stopped drift. This tick takes the
            // cursor as the baseline and switches to 10 ms polling, so each stop costs one
            // half-second pause.
            if (timJoystick.Interval == 500)
            {
                CurrentMouse = new Point(Cursor.Position.X, Cursor.Position.Y);
                timJoystick.Interval = 10;
            }
            // A move of more than 10 px right of the last position starts a rightward drift when
            // the axis is idle, or stops a leftward drift; moving further in the drift direction
            // changes nothing. Example: the baseline X is 100 and the user moves to 112; since 112
            // > 110, flag 0 is set and the cursor is moved to 117.
            if (Cursor.Position.X > CurrentMouse.X + 10)
            {
                if (!MouseMove[0] && !MouseMove[1])
                {
                    MouseMove[0] = true;
                    MouseMove[1] = false;
                }
                else if (!MouseMove[0] && MouseMove[1])
                {
                    MouseMove[0] = false;
                    MouseMove[1] = false;
                    timJoystick.Interval = 500;
                }
            }

            else if (Cursor.Position.X < CurrentMouse.X - 10)
            {
                if (!MouseMove[0] && !MouseMove[1])
                {
                    MouseMove[0] = false;
                    MouseMove[1] = true;
                }

                else if (MouseMove[0] && !MouseMove[1])
                {
                    MouseMove[0] = false;
                    MouseMove[1] = false;
                    timJoystick.Interval = 500;
                }
            }

            // The vertical axis works the same way, with flag 2 for down and 3 for up,
            // independently of the horizontal axis, so diagonal drift is possible.
            if (Cursor.Position.Y > CurrentMouse.Y + 10)
            {
                if (!MouseMove[2] && !MouseMove[3])
                {
                    MouseMove[2] = true;
                    MouseMove[3] = false;
                }
                else if (!MouseMove[2] && MouseMove[3])
                {
                    MouseMove[2] = false;
                    MouseMove[3] = false;
                    timJoystick.Interval = 500;
                }
            }

            else if (Cursor.Position.Y < CurrentMouse.Y - 10)
            {
                if (!MouseMove[2] && !MouseMove[3])
                {
                    MouseMove[2] = false;
                    MouseMove[3] = true;
                }

                else if (MouseMove[2] && !MouseMove[3])
                {
                    MouseMove[2] = false;
                    MouseMove[3] = false;
                    timJoystick.Interval = 500;
                }
            }
            // Each set flag moves the cursor 5 px per 10 ms tick, nominally 500 px a second.
            if (MouseMove[0])
            {
                Cursor.Position = new Point(Cursor.Position.X + 5, Cursor.Position.Y);
            }
            if (MouseMove[1])
            {
                Cursor.Position = new Point(Cursor.Position.X - 5, Cursor.Position.Y);
            }
            if (MouseMove[2])
            {
                Cursor.Position = new Point(Cursor.Position.X, Cursor.Position.Y + 5);
            }
            if (MouseMove[3])
            {
                Cursor.Position = new Point(Cursor.Position.X, Cursor.Position.Y - 5);
            }
            // The baseline follows the drifted cursor, so without user input the next tick sees no
            // 10 px change and the drift keeps going at the same speed.
            CurrentMouse = new Point(Cursor.Position.X, Cursor.Position.Y);
        }



        private void mouseSquareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the four parts of the square; each part gets its own set of constructor
            // flags, passed as given.
            if (!mouseSquareToolStripMenuItem.Checked)
            {
                vRectangle[0] = new frmShutter(true, false, false, true);
                vRectangle[1] = new frmShutter(false, false, false, true);

                vRectangle[2] = new frmShutter(true, true, true, true);
                vRectangle[3] = new frmShutter(true, false, true, true);

                vRectangle[0].Show();
                vRectangle[1].Show();

                vRectangle[2].Show();
                vRectangle[3].Show();

                mouseSquareToolStripMenuItem.Checked = true;
                // Adds the square to the code: 0 becomes 2, and 1 becomes 3.
                if(Split[2] == "0")
                {Split[2] = "2";}
                else if(Split[2] == "1")
                    {Split[2] = "3";}
            }
            else
            {
                vRectangle[0].Dispose();
                vRectangle[1].Dispose();

                vRectangle[2].Dispose();
                vRectangle[3].Dispose();
                mouseSquareToolStripMenuItem.Checked = false;
                // Removes the square from the code: 2 becomes 0, and 3 becomes 1.
                if (Split[2] == "2")
                { Split[2] = "0"; }
                else if (Split[2] == "3")
                { Split[2] = "1"; }
            }
            SetAccess();
        }

        private void mouseSquareSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            while (!mouseSquareToolStripMenuItem.Checked)
            {
                mouseSquareToolStripMenuItem_Click(sender, e);
            }

            // All four array entries go to the dialog by ref, so it can replace them as well as
            // use them.
            frmSquareSettings f = new frmSquareSettings(ref vRectangle[0], ref vRectangle[1], ref vRectangle[2], ref vRectangle[3]);
            if (Cover != null) { foreach (frmColourCover C in Cover) C.TimerOff(); }

            DontChange = true;
            f.ShowDialog();
            DontChange = false;

            if (Cover != null) { foreach (frmColourCover C in Cover) C.TimerOn(); }
        }

        private void smartDoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates an empty sd.dox in the current working directory on first use, then opens it
            // through Process.Start.
            if (!File.Exists("sd.dox"))
            {
                StreamWriter SW = new StreamWriter("sd.dox");
                SW.Close();
            }

                Process.Start("sd.dox");
            
        }

        private void SoltaBexIcon_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void IconMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cover timers pause while the tray menu is open.
            if(Cover != null){foreach(frmColourCover C in Cover)C.TimerOff();}
        }

        private void IconMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Resumes the cover timers when the menu closes, unless a modal settings dialog is up.
            if (!DontChange)
            {
                if (Cover != null) { foreach (frmColourCover C in Cover) C.TimerOn(); }
            }
        }

        /// <summary>
        /// Holds the tray icon, the menu and the timers, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.soltaBexIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.iconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.soltaBexWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartDoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.colourCoverToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colourCoverSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetMouseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutterLinesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shutterLinesSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mouseSquareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mouseSquareSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joystickMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timZoom = new System.Windows.Forms.Timer(this.components);
            this.timColourReplace = new System.Windows.Forms.Timer(this.components);
            this.timJoystick = new System.Windows.Forms.Timer(this.components);
            this.bnMenu = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.iconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // soltaBexIcon
            // 
            this.soltaBexIcon.ContextMenuStrip = this.iconMenu;
            this.soltaBexIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("soltaBexIcon.Icon")));
            this.soltaBexIcon.Text = "soltaBex Accessibility";
            this.soltaBexIcon.Visible = true;
            this.soltaBexIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SoltaBexIcon_MouseClick);
            // 
            // iconMenu
            // 
            this.iconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.soltaBexWebsiteToolStripMenuItem,
            this.smartDoxToolStripMenuItem,
            this.toolStripSeparator2,
            this.colourCoverToolStripMenuItem1,
            this.targetMouseToolStripMenuItem1,
            this.shutterLinesToolStripMenuItem1,
            this.mouseSquareToolStripMenuItem,
            this.joystickMouseToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.iconMenu.Name = "iconMenu";
            this.iconMenu.Size = new System.Drawing.Size(181, 170);
            this.iconMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.IconMenu_Closed);
            this.iconMenu.Opening += new System.ComponentModel.CancelEventHandler(this.IconMenu_Opening);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // soltaBexWebsiteToolStripMenuItem
            // 
            this.soltaBexWebsiteToolStripMenuItem.Name = "soltaBexWebsiteToolStripMenuItem";
            this.soltaBexWebsiteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.soltaBexWebsiteToolStripMenuItem.Text = "soltaBex Website";
            this.soltaBexWebsiteToolStripMenuItem.Click += new System.EventHandler(this.soltaBexWebsiteToolStripMenuItem_Click);
            // 
            // smartDoxToolStripMenuItem
            // 
            this.smartDoxToolStripMenuItem.Name = "smartDoxToolStripMenuItem";
            this.smartDoxToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.smartDoxToolStripMenuItem.Text = "smartDox";
            this.smartDoxToolStripMenuItem.Click += new System.EventHandler(this.smartDoxToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // colourCoverToolStripMenuItem1
            // 
            this.colourCoverToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colourCoverSettingsToolStripMenuItem});
            this.colourCoverToolStripMenuItem1.Name = "colourCoverToolStripMenuItem1";
            this.colourCoverToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.colourCoverToolStripMenuItem1.Text = "Colour Cover";
            this.colourCoverToolStripMenuItem1.Click += new System.EventHandler(this.colourCoverToolStripMenuItem_Click);
            // 
            // colourCoverSettingsToolStripMenuItem
            // 
            this.colourCoverSettingsToolStripMenuItem.Name = "colourCoverSettingsToolStripMenuItem";
            this.colourCoverSettingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.colourCoverSettingsToolStripMenuItem.Text = "Settings";
            this.colourCoverSettingsToolStripMenuItem.Click += new System.EventHandler(this.colourCoverSettingsToolStripMenuItem_Click);
            // 
            // targetMouseToolStripMenuItem1
            // 
            this.targetMouseToolStripMenuItem1.Name = "targetMouseToolStripMenuItem1";
            this.targetMouseToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.targetMouseToolStripMenuItem1.Text = "Target Mouse";
            this.targetMouseToolStripMenuItem1.Click += new System.EventHandler(this.targetMouseToolStripMenuItem_Click);
            // 
            // shutterLinesToolStripMenuItem1
            // 
            this.shutterLinesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shutterLinesSettingsToolStripMenuItem});
            this.shutterLinesToolStripMenuItem1.Name = "shutterLinesToolStripMenuItem1";
            this.shutterLinesToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.shutterLinesToolStripMenuItem1.Text = "Shutter Lines";
            this.shutterLinesToolStripMenuItem1.Click += new System.EventHandler(this.shutterLinesToolStripMenuItem_Click);
            // 
            // shutterLinesSettingsToolStripMenuItem
            // 
            this.shutterLinesSettingsToolStripMenuItem.Name = "shutterLinesSettingsToolStripMenuItem";
            this.shutterLinesSettingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.shutterLinesSettingsToolStripMenuItem.Text = "Settings";
            this.shutterLinesSettingsToolStripMenuItem.Click += new System.EventHandler(this.shutterLinesSettingsToolStripMenuItem_Click);
            // 
            // mouseSquareToolStripMenuItem
            // 
            this.mouseSquareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mouseSquareSettingsToolStripMenuItem});
            this.mouseSquareToolStripMenuItem.Name = "mouseSquareToolStripMenuItem";
            this.mouseSquareToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mouseSquareToolStripMenuItem.Text = "Mouse Square";
            this.mouseSquareToolStripMenuItem.Click += new System.EventHandler(this.mouseSquareToolStripMenuItem_Click);
            // 
            // mouseSquareSettingsToolStripMenuItem
            // 
            this.mouseSquareSettingsToolStripMenuItem.Name = "mouseSquareSettingsToolStripMenuItem";
            this.mouseSquareSettingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.mouseSquareSettingsToolStripMenuItem.Text = "Settings";
            this.mouseSquareSettingsToolStripMenuItem.Click += new System.EventHandler(this.mouseSquareSettingsToolStripMenuItem_Click);
            // 
            // joystickMouseToolStripMenuItem
            // 
            this.joystickMouseToolStripMenuItem.Name = "joystickMouseToolStripMenuItem";
            this.joystickMouseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.joystickMouseToolStripMenuItem.Text = "Joystick Mouse";
            this.joystickMouseToolStripMenuItem.Click += new System.EventHandler(this.joystickMouseToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timZoom
            // 
            this.timZoom.Interval = 10;
            this.timZoom.Tick += new System.EventHandler(this.timZoom_Tick);
            // 
            // timColourReplace
            // 
            this.timColourReplace.Interval = 10;
            this.timColourReplace.Tick += new System.EventHandler(this.timColourReplace_Tick);
            // 
            // timJoystick
            // 
            this.timJoystick.Interval = 10;
            this.timJoystick.Tick += new System.EventHandler(this.timJoystick_Tick);
            // 
            // bnMenu
            // 
            this.bnMenu.BackgroundImage = global::norviTia.Properties.Resources.colourCoverTestIcon2;
            this.bnMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnMenu.ContextMenuStrip = this.iconMenu;
            this.bnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnMenu.Location = new System.Drawing.Point(0, 0);
            this.bnMenu.Name = "bnMenu";
            this.bnMenu.Size = new System.Drawing.Size(48, 48);
            this.bnMenu.TabIndex = 8;
            this.bnMenu.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(0, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(320, 83);
            this.label2.TabIndex = 10;
            this.label2.Text = "Licenced To: ";
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::norviTia.Properties.Resources.Accessibility;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnMenu);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            this.TopMost = true;
            this.iconMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Tray icon; its context menu is the same one attached to the hidden menu button.
        /// </summary>
        private System.Windows.Forms.NotifyIcon soltaBexIcon;
        private System.Windows.Forms.ContextMenuStrip iconMenu;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Splash timer, enabled at load with a 4000 ms interval.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timZoom;
        private System.Windows.Forms.Timer timColourReplace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem soltaBexWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Joystick polling timer; its Interval also serves as the state flag read in its Tick
        /// handler.
        /// </summary>
        private System.Windows.Forms.Timer timJoystick;
        private System.Windows.Forms.ToolStripMenuItem colourCoverToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem targetMouseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shutterLinesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem colourCoverSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutterLinesSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mouseSquareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mouseSquareSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smartDoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem joystickMouseToolStripMenuItem;
        private System.Windows.Forms.Button bnMenu;
        private System.Windows.Forms.Label label2;
    }
}
