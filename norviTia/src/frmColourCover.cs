/*
 * Shows a borderless, click-through window whose opacity and background colour are read once from
 * ColourCoverCode's saved settings when it is built. frmColourCoverSettings later changes those
 * same two properties on the live form. SendToScreen stretches it over one screen. A 100 ms timer,
 * started in InitializeComponent, keeps putting it back on top until TimerOff stops it, and
 * TimerOn resumes it.
 */
namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A tinted overlay over one screen, coloured and faded from the saved colour cover settings.
    /// </summary>
    public class frmColourCover : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Enabled in InitializeComponent, so re-raising starts before the constructor reads the
        /// settings.
        /// </summary>
        private Timer timTopMost;

        public frmColourCover()
        {
            this.InitializeComponent();
            string[] saSettings;
            RegistryCode.ColourCoverCode code = new RegistryCode.ColourCoverCode();
            code.getCurrentSettings(out _, out saSettings);
            // saSettings holds strength, red, green, blue; strength 25 gives an opacity of 0.25.
            this.Opacity = Convert.ToDouble(saSettings[0]) / 100.0;
            // No catch surrounds these reads, so a colour component outside 0 to 255 makes
            // Color.FromArgb throw out of the constructor.
            this.BackColor = Color.FromArgb(Convert.ToInt16(saSettings[1]), Convert.ToInt16(saSettings[2]), Convert.ToInt16(saSettings[3]));
        }

        /// <summary>
        /// WS_EX_LAYERED | WS_EX_TRANSPARENT: clicks pass through the cover to the windows below.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000 | 0x20;
                return cp;
            }
        }

        public void SendToScreen(Screen S)
        {
            // Uses Screen.Bounds rather than WorkingArea, so the taskbar area is tinted too.
            this.Bounds = S.Bounds;
        }

        public void TimerOff()
        {
            this.timTopMost.Enabled = false;
        }

        public void TimerOn()
        {
            this.timTopMost.Enabled = true;
        }

        private void timTopMost_Tick(object sender, EventArgs e)
        {
            // Other windows that became topmost since the last tick are covered again.
            this.TopMost = true;
            this.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timTopMost = new Timer(this.components);
            base.SuspendLayout();
            this.timTopMost.Enabled = true;
            this.timTopMost.Interval = 100;
            this.timTopMost.Tick += new EventHandler(this.timTopMost_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 262);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmColourCover";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "frmColourCover";
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
