/*
 * Shows a settings window that edits four shutter forms live and saves the values when it closes.
 * The constructor stores the shutters' window handles, loads the saved settings into the sliders
 * and colour preview, and sends a bug report if any step fails. Each slider handler and the colour
 * picker write straight to the shutters by looking them up from their handles, then clear Applied.
 * On closing, the form writes the slider values and preview colour back through
 * RegistryCode.ShutterCode, but only if a change was made.
 */
namespace norviTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSquareSettings : Form
    {
        private Button bnSelectColour;
        private IContainer components = null;
        /// <summary>
        /// Sent with Version as the application identity in any bug report this form raises.
        /// </summary>
        private const string Application = "ixraVia";
        private ColorDialog colorDialog1;
        /// <summary>
        /// Starts true and is cleared by every change handler; FormClosing saves only when it is
        /// false, so closing without changes writes nothing.
        /// </summary>
        private bool Applied = true;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label6;
        private PictureBox imgColour;
        /// <summary>
        /// Each shutter is reached later through Control.FromHandle and a cast to frmShutter, not
        /// through a kept reference.
        /// </summary>
        private IntPtr ShutterHandle1;
        private IntPtr ShutterHandle2;
        private IntPtr ShutterHandle3;
        private IntPtr ShutterHandle4;
        private TrackBar trkWidth;
        private TrackBar trkGap;
        private TrackBar trkStrength;
        private const string Version = "1.0";

        public frmSquareSettings(ref frmShutter Shutter1, ref frmShutter Shutter2, ref frmShutter Shutter3, ref frmShutter Shutter4)
        {
            this.InitializeComponent();
            try
            {
                RegistryCode.ShutterCode code;
                this.ShutterHandle1 = Shutter1.Handle;
                this.ShutterHandle2 = Shutter2.Handle;
                this.ShutterHandle3 = Shutter3.Handle;
                this.ShutterHandle4 = Shutter4.Handle;
                // The settings array is read by position: 0 strength, 1 to 3 red, green and blue,
                // 4 width, 5 gap.
                string[] saSettings = null;
                code = new RegistryCode.ShutterCode();
                code.getCurrentSettings(out _, out saSettings);
                // A value at or above the slider's Maximum is set to Maximum. A value of 60 for
                // strength, whose maximum is 50, loads as 50. A null array or non-numeric entry
                // throws here and goes to the catch.
                if (Convert.ToInt16(saSettings[0]) < this.trkStrength.Maximum)
                {
                    this.trkStrength.Value = Convert.ToInt16(saSettings[0]);
                }
                else
                {
                    this.trkStrength.Value = this.trkStrength.Maximum;
                }
                // Color.FromArgb throws for a component outside 0 to 255. Width and gap are then
                // left at their designer defaults.
                this.imgColour.BackColor = Color.FromArgb(Convert.ToInt16(saSettings[1]), Convert.ToInt16(saSettings[2]), Convert.ToInt16(saSettings[3]));
                if (Convert.ToInt16(saSettings[4]) < this.trkWidth.Maximum)
                {
                    this.trkWidth.Value = Convert.ToInt16(saSettings[4]);
                }
                else
                {
                    this.trkWidth.Value = this.trkWidth.Maximum;
                }
                if (Convert.ToInt16(saSettings[5]) < this.trkGap.Maximum)
                {
                    this.trkGap.Value = Convert.ToInt16(saSettings[5]);
                }
                else
                {
                    this.trkGap.Value = this.trkGap.Maximum;
                }
            }
            catch
            {
                // Reporting is best effort: any failure to build or call the client is swallowed,
                // so the form still opens.
                try
                {
                    BugReport.BugReportSoapClient client = new BugReport.BugReportSoapClient();
                    client.ReportError(Application, Version, "Square Form - Tried to open settings but no shutters created");
                }
                catch
                {
                }
            }
        }

        private void bnSelectColour_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only RGB is passed on, so any alpha from the dialog is dropped.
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

        private void frmSquareSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.Applied)
            {
                RegistryCode.ShutterCode code = new RegistryCode.ShutterCode();
                // The colour saved is read back from the preview box, which the constructor and
                // set_colour keep up to date.
                code.setCurrentSettings(this.trkStrength.Value, this.imgColour.BackColor.R, this.imgColour.BackColor.G, this.imgColour.BackColor.B, this.trkWidth.Value, this.trkGap.Value);
            }
        }

        /// <summary>
        /// Slider ranges set here bound the loaded values: strength 10 to 50, width 5 to 100, gap 0
        /// to 200.
        /// </summary>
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
            this.label2.Text = "Square Colour:";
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
            base.Name = "frmSquareSettings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Square Settings V1.0";
            base.FormClosing += new FormClosingEventHandler(this.frmSquareSettings_FormClosing);
            ((ISupportInitialize) this.trkGap).EndInit();
            ((ISupportInitialize) this.trkWidth).EndInit();
            ((ISupportInitialize) this.trkStrength).EndInit();
            ((ISupportInitialize) this.imgColour).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// All four shutters take the colour and opacity. Shutters 1 and 2 also take the width
        /// slider as Height and the gap slider as Gap, so choosing a colour reapplies those values.
        /// </summary>
        protected void set_colour(int Red, int Green, int Blue)
        {
            // Keeping the dialog's colour in step means it reopens showing the current choice.
            this.colorDialog1.Color = Color.FromArgb(Red, Green, Blue);
            this.imgColour.BackColor = this.colorDialog1.Color;
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).BackColor = Color.FromArgb(Red, Green, Blue);
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Height = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).BackColor = Color.FromArgb(Red, Green, Blue);
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Height = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).BackColor = Color.FromArgb(Red, Green, Blue);
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).BackColor = Color.FromArgb(Red, Green, Blue);
            // Marks unsaved changes so FormClosing writes them.
            this.Applied = false;
        }

        /// <summary>
        /// Shutters 1 and 2 take the width as Height and shutters 3 and 4 as Width. All four get
        /// TempHeight.
        /// </summary>
        private void trkWidth_Scroll(object sender, EventArgs e)
        {
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Height = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Height = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).Width = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).Width = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).TempHeight = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).TempHeight = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).TempHeight = this.trkWidth.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).TempHeight = this.trkWidth.Value;
            this.Applied = false;
        }

        /// <summary>
        /// Shutters 3 and 4 also take the gap as their Height, alongside Gap on all four.
        /// </summary>
        private void trkGap_Scroll(object sender, EventArgs e)
        {
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).Gap = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).Height = this.trkGap.Value;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).Height = this.trkGap.Value;
            this.Applied = false;
        }

        /// <summary>
        /// Opacity is strength / 100 + 0.25, so the 10 to 50 range maps to 0.35 to 0.75; a strength
        /// of 30 gives 0.55.
        /// </summary>
        private void trkStrength_Scroll(object sender, EventArgs e)
        {
            ((frmShutter) Control.FromHandle(this.ShutterHandle1)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle2)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle3)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            ((frmShutter) Control.FromHandle(this.ShutterHandle4)).Opacity = (this.trkStrength.Value / 100.0) + 0.25;
            this.Applied = false;
        }
    }
}
