/*
 * Loads six saved values through ShutterCode into three sliders and a colour swatch. It keeps both
 * frmShutter bars it was given, so every change is pushed to each of them at once. Colour and
 * transparency take effect immediately; width sets Height and TempHeight, while gap only sets Gap,
 * which each bar's own timer applies when it next repositions. Any change clears Applied, and
 * closing writes all six values back only when it is clear. A failed load keeps the designer
 * defaults and attempts an error report.
 */
namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings of the shutter lines: transparency, colour, width and gap of the two bars, shown
    /// on them at once and saved when the form closes.
    /// </summary>
    public class frmShutterFormSettings : Form
    {
        private Button bnSelectColour;
        private IContainer components = null;
        private const string Application = "ixraVia";
        private ColorDialog colorDialog1;
        private bool Applied = true;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label6;
        private PictureBox imgColour;
        /// <summary>
        /// Both bars, in the order passed; each handler loops over all of them so the pair never
        /// differs.
        /// </summary>
        private frmShutter[] Shutters;
        private TrackBar trkWidth;
        private TrackBar trkGap;
        private TrackBar trkStrength;
        private const string Version = "1.0";

        public frmShutterFormSettings(ref frmShutter Shutter1, ref frmShutter Shutter2)
        {
            this.InitializeComponent();
            this.Shutters = new frmShutter[] { Shutter1, Shutter2 };
            try
            {
                string[] saSettings;
                RegistryCode.ShutterCode code = new RegistryCode.ShutterCode();
                code.getCurrentSettings(out _, out saSettings);
                // Transparency, red, green, blue, width, gap; a value too large for its slider
                // takes the slider's maximum, and any other bad value lands in the catch below.
                this.trkStrength.Value = Math.Min(Convert.ToInt16(saSettings[0]), this.trkStrength.Maximum);
                this.imgColour.BackColor = Color.FromArgb(Convert.ToInt16(saSettings[1]), Convert.ToInt16(saSettings[2]), Convert.ToInt16(saSettings[3]));
                // Width and gap are set after strength and colour, so a failure here keeps those
                // two loaded and leaves the later sliders at their defaults.
                this.trkWidth.Value = Math.Min(Convert.ToInt16(saSettings[4]), this.trkWidth.Maximum);
                // trkGap sets no Minimum, so it keeps the TrackBar default of 0; a saved gap of 0
                // loads and puts both bars against the cursor.
                this.trkGap.Value = Math.Min(Convert.ToInt16(saSettings[5]), this.trkGap.Maximum);
            }
            catch
            {
                // A failed report is dropped, so the form still opens without the service.
                try
                {
                    BugReport.BugReportSoapClient client = new BugReport.BugReportSoapClient();
                    client.ReportError(Application, Version, "Shutter Form - Tried to open settings but could not load the saved settings");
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

        private void frmShutterFormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written only after the user has changed something.
            if (!this.Applied)
            {
                RegistryCode.ShutterCode code = new RegistryCode.ShutterCode();
                // Same order as the constructor reads them: transparency, red, green, blue, width,
                // gap.
                code.setCurrentSettings(this.trkStrength.Value, this.imgColour.BackColor.R, this.imgColour.BackColor.G, this.imgColour.BackColor.B, this.trkWidth.Value, this.trkGap.Value);
            }
        }

        private void InitializeComponent()
        {
            label2 = new Label();
            imgColour = new PictureBox();
            bnSelectColour = new Button();
            trkGap = new TrackBar();
            label3 = new Label();
            trkWidth = new TrackBar();
            label1 = new Label();
            trkStrength = new TrackBar();
            label6 = new Label();
            colorDialog1 = new ColorDialog();
            ((ISupportInitialize) this.trkGap).BeginInit();
            ((ISupportInitialize) this.trkWidth).BeginInit();
            ((ISupportInitialize) this.trkStrength).BeginInit();
            ((ISupportInitialize) this.imgColour).BeginInit();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Shutter Colour:";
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
            this.trkGap.Location = new Point(80, 133);
            this.trkGap.Maximum = 200;
            this.trkGap.Name = "trkGap";
            this.trkGap.Size = new Size(226, 45);
            this.trkGap.TabIndex = 33;
            this.trkGap.TickFrequency = 2;
            this.trkGap.Value = 1;
            this.trkGap.Scroll += new EventHandler(this.trkGap_Scroll);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(44, 133);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Gap:";
            this.trkWidth.Location = new Point(80, 82);
            this.trkWidth.Maximum = 100;
            this.trkWidth.Minimum = 5;
            this.trkWidth.Name = "trkWidth";
            this.trkWidth.Size = new Size(226, 45);
            this.trkWidth.TabIndex = 30;
            this.trkWidth.TickFrequency = 2;
            this.trkWidth.Value = 5;
            this.trkWidth.Scroll += new EventHandler(this.trkWidth_Scroll);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(44, 82);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Width:";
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
            this.label6.Text = "Transparency:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(320, 169);
            base.Controls.Add(this.trkGap);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.trkWidth);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.trkStrength);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.bnSelectColour);
            base.Controls.Add(this.imgColour);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "frmShutterFormSettings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Shutter Settings V1.0";
            base.FormClosing += new FormClosingEventHandler(this.frmShutterFormSettings_FormClosing);
            ((ISupportInitialize) this.trkGap).EndInit();
            ((ISupportInitialize) this.trkWidth).EndInit();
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
            foreach (frmShutter S in this.Shutters)
            {
                S.BackColor = this.colorDialog1.Color;
            }
            this.Applied = false;
        }

        /// <summary>
        /// The width slider sets the thickness of both bars.
        /// </summary>
        private void trkWidth_Scroll(object sender, EventArgs e)
        {
            foreach (frmShutter S in this.Shutters)
            {
                S.Height = this.trkWidth.Value;
                S.TempHeight = this.trkWidth.Value;
            }
            this.Applied = false;
        }

        private void trkGap_Scroll(object sender, EventArgs e)
        {
            foreach (frmShutter S in this.Shutters)
            {
                // Gap moves nothing here; each bar's 10 ms timFollow tick uses it to place the
                // bar.
                S.Gap = this.trkGap.Value;
            }
            this.Applied = false;
        }

        /// <summary>
        /// Opacity is slider/100 + 0.25, as the bars read it from the saved settings.
        /// </summary>
        private void trkStrength_Scroll(object sender, EventArgs e)
        {
            foreach (frmShutter S in this.Shutters)
            {
                // Slider value 10 gives 0.35 and 50 gives 0.75, so the bars are never fainter than
                // an opacity of 0.35.
                S.Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            }
            this.Applied = false;
        }
    }
}
