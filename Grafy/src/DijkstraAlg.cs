using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Dijkstrův algoritmus.
    /// </summary>
    class DijkstraAlg : IAlgoritmus
    {
        /// <summary>
        /// Vertex weights are written straight into the vertices of this graph, so a run overwrites
        /// whatever Ohodnoceni they held before.
        /// </summary>
        private GrafDP graf;
        /// <summary>
        /// GUI reprezentace grafu
        /// </summary>
        private GuiGraf guiGraf;
        /// <summary>
        /// Seznam z důvodu snazší rekonstrukce cesty na konci - pro každý vrchol (klíč) je ukládán jeho nejdrahocennější předchůdce.
        /// </summary>
        private Dictionary<VrcholDP, VrcholDP> predchudciVrcholu;
        /// <summary>
        /// Startovací vrchol pro hledání nejkratší cesty.
        /// </summary>
        private VrcholDP zVrchol;
        /// <summary>
        /// Cílový vrchol pro hledání nejkratší cesty.
        /// </summary>
        private VrcholDP doVrchol;
        /// <summary>
        /// Vrchol s nejmenším ohodnocním ze seznamu vrcholů, které ještě nejsou definitivně ohodnoceny.
        /// </summary>
        private VrcholDP aktualniVrchol;
        /// <summary>
        /// Fibonacciho halda obsahující vrcholy, které ještě nejsou definitivně ohodnoceny.
        /// </summary>
        private FibonaccihoHalda<VrcholDP> halda;
        /// <summary>
        /// Pořadové číslo aktuálního kroku algoritmu Dijkstra.
        /// </summary>
        private int krok;
        /// <summary>
        /// Pořadové číslo aktuálního podkroku algoritmu Dijkstra - první či druhý
        /// </summary>
        private int podkrok;
        /// <summary>
        /// Vrcholy, které jsou odpovědí algoritmu (jsou zvýrazněny).
        /// </summary>
        VrcholDP[] zvyrazneneVrcholy;
        /// <summary>
        /// Vrcholy, které algoritmus vybral.
        /// </summary>
        VrcholDP[] zvyrazneneVrcholyAlgoritmus;
        /// <summary>
        /// Hrany, které jsou odpovědí algoritmu (jsou zvýrazněny).
        /// </summary>
        HranaDP[] zvyrazneneHrany;
        /// <summary>
        /// Hrany, které algoritmus vybral.
        /// </summary>
        HranaDP[] zvyrazneneHranyAlgoritmus;

        /// <summary>
        /// Událost pro ukončení algoritmu
        /// </summary>
        public event EventHandler Dokonceno = delegate { };

        /// <summary>
        /// Slouží pro implementaci rozhraní <see cref="IAlgoritmus"/>.
        /// Vrací jméno algoritmu.
        /// </summary>
        public string Nazev => "Dijkstra";
        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="DijkstraAlg"/>.
        /// </summary>
        public DijkstraAlg() { }

        /// <summary>
        /// Prvotně prověří grafu v reálném modelu a následně skutečná inicializace algoritmu.
        /// </summary>
        /// <param name="guiGraf">GUI Graf</param>
        /// <param name="graf">Graf</param>
        /// <param name="zVrchol">Počáteční vrchol pro hledání nejkratší cesty.</param>
        /// <param name="doVrchol">Koncový vrchol pro hledání nejkratší cesty.</param>
        /// <returns>
        /// Vrací hlášku o inicializaci algoritmu, které zobrazuje GUI.
        /// </returns>
        public string Start(GuiGraf guiGraf, GrafDP graf, VrcholDP zVrchol, VrcholDP doVrchol)
        {
            this.graf = graf;
            this.guiGraf = guiGraf;
            // Highlights left by an earlier run are cleared before any check can return early.
            guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
            // prověření, zda je graf vhodný pro Dijkstruv algoritmus (bez záporných hran)
            foreach (HranaDP hrana in graf.Hrany)
            {
                // Dijkstra's greedy choice needs non-negative weights, so a single negative edge
                // aborts before any state is built. Zero-weight edges are allowed.
                if (hrana.Ohodnoceni < 0)
                {
                    MessageBox.Show("Na tomto grafu nelze hledat Dikjstrovým algoritmem cestu, protože obsahuje hrany se záporným ohodnocením!", "Nelze hledat nejkratší cestu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    onDokonceno(EventArgs.Empty);
                    return "Nelze hledat nejkratší cestu. Graf obsahuje hranu se záporným ohodnocením.";
                }
            }
            // žádné vrcholy zadané - nelze pokračovat
            if (zVrchol == null && doVrchol == null)
            {
                MessageBox.Show("Nebyly zadány vrcholy, mezi kterými se má hledat cesta!", "Nebyly zadány vrcholy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                onDokonceno(EventArgs.Empty);
                // Only the case with both vertices missing is caught. A start vertex that is null
                // while the target is set goes on into the try block.
                return "Vstupem algoritmu musí být alespoň počáteční vrchol!";
            }
            else // koncový vrchol nezadán - algoritmus bude hledat nejkratší cestu z počátečního vrcholu do všech ostatních vrcholů
                if (doVrchol == null)
            {
                // Answering No ends through Stop, so the user also sees the "interrupted" message
                // and text.
                if (MessageBox.Show("Nebyl zadán cílový vrchol pro hledání nejkratší cesty. Chcete vypočítat nejkratší cesty z počátečního vrcholu do všech ostatních vrcholů.", "Nebyl zadán cílový vrchol", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return this.Stop();
                }
            }
            // Any exception during set-up, including a null start vertex, ends the run through
            // onDokonceno instead of propagating.
            try
            {
                this.zVrchol = zVrchol;
                this.doVrchol = doVrchol;
                // inicializace seznamu předchůdců vrcholů
                predchudciVrcholu = new Dictionary<VrcholDP, VrcholDP>(graf.PocetVrcholu);
                // inicializace haldy
                halda = new FibonaccihoHalda<VrcholDP>();
                // počáteční vrchol vložíme do haldy s ohodnocením 0
                zVrchol.Ohodnoceni = 0;
                // The start vertex goes in first with key 0. Every other vertex is added below
                // with infinity, so the first OdeberMax returns the start.
                halda.VlozPrvek(zVrchol, 0);
                // Two sub-steps alternate: 1 picks the cheapest open vertex, 2 relaxes its edges.
                // krok only advances after sub-step 2.
                krok = 1;
                podkrok = 1;
                // všechny vrcholy
                zvyrazneneVrcholy = new VrcholDP[graf.PocetVrcholu];
                // na začátku jsou zvýrazněny všechny vrcholy grafu
                int i = 0;
                foreach (VrcholDP vrchol in graf.Vrcholy)
                {
                    // The array is sized by PocetVrcholu, so this assumes Vrcholy yields exactly
                    // that many items.
                    zvyrazneneVrcholy[i++] = vrchol;
                }
                zvyrazneneVrcholyAlgoritmus = new VrcholDP[0];
                zvyrazneneHrany = new HranaDP[0];
                zvyrazneneHranyAlgoritmus = new HranaDP[0];
                // do haldy vložíme ostatní vrcholy a nastavíme jim ohodnocení na nekonečno
                foreach (VrcholDP vrchol in graf.Vrcholy)
                {
                    // The start keeps weight 0. Every other vertex starts at infinity, which also
                    // marks it unreached in podkrok1.
                    if (vrchol != zVrchol)
                    {
                        vrchol.Ohodnoceni = double.PositiveInfinity;
                        halda.VlozPrvek(vrchol, double.PositiveInfinity);
                    }
                }
                // Null means no vertex has been closed yet. podkrok1 relies on this so that
                // nothing is recorded before the first extraction.
                aktualniVrchol = null;
                guiGraf.ZobrazitOhodnoceniVrcholu = true;
                guiGraf.ZobrazitOhodnoceniHran = true;
                guiGraf.NastavPolozkyAlgoritmus(zvyrazneneVrcholy, null, null, null);
            }
            catch
            {
                onDokonceno(EventArgs.Empty);
                return "Při inicializaci došlo k chybě.";
            }
            return "Počáteční ohodnocení všech vrcholů mimo výchozího bylo nastaveno na ∞. Inicializace proběhla v pořádku.";
        }

        /// <summary>
        /// Bezpečné přerušení Dikjstrova algoritmu.
        /// </summary>
        /// <returns>
        /// Vrací hlášku o přerušení algoritmu, které zobrazuje GUI.
        /// </returns>
        public string Stop()
        {
            // Stop fires Dokonceno before clearing highlights and showing the message. Listeners
            // therefore run while the highlights are still visible.
            guiGraf.ZobrazitOhodnoceniVrcholu = false;
            onDokonceno(EventArgs.Empty);
            guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
            MessageBox.Show("Činnost algoritmu byla přerušena uživatelem.", "Přerušeno (Dijkstrův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return "Průběh hledání nejktratší cesty Dijkstrovým algoritmem byl přerušen uživatelem!";
        }

        /// <summary>
        /// Provádí jeden krok - pokud je to vhodné - algoritmu.
        /// </summary>
        /// <returns>
        /// Vrací hlášku o aktuální činnosti algoritmu, kterou zobrazuje GUI.
        /// </returns>
        public string Dalsi()
        {
            // algoritmus je právě ve svém prvním kroku nebo v posledním podkroku druhého kroku
            if (!halda.Prazdna || (halda.Prazdna && podkrok == 2))
            {
                // hledání vrcholu s nejmenším ohodnocením
                if (podkrok == 1)
                {
                    // Reached when the heap still has vertices, or when it was emptied by the last
                    // extraction but that vertex's edges are still waiting for relaxation.
                    return podkrok1();
                }
                // relaxace hran
                else
                {
                    return podkrok2();
                }
            }
            // halda je prázdná a algoritmus je již ve svém prvním podkroku druhého kroku - ukončení algoritmu
            else
            {
                // tento vrchol je vybrán algoritmem, proto zvýrazníme i ten
                Array.Resize(ref zvyrazneneVrcholyAlgoritmus, zvyrazneneVrcholyAlgoritmus.Length + 1);
                // The vertex taken by the last extraction was never added to the closed list by
                // podkrok1. It is added here so the final picture includes it.
                zvyrazneneVrcholyAlgoritmus[zvyrazneneVrcholyAlgoritmus.Length - 1] = aktualniVrchol;
                guiGraf.NastavPolozkyAlgoritmus(null, zvyrazneneVrcholyAlgoritmus, null, zvyrazneneHranyAlgoritmus);
                onDokonceno(EventArgs.Empty);
                string hlaska = "Byly nalezeny všechny cesty dosažitelné z vrcholu \"" + zVrchol.Nazev + "\".";
                MessageBox.Show("Algoritmus skončil svoji činnost! \r\n" + hlaska, "Dokončeno (Dijkstrův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return hlaska;
            }
        }

        /// <summary>
        /// Uvolní reference alokované touto instancí.
        /// </summary>
        public void Dispose()
        {
            if (guiGraf != null)
            {
                guiGraf.ZrusZvyraznenePolozkyAlgoritmus();
                guiGraf.ZobrazitOhodnoceniVrcholu = false;
            }
        }

        /// <summary>
        /// Slouží pro implementaci interface <see cref="IAlgoritmus"/>. Momentálně je tato metoda nepoužitá a není pro ní nadefinována ani implementace.
        /// </summary>
        public void MinimalizujOkna() { }

        /// <summary>
        /// Vyvolá událost jejíž zpráva se předá objektům, které ji přijímají.
        /// </summary>
        /// <param name="e">Datové části události.</param>
        private void onDokonceno(EventArgs e)
        {
            // The heap is drained and dropped, so Dalsi must not be called after completion. halda
            // would be null there.
            if (halda != null)
            {
                while (!halda.Prazdna)
                {
                    halda.OdeberMax();
                }
                halda = null;
            }
            // Dokonceno starts as an empty delegate, so raising it never needs a null check.
            Dokonceno(this, e);
        }

        /// <summary>
        /// Vybere vrchol, který je nejblíže počátečnímu vrcholu. Jestliže je aktuální vrchol cílový, ukončí algoritmus. Algoritmus přijde na řadu znovu v podkroku 2.
        /// </summary>
        /// <returns>Vrací zprávu, která je zobrazena v GUI.</returns>
        private string podkrok1()
        {
            // The vertex from the previous extraction is recorded as closed only now, one step
            // later. On the very first call there is none.
            if (aktualniVrchol != null) // tento test brání situaci, kdy by jako předcházející vrchol vrcholu zVrchol byl označen tento vrchol
            {
                // tento vrchol je vybrán algoritmem, proto zvýrazníme i ten
                Array.Resize(ref zvyrazneneVrcholyAlgoritmus, zvyrazneneVrcholyAlgoritmus.Length + 1);
                zvyrazneneVrcholyAlgoritmus[zvyrazneneVrcholyAlgoritmus.Length - 1] = aktualniVrchol;
            }
            // Called OdeberMax, but it is used here as extract-min: the keys are distances and
            // ZvysPrioritu lowers them.
            aktualniVrchol = halda.OdeberMax();
            // reset zvýraznění hran a vrcholů, které algoritmus neoznačil jako uzavřené
            if (zvyrazneneHrany.Length > 0)
            {
                // The edges and open vertices from the previous relaxation are highlighted for one
                // step only. They are reset before the new choice is shown.
                zvyrazneneHrany = new HranaDP[0];
            }
            if (zvyrazneneVrcholy.Length > 0)
            {
                zvyrazneneVrcholy = new VrcholDP[0];
            }
            string zprava;
            // všechny dosud ohodnocené vrcholy jsou již uzavřeny - nelze procházet dál
            if (aktualniVrchol.Ohodnoceni == double.PositiveInfinity)
            {
                onDokonceno(EventArgs.Empty);
                string hlaska = "";
                if (doVrchol != null)
                {
                    hlaska = " Mezi vrcholem \"" + zVrchol.Nazev + "\" a \"" + doVrchol.Nazev + "\" neexistuje cesta!";
                }
                zprava = "Byly nalezeny všechny cesty dosažitelné z vrcholu \"" + zVrchol.Nazev + "\"." + hlaska;
                MessageBox.Show("Algoritmus skončil svoji činnost!" + zprava, "Dokončeno (Dijkstrův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Array.Resize(ref zvyrazneneVrcholy, zvyrazneneVrcholy.Length + 1);
                zvyrazneneVrcholy[zvyrazneneVrcholy.Length - 1] = aktualniVrchol;
                // Every closed vertex except the start has a predecessor, so this lookup cannot
                // miss. The start has no entry and is excluded.
                if (aktualniVrchol != zVrchol)
                {
                    Array.Resize(ref zvyrazneneHranyAlgoritmus, zvyrazneneHranyAlgoritmus.Length + 1);
                    zvyrazneneHranyAlgoritmus[zvyrazneneHranyAlgoritmus.Length - 1] = dejNejkratsiHranaMeziVrcholy(predchudciVrcholu[aktualniVrchol], aktualniVrchol);
                }
                zprava = "Výběr vrcholu s nejmenším ohodnocením (\"" + aktualniVrchol.Nazev + "\"). Tento vrchol je nyní definitivně ohodnocený.";
                // The sub-step only moves to relaxation when a vertex was actually closed. After
                // the unreachable case the run has already ended.
                podkrok++;
            }
            guiGraf.NastavPolozkyAlgoritmus(zvyrazneneVrcholy, zvyrazneneVrcholyAlgoritmus, zvyrazneneHrany, zvyrazneneHranyAlgoritmus);
            return "Krok " + krok.ToString() + "/1: " + zprava;
        }

        /// <summary>
        /// Relaxuje hrany, které vycházejí z definitivně ohodnoceného vrcholu, tak, jak je udáno v algoritmu. Pokud byl algoritmus v předcházejícím kroku ukončen, uloží si cestu z cílového do počátečního vrcholu a zobrazí ji.
        /// </summary>
        /// <returns>Vrací zprávu, která je zobrazena v GUI.</returns>
        private string podkrok2()
        {
            string p = "";
            // The next call always returns to selection, whatever branch is taken below.
            podkrok = 1;
            // ukončení cyklu
            if (aktualniVrchol != doVrchol)
            {
                foreach (Hrana vycHranaVote in aktualniVrchol.VystupujiciHrany)
                {
                    HranaDP vycHrana = (HranaDP)vycHranaVote;
                    // zvyraznění právě relaxované hrany
                    Array.Resize(ref zvyrazneneHrany, zvyrazneneHrany.Length + 1);
                    zvyrazneneHrany[zvyrazneneHrany.Length - 1] = vycHrana;
                    // zvyraznění právě relaxovaného vrcholu (vychoční vrchol relaxované hrany), pokud tak již není učiněno nebo jej algoritmus již zvýraznil přes proceduru v předcházejícím kroku
                    if (!zvyrazneneVrcholy.Contains(vycHrana.KoncovyVrchol) && !zvyrazneneVrcholyAlgoritmus.Contains(vycHrana.KoncovyVrchol))
                    {
                        Array.Resize(ref zvyrazneneVrcholy, zvyrazneneVrcholy.Length + 1);
                        zvyrazneneVrcholy[zvyrazneneVrcholy.Length - 1] = vycHrana.KoncovyVrchol;
                    }
                    // Example: current 3, edge 2 gives 5. If the neighbour holds 7 it drops to 5;
                    // if it holds 4 it stays.
                    double upravena = aktualniVrchol.Ohodnoceni + vycHrana.Ohodnoceni;
                    // jestliže by upravená hrana zlepšila nejkratší cestu, upravíme ji
                    if (vycHrana.KoncovyVrchol.Ohodnoceni > upravena)
                    {
                        vycHrana.KoncovyVrchol.Ohodnoceni = upravena;
                        // Strict > means ties keep the first predecessor found. Already closed
                        // vertices can never improve, since their weight is not larger.
                        halda.ZvysPrioritu(vycHrana.KoncovyVrchol, upravena);
                        // Dictionary.Add throws on a duplicate key. The old predecessor is removed
                        // first, so a vertex improved twice keeps only its latest one.
                        if (predchudciVrcholu.ContainsKey(vycHrana.KoncovyVrchol))
                        {
                            predchudciVrcholu.Remove(vycHrana.KoncovyVrchol);
                        }
                        predchudciVrcholu.Add(vycHrana.KoncovyVrchol, aktualniVrchol);
                    }
                }
                // In an undirected graph an edge also leads back from its end vertex, so incoming
                // edges are relaxed in reverse as well.
                if (!graf.OrientovanyGraf)
                {
                    foreach (Hrana prichHranaVote in aktualniVrchol.VstupujiciHrany)
                    {
                        HranaDP prichHrana = (HranaDP)prichHranaVote;
                        // zvyraznění právě relaxované hrany
                        Array.Resize(ref zvyrazneneHrany, zvyrazneneHrany.Length + 1);
                        zvyrazneneHrany[zvyrazneneHrany.Length - 1] = prichHrana;
                        // zvyraznění právě relaxovaného vrcholu (vychoční vrchol relaxované hrany), pokud tak již není učiněno nebo jej algoritmus již zvýraznil přes proceduru v předcházejícím kroku
                        if (!zvyrazneneVrcholy.Contains(prichHrana.PocatecniVrchol) && !zvyrazneneVrcholyAlgoritmus.Contains(prichHrana.PocatecniVrchol))
                        {
                            Array.Resize(ref zvyrazneneVrcholy, zvyrazneneVrcholy.Length + 1);
                            zvyrazneneVrcholy[zvyrazneneVrcholy.Length - 1] = prichHrana.PocatecniVrchol;
                        }
                        double upravena = aktualniVrchol.Ohodnoceni + prichHrana.Ohodnoceni;
                        // jestliže by upravená hrana zlepšila nejkratší cestu, upravíme ji
                        if (prichHrana.PocatecniVrchol.Ohodnoceni > upravena)
                        {
                            prichHrana.PocatecniVrchol.Ohodnoceni = upravena;
                            halda.ZvysPrioritu(prichHrana.PocatecniVrchol, upravena);
                            if (predchudciVrcholu.ContainsKey(prichHrana.PocatecniVrchol))
                            {
                                predchudciVrcholu.Remove(prichHrana.PocatecniVrchol);
                            }
                            predchudciVrcholu.Add(prichHrana.PocatecniVrchol, aktualniVrchol);
                        }
                    }
                }
                guiGraf.NastavPolozkyAlgoritmus(zvyrazneneVrcholy, zvyrazneneVrcholyAlgoritmus, zvyrazneneHrany, zvyrazneneHranyAlgoritmus);
                // Post-increment: the message shows the finished step's number and the next step
                // starts one higher.
                return "Krok " + krok++ + "/2: Relaxace hran vycházejících z vrcholu s nejmenším ohodnocením (\"" + aktualniVrchol.Nazev + "\")." + p;
            }
            else // cílový vrchol byl dosažen - rekonstrukce nejkratší cesty
            {
                string cesta = "";
                zrekonstruujNejkratsiCestu(ref zvyrazneneVrcholyAlgoritmus, ref zvyrazneneHranyAlgoritmus, ref cesta);
                // Only the path stays highlighted. The open vertex and edge highlights are passed
                // as null.
                guiGraf.NastavPolozkyAlgoritmus(null, zvyrazneneVrcholyAlgoritmus, null, zvyrazneneHranyAlgoritmus);
                onDokonceno(EventArgs.Empty);
                cesta = "\r\nNejkratší cesta z vrcholu \"" + zVrchol.Nazev + "\" do vrcholu \"" + doVrchol + "\" má délku " + doVrchol.Ohodnoceni.ToString() + " jednotek a prochází přes vrcholy: \r\n" + cesta;
                MessageBox.Show("Algoritmus skončil svoji činnost!" + cesta, "Dokončeno (Dijkstrův algoritmus)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "Vybraný vrchol s nejmenším ohodnocením je vrchol cílový, proto již algoritmus dál nebude pokračovat." + cesta;
            }
        }

        /// <summary>
        /// Vrací nejkratší hranu mezi dvěma vrcholy. Orientovaný graf - je brána v úvahu orientace hrany oproti cílovému vrcholu.
        /// </summary>
        /// <param name="predchudce">Výchozí vrchol</param>
        /// <param name="cilovy">Vrchol, do kterého se mělo dostat.</param>
        /// <returns>Vrací nejkratší hranu, která spojuje vrchol <paramref name="predchudce"/> a <paramref name="cilovy"/></returns>
        private HranaDP dejNejkratsiHranaMeziVrcholy(VrcholDP predchudce, VrcholDP cilovy)
        {
            // With parallel edges the cheapest is chosen, matching the weight the relaxation used.
            // Returns null if none joins the two vertices.
            HranaDP vratVyslednaHranu = null;
            foreach (var hrana in predchudce.VystupujiciHrany)
            {
                HranaDP vratHranu = (HranaDP)hrana;
                if (vratHranu.KoncovyVrchol == cilovy)
                {
                    if (vratVyslednaHranu == null || vratVyslednaHranu.Ohodnoceni > vratHranu.Ohodnoceni)
                    {
                        vratVyslednaHranu = vratHranu;
                    }
                }
            }
            // Undirected: an edge stored in the opposite direction also connects the two vertices,
            // so the target's outgoing edges are scanned too.
            if (!graf.OrientovanyGraf)
            {
                foreach (var hrana in cilovy.VystupujiciHrany)
                {
                    HranaDP vratHranu = (HranaDP)hrana;
                    if (vratHranu.KoncovyVrchol == predchudce)
                    {
                        if (vratVyslednaHranu == null || vratVyslednaHranu.Ohodnoceni > vratHranu.Ohodnoceni)
                        {
                            vratVyslednaHranu = vratHranu;
                        }
                    }
                }
            }
            return vratVyslednaHranu;
        }

        /// <summary>
        /// Rekonstruuje nejkratší cestu idoucí stále po v nejvýhodnějším vrcholu, v obráceném pořadí.
        /// </summary>
        /// <param name="vrcholyNaCeste">Seznam vrcholů na nejkratší cestě.</param>
        /// <param name="hranyNaCeste">Seznam hran, vedoucích po nejkratší cestě</param>
        /// <param name="zprava">Textová reprezentace nejkratší cesty</param>
        private void zrekonstruujNejkratsiCestu(ref VrcholDP[] vrcholyNaCeste, ref HranaDP[] hranyNaCeste, ref string zprava)
        {
            vrcholyNaCeste = new VrcholDP[] { doVrchol }; // cílový vrchol - od něj se cesta rekonstruuje
            hranyNaCeste = new HranaDP[0];
            aktualniVrchol = doVrchol; // aktualni vrchol - ten se mění, aby se stále pokračovalo dál a našel se počáteční vrchol cesty
            zprava = "\"" + aktualniVrchol.Nazev + "\"";
            VrcholDP predchudce;
            // Walks the predecessor chain from the target back to the start. This ends only
            // because every reached vertex has a chain ending at the start. The path text is built
            // by prepending, so it reads start to target.
            while (aktualniVrchol != zVrchol)
            {
                predchudce = predchudciVrcholu[aktualniVrchol];
                Array.Resize(ref hranyNaCeste, hranyNaCeste.Length + 1);
                hranyNaCeste[hranyNaCeste.Length - 1] = this.dejNejkratsiHranaMeziVrcholy(predchudce, aktualniVrchol);
                Array.Resize(ref vrcholyNaCeste, vrcholyNaCeste.Length + 1);
                vrcholyNaCeste[vrcholyNaCeste.Length - 1] = predchudce;
                aktualniVrchol = predchudce;
                zprava = "\"" + aktualniVrchol.Nazev + "\" - " + zprava;
            }
        }
    }
}
