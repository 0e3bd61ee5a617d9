/*
 * UI tests that drive MainForm the way a user would: they click menu items by their text, send
 * mouse and key events, and answer the modal dialogs that pop up through Pomocnik.Odpovez. Each
 * test opens MainForm in a using block and usually builds a graph window with novyGraf. It then
 * checks menu enablement, the child window's title and canvas, and the graph model, which it reads
 * through private fields.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Grafy;
using Xunit;
using static Pomocnik;

/// <summary>
/// Hlavní okno: příkazy nabídky nad grafy otevřenými jako podokna.
/// </summary>
public class MainFormTesty
{
    /// <summary>
    /// Saved graphs and exported images are written to the system temp folder.
    /// </summary>
    private static readonly string slozka = Path.GetTempPath();

    /// <summary>Spustí hlavní okno a nabídkou v něm založí graf s vrcholem A, případně i s vrcholem B a hranou A-B.</summary>
    private static GrafForm novyGraf(MainForm mainForm, bool sHranou = false)
    {
        mainForm.Show();
        // Exactly one dialog, "Nový graf", must appear, and it is confirmed with its default
        // values.
        Assert.Equal(new[] { "Nový graf" }, Odpovez(() => Nabidka(mainForm, "Soubor", "Nový graf..."), Ok));
        // The new graph window becomes the active MDI child. The helper stops its hint timer once
        // the window is disposed.
        GrafForm grafForm = ZastavNapoveduPoZavreni((GrafForm)mainForm.ActiveMdiChild);
        // The vertex tool clicks at (100, 100), and the name dialog is answered with "A".
        PridejVrcholy(grafForm, "A", 100, 100);
        if (sHranou)
        {
            PridejVrcholy(grafForm, "B", 300, 100);
            // The edge is dragged from the centre of A to the centre of B, and its weight is
            // entered as "2".
            PridejHranu(grafForm, 100, 100, 300, 100, "2");
        }
        return grafForm;
    }

    private static int pocetVrcholu(MainForm mainForm)
    {
        // Reads the vertex count of the active child's graph from its private guiGraf field.
        return Graf((GrafForm)mainForm.ActiveMdiChild).PocetVrcholu;
    }

    [Fact]
    public void HlavniOknoZalozeGrafAUkazujePolohuMysi()
    {
        using (MainForm mainForm = new MainForm())
        {
            // The graph commands stay disabled while no graph window is open.
            Assert.False(PolozkaNabidky(mainForm, "Graf", "Vlastnosti grafu...").Enabled);
            GrafForm grafForm = novyGraf(mainForm);
            // A trailing "*" marks the graph as unsaved; after saving, the title drops it.
            Assert.Equal("Graf 1*", grafForm.Text);
            Assert.True(grafForm.IsMdiChild);
            Assert.True(PolozkaNabidky(mainForm, "Graf", "Vlastnosti grafu...").Enabled);

            // Moving the mouse over the canvas writes its coordinates into the first status-bar
            // item.
            Mys(grafForm, "MouseMove", 120, 45, MouseButtons.None);
            Assert.Equal("X: 120  Y: 45", mainForm.Controls.OfType<StatusStrip>().Single().Items[0].Text);
        }
    }

    [Fact]
    public void NovyGrafOdmitneMalouSirku()
    {
        using (MainForm mainForm = new MainForm())
        {
            mainForm.Show();
            // With a width of 100, an error dialog "Chyba!" appears and then the new-graph dialog
            // returns; cancelling it must leave no window open.
            Assert.Equal(new[] { "Nový graf", "Chyba!", "Nový graf" },
                Odpovez(() => Nabidka(mainForm, "Soubor", "Nový graf..."), Vypln("sirkaTextBox", "100"), Ok, Vysledek(DialogResult.Cancel)));
            Assert.Empty(mainForm.MdiChildren);
        }
    }

    [Fact]
    public void SchrankaKopirujeVyjimaVkladaAMaze()
    {
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = novyGraf(mainForm, true);
            // Pasting stays disabled until something has been copied.
            Assert.False(PolozkaNabidky(mainForm, "Úpravy", "Vložit").Enabled);

            Nabidka(mainForm, "Úpravy", "Označit vše");
            Nabidka(mainForm, "Úpravy", "Kopírovat");
            // Pasting adds copies, so two vertices become four and one edge becomes two.
            Nabidka(mainForm, "Úpravy", "Vložit");
            Assert.Equal(4, pocetVrcholu(mainForm));
            Assert.Equal(2, Graf(grafForm).PocetHran);

            Nabidka(mainForm, "Úpravy", "Označit vše");
            Nabidka(mainForm, "Úpravy", "Vyjmout");
            Assert.Equal(0, pocetVrcholu(mainForm));
            // The cut vertices remain on the clipboard, so pasting brings all four back.
            Nabidka(mainForm, "Úpravy", "Vložit");
            Assert.Equal(4, pocetVrcholu(mainForm));

            Nabidka(mainForm, "Úpravy", "Označit vše");
            Nabidka(mainForm, "Úpravy", "Smazat");
            Assert.Equal(0, pocetVrcholu(mainForm));
        }
    }

    [Fact]
    public void ZpetAZnovuNabidkouIKlavesami()
    {
        using (MainForm mainForm = new MainForm())
        {
            novyGraf(mainForm);
            Assert.False(PolozkaNabidky(mainForm, "Úpravy", "Znovu").Enabled);
            // Ctrl+Z sent to the main form undoes the creation of A, which was the only step taken
            // so far.
            Udalost(mainForm, "KeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal(0, pocetVrcholu(mainForm));
            Assert.False(PolozkaNabidky(mainForm, "Úpravy", "Zpět").Enabled);

            // má-li fokus textové pole ZoomBaru, klávesy patří jemu
            Control zoomTextBox = Pole<ZoomBar>(mainForm, "zoomBar").Controls["zoomTextBox"];
            // Once the zoom text box has focus, key presses go to the text box and no longer
            // trigger undo or redo.
            zoomTextBox.Focus();
            Udalost(mainForm, "KeyDown", new KeyEventArgs(Keys.Control | Keys.Y));
            Assert.Equal(0, pocetVrcholu(mainForm));
            // The menu command still redoes the step, whatever has focus.
            Nabidka(mainForm, "Úpravy", "Znovu");
            Assert.Equal(1, pocetVrcholu(mainForm));
            Assert.True(PolozkaNabidky(mainForm, "Úpravy", "Zpět").Enabled);
        }
    }

    [Fact]
    public void UlozeniAOtevreniSouboruISouboremBezGrafu()
    {
        // A unique file name keeps repeated runs from clashing.
        string soubor = Path.Combine(slozka, "graf-" + System.Guid.NewGuid() + ".gdt");
        string neniGraf = Path.Combine(slozka, "neni-graf.gdt");
        // The content is plain text, not a graph, so opening it must fail.
        File.WriteAllText(neniGraf, "toto není graf");
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = novyGraf(mainForm);
            Pole<ZoomBar>(mainForm, "zoomBar").Value = 200;
            // Soubor types the path into the file dialog and presses its second button.
            Odpovez(() => Nabidka(mainForm, "Soubor", "Uložit"), Soubor(soubor));
            Assert.True(grafForm.Ulozen);
            Assert.Equal("Graf 1", grafForm.Text);

            // The broken file produces an error dialog and opens no extra window.
            Assert.Equal(new[] { "Otevřít soubor", "Chyba" }, Odpovez(() => Nabidka(mainForm, "Soubor", "Otevřít..."), Soubor(neniGraf), Ok));
            Assert.Single(mainForm.MdiChildren);

            Odpovez(() => Nabidka(mainForm, "Soubor", "Otevřít..."), Soubor(soubor));
            GrafForm otevreny = ZastavNapoveduPoZavreni((GrafForm)mainForm.ActiveMdiChild);
            Assert.NotSame(grafForm, otevreny);
            Assert.Equal("Graf 1", otevreny.Text);
            Assert.Equal("A", Graf(otevreny).Vrcholy.Cast<VrcholDP>().Single().Nazev);
            // The zoom of 200 was saved with the file: the reopened canvas is twice the default
            // width of 800.
            Assert.Equal(1600, otevreny.Controls.OfType<DbPanel>().Single().Width);
        }
    }

    [Fact]
    public void ExportDoObrazku()
    {
        string soubor = Path.Combine(slozka, "graf-" + System.Guid.NewGuid() + ".png");
        using (MainForm mainForm = new MainForm())
        {
            novyGraf(mainForm);
            Odpovez(() => Nabidka(mainForm, "Soubor", "Exportovat do obrázku..."), Soubor(soubor));
            using (Image obrazek = Image.FromFile(soubor))
            {
                // The export is 800 pixels wide, the graph's width with no zoom applied.
                Assert.Equal(800, obrazek.Width);
                // The pixel at (100, 100) sits on vertex A and carries the default vertex fill.
                Assert.Equal(new Bitmap(obrazek).GetPixel(100, 100).ToArgb(), Color.LightSkyBlue.ToArgb());
            }
        }
    }

    [Fact]
    public void ZobrazeniPriblizeniMagnetismusPopiskyAPismo()
    {
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = novyGraf(mainForm);
            Pole<ZoomBar>(mainForm, "zoomBar").Value = 200;
            // A zoom bar value of 200 means a factor of 2, which doubles the canvas to 1600.
            Assert.Equal(2, grafForm.DejPriblizeniGrafu());
            Assert.Equal(1600, grafForm.Controls.OfType<DbPanel>().Single().Width);

            // The submenu item "20" sets the magnetism to 20.
            Nabidka(mainForm, "Zobrazení", "Magnetismus", "20");
            Assert.Equal(20, grafForm.DejMagnetismus());
            // Each of these menu items toggles its display option, which is on by default.
            Nabidka(mainForm, "Zobrazení", "Popisky");
            Assert.False(grafForm.DejNastaveniZobrazeniPopisku());
            Nabidka(mainForm, "Zobrazení", "Ohodnocení hran");
            Assert.False(grafForm.DejNastaveniZobrazeniOhodnoceni());

            GrafickeInformaceGrafu gif = grafForm.DejGrafickeInformaceGrafu();
            PolozkaGuiGraf vrchol = Pole<GuiGraf>(grafForm, "guiGraf").DejPolozky().Single();
            int sirkaPopisku = vrchol.PopisekBitmap.Width;
            // Enlarging the label font has to re-render the vertex's label bitmap, which is why
            // its width must grow.
            gif.PopiskyFont = new Font(gif.PopiskyFont.FontFamily, 20);
            gif.VrcholVyplnBrush = new SolidBrush(Color.Green);
            grafForm.NastavGrafickeInformaceGrafu(gif);
            Assert.Equal(Color.Green.ToArgb(), grafForm.DejGrafickeInformaceGrafu().VrcholVyplnBrush.Color.ToArgb());
            Assert.True(vrchol.PopisekBitmap.Width > sirkaPopisku);
        }
    }

    [Fact]
    public void UpravaGrafuAJehoVlastnosti()
    {
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = novyGraf(mainForm);
            Odpovez(() => Nabidka(mainForm, "Graf", "Upravit graf..."), f =>
            {
                ((CheckBox)f.Controls["orientovanyGrafCheckBox"]).Checked = true;
                // Vypln returns an action, which is invoked at once on the same dialog after the
                // checkbox is set.
                Vypln("nazevTextBox", "Cesty", "sirkaTextBox", "1000")(f);
            });
            Assert.Equal("Cesty", grafForm.Text);
            Assert.True(Graf(grafForm).OrientovanyGraf);
            // The new width of 1000 is applied to the canvas.
            Assert.Equal(1000, grafForm.Controls.OfType<DbPanel>().Single().Width);

            string vlastnosti = null;
            // The properties dialog is only read: the callback copies the label text and closes
            // the dialog itself.
            Odpovez(() => Nabidka(mainForm, "Graf", "Vlastnosti grafu..."), f =>
            {
                vlastnosti = f.Controls["vlastnostiLabel"].Text;
                f.Close();
            });
            // A single vertex with no edges counts as a tree and as Eulerian, with a score of (0)
            // and one component.
            Assert.Equal("Název: Cesty\r\nOrientovaný graf: ano\r\nPočet vrcholů: 1\r\nPočet hran: 0\r\nSkóre grafu: (0)" +
                "\r\nStrom: ano\r\nEulerův graf: ano\r\nPočet komponent: 1", vlastnosti);
        }
    }

    [Fact]
    public void BehemAlgoritmuNelzeGrafUpravovat()
    {
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = novyGraf(mainForm, true);
            Nabidka(mainForm, "Graf", "Nejkratší cesta - Dijkstra");
            // Starting Dijkstra marks an algorithm as running and disables the editing commands.
            Assert.True(grafForm.ProbihaAlgoritmus);
            Assert.False(PolozkaNabidky(mainForm, "Úpravy", "Zpět").Enabled);
            Assert.False(PolozkaNabidky(mainForm, "Úpravy", "Smazat").Enabled);

            // Closing the algorithm control window ends the algorithm and re-enables editing.
            Pole<Form>(grafForm, "ovladaniAlgoritmuForm").Close();
            Assert.True(PolozkaNabidky(mainForm, "Úpravy", "Zpět").Enabled);
        }
    }
}
