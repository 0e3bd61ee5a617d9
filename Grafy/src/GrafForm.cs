/*
 * Hosts one graph document in an MDI child window: it owns the structural graph, the view that
 * draws and edits it, and an undo/redo history made of serialized snapshots. Each change reported
 * by the view pushes the previous snapshot onto the undo stack and serializes a fresh one. Undo
 * and redo move snapshots between the two stacks and deserialize the chosen one back into the
 * view. Graph files use the same serializer, and they are read back in exactly the order they were
 * written. While the algorithm control window is visible, delete, cut, paste, undo and redo do
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KnihovnaTrid;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging;

namespace Grafy
{
    /// <summary>
    /// Třída GrafForm slouží k instanci grafu v podokně - MdiChild
    /// Obsahuje graf, historii pro zpět a znovu (jako zásobník) a 
    /// grafické informace grafu. Má metody pro spouštění a skončení algoritmu.
    /// </summary>
    class GrafForm : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Strukturální graf
        /// </summary>
        GrafDP graf;
        /// <summary>
        /// Grafický objekt (uživatelské rozhraní) pro zobrazení grafu
        /// </summary>
        GuiGraf guiGraf;
        /// <summary>
        /// Bylo provedeno uložení do souboru?
        /// </summary>
        bool zmena, soubor;
        /// <summary>
        /// Historie pro znovu
        /// </summary>
        Zasobnik<MemoryStream> historieZnovu;
        /// <summary>
        /// Historie pro zpět
        /// </summary>
        Zasobnik<MemoryStream> historieZpet;
        /// <summary>
        /// Ukládá stav grafu pro historii
        /// </summary>
        MemoryStream aktualniStav;
        /// <summary>
        /// Aktuální algoritmus
        /// </summary>
        IAlgoritmus aktualniAlgoritmus;
        /// <summary>
        /// Okno ovládání algoritmu
        /// </summary>
        OvladaniAlgoritmuForm ovladaniAlgoritmuForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Chodí při změně historie pro znovu
        /// </summary>
        public event EventHandler HistorieZnovuZmena;
        /// <summary>
        /// Vyvolá se připři změně historie pro zpět
        /// </summary>
        public event EventHandler HistorieZpetZmena;
        /// <summary>
        /// Chodí při spuštění algoritmu
        /// </summary>
        public event EventHandler AlgoritmusOvladaniSpusteno;
        /// <summary>
        /// Vyvolá se při ukončení algoritmu
        /// </summary>
        public event EventHandler AlgoritmusOvladaniUkonceno;

        #region Vlastnosti
        /// <summary>
        /// Lze provést nějaitavaci krok dopředu (Znovu)
        /// </summary>
        public bool LzeZnovu
        {
            get
            {
                // True while the redo stack holds at least one snapshot; HistorieZnovuZmena is
                // raised only when this value may have flipped.
                return historieZnovu.PocetPrvku > 0;
            }
        }
        /// <summary>
        /// Lze se vrátit o jeden krok zpět
        /// </summary>
        public bool LzeZpet
        {
            get
            {
                // True while the undo stack holds at least one snapshot; HistorieZpetZmena is
                // raised only when this value may have flipped.
                return historieZpet.PocetPrvku > 0;
            }
        }
        /// <summary>
        /// Vyvolá se, je-li tato událost vyvolána uvnitř GuiGraf
        /// </summary>
        public event GrafMouseMoveEventHandler GrafMouseMove
        {
            add
            {
                // Handlers are attached straight to guiGraf, so subscribing only works once a
                // constructor has created the view.
                guiGraf.GrafMouseMove += value;
            }
            remove
            {
                guiGraf.GrafMouseMove -= value;
            }
        }
        /// <summary>
        /// Byla už uložena do souboru
        /// </summary>
        public bool Ulozen
        {
            get
            {
                return soubor;
            }
        }
        /// <summary>
        /// Probíhá právě algoritmus?
        /// </summary>
        public bool ProbihaAlgoritmus
        {
            get
            {
                // Derived from the control window's visibility rather than kept as a separate
                // flag; ovladaniAlgoritmuFormOnVisibleChanged mirrors the same value into guiGraf.
                return ovladaniAlgoritmuForm.Visible;
            }
        }
        #endregion

        public GrafForm(string nazevGrafu, double sirkaPlochy, double vyskaPlochy, bool orientovanyGraf, GrafickeInformaceGrafu gif, float magnetismus, bool popisky, bool zobrazitOhodnoceni, Cursor hranyCursor, Cursor vrcholyCursor, Cursor gumaCursor)
        {
            this.InitializeComponent();
            this.Text = nazevGrafu;
            // The graph must exist before the view, because GuiGrafGdi receives it as an argument.
            graf = new GrafDP(nazevGrafu, orientovanyGraf);
            // Both stacks are created with capacity Konstanty.HistoriePolozek and start empty, so
            // undo and redo are both unavailable at first.
            historieZnovu = new Zasobnik<MemoryStream>(Konstanty.HistoriePolozek);
            historieZpet = new Zasobnik<MemoryStream>(Konstanty.HistoriePolozek);
            guiGraf = new GuiGrafGdi(this, graf, sirkaPlochy, vyskaPlochy, gif, magnetismus, popisky, zobrazitOhodnoceni);
            guiGraf.GumaCursor = gumaCursor;
            guiGraf.HranyCursor = hranyCursor;
            guiGraf.VrcholyCursor = vrcholyCursor;
            guiGraf.ZmenaGrafu += guiGrafOnZmenaGraf;
            ovladaniAlgoritmuForm = new OvladaniAlgoritmuForm(guiGraf);
            ovladaniAlgoritmuForm.VisibleChanged += ovladaniAlgoritmuFormOnVisibleChanged;
            guiGraf.GrafAlgoritmusMouseDown += ovladaniAlgoritmuForm.OnGrafAlgoritmusMouseDown;

            // The initial snapshot is taken last, because ulozDataDoStreamu reads from guiGraf. It
            // is the state that the first undo returns to.
            aktualniStav = new MemoryStream();
            ulozDataDoStreamu(aktualniStav);
        }
        public GrafForm(string cestaSoubor, Cursor hranyCursor, Cursor vrcholyCursor, Cursor gumaCursor)
        {
            this.InitializeComponent();
            // FileMode.Open throws if the file does not exist. That happens outside the try, so
            // the exception reaches the caller.
            using (FileStream stream = new FileStream(cestaSoubor, FileMode.Open))
            {
                historieZnovu = new Zasobnik<MemoryStream>(Konstanty.HistoriePolozek);
                historieZpet = new Zasobnik<MemoryStream>(Konstanty.HistoriePolozek);

                try
                {
                    PolozkaGuiGraf[] polozky;
                    Bod rozmeryPlochy;
                    float magnetismus, priblizeni;
                    bool popisky, zvyraznenOhodnoceni;
                    GrafickeInformaceGrafu gif;
                    // The out arguments follow the order of nactiDataZeStreamu's parameters; the
                    // view is then rebuilt from the stored items, zoom and canvas size.
                    nactiDataZeStreamu(stream, out graf, out polozky, out rozmeryPlochy, out magnetismus, out popisky, out zvyraznenOhodnoceni, out priblizeni, out gif);

                    guiGraf = new GuiGrafGdi(this, graf, rozmeryPlochy.X, rozmeryPlochy.Y, gif, magnetismus, popisky, zvyraznenOhodnoceni, priblizeni, polozky);

                    // Marking the form as file-backed and storing the path lets UlozGraf write
                    // back later without asking for a file name.
                    this.soubor = true;
                    souborCesta = cestaSoubor;
                    this.Text = graf.Nazev;

                    guiGraf.GumaCursor = gumaCursor;
                    guiGraf.HranyCursor = hranyCursor;
                    guiGraf.VrcholyCursor = vrcholyCursor;
                    guiGraf.ZmenaGrafu += guiGrafOnZmenaGraf;
                    ovladaniAlgoritmuForm = new OvladaniAlgoritmuForm(guiGraf);
                    ovladaniAlgoritmuForm.VisibleChanged += ovladaniAlgoritmuFormOnVisibleChanged;
                    guiGraf.GrafAlgoritmusMouseDown += ovladaniAlgoritmuForm.OnGrafAlgoritmusMouseDown;

                    aktualniStav = new MemoryStream();
                    ulozDataDoStreamu(aktualniStav);
                }
                catch
                {
                    // Any failure while reading the data or building the view shows an error and
                    // closes the form.
                    MessageBox.Show("Nepodařilo se načíst data grafu ze souboru.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
        }

        public void NastavGrafickeInformaceGrafu(GrafickeInformaceGrafu gif)
        {
            guiGraf.GrafickeInformaceGrafu = gif;
        }
        public GrafickeInformaceGrafu DejGrafickeInformaceGrafu()
        {
            return guiGraf.GrafickeInformaceGrafu;
        }
        public void NastavPriblizeniGrafu(float prilblizeni)
        {
            guiGraf.Priblizeni = prilblizeni;
        }
        public void NastavMagnetismus(float magnetismus)
        {
            guiGraf.Magnetismus = magnetismus;
        }
        public float DejPriblizeniGrafu()
        {
            return guiGraf.Priblizeni;
        }
        public float DejMagnetismus()
        {
            return guiGraf.Magnetismus;
        }
        public void NastavZobrazeniPopisku(bool zobrazitPopisky)
        {
            guiGraf.Popisky = zobrazitPopisky;
        }
        public void NastavZobrazeniOhodnoceni(bool zobrazitOhodnoceni)
        {
            guiGraf.ZobrazitOhodnoceniHran = zobrazitOhodnoceni;
        }
        public bool DejNastaveniZobrazeniPopisku()
        {
            return guiGraf.Popisky;
        }
        public bool DejNastaveniZobrazeniOhodnoceni()
        {
            return guiGraf.ZobrazitOhodnoceniHran;
        }
        public void NastavPracovniNastroj(PracovniNastroj pracovniNastroj)
        {
            guiGraf.PracovniNastroj = pracovniNastroj;
        }
        /// <summary>
        /// Smaže označené položky grafu
        /// </summary>
        public void SmazOznacenePolozky()
        {
            // Deleting is ignored while an algorithm is running, so the graph cannot change under
            // it.
            if (!ovladaniAlgoritmuForm.Visible)
                guiGraf.OdeberOznacenePolozky();
        }
        /// <summary>
        /// Kopíruje označené položky grafu a vrací je v poli
        /// </summary>
        public PolozkaGuiGraf[] KopirujOznacenePolozky()
        {
            return guiGraf.KopirujOznacenePolozky();
        }
        /// <summary>
        /// Označí všechny položky grafu
        /// </summary>
        public void OznacVsechnyPolozky()
        {
            guiGraf.OznacVsechnyPolozky();
        }
        /// <summary>
        /// Vyjme položky z grafu a vrací je v poli
        /// </summary>
        public PolozkaGuiGraf[] VyjmiOznacenePolozky()
        {
            // Returns null while an algorithm is running, so callers must handle null. The items
            // are copied before removal, because removal discards them from the view.
            if (!ovladaniAlgoritmuForm.Visible)
            {
                PolozkaGuiGraf[] polozky = guiGraf.KopirujOznacenePolozky();
                guiGraf.OdeberOznacenePolozky();
                return polozky;
            }
            return null;
        }
        /// <summary>
        /// Vloží položky do grafu
        /// </summary>
        public void VlozPolozky(PolozkaGuiGraf[] polozky)
        {
            if (!ovladaniAlgoritmuForm.Visible)
                guiGraf.VlozPolozky(polozky);
        }
        /// <summary>
        /// Uloží graf do souboru zadaného jménem.
        /// </summary>
        /// <param name="nazevSouboru">Jméno souboru s grafem.</param>
        public void UlozGrafDoSouboru(string nazevSouboru)
        {
            // FileMode.Create overwrites an existing file. After a successful write, the title is
            // reset to the bare graph name, which drops the "*" marker.
            using (FileStream stream = new FileStream(nazevSouboru, FileMode.Create))
            {
                ulozDataDoStreamu(stream);
                soubor = true;
                souborCesta = nazevSouboru;
                zmena = false;
                this.Text = graf.Nazev;
            }
        }
        /// <summary>
        /// Uloží graf (pokud byl načten nebo byl jako jako soubor uložen).
        /// </summary>
        public void UlozGraf()
        {
            // Does nothing for a graph that was never loaded or saved; such a graph needs
            // UlozGrafDoSouboru with an explicit name, as OnClosing does through a dialog.
            if (soubor)
            {
                UlozGrafDoSouboru(souborCesta);
                zmena = false;
            }
        }
        public void Zpet()
        {
            // Example: with undo stack [S0, S1] and current state S2, this leaves redo [S2], undo
            // [S0] and current S1. The stored streams are moved between stacks, not copied.
            if (historieZpet.PocetPrvku > 0 && !ovladaniAlgoritmuForm.Visible)
            {
                historieZnovu.PridejPolozku(aktualniStav);
                // The event fires only on transitions: when redo goes from empty to one item, and
                // below when undo becomes empty.
                if (historieZnovu.PocetPrvku == 1)
                    onHistorieZnovuZmena(EventArgs.Empty);

                aktualniStav = historieZpet.OdeberPolozku();
                if (historieZpet.PocetPrvku == 0)
                    onHistorieZpetZmena(EventArgs.Empty);

                // Deserializes the popped snapshot into graf and the view; the title is reset
                // there, so the "*" is appended afterwards.
                nastavGrafAktualnimStavem();

                this.Text += "*";
                zmena = true;
            }
        }
        public void Znovu()
        {
            // Mirror of Zpet: the current snapshot goes onto the undo stack and the top redo
            // snapshot becomes current.
            if (historieZnovu.PocetPrvku > 0 && !ovladaniAlgoritmuForm.Visible)
            {
                historieZpet.PridejPolozku(aktualniStav);
                if (historieZpet.PocetPrvku == 1)
                    onHistorieZpetZmena(EventArgs.Empty);

                aktualniStav = historieZnovu.OdeberPolozku();
                if (historieZnovu.PocetPrvku == 0)
                    onHistorieZnovuZmena(EventArgs.Empty);

                nastavGrafAktualnimStavem();

                this.Text += "*";
                zmena = true;
            }
        }
        public void UpravitGraf()
        {
            // The dialog is prefilled with the current name, canvas size and orientation.
            GrafDialogForm grafDialog = new GrafDialogForm(graf.Nazev, guiGraf.RozmeryPlochy.X, guiGraf.RozmeryPlochy.Y, graf.OrientovanyGraf);
            grafDialog.Text = "Upravit graf \"" + graf.Nazev + "\"";
            // Values are written back only on OK; the dialog is disposed in either case, because a
            // form shown with ShowDialog is not disposed when it closes.
            if (grafDialog.ShowDialog() == DialogResult.OK)
            {
                graf.Nazev = grafDialog.NazevGrafu;
                this.Text = grafDialog.NazevGrafu;
                graf.OrientovanyGraf = grafDialog.OrientovanyGraf;
                guiGraf.RozmeryPlochy = new Bod(grafDialog.SirkaPlatna, grafDialog.VyskaPlatna);
            }
            grafDialog.Dispose();
        }
        /// <summary>
        /// Otevre okno s vlastnostmi grafu
        /// </summary>
        public void ZobrazVlastnosti()
        {
            VlastnostiGrafuForm vlastnostiForm = new VlastnostiGrafuForm(graf);
            vlastnostiForm.ShowDialog();
            vlastnostiForm.Dispose();
        }
        /// <summary>
        /// Najde a zvýrazní nejkratší cestu mezi dvěmi danými vrcholy podle algoritmu zvoleného v parametru.
        /// </summary>
        public void HledejNejkratsiCestu(IAlgoritmus alg)
        {
            // Previous algorithm highlights are cleared even when the search is then refused.
            guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
            if (graf.PocetHran > 0 && graf.PocetVrcholu > 0)
            {
                // The previous algorithm is disposed before being replaced; OnClosing disposes
                // whichever one is left at the end.
                if (aktualniAlgoritmus != null)
                    aktualniAlgoritmus.Dispose();
                aktualniAlgoritmus = alg;
                ovladaniAlgoritmuForm.Algoritmus = alg;
                // Showing the window makes it visible, which runs
                // ovladaniAlgoritmuFormOnVisibleChanged and switches the view into algorithm mode.
                ovladaniAlgoritmuForm.Show(graf);
            }
            else
                MessageBox.Show("Na tomto grafu nelze nejkratší cestu hledat! Graf musí obsahovat minimálně jeden vrchol a jednu hranu.", "Nelze hledat nejkratší cestu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public void ExportDoObrazku()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "BMP (*.bmp)|*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg";
            saveFileDialog.DefaultExt = "png";
            saveFileDialog.Title = "Export do souboru";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImageFormat format;
                // The extension is lower-cased before matching. For example, "graf.JPEG" gives
                // ".jpeg" and Jpeg, while any unlisted extension falls back to Bmp.
                string pripona = Path.GetExtension(saveFileDialog.FileName).ToLowerInvariant();
                if (pripona == ".png")
                    format = ImageFormat.Png;
                else
                {
                    if (pripona == ".jpg" || pripona == ".jpeg")
                        format = ImageFormat.Jpeg;
                    else
                        format = ImageFormat.Bmp;
                }
                guiGraf.ObrazekGrafu.Save(saveFileDialog.FileName, format);
            }
        }

        #region Metody pro zpracování událostí
        /// <summary>
        /// Tato metoda se vyvolá při změně grafu a nastaví potřebné proměnné pro historii a popisek okna.
        /// </summary>
        private void guiGrafOnZmenaGraf(object sender, EventArgs e)
        {
            // The snapshot of the state before the change is pushed, not the new state; the new
            // state is serialized below.
            historieZpet.PridejPolozku(aktualniStav);
            if (historieZpet.PocetPrvku == 1)
                onHistorieZpetZmena(EventArgs.Empty);

            // A new stream is required, because the old one is now referenced by the undo stack
            // and writing into it would overwrite that history entry.
            aktualniStav = new MemoryStream();
            ulozDataDoStreamu(aktualniStav);

            // A new edit discards the redo branch, and the event fires only if there was something
            // to discard.
            if (historieZnovu.PocetPrvku > 0)
            {
                historieZnovu.VymazZasobnik();
                onHistorieZnovuZmena(EventArgs.Empty);
            }

            // The "*" is appended only on the first unsaved change, so the title never collects
            // repeated markers from edits.
            if (!zmena)
                this.Text += "*";
            zmena = true;
        }

        /// <summary>
        /// Tato metoda se vyvolá při změně viditelnosti okna ovládání algoritmu
        /// a nastaví příslušné výměny nástroje pro práci s grafem.
        /// </summary>
        void ovladaniAlgoritmuFormOnVisibleChanged(object sender, EventArgs e)
        {
            EventHandler handler;
            // Visible becoming true means an algorithm has started. guiGraf is switched into or
            // out of algorithm mode, and the matching public event is chosen.
            if (ovladaniAlgoritmuForm.Visible)
            {
                guiGraf.ProbihaAlgoritmus = true;
                handler = AlgoritmusOvladaniSpusteno;
            }
            else
            {
                guiGraf.ProbihaAlgoritmus = false;
                handler = AlgoritmusOvladaniUkonceno;
            }
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion
        #region IO
        /// <summary>
        /// Načte data grafu ze streamu (Graf, Grafické infromace, Přiblížení, Magnetismus).
        /// </summary>
        /// <param name="stream">Stream.</param>
        private void nactiDataZeStreamu(Stream stream, out GrafDP graf, out PolozkaGuiGraf[] polozky, out Bod rozmeryPlochy, out float magnetismus, out bool popisky, out bool zobrazitOhodnoceni, out float priblizeni, out GrafickeInformaceGrafu gif)
        {
            BinaryFormatter formater = new BinaryFormatter();
            // The binder rejects any type outside the graph assemblies and the listed value types,
            // so unexpected data makes Deserialize throw.
            formater.Binder = new TypyGrafuBinder();
            // Rewinding lets a snapshot stream be read again, for example after undo followed by
            // redo.
            stream.Seek(0, SeekOrigin.Begin);
            // The first record is the two-item array written by ulozDataDoStreamu. The remaining
            // records are single values that must be read in exactly the order they were written.
            object[] datagrafu = (object[])formater.Deserialize(stream);
            graf = (GrafDP)datagrafu[0];
            polozky = (PolozkaGuiGraf[])datagrafu[1];
            rozmeryPlochy = (Bod)formater.Deserialize(stream);
            magnetismus = (float)formater.Deserialize(stream);
            popisky = (bool)formater.Deserialize(stream);
            zobrazitOhodnoceni = (bool)formater.Deserialize(stream);
            priblizeni = (float)formater.Deserialize(stream);
            gif = new GrafickeInformaceGrafu();
            // Each pen was written as color then width. C# evaluates arguments left to right, so
            // the first Deserialize yields the color and the second yields the width.
            gif.HranaPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            // Brushes were saved by color only and are rebuilt as SolidBrush.
            gif.PopiskyBrush = new SolidBrush((Color)formater.Deserialize(stream));
            gif.PopiskyFont = (Font)formater.Deserialize(stream);
            gif.PrumerObrysKruhu = (float)formater.Deserialize(stream);
            gif.VrcholObrysPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            gif.VrcholVyplnBrush = new SolidBrush((Color)formater.Deserialize(stream));
            gif.ZvyraznenaHranaPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            gif.ZvyraznenyVrcholObrysPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            gif.ZvyraznenyVrcholVyplnBrush = new SolidBrush((Color)formater.Deserialize(stream));
            gif.AlgoritmusHranaPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            gif.AlgoritmusVrcholObrysPen = new Pen((Color)formater.Deserialize(stream), (float)formater.Deserialize(stream));
            gif.AlgoritmusVrcholVyplnBrush = new SolidBrush((Color)formater.Deserialize(stream));
        }
        /// <summary>
        /// Pustí ze streamu jen typy grafu (sestavení Grafy a KnihovnaTrid) a hodnoty, které do něj
        /// ukládá ulozDataDoStreamu; jiný typ čtení souboru zastaví.
        /// </summary>
        private sealed class TypyGrafuBinder : SerializationBinder
        {
            /// <summary>
            /// The value types that can appear besides types from the two graph assemblies: the
            /// bool and float settings, Color, and Font together with its FontStyle and
            /// GraphicsUnit members.
            /// </summary>
            private static readonly Type[] povoleneTypy = { typeof(bool), typeof(float), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and that case is
                // rejected below as well.
                Type typ = Type.GetType(typeName + ", " + assemblyName);
                // A type is accepted if it comes from the assembly of GrafDP or of Bod, or appears
                // in povoleneTypy; anything else aborts reading.
                if (typ == null || (typ.Assembly != typeof(GrafDP).Assembly && typ.Assembly != typeof(Bod).Assembly && Array.IndexOf(povoleneTypy, typ) < 0))
                    throw new SerializationException("Typ " + typeName + " do souboru grafu nepatří.");
                return typ;
            }
        }
        /// <summary>
        /// Uloží data grafu do stremu (Graf, Grafické infromace, Přiblížení, Magnetismus).
        /// </summary>
        /// <param name="stream">Stream.</param>
        private void ulozDataDoStreamu(Stream stream)
        {
            try
            {
                BinaryFormatter formater = new BinaryFormatter();
                // Writing starts at position 0; snapshots always get a fresh MemoryStream, and
                // file streams are opened with FileMode.Create.
                stream.Seek(0, SeekOrigin.Begin);
                PolozkaGuiGraf[] polozky = guiGraf.DejPolozky();
                // The graph and the view items are serialized in one call, so any object both of
                // them reference keeps a single identity when read back.
                object[] datagrafu = new object[] { graf, polozky };
                formater.Serialize(stream, datagrafu);
                formater.Serialize(stream, guiGraf.RozmeryPlochy);
                formater.Serialize(stream, guiGraf.Magnetismus);
                formater.Serialize(stream, guiGraf.Popisky);
                formater.Serialize(stream, guiGraf.ZobrazitOhodnoceniHran);
                formater.Serialize(stream, guiGraf.Priblizeni);
                // The values from here to the end must stay in the same order as the reads in
                // nactiDataZeStreamu; pens contribute two values (color, width) and brushes
                // contribute one (color).
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.HranaPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.HranaPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.PopiskyBrush.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.PopiskyFont);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.PrumerObrysKruhu);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.VrcholObrysPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.VrcholObrysPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.VrcholVyplnBrush.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.ZvyraznenaHranaPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.ZvyraznenaHranaPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.ZvyraznenyVrcholObrysPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.ZvyraznenyVrcholObrysPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.ZvyraznenyVrcholVyplnBrush.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.AlgoritmusHranaPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.AlgoritmusHranaPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.AlgoritmusVrcholObrysPen.Color);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.AlgoritmusVrcholObrysPen.Width);
                formater.Serialize(stream, guiGraf.GrafickeInformaceGrafu.AlgoritmusVrcholVyplnBrush.Color);
            }
            catch { MessageBox.Show("Nepodařilo se uložit data do streamu!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// This event routine is called when the window start closing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // If the user cancels, the method returns before anything is released, so the form
            // stays open and usable.
            base.OnClosing(e);
            // Ask is there an save request
            if (zmena)
            {
                if (ovladaniAlgoritmuForm.Visible)
                    ovladaniAlgoritmuForm.Minimalizuj();
                DialogResult res = MessageBox.Show("Chcete uložit změny grafu \"" + graf.Nazev + "\" do souboru?", Konstanty.NazevAplikace, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (res == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (res == DialogResult.Yes)
                    {
                        // A file-backed graph is saved in place; otherwise the user picks a .gdt
                        // file in a "grafy" folder under the current directory, which is created
                        // if missing.
                        if (soubor)
                            this.UlozGraf();
                        else
                        {
                            // Get Graphs directory and create it if does not exists.
                            string adresa = Directory.GetCurrentDirectory() + "\\grafy";
                            if (!Directory.Exists(adresa))
                                Directory.CreateDirectory(adresa);

                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = "Soubory grafů|*.gdt";
                            saveFileDialog.DefaultExt = "gdt";
                            saveFileDialog.Title = "Uložit soubor";
                            saveFileDialog.InitialDirectory = adresa;
                            // If the save dialog is cancelled, closing continues without saving.
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                UlozGrafDoSouboru(saveFileDialog.FileName);
                            }
                        }
                    }
                }
            }
            // Otherwise release Form.
            historieZnovu.VymazZasobnik();
            // Reached for "No", after saving, and when there were no changes; histories, the
            // current snapshot, the control window and the algorithm are all released.
            historieZpet.VymazZasobnik();
            aktualniStav.Dispose();

            ovladaniAlgoritmuForm.Dispose();
            if (aktualniAlgoritmus != null)
                this.aktualniAlgoritmus.Dispose();
        }
        private void nastavGrafAktualnimStavem()
        {
            // graf is replaced by the deserialized copy, so after undo or redo the form works on a
            // new graph object that is handed to the view through NastavStav.
            if (aktualniStav != null)
            {
                PolozkaGuiGraf[] polozky;
                Bod rozmeryPlochy;
                float magnetismus, priblizeni;
                bool popisky, zvyraznitOhodnoceni;
                GrafickeInformaceGrafu gif;
                nactiDataZeStreamu(aktualniStav, out graf, out polozky, out rozmeryPlochy, out magnetismus, out zvyraznitOhodnoceni, out popisky, out priblizeni, out gif);
                guiGraf.NastavStav(graf, polozky, rozmeryPlochy.X, rozmeryPlochy.Y, gif);

                this.Text = graf.Nazev;
            }
        }
        #endregion

        /// <summary>
        /// Stays empty until the graph is loaded from or saved to a file; it is used only when
        /// soubor is true.
        /// </summary>
        private string souborCesta = "";

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GrafForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleBuffered = true;
            this.Name = "GrafForm";
            this.ShowIcon = false;
            this.Text = "GrafForm";
            this.ResumeLayout(false);

        }

        #region Události, na které se metody nebudou odchytávat
        
        /// <summary>
        /// Raises HistorieZpetZmena if anyone has subscribed; callers invoke it only on
        /// empty/non-empty transitions of the undo stack.
        /// </summary>
        void onHistorieZpetZmena(EventArgs e)
        {
            if (HistorieZpetZmena != null)
                HistorieZpetZmena(this, e);
        }
        /// <summary>
        /// Raises HistorieZnovuZmena if anyone has subscribed; callers invoke it only on
        /// empty/non-empty transitions of the redo stack.
        /// </summary>
        void onHistorieZnovuZmena(EventArgs e)
        {
            if (HistorieZnovuZmena != null)
                HistorieZnovuZmena(this, e);
        }
        #endregion
    }
}
