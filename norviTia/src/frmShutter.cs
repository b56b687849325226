namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One bar of the shutter lines or of the mouse square, kept around the cursor with a gap
    /// between it and the bar opposite.
    /// </summary>
    public class frmShutter : Form
    {
        private IContainer components = null;
        private Timer timFollow;
        private bool IsTop;
        private bool IsLeft;
        private bool IsVertical;
        private bool IsSquare;
        /// <summary>
        /// Space in pixels between opposite bars, centred on the cursor.
        /// </summary>
        public int Gap;
        /// <summary>
        /// Thickness of the bars, from which the square's top and bottom bars take their width.
        /// </summary>
        public int TempHeight;

        public frmShutter(bool Top, bool Left, bool Vertical, bool Square)
        {
            this.InitializeComponent();
            this.IsTop = Top;
            this.IsLeft = Left;
            this.IsVertical = Vertical;
            this.IsSquare = Square;
            string[] saSettings;
            RegistryCode.ShutterCode code = new RegistryCode.ShutterCode();
            code.getCurrentSettings(out _, out saSettings);
            // saSettings holds transparency, red, green, blue, width and gap.
            this.Opacity = (Convert.ToDouble(saSettings[0]) / 100.0) + 0.25;
            this.BackColor = Color.FromArgb(Convert.ToInt16(saSettings[1]), Convert.ToInt16(saSettings[2]), Convert.ToInt16(saSettings[3]));
            this.TempHeight = Convert.ToInt16(saSettings[4]);
            this.Gap = Convert.ToInt16(saSettings[5]);
            if (Vertical)
            {
                this.Width = this.TempHeight;
                this.Height = this.Gap;
            }
            else
            {
                this.Height = this.TempHeight;
            }
            this.timFollow_Tick(this, EventArgs.Empty);
        }

        /// <summary>
        /// WS_EX_LAYERED | WS_EX_TRANSPARENT: clicks pass through the bar to the windows below.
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

        private void timFollow_Tick(object sender, EventArgs e)
        {
            Point c = Cursor.Position;
            if (this.IsVertical)
            {
                // The left bar ends, and the right bar starts, half the gap from the cursor.
                this.Left = this.IsLeft ? c.X - (this.Gap / 2) - this.Width : c.X + (this.Gap / 2);
                this.Top = c.Y - (this.Gap / 2);
                return;
            }
            if (this.IsSquare)
            {
                this.Left = c.X - (this.Gap / 2) - this.TempHeight;
                this.Width = this.Gap + (2 * this.TempHeight);
            }
            else
            {
                Rectangle S = Screen.FromPoint(c).Bounds;
                this.Left = S.Left;
                this.Width = S.Width;
            }
            this.Top = this.IsTop ? c.Y - (this.Gap / 2) - this.Height : c.Y + (this.Gap / 2);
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
            this.timFollow = new Timer(this.components);
            base.SuspendLayout();
            this.timFollow.Enabled = true;
            this.timFollow.Interval = 10;
            this.timFollow.Tick += new EventHandler(this.timFollow_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(20, 20);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmShutter";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "frmShutter";
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
