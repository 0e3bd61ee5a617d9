/*
 * Runs the shortest-path algorithms through GrafForm the way its menu does and checks the text log
 * of the algorithm control window. trojuhelnik builds a weighted triangle, and spustAKrokuj starts
 * a run, picks A and C by clicking their positions and presses the step button until the log shows
 * the expected end. Steps that open message boxes run inside Odpovez together with the answers
 * listed after them. ovladac and zaznam look up the control window anew on every call, so they
 * follow a window opened by a later run.
 */
using System.Linq;
using System.Windows.Forms;
using Grafy;
using Xunit;
using static Pomocnik;

/// <summary>
/// Hledání nejkratší cesty oknem ovládání algoritmu, jak je spouští menu hlavního okna.
/// </summary>
public class AlgoritmyTesty
{
    /// <summary>Trojúhelník A-B (1), B-C (2), A-C (ohodnocení zadané).</summary>
    private static GrafForm trojuhelnik(string ohodnoceniAC)
    {
        // With A-C weighted 5, the shortest path from A to C is A-B-C at 1 + 2 = 3; the weight of
        // A-C is the only thing the tests vary.
        GrafForm grafForm = NovyGraf();
        PridejVrcholy(grafForm, "A", 100, 100, "B", 300, 100, "C", 300, 300);
        PridejHranu(grafForm, 100, 100, 300, 100, "1");
        PridejHranu(grafForm, 300, 100, 300, 300, "2");
        PridejHranu(grafForm, 100, 100, 300, 300, ohodnoceniAC);
        grafForm.NastavPracovniNastroj(PracovniNastroj.None);
        return grafForm;
    }

    private static Form ovladac(GrafForm grafForm)
    {
        return Pole<Form>(grafForm, "ovladaniAlgoritmuForm");
    }

    private static string zaznam(GrafForm grafForm)
    {
        return Prvek<TextBox>(ovladac(grafForm), "stavTextBox").Text;
    }

    /// <summary>Spustí algoritmus, kliknutím na vrcholy A a C je zvolí a krokuje do konce.</summary>
    private static void spustAKrokuj(GrafForm grafForm, IAlgoritmus algoritmus, string konec)
    {
        grafForm.HledejNejkratsiCestu(algoritmus);
        Klik(grafForm, 100, 100);
        Klik(grafForm, 300, 300);
        Odpovez(() =>
        {
            // The cap of 20 steps ends the loop even if the expected text never appears, so a
            // broken run fails an assertion instead of hanging.
            for (int krok = 0; krok < 20 && !zaznam(grafForm).Contains(konec); krok++)
                Prvek<Button>(ovladac(grafForm), "dalsiButton").PerformClick();
        }, Ok);
    }

    [Fact]
    public void DijkstraKrokyAutomatickyIZastaveny()
    {
        using (GrafForm grafForm = trojuhelnik("5"))
        {
            spustAKrokuj(grafForm, new DijkstraAlg(), "Nejkratší cesta");
            Assert.Contains("má délku 3 jednotek a prochází přes vrcholy: \r\n\"A\" - \"B\" - \"C\"", zaznam(grafForm));
            ovladac(grafForm).Close();
            Assert.False(grafForm.ProbihaAlgoritmus);

            // znovu spuštěný algoritmus se automaticky krokuje až do konce
            grafForm.HledejNejkratsiCestu(new DijkstraAlg());
            Prvek<TrackBar>(ovladac(grafForm), "rychlostTrackBar").Value = 100;
            Odpovez(() =>
            {
                Prvek<CheckBox>(ovladac(grafForm), "startPauseCheckBox").Checked = true;
                // Application.DoEvents lets the window messages of the automatic run be handled
                // while the test waits on the same thread.
                while (!zaznam(grafForm).Contains("Nejkratší cesta"))
                    Application.DoEvents();
            }, Ok);
            Assert.Contains("má délku 3 jednotek", zaznam(grafForm));

            // zastavení běžícího algoritmu
            Prvek<Button>(ovladac(grafForm), "dalsiButton").PerformClick();
            Assert.Equal(new[] { "Přerušeno (Dijkstrův algoritmus)" }, Odpovez(() => Prvek<Button>(ovladac(grafForm), "stopButton").PerformClick(), Ok));
            Assert.Contains("STOP: ", zaznam(grafForm));
        }
    }

    [Fact]
    public void DijkstraOdmitneZaporneOhodnoceni()
    {
        using (GrafForm grafForm = trojuhelnik("-1"))
        {
            grafForm.HledejNejkratsiCestu(new DijkstraAlg());
            // With A-C at -1, the first step already ends the run with one message box and a log
            // entry naming the negative weight.
            Assert.Equal(new[] { "Nelze hledat nejkratší cestu" },
                Odpovez(() => Prvek<Button>(ovladac(grafForm), "dalsiButton").PerformClick(), Ok));
            Assert.Contains("záporným ohodnocením", zaznam(grafForm));
        }
    }

    [Fact]
    public void DijkstraPoKrokuZpetAZnovu()
    {
        using (GrafForm grafForm = trojuhelnik("5"))
        {
            PridejVrcholy(grafForm, "D", 500, 500);
            // A length of 3 from A to C needs both A-B (1) and B-C (2), so whatever these undo and
            // redo steps leave must still include those two edges.
            grafForm.Zpet();
            grafForm.Zpet();
            grafForm.Znovu();
            spustAKrokuj(grafForm, new DijkstraAlg(), "Nejkratší cesta");
            Assert.Contains("má délku 3 jednotek", zaznam(grafForm));
        }
    }

    [Fact]
    public void FloydUkazeVzdalenostiACestuVybraneBunky()
    {
        using (GrafForm grafForm = trojuhelnik("5"))
        {
            FloydAlg floyd = new FloydAlg();
            spustAKrokuj(grafForm, floyd, "Hledání nejkratších cest skončilo.");
            Assert.Contains("má délku 3 a vede přes vrcholy:\r\n\"A\" - \"B\" - \"C\"", zaznam(grafForm));

            FloydMaticeForm vzdalenosti = Pole<FloydMaticeForm>(floyd, "floydMaticeVzdalenostiForm");
            SourceGrid.Grid grid = Prvek<SourceGrid.Grid>(vzdalenosti, "grid");
            // Row 0 holds the column headers, so row 1 is A: A to A is 0, A to B is 1, and A to C
            // is 3 through B.
            Assert.Equal(new[] { "0", "1", "3" }, Enumerable.Range(1, 3).Select(j => grid[1, j].Value));
            Assert.Equal("C", grid[0, 3].Value);

            // klik na buňku C -> A zvýrazní cestu C - B - A
            grid.Selection.ActivePosition.Row = 3;
            grid.Selection.ActivePosition.Column = 1;
            // MouseClick is raised with ActivePosition already at row 3, column 1, the C to A
            // cell, and the expected highlight is the path C-B-A with its edges weighted 1 and 2.
            Udalost(grid, "MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            PolozkaGuiGraf[] zvyraznene = Pole<PolozkaGuiGraf[]>(Pole<GuiGraf>(grafForm, "guiGraf"), "oznacenePolozkyAlgoritmus");
            Assert.Equal(new[] { "A", "B", "C" }, zvyraznene.Select(p => p.Polozka).OfType<VrcholDP>().Select(v => v.Nazev).OrderBy(n => n));
            Assert.Equal(new double[] { 1, 2 }, zvyraznene.Select(p => p.Polozka).OfType<HranaDP>().Select(h => h.Ohodnoceni).OrderBy(o => o));

            // nový běh bez koncového vrcholu ukončený odpovědí Ne: klik na buňku už nic nečte
            Prvek<ComboBox>(ovladac(grafForm), "doComboBox").SelectedIndex = 0;
            Odpovez(() => Prvek<Button>(ovladac(grafForm), "dalsiButton").PerformClick(), Vysledek(DialogResult.No), Ok);
            // No assertion follows this click, so it only has to complete without an exception.
            Udalost(grid, "MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            // zavřením grafu se zavřou i okna s maticemi
            Odpovez(() => grafForm.Close(), Vysledek(DialogResult.No));
            Assert.True(vzdalenosti.IsDisposed);
        }
    }

    [Fact]
    public void FloydNajdeZapornyCyklus()
    {
        using (GrafForm grafForm = trojuhelnik("-4"))
        {
            // Taken around A-B-C-A, the weights sum to 1 + 2 - 4 = -1, and unlike the Dijkstra
            // case the Floyd run is expected to finish and report the cycle.
            spustAKrokuj(grafForm, new FloydAlg(), "Hledání nejkratších cest skončilo.");
            Assert.Contains("detekován záporný cyklus", zaznam(grafForm));
        }
    }
}
