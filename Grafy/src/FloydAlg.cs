/*
 * Runs Floyd's all-pairs shortest path algorithm one pivot vertex at a time, so that each step can
 * be shown. It keeps a distance matrix and a next-hop matrix, which two FloydMaticeForm windows
 * display and highlight. Start must be called first: it maps vertices to matrix indices, builds
 * the edge-length matrix and resets the pivot counter. Each call to Dalsi relaxes all pairs
 * through one pivot, and the call after the last pivot checks the diagonal for negative cycles,
 * then walks the next-hop matrix to highlight the requested path, or all paths from the start
 * vertex, on the GuiGraf. Stop, an error in Start and completion all raise Dokonceno. After a
 * successful finish, selecting a cell in the distance window highlights the path for that pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Třída FloydAlg implementuje Floydův algoritmus hledání nejkratší cesty mezi zadanými vrcholy grafu.
    /// </summary>
    internal class FloydAlg : IAlgoritmus, IDisposable
    {
        /// <summary>
        /// Current shortest known distances, updated in place by each Dalsi step; null after Stop.
        /// </summary>
        private double[,] maticeVzdalenosti;
        /// <summary>
        /// Direct edge lengths, with 0 on the diagonal and +∞ where there is no edge; left
        /// unchanged after the distance matrix is copied from it.
        /// </summary>
        private double[,] maticeDelekHran;
        /// <summary>
        /// Entry [i, j] is the vertex to move to from vertex i when heading toward vertex j on the
        /// shortest known path.
        /// </summary>
        private VrcholDP[,] maticeNejblizsichNaslednikuVCeste;
        /// <summary>
        /// Maps each vertex to its row and column index; indexyVrcholy is its exact inverse and
        /// both are rebuilt in Start.
        /// </summary>
        private Dictionary<VrcholDP, int> vrcholyIndexy;
        private Dictionary<int, VrcholDP> indexyVrcholy;
        private GrafDP graf;
        private GuiGraf guiGraf;
        /// <summary>
        /// Index of the pivot vertex that the next Dalsi call will try as an intermediate; equals
        /// the number of steps done.
        /// </summary>
        private int k;
        private FloydMaticeForm floydMaticeVzdalenostiForm;
        private FloydMaticeForm floydMaticeNejblizsichNaslednikuForm;
        private VrcholDP zVrchol;
        private VrcholDP doVrchol;
        /// <summary>
        /// Set only when the run finishes without a negative cycle; until then a cell selection
        /// does nothing.
        /// </summary>
        private bool nalezenyVzdalenosti;

        /// <summary>
        /// Událost dokončení algoritmu.
        /// </summary>
        public event EventHandler Dokonceno;

        /// <summary>
        /// Název algoritmu.
        /// </summary>
        public string Nazev
        {
            get
            {
                return "Floyd";
            }
        }

        public FloydAlg()
        {
        }

        /// <summary>
        /// Metoda vykoná algoritmické inicializace.
        /// </summary>
        /// <param name="guiGraf">Prvek grafického rozhraní implementující editovatelný graf.</param>
        /// <param name="graf">Graf, na kterém se bude algoritmem hledat nejkratší cesta.</param>
        /// <param name="zVrchol">Startovní vrchol ve kterém se má hledání nejkratší cesty zahájit.</param>
        /// <param name="doVrchol">Cílový vrchol do kterého se má hledání nejkratší zahájit.</param>
        /// <returns>Řetězec s informacemi o alg. inicializaci.</returns>
        public string Start(GuiGraf guiGraf, GrafDP graf, VrcholDP zVrchol, VrcholDP doVrchol)
        {
            this.graf = graf;
            this.guiGraf = guiGraf;

            maticeDelekHran = new double[graf.PocetVrcholu, graf.PocetVrcholu];
            maticeNejblizsichNaslednikuVCeste = new VrcholDP[graf.PocetVrcholu, graf.PocetVrcholu];
            vrcholyIndexy = new Dictionary<VrcholDP, int>(graf.PocetVrcholu);
            indexyVrcholy = new Dictionary<int, VrcholDP>(graf.PocetVrcholu);
            // Indices follow the enumeration order of graf.Vrcholy. The diagonal of the next-hop
            // matrix gets the vertex itself, which nastavMaticiNejblizsichNaslednikuVCeste copies
            // into the rest of each column, so this loop must run before it. Dictionary.Add throws
            // if a vertex is enumerated twice, and this loop lies outside the try.
            int pocitadlo = 0;

            foreach (VrcholDP v in graf.Vrcholy)
            {
                vrcholyIndexy.Add(v, pocitadlo);
                indexyVrcholy.Add(pocitadlo, v);
                maticeNejblizsichNaslednikuVCeste[pocitadlo, pocitadlo] = v;
                pocitadlo++;
            }

            guiGraf.ZrusZvyraznenePolozkyAlgoritmus();

            // With neither vertex chosen, or with only a start vertex, the user may still compute
            // the matrices. Answering No goes through Stop, which raises Dokonceno and returns its
            // message. A target without a start gets no prompt.
            if (zVrchol == null && doVrchol == null)
            {
                if (MessageBox.Show("Nebyly zadány vrcholy, mezi kterými se má hledat cesta! " +
                    "Přejete si i přesto vypočítat matici vzdálenosti vrcholů grafu?", "Nebyly zadány vrcholy",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return Stop();
                }
            }
            else if (doVrchol == null)
            {
                if (MessageBox.Show("Nebyly zadán koncový vrcholy do kterého se má hledat cesta! "+
                    "Přejete si i přesto vypočítat matici vzdálenosti vrcholů grafu?", "Nebyl zadán koncový vrcholy",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return Stop();
                }
            }

            try
            {
                this.zVrchol = zVrchol;
                this.doVrchol = doVrchol;

                guiGraf.ZobrazitOhodnoceniHran = true;

                nalezenyVzdalenosti = false;
                // After this call every off-diagonal next hop [i, j] is j itself, meaning the
                // direct edge; relaxations in Dalsi overwrite it.
                nastavMaticiNejblizsichNaslednikuVCeste();
                vytvorMaticiDelekHran();

                // The distances start as a copy, so Dalsi can change them while the edge lengths
                // stay as built.
                maticeVzdalenosti = (double[,])maticeDelekHran.Clone();
                String[] nazvyVrcholu = new String[graf.PocetVrcholu];
                // Restarts the pivot sequence; k is reset nowhere else.
                k = 0;

                // Names are placed by matrix index, so window headers line up with rows and
                // columns.
                foreach (VrcholDP v in graf.Vrcholy)
                {
                    nazvyVrcholu[vrcholyIndexy[v]] = v.Nazev;
                }

                // Windows survive between runs. An existing window only receives the new matrix,
                // and CellSelected is subscribed only when the window is created, so the handler
                // is attached once.
                if (floydMaticeVzdalenostiForm != null)
                {
                    floydMaticeVzdalenostiForm.NastavMatici(maticeVzdalenosti);
                }
                else
                {
                    floydMaticeVzdalenostiForm = new FloydMaticeForm(maticeVzdalenosti, nazvyVrcholu, 
                        "Floydův algoritmus, matice vzdáleností.", new Point(0, 100));
                    floydMaticeVzdalenostiForm.CellSelected += new EventHandler(floydMaticeVzdalenostiForm_OnCellSelected);
                }

                if (floydMaticeNejblizsichNaslednikuForm != null)
                {
                    floydMaticeNejblizsichNaslednikuForm.NastavMatici(maticeNejblizsichNaslednikuVCeste);
                }
                else
                {
                    floydMaticeNejblizsichNaslednikuForm = new FloydMaticeForm(maticeNejblizsichNaslednikuVCeste, nazvyVrcholu,
                        "Floydův algoritmus, matice nejbližších následníků v cestě.", new Point(500, 100));
                }

                // MinimalizujOkna may have minimized the windows, so they are restored before
                // being shown again.
                if (floydMaticeVzdalenostiForm.WindowState == FormWindowState.Minimized)
                {
                    floydMaticeVzdalenostiForm.WindowState = FormWindowState.Normal;
                }

                if (floydMaticeNejblizsichNaslednikuForm.WindowState == FormWindowState.Minimized)
                {
                    floydMaticeNejblizsichNaslednikuForm.WindowState = FormWindowState.Normal;
                }

                floydMaticeVzdalenostiForm.Show();
                floydMaticeNejblizsichNaslednikuForm.Show();

                return "Vytvořena matice délek hran! Inicializace proběhla v pořádku.";
            }
            catch
            {
                // Any exception during setup ends the run: Dokonceno is raised and an error text
                // is returned instead of rethrowing.
                onDokonceno(EventArgs.Empty);
                return "Při inicializaci došlo k chybě.";
            }
        }

        /// <summary>
        /// Metoda odsimuluje provedení dalšího kroku algoritmu.
        /// </summary>
        /// <returns>Řetězec s informacemi o proběhlém kroku.</returns>
        public string Dalsi()
        {
            // One pivot per call. Once k reaches the vertex count, every further call takes the
            // else branch and repeats the completion work.
            if (k < graf.PocetVrcholu)
            {
                // Each changed cell is recorded as object[] { row, column, new value }, growing
                // the array by one; the windows receive these lists to update and highlight the
                // cells.
                object[] zmeneneBunkyMaticeVzdalenosti = new object[0];
                object[] zmeneneBunkyMaticeNejblizsichNaslednikuVCeste = new object[0];

                for (int i = 0; i < graf.PocetVrcholu; i++)
                {
                    for (int j = 0; j < graf.PocetVrcholu; j++)
                    {
                        // Example: d[i,j] = 10, d[i,k] = 3 and d[k,j] = 4 give 7 < 10, so d[i,j]
                        // becomes 7, and the next hop from i toward j becomes the next hop from i
                        // toward k. If either leg is infinite the sum stays infinite, and the
                        // strict comparison leaves the cell unchanged.
                        if (maticeVzdalenosti[i, j] > ((maticeVzdalenosti[i, k]) + maticeVzdalenosti[k, j]))
                        {
                            maticeVzdalenosti[i, j] = (maticeVzdalenosti[i, k]) + maticeVzdalenosti[k, j];
                            maticeNejblizsichNaslednikuVCeste[i, j] = maticeNejblizsichNaslednikuVCeste[i, k];
                            Array.Resize(ref zmeneneBunkyMaticeVzdalenosti, zmeneneBunkyMaticeVzdalenosti.Length + 1);
                            zmeneneBunkyMaticeVzdalenosti[zmeneneBunkyMaticeVzdalenosti.Length - 1] = new object[] { i, j, maticeVzdalenosti[i, j] };
                            Array.Resize(ref zmeneneBunkyMaticeNejblizsichNaslednikuVCeste, zmeneneBunkyMaticeNejblizsichNaslednikuVCeste.Length + 1);
                            zmeneneBunkyMaticeNejblizsichNaslednikuVCeste[zmeneneBunkyMaticeNejblizsichNaslednikuVCeste.Length - 1] = new object[] { i, j, maticeNejblizsichNaslednikuVCeste[i, j] };
                        }
                    }
                }

                floydMaticeVzdalenostiForm.AktualizujAZvyrazniZmenenePolozkyMatice(zmeneneBunkyMaticeVzdalenosti);
                floydMaticeNejblizsichNaslednikuForm.AktualizujAZvyrazniZmenenePolozkyMatice(zmeneneBunkyMaticeNejblizsichNaslednikuVCeste);

                // k is incremented after the updates, so the message shows a 1-based step number
                // and names the vertex at index k - 1. The first call reports step 1 of N for the
                // vertex at index 0.
                k++;
                return "Krok " + k + " z " + graf.PocetVrcholu + ": Hledání kratších cest přes vrchol \"" + indexyVrcholy[k - 1].Nazev + "\".";
            }
            else
            {
                onDokonceno(EventArgs.Empty);

                string nalezeneCykly = "";

                // A negative diagonal entry means a vertex reaches itself with negative total
                // length. The method returns at the first such entry, leaving nalezenyVzdalenosti
                // false, so no path is ever walked or highlighted for this run.
                for (int i = 0; i < graf.PocetVrcholu; i++)
                {
                    if (maticeVzdalenosti[i, i] < 0)
                    {
                        nalezeneCykly = "\r\nV grafu byl detekován záporný cyklus a proto v něm nelze Floydovým algoritmem nalázt nejkratší cesty!";

                        MessageBox.Show("Algoritmus skončil svoji činnost!" + nalezeneCykly, "Dokončeno (Floydův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return "Hledání nejkratších cest skončilo." + nalezeneCykly;
                    }
                }

                nalezenyVzdalenosti = true;

                // From here on nalezeneCykly holds the text appended to the final message: a path
                // description, a notice that there is no path, or a note about all paths from the
                // start.
                if ((zVrchol != null) && (doVrchol != null))
                {
                    // An infinite distance means the target is unreachable, and the next-hop
                    // matrix is not walked for that pair.
                    if (!Double.IsInfinity(maticeVzdalenosti[vrcholyIndexy[zVrchol], vrcholyIndexy[doVrchol]]))
                    {
                        zobrazCestuMeziVrcholy(zVrchol, doVrchol, ref nalezeneCykly);
                    }
                    else
                    {
                        nalezeneCykly = "\r\nCesta z vrcholu \"" + zVrchol.Nazev + "\" do vrcholu \"" + doVrchol.Nazev + "\" nebyla nalezena.";
                    }
                }

                // With only a start vertex chosen, the shortest paths from it to every reachable
                // vertex are highlighted together.
                if ((zVrchol != null) && (doVrchol == null))
                {
                    zobrazCestyZVrcholu(zVrchol);

                    nalezeneCykly = "\r\nNa grafu jsou zobrazeny všechny nalezené nejkratší cesty z vrcholu \"" + zVrchol.Nazev + "\".";
                }

                MessageBox.Show("Algoritmus skončil svoji činnost!" + nalezeneCykly +
                    "\r\nOznačením buňky v matici vzdáleností můžete zvýraznit nalezenou nejkratší cestu pro vrcholy určené hlavičkovými buňkami.",
                    "Dokončeno (Floydův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return "Hledání nejkratších cest skončilo." + nalezeneCykly;
            }
        }

        /// <summary>
        /// Metoda přeruší aktuálně probíhající výpočet, nastaví všechny proměnné v původní stav.
        /// </summary>
        /// <returns>Řetězec s informacemi o zastavení algoritmu</returns>
        public string Stop()
        {
            // The distance matrix is cleared, and with it the flag that lets a cell click read
            // it, so no stale result survives an interrupted run.
            maticeVzdalenosti = null;
            nalezenyVzdalenosti = false;
            // Dokonceno is raised here as well, so whatever listens for completion also learns of
            // the interruption.
            onDokonceno(EventArgs.Empty);

            MessageBox.Show("Činnost algoritmu byla přerušena uživatelem.", "Přerušeno (Floydův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return "Průběh hledání nejktratší cesty Floydovým algoritmem byl přerušen uživatelem!";
        }

        /// <summary>
        /// Zruší zvýraznění v grafu a uvolní okna s maticemi.
        /// </summary>
        public void Dispose()
        {
            // Each object is checked first, because Start may never have created it.
            if (guiGraf != null)
            {
                guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
            }

            if (floydMaticeVzdalenostiForm != null)
            {
                floydMaticeVzdalenostiForm.Dispose();
            }
            if (floydMaticeNejblizsichNaslednikuForm != null)
            {
                floydMaticeNejblizsichNaslednikuForm.Dispose();
            }
        }

        /// <summary>
        /// Minimalizuje okna s maticemi algoritmu.
        /// </summary>
        public void MinimalizujOkna()
        {
            // Only the window state changes; the next Start restores both windows to Normal.
            if (floydMaticeVzdalenostiForm != null)
            {
                floydMaticeVzdalenostiForm.WindowState = FormWindowState.Minimized;
            }
            if (floydMaticeNejblizsichNaslednikuForm != null)
            {
                floydMaticeNejblizsichNaslednikuForm.WindowState = FormWindowState.Minimized;
            }
        }


        #region metody ke třídě FloydAlg

        /// <summary>
        /// Metoda nastaví matici nejbližších následníků v cestě, pokud vystupující hrany mezi vrcholy grafu neexistují.
        /// </summary>
        private void nastavMaticiNejblizsichNaslednikuVCeste()
        {
            // Row i takes the diagonal entry of column j, which is vertex j as set in Start. The
            // next hop therefore starts as the target itself, whether or not an edge exists. Pairs
            // without an edge keep an infinite distance, and every path walk skips them.
            for (int i = 0; i < graf.PocetVrcholu; i++)
            {
                for (int j = 0; j < graf.PocetVrcholu; j++)
                {
                    if (i != j)
                    {
                        maticeNejblizsichNaslednikuVCeste[i, j] = maticeNejblizsichNaslednikuVCeste[j, j];
                    }
                }
            }
        }

        /// <summary>
        /// Metoda je zavolána při dokončení algoritmu, proběhne vyvolání události.
        /// </summary>
        /// <param name="e">Událostní parametry</param>
        private void onDokonceno(EventArgs e)
        {
            // Both windows receive null instead of a changed-cell list before the event is raised.
            if (floydMaticeNejblizsichNaslednikuForm != null)
            {
                floydMaticeNejblizsichNaslednikuForm.AktualizujAZvyrazniZmenenePolozkyMatice(null);
            }
            if (floydMaticeVzdalenostiForm != null)
            {
                floydMaticeVzdalenostiForm.AktualizujAZvyrazniZmenenePolozkyMatice(null);
            }

            // The delegate is read once into a local variable, so the null check and the call see
            // the same handler.
            EventHandler handler = Dokonceno;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Metoda vytvoří matici délek hran mezi jednotlivými vrcholy.
        /// </summary>
        private void vytvorMaticiDelekHran()
        {
            // Every pair starts with no direct edge (+∞), and each vertex is at distance 0 from
            // itself.
            for (int i = 0; i < graf.PocetVrcholu; i++)
            {
                for (int j = 0; j < graf.PocetVrcholu; j++)
                {
                    if (i == j)
                    {
                        maticeDelekHran[i, j] = 0;
                    }
                    else
                    {
                        maticeDelekHran[i, j] = Double.PositiveInfinity;
                    }
                }
            }

            int iV;
            int jV;

            // Parallel edges keep the smallest weight. A self-loop reaches the diagonal only if
            // its weight is below 0, and Dalsi then reports it as a negative cycle.
            foreach (VrcholDP v in graf.Vrcholy)
            {
                foreach (Hrana hr in v.VystupujiciHrany)
                {
                    HranaDP h = (HranaDP)hr;
                    iV = vrcholyIndexy[v];
                    jV = vrcholyIndexy[h.KoncovyVrchol];
                    if (maticeDelekHran[iV, jV] > h.Ohodnoceni)
                    {
                        maticeDelekHran[iV, jV] = h.Ohodnoceni;
                    }
                }

                // In an undirected graph an edge can be used both ways, so each incoming edge of v
                // is also recorded from v back to its start vertex.
                if (!(graf.OrientovanyGraf))
                {
                    foreach (Hrana hr in v.VstupujiciHrany)
                    {
                        HranaDP h = (HranaDP)hr;
                        iV = vrcholyIndexy[v];
                        jV = vrcholyIndexy[h.PocatecniVrchol];
                        if (maticeDelekHran[iV, jV] > h.Ohodnoceni)
                        {
                            maticeDelekHran[iV, jV] = h.Ohodnoceni;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the path and passes its vertices and edges to the GuiGraf for highlighting. For
        /// an unreachable pair both arrays stay null.
        /// </summary>
        private void zobrazCestuMeziVrcholy(VrcholDP zVrchol, VrcholDP doVrchol, ref string zpravaHledaniCesty)
        {
            VrcholDP[] vrcholy = null;
            HranaDP[] hrany = null;

            nastavCestuMeziVrcholy(zVrchol, doVrchol, ref vrcholy, ref hrany, ref zpravaHledaniCesty);

            guiGraf.NastavPolozkyAlgoritmus(null, vrcholy, null, hrany);
        }

        private void zobrazCestyZVrcholu(VrcholDP zVrchol)
        {
            // Collects the union of the paths from zVrchol to every reachable vertex, including
            // zVrchol itself with zero edges. Union drops vertices and edges shared by several
            // paths.
            VrcholDP[] vrcholy = new VrcholDP[0];
            HranaDP[] hrany = new HranaDP[0];

            int iZacatek = vrcholyIndexy[zVrchol];
            String zpravaHledaniCesty = "";
            VrcholDP[] cestaVrcholy = null;
            HranaDP[] cestaHrany = null;
            for (int iKonec = 0; iKonec < maticeVzdalenosti.GetLength(0); iKonec++)
            {
                if (!Double.IsInfinity(maticeVzdalenosti[iZacatek, iKonec]))
                {
                    nastavCestuMeziVrcholy(zVrchol, indexyVrcholy[iKonec], ref cestaVrcholy, ref cestaHrany, ref zpravaHledaniCesty);
                    // cestaHrany is set here, because nastavCestuMeziVrcholy fills it whenever the
                    // distance is finite.
                    hrany = hrany.Union(cestaHrany).ToArray();
                    vrcholy = vrcholy.Union(cestaVrcholy).ToArray();
                }
            }

            guiGraf.NastavPolozkyAlgoritmus(null, vrcholy, null, hrany);
        }

        /// <summary>
        /// Walks the next-hop matrix from zVrchol until it reaches doVrchol; for example, next[A,C]
        /// = B and next[B,C] = C give A, B, C. For an infinite distance nothing is assigned, and
        /// the ref arguments keep their previous values.
        /// </summary>
        private void nastavCestuMeziVrcholy(VrcholDP zVrchol, VrcholDP doVrchol, ref VrcholDP[] cestaVrcholy, ref HranaDP[] cestaHrany, ref string zpravaHledaniCesty)
        {
            if (!Double.IsInfinity(maticeVzdalenosti[vrcholyIndexy[zVrchol], vrcholyIndexy[doVrchol]]))
            {
                // The message replaces any earlier text and then lists each vertex followed by " -
                // ", with the target appended last.
                zpravaHledaniCesty =
                    "\r\nNejkratší cesta z vrcholu \"" + zVrchol.Nazev + "\" do vrcholu \""
                    + doVrchol.Nazev + "\" má délku " + maticeVzdalenosti[vrcholyIndexy[zVrchol], vrcholyIndexy[doVrchol]]
                    + " a vede přes vrcholy:\r\n";

                VrcholDP aktualniVrchol = zVrchol;
                HranaDP nejblizsiHrana = null;
                cestaVrcholy = new VrcholDP[] { aktualniVrchol };
                cestaHrany = new HranaDP[0];

                while (aktualniVrchol != doVrchol)
                {
                    zpravaHledaniCesty += "\"" + aktualniVrchol.Nazev + "\" - ";
                    aktualniVrchol = maticeNejblizsichNaslednikuVCeste[vrcholyIndexy[aktualniVrchol], vrcholyIndexy[doVrchol]];
                    // Among parallel edges from the previous vertex to the new one, the lightest
                    // is taken, matching the weight used in vytvorMaticiDelekHran. In an
                    // undirected graph, incoming edges that start at the new vertex also count.
                    foreach (Hrana hr in cestaVrcholy[cestaVrcholy.Length - 1].VystupujiciHrany)
                    {
                        HranaDP h = (HranaDP)hr;
                        if (h.KoncovyVrchol == aktualniVrchol)
                        {
                            if (nejblizsiHrana == null)
                            {
                                nejblizsiHrana = h;
                            }
                            else
                            {
                                if (nejblizsiHrana.Ohodnoceni > h.Ohodnoceni)
                                {
                                    nejblizsiHrana = h;
                                }
                            }
                        }
                    }
                    if (!graf.OrientovanyGraf)
                    {
                        foreach (Hrana hr in cestaVrcholy[cestaVrcholy.Length - 1].VstupujiciHrany)
                        {
                            HranaDP h = (HranaDP)hr;
                            if (h.PocatecniVrchol == aktualniVrchol)
                            {
                                if (nejblizsiHrana == null)
                                {
                                    nejblizsiHrana = h;
                                }
                                else
                                {
                                    if (nejblizsiHrana.Ohodnoceni > h.Ohodnoceni)
                                    {
                                        nejblizsiHrana = h;
                                    }
                                }
                            }
                        }
                    }
                    Array.Resize(ref cestaHrany, cestaHrany.Length + 1);
                    cestaHrany[cestaHrany.Length - 1] = nejblizsiHrana;
                    // Reset so that the next step's edge search starts empty.
                    nejblizsiHrana = null;
                    Array.Resize(ref cestaVrcholy, cestaVrcholy.Length + 1);
                    cestaVrcholy[cestaVrcholy.Length - 1] = aktualniVrchol;
                }

                zpravaHledaniCesty += "\"" + aktualniVrchol.Nazev + "\"";
            }
        }

        private void floydMaticeVzdalenostiForm_OnCellSelected(object sender, EventArgs e)
        {
            // Works only after a successful finish. A negative index means no usable cell, and the
            // first returned index is used as the start vertex, the second as the target.
            if (nalezenyVzdalenosti)
            {
                int indexyAdresBunkyHorizontalne = 0;
                int indexyAdresBunkyVertikalne = 0;
                floydMaticeVzdalenostiForm.DejOznacenouBunkuMatice(ref indexyAdresBunkyHorizontalne, ref indexyAdresBunkyVertikalne);
                if ((indexyAdresBunkyHorizontalne > -1) && (indexyAdresBunkyVertikalne > -1))
                {
                    String zpravaHledaniCesty = "";
                    // Earlier highlighting is cleared so that only the selected path shows. The
                    // path text is not displayed.
                    guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
                    zobrazCestuMeziVrcholy(indexyVrcholy[indexyAdresBunkyHorizontalne], indexyVrcholy[indexyAdresBunkyVertikalne], ref zpravaHledaniCesty);
                }
            }
        }
        #endregion
    }
}
