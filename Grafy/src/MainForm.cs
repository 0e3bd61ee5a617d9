/*
 * Main MDI window for editing graphs: it opens each graph in its own GrafForm child and sends
 * menu, toolbar, keyboard and zoom commands to whichever child is active. New graphs take their
 * drawing defaults from fields held here. The selected tool and the cut/copy buffer are shared by
 * all open graphs, so items copied in one window can be pasted into another. Every child is wired
 * through pripojGraf, whose history, algorithm and close events all lead to aktualizujPrikazy.
 * Activating a child first loads its zoom, label, weight and magnetism settings into the controls,
 * then refreshes which commands are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Hlavní okno aplikace (MdiParent), ve kterém se otevírají grafy jako podokna GrafForm
    /// </summary>
    class MainForm : Form
    {
        /// <summary>
        /// Výchozí grafické informace nových grafů
        /// </summary>
        private GrafickeInformaceGrafu gif = new GrafickeInformaceGrafu(new Pen(Color.Black, 2), new Pen(Color.Black, 2),
            new Pen(Color.Orange, 3), new Pen(Color.Orange, 2), new Pen(Color.Red, 3), new Pen(Color.Red, 2),
            new SolidBrush(Color.LightSkyBlue), new SolidBrush(Color.Yellow), new SolidBrush(Color.LightPink),
            new SolidBrush(Color.Black), new Font("Microsoft Sans Serif", 8F), 20);
        /// <summary>
        /// Výchozí nastavení nových grafů: magnetismus, zobrazení popisků a ohodnocení hran
        /// </summary>
        private float magnetismus = 5;
        private bool popisky = true;
        private bool zobrazitOhodnoceni = true;
        /// <summary>
        /// Vybraný pracovní nástroj, platí pro všechny grafy
        /// </summary>
        private PracovniNastroj pracovniNastroj = PracovniNastroj.None;
        /// <summary>
        /// Schránka s vyjmutými a kopírovanými položkami grafu
        /// </summary>
        private PolozkaGuiGraf[] schranka;
        /// <summary>
        /// Number proposed in the next new graph's name. It only advances when the dialog is
        /// confirmed, so cancelling the dialog offers "Graf 1" again.
        /// </summary>
        private int cisloGrafu = 1;

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem souborMenuItem;
        private ToolStripMenuItem novyGrafMenuItem;
        private ToolStripMenuItem otevritMenuItem;
        private ToolStripMenuItem ulozitMenuItem;
        private ToolStripMenuItem ulozitJakoMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem konecMenuItem;
        private ToolStripMenuItem upravyMenuItem;
        private ToolStripMenuItem zpetMenuItem;
        private ToolStripMenuItem znovuMenuItem;
        private ToolStripMenuItem vyjmoutMenuItem;
        private ToolStripMenuItem kopirovatMenuItem;
        private ToolStripMenuItem vlozitMenuItem;
        private ToolStripMenuItem smazatMenuItem;
        private ToolStripMenuItem oznacitVseMenuItem;
        private ToolStripMenuItem grafMenuItem;
        private ToolStripMenuItem upravitGrafMenuItem;
        private ToolStripMenuItem vlastnostiMenuItem;
        private ToolStripMenuItem dijkstraMenuItem;
        private ToolStripMenuItem floydMenuItem;
        private ToolStripMenuItem zobrazeniMenuItem;
        private ToolStripMenuItem magnetismusMenuItem;
        private ToolStripMenuItem popiskyMenuItem;
        private ToolStripMenuItem ohodnoceniMenuItem;
        private ToolStripMenuItem pismoMenuItem;
        private ToolStripMenuItem barvaVrcholuMenuItem;
        private ToolStrip nastrojeToolStrip;
        private ToolStripButton vyberButton;
        private ToolStripButton vrcholyButton;
        private ToolStripButton hranyButton;
        private ToolStripButton gumaButton;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel polohaMysiLabel;
        /// <summary>
        /// Wraps zoomBar so that an ordinary control can sit inside the StatusStrip next to the
        /// mouse position label.
        /// </summary>
        private ToolStripControlHost zoomBarHost;
        private ZoomBar zoomBar;

        public MainForm()
        {
            // Must run first, because the buttons and menu items used below are created there.
            InitializeComponent();
            Text = Konstanty.NazevAplikace;
            // Each tool button carries its PracovniNastroj in Tag, and nastrojButton_Click reads
            // the tool back from there instead of using a separate switch.
            vyberButton.Tag = PracovniNastroj.None;
            vrcholyButton.Tag = PracovniNastroj.EditaceVrcholu;
            hranyButton.Tag = PracovniNastroj.EditaceHran;
            gumaButton.Tag = PracovniNastroj.Guma;
            // The magnetism submenu is built here rather than in the designer. Each item's Tag
            // holds its float value, which the click handler applies and MdiChildActivate compares
            // against the active graph's setting.
            foreach (float hodnota in new float[] { 0, 5, 10, 20 })
                magnetismusMenuItem.DropDownItems.Add(hodnota.ToString(), null, magnetismusMenuItem_Click).Tag = hodnota;
            // No graph is open yet, so this disables every command that depends on a graph.
            aktualizujPrikazy();
        }

        /// <summary>
        /// Aktivní podokno s grafem, null není-li otevřen žádný graf
        /// </summary>
        private GrafForm aktivniGraf
        {
            // Null both when no child is open and when the active child is not a GrafForm.
            get { return ActiveMdiChild as GrafForm; }
        }

        /// <summary>
        /// Zobrazí graf jako podokno a napojí jeho události na hlavní okno
        /// </summary>
        private void pripojGraf(GrafForm grafForm)
        {
            // The tool is pushed before Show so a new or opened graph starts with the tool
            // currently selected on the toolbar. Each event subscribed below leads to
            // aktualizujPrikazy, so undo/redo availability and the algorithm lock stay current
            // without polling.
            grafForm.MdiParent = this;
            grafForm.NastavPracovniNastroj(pracovniNastroj);
            grafForm.HistorieZpetZmena += grafFormOnZmena;
            grafForm.HistorieZnovuZmena += grafFormOnZmena;
            grafForm.AlgoritmusOvladaniSpusteno += grafFormOnZmena;
            grafForm.AlgoritmusOvladaniUkonceno += grafFormOnZmena;
            grafForm.FormClosed += grafFormOnZmena;
            grafForm.GrafMouseMove += grafFormOnGrafMouseMove;
            grafForm.Show();
        }

        /// <summary>
        /// Povolí příkazy podle aktivního grafu; během algoritmu nelze graf upravovat
        /// </summary>
        private void aktualizujPrikazy()
        {
            GrafForm graf = aktivniGraf;
            bool jeGraf = graf != null;
            // Editing commands require a graph that is not running an algorithm, while read-only
            // commands such as copy, export and select all only need a graph.
            bool upravy = jeGraf && !graf.ProbihaAlgoritmus;

            ulozitMenuItem.Enabled = jeGraf;
            ulozitJakoMenuItem.Enabled = jeGraf;
            exportMenuItem.Enabled = jeGraf;
            kopirovatMenuItem.Enabled = jeGraf;
            oznacitVseMenuItem.Enabled = jeGraf;
            vlastnostiMenuItem.Enabled = jeGraf;
            dijkstraMenuItem.Enabled = jeGraf;
            floydMenuItem.Enabled = jeGraf;
            zobrazeniMenuItem.Enabled = jeGraf;
            zoomBar.Enabled = jeGraf;
            // The && short-circuits, so LzeZpet and LzeZnovu are only read when a graph exists.
            zpetMenuItem.Enabled = upravy && graf.LzeZpet;
            znovuMenuItem.Enabled = upravy && graf.LzeZnovu;
            vyjmoutMenuItem.Enabled = upravy;
            smazatMenuItem.Enabled = upravy;
            upravitGrafMenuItem.Enabled = upravy;
            // Paste also needs a non-empty buffer, e.g. copying an empty selection leaves a
            // zero-length array and keeps paste disabled.
            vlozitMenuItem.Enabled = upravy && schranka != null && schranka.Length > 0;
        }

        #region Metody pro zpracování událostí
        /// <summary>
        /// Raised on child activation and also when the last child closes. In that case the
        /// settings sync is skipped, but commands are still refreshed.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            GrafForm graf = aktivniGraf;
            if (graf != null)
            {
                zoomBar.ValueFloat = graf.DejPriblizeniGrafu();
                popiskyMenuItem.Checked = graf.DejNastaveniZobrazeniPopisku();
                ohodnoceniMenuItem.Checked = graf.DejNastaveniZobrazeniOhodnoceni();
                // Only an item whose Tag exactly equals the graph's magnetism is checked. For a
                // value outside 0, 5, 10 and 20, no item is checked.
                foreach (ToolStripMenuItem polozka in magnetismusMenuItem.DropDownItems)
                    polozka.Checked = (float)polozka.Tag == graf.DejMagnetismus();
            }
            aktualizujPrikazy();
        }

        /// <summary>
        /// Klávesové zkratky úprav; má-li fokus textové pole ZoomBaru, patří klávesy jemu
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+N, Ctrl+O and Ctrl+S are real ShortcutKeys. The other edit items only show
            // a ShortcutKeyDisplayString, so KeyPreview routes keys here first. The early return
            // keeps keys such as Ctrl+A or Delete working inside the zoom text box.
            if (zoomBar.AktivniTextBox)
                return;
            ToolStripMenuItem polozka = null;
            switch (e.KeyData)
            {
                case Keys.Control | Keys.Z: polozka = zpetMenuItem; break;
                case Keys.Control | Keys.Y: polozka = znovuMenuItem; break;
                case Keys.Control | Keys.X: polozka = vyjmoutMenuItem; break;
                case Keys.Control | Keys.C: polozka = kopirovatMenuItem; break;
                case Keys.Control | Keys.V: polozka = vlozitMenuItem; break;
                case Keys.Delete: polozka = smazatMenuItem; break;
                case Keys.Control | Keys.A: polozka = oznacitVseMenuItem; break;
            }
            if (polozka != null)
            {
                // PerformClick raises Click only for an enabled item, so a shortcut for a disabled
                // command, such as Ctrl+V with an empty buffer, does nothing. The key is still
                // marked handled.
                polozka.PerformClick();
                e.Handled = true;
            }
        }

        private void grafFormOnZmena(object sender, EventArgs e)
        {
            aktualizujPrikazy();
        }

        private void grafFormOnGrafMouseMove(object sender, GrafMouseMoveEventArgs e)
        {
            // Coordinates are rounded to Konstanty.Zaokrouhlovani decimal places before display.
            // With 2 places, for example, 12.346 would show as 12.35.
            polohaMysiLabel.Text = "X: " + Math.Round(e.X, Konstanty.Zaokrouhlovani) + "  Y: " + Math.Round(e.Y, Konstanty.Zaokrouhlovani);
        }

        private void novyGrafMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the proposed name and the values 800, 600 and false. The new
            // graph is built from whatever the dialog returns.
            GrafDialogForm grafDialog = new GrafDialogForm("Graf " + cisloGrafu, 800, 600, false);
            if (grafDialog.ShowDialog() == DialogResult.OK)
            {
                cisloGrafu++;
                // Besides the dialog's values, each new graph receives this window's default
                // graphics, magnetism and display flags, plus the cursors passed here.
                pripojGraf(new GrafForm(grafDialog.NazevGrafu, grafDialog.SirkaPlatna, grafDialog.VyskaPlatna, grafDialog.OrientovanyGraf,
                    gif, magnetismus, popisky, zobrazitOhodnoceni, Cursors.Hand, Cursors.Cross, Cursors.No));
            }
        }

        private void otevritMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Soubory grafů|*.gdt";
            openFileDialog.Title = "Otevřít soubor";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // This constructor loads the graph from the chosen path.
                GrafForm grafForm = new GrafForm(openFileDialog.FileName, Cursors.Hand, Cursors.Cross, Cursors.No);
                // Soubor, který není grafem, GrafForm sám oznámí a zavře se.
                if (!grafForm.IsDisposed)
                    pripojGraf(grafForm);
            }
        }

        private void ulozitMenuItem_Click(object sender, EventArgs e)
        {
            // When Ulozen is true the graph is saved in place. Otherwise it falls through to the
            // Save As dialog.
            if (aktivniGraf.Ulozen)
                aktivniGraf.UlozGraf();
            else
                ulozitJakoMenuItem_Click(sender, e);
        }

        private void ulozitJakoMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Soubory grafů|*.gdt";
            saveFileDialog.DefaultExt = "gdt";
            saveFileDialog.Title = "Uložit soubor";
            // Cancelling the dialog writes nothing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                aktivniGraf.UlozGrafDoSouboru(saveFileDialog.FileName);
        }

        private void exportMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.ExportDoObrazku();
        }

        private void konecMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void zpetMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.Zpet();
        }

        private void znovuMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.Znovu();
        }

        private void vyjmoutMenuItem_Click(object sender, EventArgs e)
        {
            // Cut replaces the whole buffer. Refreshing afterwards is what turns paste on.
            schranka = aktivniGraf.VyjmiOznacenePolozky();
            aktualizujPrikazy();
        }

        private void kopirovatMenuItem_Click(object sender, EventArgs e)
        {
            schranka = aktivniGraf.KopirujOznacenePolozky();
            aktualizujPrikazy();
        }

        private void vlozitMenuItem_Click(object sender, EventArgs e)
        {
            // Paste leaves the buffer intact, so the same items can be pasted repeatedly and into
            // other graphs.
            aktivniGraf.VlozPolozky(schranka);
        }

        private void smazatMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.SmazOznacenePolozky();
        }

        private void oznacitVseMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.OznacVsechnyPolozky();
        }

        private void upravitGrafMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.UpravitGraf();
        }

        private void vlastnostiMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.ZobrazVlastnosti();
        }

        private void dijkstraMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.HledejNejkratsiCestu(new DijkstraAlg());
        }

        private void floydMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.HledejNejkratsiCestu(new FloydAlg());
        }

        private void magnetismusMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag set in the constructor supplies the value. The loop then checks only the
            // clicked item, radio-style.
            aktivniGraf.NastavMagnetismus((float)((ToolStripItem)sender).Tag);
            foreach (ToolStripMenuItem polozka in magnetismusMenuItem.DropDownItems)
                polozka.Checked = polozka == sender;
        }

        private void popiskyMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so this passes the new state.
            aktivniGraf.NastavZobrazeniPopisku(popiskyMenuItem.Checked);
        }

        private void ohodnoceniMenuItem_Click(object sender, EventArgs e)
        {
            aktivniGraf.NastavZobrazeniOhodnoceni(ohodnoceniMenuItem.Checked);
        }

        private void pismoMenuItem_Click(object sender, EventArgs e)
        {
            // The graph's current graphic info is fetched, only the font is changed, and the same
            // object is handed back. Cancelling leaves the graph untouched.
            GrafickeInformaceGrafu gifGrafu = aktivniGraf.DejGrafickeInformaceGrafu();
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = gifGrafu.PopiskyFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                gifGrafu.PopiskyFont = fontDialog.Font;
                aktivniGraf.NastavGrafickeInformaceGrafu(gifGrafu);
            }
        }

        private void barvaVrcholuMenuItem_Click(object sender, EventArgs e)
        {
            GrafickeInformaceGrafu gifGrafu = aktivniGraf.DejGrafickeInformaceGrafu();
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = gifGrafu.VrcholVyplnBrush.Color;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // A new brush is created from the chosen colour rather than altering the existing
                // one.
                gifGrafu.VrcholVyplnBrush = new SolidBrush(colorDialog.Color);
                aktivniGraf.NastavGrafickeInformaceGrafu(gifGrafu);
            }
        }

        private void nastrojButton_Click(object sender, EventArgs e)
        {
            // The tool is stored in the form so pripojGraf can apply it to graphs opened later.
            // All open graphs are switched now, so the tool is one global setting.
            pracovniNastroj = (PracovniNastroj)((ToolStripItem)sender).Tag;
            // Every item on this strip is a ToolStripButton, so the cast in foreach holds. Only
            // the clicked button stays checked.
            foreach (ToolStripButton tlacitko in nastrojeToolStrip.Items)
                tlacitko.Checked = tlacitko == sender;
            foreach (GrafForm grafForm in MdiChildren)
                grafForm.NastavPracovniNastroj(pracovniNastroj);
        }

        private void zoomBar_ValueChanged(object sender, EventArgs e)
        {
            // Guards against a zoom change while no graph is active.
            if (aktivniGraf != null)
                aktivniGraf.NastavPriblizeniGrafu(zoomBar.ValueFloat);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-managed cleanup: the component container is disposed only on an explicit
        /// Dispose, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three strips and sets IsMdiContainer and KeyPreview, which MainForm_KeyDown
        /// relies on. It also hosts zoomBar in the status strip. The Text set here is later
        /// replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.souborMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novyGrafMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otevritMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitJakoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konecMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upravyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zpetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.znovuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vyjmoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopirovatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smazatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oznacitVseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grafMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upravitGrafMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlastnostiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dijkstraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floydMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazeniMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magnetismusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.popiskyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ohodnoceniMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pismoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barvaVrcholuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastrojeToolStrip = new System.Windows.Forms.ToolStrip();
            this.vyberButton = new System.Windows.Forms.ToolStripButton();
            this.vrcholyButton = new System.Windows.Forms.ToolStripButton();
            this.hranyButton = new System.Windows.Forms.ToolStripButton();
            this.gumaButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.polohaMysiLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.zoomBar = new Grafy.ZoomBar();
            this.zoomBarHost = new System.Windows.Forms.ToolStripControlHost(this.zoomBar);
            this.menuStrip.SuspendLayout();
            this.nastrojeToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.souborMenuItem,
            this.upravyMenuItem,
            this.grafMenuItem,
            this.zobrazeniMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // souborMenuItem
            // 
            this.souborMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novyGrafMenuItem,
            this.otevritMenuItem,
            this.ulozitMenuItem,
            this.ulozitJakoMenuItem,
            this.exportMenuItem,
            this.konecMenuItem});
            this.souborMenuItem.Name = "souborMenuItem";
            this.souborMenuItem.Text = "&Soubor";
            // 
            // novyGrafMenuItem
            // 
            this.novyGrafMenuItem.Name = "novyGrafMenuItem";
            this.novyGrafMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.novyGrafMenuItem.Text = "&Nový graf...";
            this.novyGrafMenuItem.Click += new System.EventHandler(this.novyGrafMenuItem_Click);
            // 
            // otevritMenuItem
            // 
            this.otevritMenuItem.Name = "otevritMenuItem";
            this.otevritMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.otevritMenuItem.Text = "&Otevřít...";
            this.otevritMenuItem.Click += new System.EventHandler(this.otevritMenuItem_Click);
            // 
            // ulozitMenuItem
            // 
            this.ulozitMenuItem.Name = "ulozitMenuItem";
            this.ulozitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ulozitMenuItem.Text = "&Uložit";
            this.ulozitMenuItem.Click += new System.EventHandler(this.ulozitMenuItem_Click);
            // 
            // ulozitJakoMenuItem
            // 
            this.ulozitJakoMenuItem.Name = "ulozitJakoMenuItem";
            this.ulozitJakoMenuItem.Text = "Uložit &jako...";
            this.ulozitJakoMenuItem.Click += new System.EventHandler(this.ulozitJakoMenuItem_Click);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "&Exportovat do obrázku...";
            this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
            // 
            // konecMenuItem
            // 
            this.konecMenuItem.Name = "konecMenuItem";
            this.konecMenuItem.Text = "&Konec";
            this.konecMenuItem.Click += new System.EventHandler(this.konecMenuItem_Click);
            // 
            // upravyMenuItem
            // 
            this.upravyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zpetMenuItem,
            this.znovuMenuItem,
            this.vyjmoutMenuItem,
            this.kopirovatMenuItem,
            this.vlozitMenuItem,
            this.smazatMenuItem,
            this.oznacitVseMenuItem});
            this.upravyMenuItem.Name = "upravyMenuItem";
            this.upravyMenuItem.Text = "Úpr&avy";
            // 
            // zpetMenuItem
            // 
            this.zpetMenuItem.Name = "zpetMenuItem";
            this.zpetMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.zpetMenuItem.Text = "&Zpět";
            this.zpetMenuItem.Click += new System.EventHandler(this.zpetMenuItem_Click);
            // 
            // znovuMenuItem
            // 
            this.znovuMenuItem.Name = "znovuMenuItem";
            this.znovuMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.znovuMenuItem.Text = "Z&novu";
            this.znovuMenuItem.Click += new System.EventHandler(this.znovuMenuItem_Click);
            // 
            // vyjmoutMenuItem
            // 
            this.vyjmoutMenuItem.Name = "vyjmoutMenuItem";
            this.vyjmoutMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            this.vyjmoutMenuItem.Text = "&Vyjmout";
            this.vyjmoutMenuItem.Click += new System.EventHandler(this.vyjmoutMenuItem_Click);
            // 
            // kopirovatMenuItem
            // 
            this.kopirovatMenuItem.Name = "kopirovatMenuItem";
            this.kopirovatMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.kopirovatMenuItem.Text = "&Kopírovat";
            this.kopirovatMenuItem.Click += new System.EventHandler(this.kopirovatMenuItem_Click);
            // 
            // vlozitMenuItem
            // 
            this.vlozitMenuItem.Name = "vlozitMenuItem";
            this.vlozitMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.vlozitMenuItem.Text = "V&ložit";
            this.vlozitMenuItem.Click += new System.EventHandler(this.vlozitMenuItem_Click);
            // 
            // smazatMenuItem
            // 
            this.smazatMenuItem.Name = "smazatMenuItem";
            this.smazatMenuItem.ShortcutKeyDisplayString = "Del";
            this.smazatMenuItem.Text = "&Smazat";
            this.smazatMenuItem.Click += new System.EventHandler(this.smazatMenuItem_Click);
            // 
            // oznacitVseMenuItem
            // 
            this.oznacitVseMenuItem.Name = "oznacitVseMenuItem";
            this.oznacitVseMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.oznacitVseMenuItem.Text = "Označit &vše";
            this.oznacitVseMenuItem.Click += new System.EventHandler(this.oznacitVseMenuItem_Click);
            // 
            // grafMenuItem
            // 
            this.grafMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upravitGrafMenuItem,
            this.vlastnostiMenuItem,
            this.dijkstraMenuItem,
            this.floydMenuItem});
            this.grafMenuItem.Name = "grafMenuItem";
            this.grafMenuItem.Text = "&Graf";
            // 
            // upravitGrafMenuItem
            // 
            this.upravitGrafMenuItem.Name = "upravitGrafMenuItem";
            this.upravitGrafMenuItem.Text = "&Upravit graf...";
            this.upravitGrafMenuItem.Click += new System.EventHandler(this.upravitGrafMenuItem_Click);
            // 
            // vlastnostiMenuItem
            // 
            this.vlastnostiMenuItem.Name = "vlastnostiMenuItem";
            this.vlastnostiMenuItem.Text = "&Vlastnosti grafu...";
            this.vlastnostiMenuItem.Click += new System.EventHandler(this.vlastnostiMenuItem_Click);
            // 
            // dijkstraMenuItem
            // 
            this.dijkstraMenuItem.Name = "dijkstraMenuItem";
            this.dijkstraMenuItem.Text = "Nejkratší cesta - &Dijkstra";
            this.dijkstraMenuItem.Click += new System.EventHandler(this.dijkstraMenuItem_Click);
            // 
            // floydMenuItem
            // 
            this.floydMenuItem.Name = "floydMenuItem";
            this.floydMenuItem.Text = "Nejkratší cesta - &Floyd";
            this.floydMenuItem.Click += new System.EventHandler(this.floydMenuItem_Click);
            // 
            // zobrazeniMenuItem
            // 
            this.zobrazeniMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.magnetismusMenuItem,
            this.popiskyMenuItem,
            this.ohodnoceniMenuItem,
            this.pismoMenuItem,
            this.barvaVrcholuMenuItem});
            this.zobrazeniMenuItem.Name = "zobrazeniMenuItem";
            this.zobrazeniMenuItem.Text = "&Zobrazení";
            // 
            // magnetismusMenuItem
            // 
            this.magnetismusMenuItem.Name = "magnetismusMenuItem";
            this.magnetismusMenuItem.Text = "&Magnetismus";
            // 
            // popiskyMenuItem
            // 
            this.popiskyMenuItem.CheckOnClick = true;
            this.popiskyMenuItem.Name = "popiskyMenuItem";
            this.popiskyMenuItem.Text = "&Popisky";
            this.popiskyMenuItem.Click += new System.EventHandler(this.popiskyMenuItem_Click);
            // 
            // ohodnoceniMenuItem
            // 
            this.ohodnoceniMenuItem.CheckOnClick = true;
            this.ohodnoceniMenuItem.Name = "ohodnoceniMenuItem";
            this.ohodnoceniMenuItem.Text = "&Ohodnocení hran";
            this.ohodnoceniMenuItem.Click += new System.EventHandler(this.ohodnoceniMenuItem_Click);
            // 
            // pismoMenuItem
            // 
            this.pismoMenuItem.Name = "pismoMenuItem";
            this.pismoMenuItem.Text = "Písmo po&pisků...";
            this.pismoMenuItem.Click += new System.EventHandler(this.pismoMenuItem_Click);
            // 
            // barvaVrcholuMenuItem
            // 
            this.barvaVrcholuMenuItem.Name = "barvaVrcholuMenuItem";
            this.barvaVrcholuMenuItem.Text = "&Barva vrcholů...";
            this.barvaVrcholuMenuItem.Click += new System.EventHandler(this.barvaVrcholuMenuItem_Click);
            // 
            // nastrojeToolStrip
            // 
            this.nastrojeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vyberButton,
            this.vrcholyButton,
            this.hranyButton,
            this.gumaButton});
            this.nastrojeToolStrip.Location = new System.Drawing.Point(0, 24);
            this.nastrojeToolStrip.Name = "nastrojeToolStrip";
            this.nastrojeToolStrip.Size = new System.Drawing.Size(1000, 25);
            this.nastrojeToolStrip.TabIndex = 1;
            // 
            // vyberButton
            // 
            this.vyberButton.Checked = true;
            this.vyberButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.vyberButton.Name = "vyberButton";
            this.vyberButton.Text = "Výběr";
            this.vyberButton.ToolTipText = "Výběr a posun položek, pravým tlačítkem jejich úprava";
            this.vyberButton.Click += new System.EventHandler(this.nastrojButton_Click);
            // 
            // vrcholyButton
            // 
            this.vrcholyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.vrcholyButton.Name = "vrcholyButton";
            this.vrcholyButton.Text = "Vrcholy";
            this.vrcholyButton.ToolTipText = "Přidání, posun a úprava vrcholů";
            this.vrcholyButton.Click += new System.EventHandler(this.nastrojButton_Click);
            // 
            // hranyButton
            // 
            this.hranyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.hranyButton.Name = "hranyButton";
            this.hranyButton.Text = "Hrany";
            this.hranyButton.ToolTipText = "Přidání hran tažením mezi vrcholy, úprava hran a jejich tvaru";
            this.hranyButton.Click += new System.EventHandler(this.nastrojButton_Click);
            // 
            // gumaButton
            // 
            this.gumaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gumaButton.Name = "gumaButton";
            this.gumaButton.Text = "Guma";
            this.gumaButton.ToolTipText = "Mazání položek kliknutím nebo výběrem";
            this.gumaButton.Click += new System.EventHandler(this.nastrojButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polohaMysiLabel,
            this.zoomBarHost});
            this.statusStrip.Location = new System.Drawing.Point(0, 676);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1000, 24);
            this.statusStrip.TabIndex = 2;
            // 
            // polohaMysiLabel
            // 
            this.polohaMysiLabel.Name = "polohaMysiLabel";
            this.polohaMysiLabel.Spring = true;
            this.polohaMysiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zoomBar
            // 
            this.zoomBar.Name = "zoomBar";
            this.zoomBar.ValueChanged += new System.EventHandler(this.zoomBar_ValueChanged);
            // 
            // zoomBarHost
            // 
            this.zoomBarHost.Name = "zoomBarHost";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.nastrojeToolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grafy";
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.nastrojeToolStrip.ResumeLayout(false);
            this.nastrojeToolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
