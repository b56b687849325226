namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One line of the target mouse: a thin line across the screen through the cursor, vertical
    /// or horizontal.
    /// </summary>
    public class frmCrossForm : Form
    {
        private IContainer components = null;
        private Timer timFollow;
        private bool Vertical;

        public frmCrossForm(bool Vertical)
        {
            this.InitializeComponent();
            this.Vertical = Vertical;
            this.timFollow_Tick(this, EventArgs.Empty);
        }

        /// <summary>
        /// WS_EX_LAYERED | WS_EX_TRANSPARENT: clicks pass through the line to the windows below.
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

        /// <summary>
        /// The line stands one pixel right of, or below, the hotspot, so it never takes the click.
        /// </summary>
        private void timFollow_Tick(object sender, EventArgs e)
        {
            Point c = Cursor.Position;
            Rectangle S = Screen.FromPoint(c).Bounds;
            if (this.Vertical)
            {
                this.Bounds = new Rectangle(c.X + 1, S.Top, 2, S.Height);
            }
            else
            {
                this.Bounds = new Rectangle(S.Left, c.Y + 1, S.Width, 2);
            }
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
            this.BackColor = Color.Red;
            base.ClientSize = new Size(2, 2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmCrossForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "frmCrossForm";
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
