/*
 * Drives a step-by-step graph algorithm over a GuiGraf and GrafDP pair from a small tool window.
 * Show(graf) fills the start and end vertex combo boxes and resets the run state. The first
 * action, either the Next button or the play checkbox, calls start(), which passes the chosen
 * vertices to Algoritmus.Start. Later steps call Dalsi, either by hand or from a timer whose
 * interval follows the speed track bar. The krok counter and the dokonceno flag together decide
 * whether an action starts a run or continues it, and the algorithm's Dokonceno event resets both.
 * Closing only hides the window and disposes the algorithm, so Algoritmus must be assigned again
 * before the next Show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Okno pro ovládání běhu algoritmu
    /// </summary>
    class OvladaniAlgoritmuForm : Form
    {
        /// <summary>
        /// krok is 0 before a run and after a stop or finish. Only start() increments it, so it
        /// just distinguishes "started" (1) from "not started" (0) and does not count steps.
        /// </summary>
        private int krok;
        private readonly Timer casovac = new Timer();
        /// <summary>
        /// Starts as true so the first click is treated as not running. start() sets it to false,
        /// and only the Dokonceno handler sets it back to true.
        /// </summary>
        private bool dokonceno = true;
        private IAlgoritmus algoritmus;
        /// <summary>
        /// Length of the status text after the last append. A value of 0 means the box was just
        /// cleared, so the next message gets no leading line break.
        /// </summary>
        private int posledniPoziceTextBox;
        /// <summary>
        /// Decides which combo box the next vertex click fills: true means the start box. It flips
        /// after every vertex click.
        /// </summary>
        private bool vyberZComboBox = true;
        GuiGraf guiGraf;
        private GrafDP graf;
        /// <summary>
        /// Captured from guiGraf in Show and written back to guiGraf in OnClosing.
        /// </summary>
        private bool puvodniZobrazeniOhodnoceniHran;

        private IContainer components;
        private Button stopButton;
        private Button dalsiButton;
        private TrackBar rychlostTrackBar;
        private Label rychlostLabel;
        private Label stoMsLabel;
        private Label tisicPetsetMslabel;
        private ToolTip toolTip;
        private CheckBox startPauseCheckBox;
        private Label zLabel;
        private Label doLabel;
        private ComboBox zComboBox;
        private ComboBox doComboBox;
        private TextBox stavTextBox;

        public OvladaniAlgoritmuForm(GuiGraf guiGraf)
        {
            InitializeComponent();

            this.Left = 5;
            // Places the window at the bottom-left of the primary screen, 5 pixels from the left
            // and bottom edges. StartPosition is Manual, so these coordinates are kept.
            this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height - 5;
            startPauseCheckBox.Image = Properties.Resources.play;
            // The track bar value is used directly as the tick interval in milliseconds. It ranges
            // from 100 to 1500 and starts at 800. Because RightToLeft is set, the slow end
            // (1500ms) is on the left.
            casovac.Interval = rychlostTrackBar.Value;
            casovac.Tick += onTimerTick;
            this.guiGraf = guiGraf;
        }

        /// <summary>
        /// Minimalizuje okno s ovládáním algoritmu a okna výstupu algoritmu, pokud jsou otevřeny
        /// </summary>
        public void Minimalizuj()
        {
            WindowState = FormWindowState.Minimized;
            // Requires an assigned algorithm, because OnClosing sets the field to null.
            algoritmus.MinimalizujOkna();
        }

        /// <summary>
        /// Algoritmus ovládaný tímto oknem; při nastavení nového se původní uvolní
        /// </summary>
        public IAlgoritmus Algoritmus
        {
            get { return algoritmus; }
            set
            {
                // Any previous algorithm is disposed before it is replaced. The new algorithm's
                // Dokonceno event is wired to reset this window when the run finishes.
                if (algoritmus != null)
                {
                    algoritmus.Dispose();
                }
                algoritmus = value;
                algoritmus.Dokonceno += algoritmusOnDokonceno;
            }
        }

        /// <summary>
        /// Událost při kliknutí myší na vrchol/hranu v grafu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnGrafAlgoritmusMouseDown(object sender, GrafAlgoritmusMouseDownEventArgs e)
        {
            // Clicks on the graph are refused while a run is in progress, meaning it has started
            // and has not finished.
            if (krok > 0 && !dokonceno)
            {
                Select();
                MessageBox.Show("V tuto chvíli probíhá nad grafem algoritmus, grafu není povolena!",
                                "Editace není povolena",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }
            // Vertex clicks fill the start box and the end box in turn. For example, clicking A
            // and then B sets A as start and B as end, and a third click on C replaces the start.
            // Clicks on anything other than a vertex only show the refusal message.
            if (e.PolozkaPodMysi is PolozkaVrcholGuiGraf)
            {
                if (vyberZComboBox)
                {
                    zComboBox.SelectedItem = e.PolozkaPodMysi.Polozka;
                }
                else
                {
                    doComboBox.SelectedItem = e.PolozkaPodMysi.Polozka;
                }
                vyberZComboBox = !vyberZComboBox;
            }
            else
            {
                Select();
                MessageBox.Show("V tuto chvíli nelze graf editovat! Pro editaci zavřete okno ovládání algoritmu.",
                                "Editace není povolena",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Při GUI události časovače provede krok algoritmu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onTimerTick(Object sender, EventArgs e)
        {
            dalsi();
        }

        /// <summary>
        /// Upraví interval časovače na automatické krokování podle změny umístění posuvníku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rychlostTrackBar_ValueChanged(object sender, EventArgs e)
        {
            casovac.Interval = rychlostTrackBar.Value;
        }

        /// <summary>
        /// Spustí algoritmus
        /// </summary>
        private void start()
        {
            dokonceno = false;
            Text += " - algoritmus běží";

            stavTextBox.SelectionLength = 0;
            stavTextBox.Text = "";
            posledniPoziceTextBox = 0;
            nastavStavTextBox("START: Inicializace algoritmu");

            // The first combo item is an empty string, not a VrcholDP. Leaving it selected
            // therefore passes null to Start.
            VrcholDP zVrchol = null;
            VrcholDP doVrchol = null;
            if (zComboBox.SelectedItem is VrcholDP)
            {
                zVrchol = (VrcholDP) zComboBox.SelectedItem;
            }
            if (doComboBox.SelectedItem is VrcholDP)
            {
                doVrchol = (VrcholDP) doComboBox.SelectedItem;
            }
            stopButton.Enabled = true;
            // Vertex selection is locked for the whole run; the Dokonceno handler unlocks it.
            zComboBox.Enabled = false;
            doComboBox.Enabled = false;


            // The string returned by Start is logged as the INIT line. krok becomes 1 only after
            // this call returns.
            string vysledekInicializace = algoritmus.Start(guiGraf, graf, zVrchol, doVrchol);
            nastavStavTextBox("INIT: " + vysledekInicializace);
            krok++;
        }

        /// <summary>
        /// Spustí další krok algoritmu
        /// </summary>
        private void dalsi()
        {
            // Steps are ignored once the algorithm has reported completion, so a late timer tick
            // or click does nothing.
            if (!dokonceno)
            {
                string vysledekDalsi = algoritmus.Dalsi();
                nastavStavTextBox(vysledekDalsi);
            }
        }

        /// <summary>
        /// Při GUI události zastavení algoritmu, zastaví algoritmus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that no tick calls Dalsi while the algorithm is being
            // stopped.
            casovac.Stop();
            string vysledekStop = algoritmus.Stop();
            nastavStavTextBox("STOP: " + vysledekStop);

            // Resetting krok to 0 makes the next Next click or play press start a fresh run.
            krok = 0;
            stopButton.Enabled = false;
            // If the box was checked, unchecking it raises CheckedChanged, which restores the play
            // icon and stops the timer.
            startPauseCheckBox.Checked = false;
            dalsiButton.Enabled = true;
        }

        /// <summary>
        /// Při GUI události změny stavu CheckBoxu start/pause, zahájí/zastaví automatické krokování algoritmu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startPauseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // If the algorithm finishes inside Start, the Dokonceno handler sets krok to 0 before
            // start() increments it. That leaves krok at 1 with dokonceno true, and this reset
            // makes the next press start a new run.
            if (dokonceno && krok != 0)
            {
                krok = 0;
            }
            if (startPauseCheckBox.Checked)
            {
                startPauseCheckBox.Image = Properties.Resources.pause;
                dalsiButton.Enabled = false;
                // Only the first press after a reset starts the run; later presses after a pause
                // just resume the timer.
                if (krok == 0)
                {
                    start();
                }
                // Start can finish the algorithm immediately, in which case there is nothing left
                // to tick for.
                if (!dokonceno)
                {
                    casovac.Start();
                }
            }
            else
            {
                startPauseCheckBox.Image = Properties.Resources.play;
                dalsiButton.Enabled = true;
                casovac.Stop();
            }
        }

        /// <summary>
        /// Při GUI události vykonání dalšího kroku algoritmu, zahájí algoritmus nebo přejde na následující krok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dalsiButton_Click(object sender, EventArgs e)
        {
            if (dokonceno && krok != 0)
            {
                krok = 0;
            }
            // In manual stepping the first click only initializes the run, and each later click
            // performs exactly one Dalsi step.
            if (krok == 0)
            {
                start();
            }
            else
            {
                dalsi();
            }
        }

        /// <summary>
        /// GUI událost schování aplikace bez destrukce, pokud algoritmus nebyl dokončen, algoritmus se zastaví
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!dokonceno)
            {
                casovac.Stop();
                algoritmus.Stop();
            }
            // Closing is always cancelled and the window is hidden instead, so the same form
            // instance is reused. The algorithm is disposed and cleared here, which is why the
            // setter must be called before the next Show.
            e.Cancel = true;
            algoritmus.Dispose();
            algoritmus = null;
            // Restores the edge-weight display setting that was captured when the window was
            // shown.
            guiGraf.ZobrazitOhodnoceniHran = puvodniZobrazeniOhodnoceniHran;
            Hide();
        }

        /// <summary>
        /// Zobrazí okno a naplní editovatelné komponenty daty
        /// </summary>
        public new void Show(GrafDP graf)
        {
            // Reads algoritmus.Nazev, so Algoritmus must already be assigned.
            Text = "Ovladač algoritmu (" + algoritmus.Nazev + ")";
            this.graf = graf;
            puvodniZobrazeniOhodnoceniHran = guiGraf.ZobrazitOhodnoceniHran;
            base.Show();
            // The current selections are remembered before the lists are rebuilt. The ToString
            // check skips the empty string item. A remembered vertex that is still in graf.Vrcholy
            // is reselected by comparing with ==.
            VrcholDP zVrchol = null;
            if (zComboBox.SelectedItem != null && zComboBox.SelectedItem.ToString() != "")
            {
                zVrchol = (VrcholDP) zComboBox.SelectedItem;
            }
            VrcholDP doVrchol = null;
            if (doComboBox.SelectedItem != null && doComboBox.SelectedItem.ToString() != "")
            {
                doVrchol = (VrcholDP) doComboBox.SelectedItem;
            }
            zComboBox.Items.Clear();
            doComboBox.Items.Clear();

            // The empty first entry lets the user leave the start or end vertex unset.
            zComboBox.Items.Add("");
            doComboBox.Items.Add("");

            foreach (VrcholDP vrchol in graf.Vrcholy)
            {
                zComboBox.Items.Add(vrchol);
                doComboBox.Items.Add(vrchol);
                if (vrchol == zVrchol)
                {
                    zComboBox.SelectedItem = vrchol;
                }
                if (vrchol == doVrchol)
                {
                    doComboBox.SelectedItem = vrchol;
                }
            }
            stavTextBox.SelectionLength = 0;
            stavTextBox.Text = "";
            // Clears the previous run's log and state so that the next action calls start().
            krok = 0;
            stopButton.Enabled = false;
            startPauseCheckBox.Checked = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// GUI událost dokončení algoritmu, obnoví titulek okna a ukončí stav algoritmu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void algoritmusOnDokonceno(Object sender, EventArgs e)
        {
            // Stops automatic stepping and restores the title without the running suffix. It also
            // sets dokonceno, re-enables vertex selection and resets krok to 0, so the next action
            // begins a new run.
            casovac.Stop();
            Text = "Ovladač algoritmu (" + algoritmus.Nazev + ")";
            dokonceno = true;
            stopButton.Enabled = false;
            startPauseCheckBox.Checked = false;
            zComboBox.Enabled = true;
            doComboBox.Enabled = true;
            krok = 0;
        }

        /// <summary>
        /// Nastaví novou hodnotu na konec okna výstupu algoritmu
        /// </summary>
        /// <param name="text">Text ke konci výstupu algoritmu</param>
        private void nastavStavTextBox(string text)
        {
            if (!Focused)
            {
                Select();
            }
            // A position of 0 means the log is empty, so no CRLF separator is added. For example,
            // after a first 25-character line, the next message is appended as CRLF plus the text.
            if (posledniPoziceTextBox == 0)
            {
                stavTextBox.AppendText(text);
            }
            else
            {
                stavTextBox.AppendText("\r\n" + text);
            }
            stavTextBox.Select();
            // Selects from the previous end of the text onward, which highlights only the newest
            // message.
            stavTextBox.Select(posledniPoziceTextBox, stavTextBox.Text.Length);

            // Scrolls the box so the newly appended message is visible.
            scrollujNaKonecTextBoxu(stavTextBox);

            // Stores the new end of the text, which becomes the start of the next message's
            // highlight and marks the log as non-empty.
            posledniPoziceTextBox = stavTextBox.Text.Length;
        }

        /// <summary>
        /// Win32 SendMessage import, used only to scroll the status box.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

        private void scrollujNaKonecTextBoxu(TextBox textBox)
        {
            // Sends WM_VSCROLL (0x115) with SB_PAGEDOWN to scroll the text box down one page; the
            // last argument is a zero handle.
            const int wmVertscroll = 277;
            IntPtr sbPageDown = new IntPtr(7);
            IntPtr hWndVscroll = new IntPtr(0);
            SendMessage(textBox.Handle, wmVertscroll, sbPageDown, hWndVscroll);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dalsiButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.rychlostTrackBar = new System.Windows.Forms.TrackBar();
            this.rychlostLabel = new System.Windows.Forms.Label();
            this.stoMsLabel = new System.Windows.Forms.Label();
            this.tisicPetsetMslabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.zComboBox = new System.Windows.Forms.ComboBox();
            this.doComboBox = new System.Windows.Forms.ComboBox();
            this.startPauseCheckBox = new System.Windows.Forms.CheckBox();
            this.zLabel = new System.Windows.Forms.Label();
            this.doLabel = new System.Windows.Forms.Label();
            this.stavTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize) (this.rychlostTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // dalsiButton
            // 
            this.dalsiButton.BackgroundImage = global::Grafy.Properties.Resources.next;
            this.dalsiButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.dalsiButton.Location = new System.Drawing.Point(103, 103);
            this.dalsiButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dalsiButton.Name = "dalsiButton";
            this.dalsiButton.Size = new System.Drawing.Size(60, 28);
            this.dalsiButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.dalsiButton, "Přejít na další krok algoritmu");
            this.dalsiButton.UseVisualStyleBackColor = true;
            this.dalsiButton.Click += new System.EventHandler(this.dalsiButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.BackgroundImage = global::Grafy.Properties.Resources.stop;
            this.stopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(185, 103);
            this.stopButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(60, 28);
            this.stopButton.TabIndex = 1;
            this.toolTip.SetToolTip(this.stopButton, "Zastavit algoritmus");
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // rychlostTrackBar
            // 
            this.rychlostTrackBar.AutoSize = false;
            this.rychlostTrackBar.Location = new System.Drawing.Point(44, 77);
            this.rychlostTrackBar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rychlostTrackBar.Maximum = 1500;
            this.rychlostTrackBar.Minimum = 100;
            this.rychlostTrackBar.Name = "rychlostTrackBar";
            this.rychlostTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rychlostTrackBar.Size = new System.Drawing.Size(187, 19);
            this.rychlostTrackBar.TabIndex = 6;
            this.rychlostTrackBar.TickFrequency = 50;
            this.rychlostTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.rychlostTrackBar, "Změnit rychlost automatického krokování algoritmu");
            this.rychlostTrackBar.Value = 800;
            this.rychlostTrackBar.ValueChanged += new System.EventHandler(this.rychlostTrackBar_ValueChanged);
            // 
            // rychlostLabel
            // 
            this.rychlostLabel.AutoSize = true;
            this.rychlostLabel.Location = new System.Drawing.Point(7, 61);
            this.rychlostLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.rychlostLabel.Name = "rychlostLabel";
            this.rychlostLabel.Size = new System.Drawing.Size(154, 13);
            this.rychlostLabel.TabIndex = 7;
            this.rychlostLabel.Text = "Rychlost automatického kroku:";
            // 
            // stoMsLabel
            // 
            this.stoMsLabel.AutoSize = true;
            this.stoMsLabel.Location = new System.Drawing.Point(224, 79);
            this.stoMsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stoMsLabel.Name = "stoMsLabel";
            this.stoMsLabel.Size = new System.Drawing.Size(38, 13);
            this.stoMsLabel.TabIndex = 8;
            this.stoMsLabel.Text = "100ms";
            // 
            // tisicPetsetMslabel
            // 
            this.tisicPetsetMslabel.AutoSize = true;
            this.tisicPetsetMslabel.Location = new System.Drawing.Point(7, 79);
            this.tisicPetsetMslabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tisicPetsetMslabel.Name = "tisicPetsetMslabel";
            this.tisicPetsetMslabel.Size = new System.Drawing.Size(44, 13);
            this.tisicPetsetMslabel.TabIndex = 9;
            this.tisicPetsetMslabel.Text = "1500ms";
            // 
            // zComboBox
            // 
            this.zComboBox.FormattingEnabled = true;
            this.zComboBox.Location = new System.Drawing.Point(97, 10);
            this.zComboBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.zComboBox.Name = "zComboBox";
            this.zComboBox.Size = new System.Drawing.Size(166, 21);
            this.zComboBox.TabIndex = 13;
            this.toolTip.SetToolTip(this.zComboBox, "Počáteční vrchol, ze kterého se má hledat nejkratší cesta");
            // 
            // doComboBox
            // 
            this.doComboBox.FormattingEnabled = true;
            this.doComboBox.Location = new System.Drawing.Point(97, 38);
            this.doComboBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.doComboBox.Name = "doComboBox";
            this.doComboBox.Size = new System.Drawing.Size(166, 21);
            this.doComboBox.TabIndex = 14;
            this.toolTip.SetToolTip(this.doComboBox, "Koncový vrchol, do kterého se má hledat nejkratší cesta");
            // 
            // startPauseCheckBox
            // 
            this.startPauseCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.startPauseCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startPauseCheckBox.ImageKey = "(none)";
            this.startPauseCheckBox.Location = new System.Drawing.Point(20, 103);
            this.startPauseCheckBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.startPauseCheckBox.Name = "startPauseCheckBox";
            this.startPauseCheckBox.Size = new System.Drawing.Size(60, 28);
            this.startPauseCheckBox.TabIndex = 10;
            this.toolTip.SetToolTip(this.startPauseCheckBox, "Spustit/pozastavit automatické krokování algoritmu");
            this.startPauseCheckBox.UseVisualStyleBackColor = true;
            this.startPauseCheckBox.CheckedChanged += new System.EventHandler(this.startPauseCheckBox_CheckedChanged);
            // 
            // zLabel
            // 
            this.zLabel.AutoSize = true;
            this.zLabel.Location = new System.Drawing.Point(7, 13);
            this.zLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.zLabel.Name = "zLabel";
            this.zLabel.Size = new System.Drawing.Size(92, 13);
            this.zLabel.TabIndex = 11;
            this.zLabel.Text = "Počáteční vrchol:";
            // 
            // doLabel
            // 
            this.doLabel.AutoSize = true;
            this.doLabel.Location = new System.Drawing.Point(7, 40);
            this.doLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.doLabel.Name = "doLabel";
            this.doLabel.Size = new System.Drawing.Size(84, 13);
            this.doLabel.TabIndex = 12;
            this.doLabel.Text = "Koncový vrchol:";
            // 
            // stavTextBox
            // 
            this.stavTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.stavTextBox.Location = new System.Drawing.Point(9, 137);
            this.stavTextBox.Multiline = true;
            this.stavTextBox.Name = "stavTextBox";
            this.stavTextBox.ReadOnly = true;
            this.stavTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stavTextBox.Size = new System.Drawing.Size(254, 81);
            this.stavTextBox.TabIndex = 16;
            // 
            // OvladaniAlgoritmuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 228);
            this.Controls.Add(this.stavTextBox);
            this.Controls.Add(this.doComboBox);
            this.Controls.Add(this.zComboBox);
            this.Controls.Add(this.doLabel);
            this.Controls.Add(this.zLabel);
            this.Controls.Add(this.tisicPetsetMslabel);
            this.Controls.Add(this.stoMsLabel);
            this.Controls.Add(this.rychlostLabel);
            this.Controls.Add(this.rychlostTrackBar);
            this.Controls.Add(this.dalsiButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startPauseCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "OvladaniAlgoritmuForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ovladač algoritmu";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize) (this.rychlostTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
