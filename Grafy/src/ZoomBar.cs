/*
 * Holds a zoom percentage in a TrackBar, shows it in a small text box, and has minus and plus
 * buttons that step by the tick frequency. The TrackBar is the only store of the value. The Value
 * and ValueFloat setters, both buttons, Return in the text box and leaving the text box all write
 * trackBar.Value. trackBar_ValueChanged then rewrites the text with a percent sign and raises
 * ValueChanged. The fields minimum and maximum mirror the TrackBar limits and are checked before
 * each write, so no caller hands the TrackBar an out-of-range value.
 */
namespace Grafy
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Zoom control in percent, where 100 means factor 1.0.
    /// </summary>
    public class ZoomBar : UserControl
    {
        /// <summary>
        /// Must match the trackBar limits set in InitializeComponent.
        /// </summary>
        private int maximum = 300;
        /// <summary>
        /// Lower bound for every clamp in this class; the Minimum setter keeps it between 1 and
        /// 100.
        /// </summary>
        private int minimum = 10;
        private System.ComponentModel.IContainer components;
        private TrackBar trackBar;
        private Button PlusButton;
        private Button MinusButton;
        private TextBox zoomTextBox;

        /// <summary>
        /// Raised from trackBar_ValueChanged after the text box is rewritten, so handlers see Value
        /// and the displayed text in agreement.
        /// </summary>
        public event EventHandler ValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The TrackBar starts at 100 with range 10 to 300 and TickFrequency 29, which is what
        /// spocitejTickFrequency gives for the field defaults. MaxLength 4 fits "300%".
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.PlusButton = new System.Windows.Forms.Button();
            this.MinusButton = new System.Windows.Forms.Button();
            this.zoomTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.BackColor = System.Drawing.SystemColors.Control;
            this.trackBar.Location = new System.Drawing.Point(53, 1);
            this.trackBar.Maximum = 300;
            this.trackBar.Minimum = 10;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(110, 16);
            this.trackBar.TabIndex = 3;
            this.trackBar.TickFrequency = 29;
            this.trackBar.Value = 100;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // PlusButton
            // 
            this.PlusButton.Image = global::Grafy.Properties.Resources.plusBtn;
            this.PlusButton.Location = new System.Drawing.Point(162, 0);
            this.PlusButton.Name = "PlusButton";
            this.PlusButton.Size = new System.Drawing.Size(18, 18);
            this.PlusButton.TabIndex = 2;
            this.PlusButton.UseVisualStyleBackColor = true;
            this.PlusButton.Click += new System.EventHandler(this.PlusButton_Click);
            // 
            // MinusButton
            // 
            this.MinusButton.Image = global::Grafy.Properties.Resources.minusBtn;
            this.MinusButton.Location = new System.Drawing.Point(36, 0);
            this.MinusButton.Name = "MinusButton";
            this.MinusButton.Size = new System.Drawing.Size(18, 18);
            this.MinusButton.TabIndex = 1;
            this.MinusButton.UseVisualStyleBackColor = true;
            this.MinusButton.Click += new System.EventHandler(this.MinusButton_Click);
            // 
            // zoomTextBox
            // 
            this.zoomTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.zoomTextBox.Location = new System.Drawing.Point(3, 1);
            this.zoomTextBox.MaxLength = 4;
            this.zoomTextBox.Name = "zoomTextBox";
            this.zoomTextBox.Size = new System.Drawing.Size(30, 17);
            this.zoomTextBox.TabIndex = 0;
            this.zoomTextBox.Text = "100%";
            this.zoomTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zoomTextBox.WordWrap = false;
            this.zoomTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoomTextBox_KeyDown);
            this.zoomTextBox.Leave += new System.EventHandler(this.zoomTextBox_Leave);
            this.zoomTextBox.Enter += new System.EventHandler(this.zoomTextBox_Enter);
            // 
            // ZoomBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.zoomTextBox);
            this.Controls.Add(this.MinusButton);
            this.Controls.Add(this.PlusButton);
            this.Controls.Add(this.trackBar);
            this.Name = "ZoomBar";
            this.Size = new System.Drawing.Size(180, 18);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public int Maximum
        {
            get { return maximum; }
            set 
            {
                // Values of 100 or below, or not above minimum, are ignored, so 100 percent stays
                // in range.
                if (value > 100 && value > minimum){
                    maximum = value;
                    trackBar.Maximum = value;
                    // The tick frequency is recomputed because it depends on the range and is also
                    // the button step. For example, Maximum 500 with minimum 10 gives 49.
                    trackBar.TickFrequency = this.spocitejTickFrequency();
                }
            }
        }
        public int Minimum
        {
            get { return minimum; }
            set
            {
                // Accepted only between 1 and 100; other values are ignored.
                if (value > 0 && value <= 100)
                {
                    // Minimum is at most 100 and an accepted Maximum is above 100, so minimum
                    // stays below maximum whichever setter runs last.
                    minimum = value;
                    trackBar.Minimum = value;
                    trackBar.TickFrequency = this.spocitejTickFrequency();
                }
            }
        }
        /// <summary>
        /// Out-of-range values are clamped, since TrackBar throws on them.
        /// </summary>
        public int Value
        {
            get { return trackBar.Value; }
            set
            {
                if (value >= minimum && value <= maximum)
                    trackBar.Value = value;
                else
                {
                    // With limits 10 to 300, an input of 5 becomes 10 and 400 becomes 300.
                    if(value < minimum)
                        trackBar.Value = minimum;
                    else
                        if(value > maximum)
                            trackBar.Value = maximum;
                }
            }
        }
        public float ValueFloat
        {
            // Percent to factor, e.g. 150 gives 1.5 and 10 gives 0.1.
            get { return (float)trackBar.Value / 100; }
            set
            {
                // Truncates, e.g. 1.5 gives 150 and 0.999 gives 99.
                int val = (int)(value*100);
                if (val >= minimum && val <= maximum)
                    trackBar.Value = val;
                else
                {
                    if (val < minimum)
                        trackBar.Value = minimum;
                    else
                        if (val > maximum)
                            trackBar.Value = maximum;
                }
            }
        }

        /// <summary>
        /// True while the percent box has focus.
        /// </summary>
        public Boolean AktivniTextBox { get { return zoomTextBox.Focused; } }

        public ZoomBar()
        {
            InitializeComponent();
        }

        private void zoomTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Top-row digits pass only with Shift held; keypad digits pass always.
            bool povolenaKlavesa = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && e.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) ||
                                        (e.KeyCode == Keys.C && e.Control) || (e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.A && e.Control) ||
                                        (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Home || e.KeyCode == Keys.End) ||
                                        e.KeyCode == Keys.Return;

            if (!povolenaKlavesa)
            {
                // Setting both flags keeps the rejected character out of the text box, and the
                // early return skips base.OnKeyDown.
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else
            {
                int val;
                // Setting trackBar.Value raises trackBar_ValueChanged, which writes the text with
                // % and raises ValueChanged.
                if (e.KeyCode == Keys.Return && int.TryParse(zoomTextBox.Text, out val) && val != trackBar.Value)
                {
                    // Text that still holds the percent sign fails TryParse and is left unapplied.
                    // So is a number equal to the current value.
                    if (val >= minimum && val <= maximum)
                        trackBar.Value = val;
                    else
                    {
                        if (val < minimum)
                            trackBar.Value = minimum;
                        else
                            if (val > maximum)
                                trackBar.Value = maximum;
                    }
                }
            }

            // Passes the key on to this control's own KeyDown subscribers.
            base.OnKeyDown(e);
        }

        private int spocitejTickFrequency()
        {
            // A tenth of the range, also the step of the plus and minus buttons, e.g. 10 to 300
            // gives 29. A range under 10 gives 0.
            return (maximum - minimum) / 10;
        }

        /// <summary>
        /// Steps down by the tick frequency. With the defaults, 100 goes to 71 and 30 goes to 10
        /// rather than 1.
        /// </summary>
        private void MinusButton_Click(object sender, EventArgs e)
        {
            // Clamped so the TrackBar never gets a value below its minimum.
            trackBar.Value = Math.Max(trackBar.Value - trackBar.TickFrequency, minimum);
        }

        /// <summary>
        /// Steps up, stopping at maximum. With the defaults, 290 goes to 300. When the tick
        /// frequency is 0, both buttons leave the value as it is.
        /// </summary>
        private void PlusButton_Click(object sender, EventArgs e)
        {
            trackBar.Value = Math.Min(trackBar.Value + trackBar.TickFrequency, maximum);
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            zoomTextBox.Text = trackBar.Value.ToString() + "%";
            this.OnValueChanged(EventArgs.Empty);
        }
        protected virtual void OnValueChanged(EventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        private void zoomTextBox_Enter(object sender, EventArgs e)
        {
            // Shows the bare number while editing; leaving puts the % back.
            zoomTextBox.Text = trackBar.Value.ToString();
        }

        private void zoomTextBox_Leave(object sender, EventArgs e)
        {
            int val;
            // Text that parses to another value moves the track bar; the displayed percentage is
            // then restored in every case, also when the clamped value equals the current one.
            if (int.TryParse(zoomTextBox.Text, out val) && val != trackBar.Value)
            {
                if (val >= minimum && val <= maximum)
                    trackBar.Value = val;
                else
                {
                    if (val < minimum)
                        trackBar.Value = minimum;
                    else
                        if (val > maximum)
                            trackBar.Value = maximum;
                }
            }
            // This also runs when parsing fails, so leftover text is replaced by the current
            // percentage.
            zoomTextBox.Text = trackBar.Value.ToString() +"%";
        }
    }
}
