/*
 * Checks graph editing done with the mouse on GrafForm. Each test picks a tool with
 * NastavPracovniNastroj, sends clicks, drags or single mouse events at canvas coordinates, and
 * then reads the GrafDP model through Graf or the drawn GuiGraf items. The coordinates are chosen
 * from the vertex positions given to PridejVrcholy, so a click at those numbers lands on a vertex
 * or on an edge's midpoint.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grafy;
using KnihovnaTrid;
using Xunit;
using static Pomocnik;

/// <summary>
/// Úpravy grafu na plátně GuiGrafGdi tak, jak je provádí uživatel myší.
/// </summary>
public class EditorTesty
{
    private static VrcholDP vrchol(GrafForm grafForm, string nazev)
    {
        return Graf(grafForm).Vrcholy.Cast<VrcholDP>().Single(v => v.Nazev == nazev);
    }

    private static HranaDP[] hrany(GrafForm grafForm)
    {
        return Graf(grafForm).Hrany.Cast<HranaDP>().ToArray();
    }

    [Fact]
    public void NastrojVrcholuPridaVrcholAPravymKlikemHoPrejmenuje()
    {
        using (GrafForm grafForm = NovyGraf())
        {
            grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceVrcholu);
            Assert.Equal(new[] { "Přidat vrchol" }, Odpovez(() => Klik(grafForm, 100, 80), Ok));
            VrcholDP v = vrchol(grafForm, "Vrchol 0");
            Assert.Equal(100, v.Poloha.X);
            Assert.Equal(80, v.Poloha.Y);

            grafForm.NastavPracovniNastroj(PracovniNastroj.None);
            // With no tool selected, a right click on the vertex at (100, 80) opens its dialog,
            // and the typed name is written back to the same VrcholDP object v.
            Assert.Equal(new[] { "Upravit vrchol" }, Odpovez(() => Klik(grafForm, 100, 80, MouseButtons.Right), Vypln("nazevTextBox", "A")));
            Assert.Equal("A", v.Nazev);
        }
    }

    [Fact]
    public void PrazdnyNazevVrcholuJeOdmitnut()
    {
        using (GrafForm grafForm = NovyGraf())
        {
            grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceVrcholu);
            // This follows VrcholVlastnostiForm.OnClosing: OK with an empty name shows "Chyba!"
            // and cancels the close, so the same dialog is answered again, and Cancel, which skips
            // the check, ends it without adding a vertex.
            Assert.Equal(new[] { "Přidat vrchol", "Chyba!", "Přidat vrchol" },
                Odpovez(() => Klik(grafForm, 100, 80), Vypln("nazevTextBox", ""), Ok, Vysledek(DialogResult.Cancel)));
            Assert.Equal(0, Graf(grafForm).PocetVrcholu);
        }
    }

    [Fact]
    public void HranyTazenimSmyckouAKrivkouAJejichUprava()
    {
        using (GrafForm grafForm = NovyGraf(true))
        {
            PridejVrcholy(grafForm, "A", 100, 100, "B", 300, 100, "C", 500, 400);
            PridejHranu(grafForm, 100, 100, 300, 100, "2");
            PridejHranu(grafForm, 100, 100, 300, 100, "3");
            // A drag that starts and ends on C at (500, 400) gives the loop; of the two A to B
            // edges, only the second is expected to be curved.
            PridejHranu(grafForm, 500, 400, 500, 400, "4");

            HranaDP[] h = hrany(grafForm);
            Assert.Equal(new double[] { 2, 3, 4 }, h.Select(x => x.Ohodnoceni).OrderBy(x => x));
            Assert.True(h.Single(x => x.Ohodnoceni == 4).JeSmycka);
            PolozkaHranaGuiGraf[] polozky = Pole<GuiGraf>(grafForm, "guiGraf").DejPolozky().OfType<PolozkaHranaGuiGraf>().ToArray();
            Assert.False(polozky.Single(p => ((HranaDP)p.Polozka).Ohodnoceni == 2).Krivka);
            Assert.True(polozky.Single(p => ((HranaDP)p.Polozka).Ohodnoceni == 3).Krivka);

            // pravým klikem nástrojem hran na přímou hranu se změní její ohodnocení i orientace
            HranaDP prima = h.Single(x => x.Ohodnoceni == 2);
            // (200, 100) is the midpoint of the straight A-B edge between (100, 100) and (300,
            // 100), so the right click targets that edge.
            Odpovez(() => Klik(grafForm, 200, 100, MouseButtons.Right), f =>
            {
                ((Button)f.Controls["zmenaOrientaceButton"]).PerformClick();
                Vypln("ohodnoceniTextBox", "7")(f);
            });
            Assert.Equal(7, prima.Ohodnoceni);
            Assert.Equal("B", prima.PocatecniVrchol.Nazev);
            Assert.Contains(prima, vrchol(grafForm, "A").VstupujiciHrany);

            // obrácení smyčky prohodí konce její křivky
            PolozkaHranaGuiGraf smycka = polozky.Single(p => ((HranaDP)p.Polozka).JeSmycka);
            Bod[] b = smycka.BodyKrivka.ToArray();
            // The point of a cubic Bezier curve at t = 0.5 is (P0 + 3P1 + 3P2 + P3) / 8, so the
            // right click lands on the middle of the loop.
            Bod stred = (b[0] + b[1] * 3 + b[2] * 3 + b[3]) / 8;
            Odpovez(() => Klik(grafForm, stred.X, stred.Y, MouseButtons.Right), f =>
            {
                ((Button)f.Controls["zmenaOrientaceButton"]).PerformClick();
                Ok(f);
            });
            // Assert.Same requires the very Bod object from b[3], so the reversal must reorder the
            // existing points rather than build new ones.
            Assert.Same(b[3], smycka.BodyKrivka[0]);
        }
    }

    [Fact]
    public void PresunPolozekATvaruHranyNechaPlatnoVykreslene()
    {
        using (GrafForm grafForm = NovyGraf())
        using (Bitmap obrazek = new Bitmap(800, 600))
        {
            PridejVrcholy(grafForm, "A", 100, 100, "B", 300, 100);
            PridejHranu(grafForm, 100, 100, 300, 100, "1");
            DbPanel platno = grafForm.Controls.OfType<DbPanel>().Single();

            // myš stiskne položku, plátno se vykreslí, položka se přetáhne a plátno se vykreslí znovu
            System.Action<int, int, int, int> presun = (x1, y1, x2, y2) =>
            {
                Mys(grafForm, "MouseMove", x1, y1, MouseButtons.None);
                Mys(grafForm, "MouseDown", x1, y1);
                // The canvas is painted mid-drag and again after release, so any exception from
                // drawing in either state fails the test.
                platno.DrawToBitmap(obrazek, new Rectangle(0, 0, 800, 600));
                Mys(grafForm, "MouseMove", x2, y2, MouseButtons.Left);
                Mys(grafForm, "MouseUp", x2, y2);
                platno.DrawToBitmap(obrazek, new Rectangle(0, 0, 800, 600));
            };

            // nástroj hran: klik na hranu ukáže úchyty křivky, tažením úchytu se hrana ohne
            grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceHran);
            Klik(grafForm, 200, 100);
            // 167 is about a third of the way from A at x 100 to B at x 300 (100 + 200 / 3), where
            // the press is expected to catch the first curve handle; dragging it to y 30 bends the
            // edge.
            presun(167, 100, 200, 30);
            PolozkaHranaGuiGraf hrana = Pole<GuiGraf>(grafForm, "guiGraf").DejPolozky().OfType<PolozkaHranaGuiGraf>().Single();
            Assert.True(hrana.Krivka);
            Assert.Equal(30, hrana.BodyKrivka[1].Y);

            // nástroj vrcholů: tažení vrcholu; jeho obálka jde během tažení s ním
            grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceVrcholu);
            PolozkaGuiGraf a = Pole<GuiGraf>(grafForm, "guiGraf").DejPolozky().Single(p => p.Polozka == vrchol(grafForm, "A"));
            Mys(grafForm, "MouseMove", 100, 100, MouseButtons.None);
            Mys(grafForm, "MouseDown", 100, 100);
            Mys(grafForm, "MouseMove", 120, 150, MouseButtons.Left);
            Assert.True(a.HranicniObalka.LeziBodUvnitrObalky(new Bod(120, 150)));
            Mys(grafForm, "MouseUp", 120, 150);
            // The first drag moved A from (100, 100) to (120, 150); this one moves it on to (150,
            // 200).
            presun(120, 150, 150, 200);
            Assert.Equal(150, vrchol(grafForm, "A").Poloha.X);
            Assert.Equal(200, vrchol(grafForm, "A").Poloha.Y);

            // bez nástroje: výběr obdélníkem a posun vybraných položek
            grafForm.NastavPracovniNastroj(PracovniNastroj.None);
            // The rectangle from (50, 50) to (350, 250) holds A at (150, 200) and B at (300, 100).
            Tahni(grafForm, 50, 50, 350, 250);
            // Pressing on B and moving it by (50, 30) shifts both selected vertices, A to (200,
            // 230) and B to x 350.
            presun(300, 100, 350, 130);
            Assert.Equal(200, vrchol(grafForm, "A").Poloha.X);
            Assert.Equal(230, vrchol(grafForm, "A").Poloha.Y);
            Assert.Equal(350, vrchol(grafForm, "B").Poloha.X);
        }
    }

    [Fact]
    public void GumaMazeKlikemIVyberem()
    {
        using (GrafForm grafForm = NovyGraf())
        {
            PridejVrcholy(grafForm, "A", 100, 100, "B", 300, 100, "C", 500, 400);
            PridejHranu(grafForm, 100, 100, 300, 100, "1");
            grafForm.NastavPracovniNastroj(PracovniNastroj.Guma);

            // The eraser click on A removes A and its only edge A-B, so B is left with no incident
            // edge.
            Klik(grafForm, 100, 100);
            Assert.Equal(new[] { "B", "C" }, Graf(grafForm).Vrcholy.Cast<VrcholDP>().Select(v => v.Nazev).OrderBy(n => n));
            Assert.Empty(hrany(grafForm));
            Assert.Empty(vrchol(grafForm, "B").IncidentniHrany);

            // The rectangle from (250, 50) to (350, 150) holds only B at (300, 100), so C at (500,
            // 400) stays.
            Tahni(grafForm, 250, 50, 350, 150);
            Assert.Equal("C", Graf(grafForm).Vrcholy.Cast<VrcholDP>().Single().Nazev);
        }
    }
}
