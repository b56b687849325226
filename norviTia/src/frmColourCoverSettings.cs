/*
 * Loads strength and colour through ColourCoverCode into a slider and a colour swatch. It keeps
 * the live frmColourCover it was given, so each slider move or colour pick changes that cover at
 * once. Every change clears Applied, and closing writes the slider and swatch back through
 * setCurrentSettings only when it is clear. If loading fails, the controls keep their designer
 * defaults (strength 10) and an error report is attempted.
 */
namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings of the colour cover: strength and colour, shown on the cover at once and saved
    /// when the form closes.
    /// </summary>
    public class frmColourCoverSettings : Form
    {
        private Button bnSelectColour;
        private IContainer components = null;
        private const string Application = "ixraVia";
        private ColorDialog colorDialog1;
        /// <summary>
        /// True means nothing has changed since the form opened; it starts true so that merely
        /// opening and closing the form writes nothing.
        /// </summary>
        private bool Applied = true;
        private Label label2;
        private Label label6;
        private PictureBox imgColour;
        /// <summary>
        /// The ref parameter is copied here once, so this field keeps the cover that was passed
        /// even if the caller's variable is reassigned later.
        /// </summary>
        private frmColourCover Cover;
        private TrackBar trkStrength;
        private const string Version = "1.0";

        public frmColourCoverSettings(ref frmColourCover Cover)
        {
            this.InitializeComponent();
            this.Cover = Cover;
            try
            {
                string[] saSettings;
                RegistryCode.ColourCoverCode code = new RegistryCode.ColourCoverCode();
                code.getCurrentSettings(out _, out saSettings);
                // Strength, red, green, blue; a strength too large for the slider takes its
                // maximum, and any other bad value lands in the catch below.
                this.trkStrength.Value = Math.Min(Convert.ToInt16(saSettings[0]), this.trkStrength.Maximum);
                // Set after the slider, so a colour that fails to load leaves the loaded strength
                // in place.
                this.imgColour.BackColor = Color.FromArgb(Convert.ToInt16(saSettings[1]), Convert.ToInt16(saSettings[2]), Convert.ToInt16(saSettings[3]));
            }
            catch
            {
                // A failed report is dropped, so the form still opens without the service.
                try
                {
                    BugReport.BugReportSoapClient client = new BugReport.BugReportSoapClient();
                    client.ReportError(Application, Version, "Colour Cover Form - Tried to open settings but could not load the saved settings");
                }
                catch
                {
                }
            }
        }

        private void bnSelectColour_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog changes nothing and leaves Applied as it was.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.set_colour(this.colorDialog1.Color.R, this.colorDialog1.Color.G, this.colorDialog1.Color.B);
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

        private void frmColourCoverSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written only after the user has changed something.
            if (!this.Applied)
            {
                RegistryCode.ColourCoverCode code = new RegistryCode.ColourCoverCode();
                // The colour saved is the swatch's, which set_colour keeps equal to the cover's.
                code.setCurrentSettings(this.trkStrength.Value, this.imgColour.BackColor.R, this.imgColour.BackColor.G, this.imgColour.BackColor.B);
            }
        }

        private void InitializeComponent()
        {
            label2 = new Label();
            imgColour = new PictureBox();
            bnSelectColour = new Button();
            trkStrength = new TrackBar();
            label6 = new Label();
            colorDialog1 = new ColorDialog();
            ((ISupportInitialize) this.trkStrength).BeginInit();
            ((ISupportInitialize) this.imgColour).BeginInit();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Cover Colour:";
            this.imgColour.Location = new Point(88, 12);
            this.imgColour.Name = "imgColour";
            this.imgColour.Size = new Size(24, 25);
            this.imgColour.TabIndex = 26;
            this.imgColour.TabStop = false;
            this.bnSelectColour.Location = new Point(118, 12);
            this.bnSelectColour.Name = "bnSelectColour";
            this.bnSelectColour.Size = new Size(126, 23);
            this.bnSelectColour.TabIndex = 27;
            this.bnSelectColour.Text = "Select Colour From List";
            this.bnSelectColour.UseVisualStyleBackColor = true;
            this.bnSelectColour.Click += new EventHandler(this.bnSelectColour_Click);
            this.trkStrength.Location = new Point(80, 41);
            this.trkStrength.Maximum = 50;
            this.trkStrength.Minimum = 10;
            this.trkStrength.Name = "trkStrength";
            this.trkStrength.Size = new Size(226, 45);
            this.trkStrength.TabIndex = 31;
            this.trkStrength.TickFrequency = 2;
            this.trkStrength.Value = 10;
            this.trkStrength.Scroll += new EventHandler(this.trkStrength_Scroll);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(7, 41);
            this.label6.Name = "label6";
            this.label6.Size = new Size(75, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "Strength:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(320, 90);
            base.Controls.Add(this.trkStrength);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.bnSelectColour);
            base.Controls.Add(this.imgColour);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "frmColourCoverSettings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Colour Cover Settings V1.0";
            base.FormClosing += new FormClosingEventHandler(this.frmColourCoverSettings_FormClosing);
            ((ISupportInitialize) this.trkStrength).EndInit();
            ((ISupportInitialize) this.imgColour).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Routes the colour through colorDialog1, so the dialog next opens on the last colour
        /// chosen.
        /// </summary>
        protected void set_colour(int Red, int Green, int Blue)
        {
            this.colorDialog1.Color = Color.FromArgb(Red, Green, Blue);
            this.imgColour.BackColor = this.colorDialog1.Color;
            this.Cover.BackColor = this.colorDialog1.Color;
            this.Applied = false;
        }

        /// <summary>
        /// Opacity is slider/100, as the cover reads it from the saved settings.
        /// </summary>
        private void trkStrength_Scroll(object sender, EventArgs e)
        {
            // The slider range of 10 to 50 gives an opacity of 0.10 to 0.50; for example, 30 gives
            // 0.30.
            this.Cover.Opacity = this.trkStrength.Value / 100.0;
            this.Applied = false;
        }
    }
}
