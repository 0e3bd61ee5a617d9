/*
 * Defines the vertex type used by the editor's graphs, together with static graph properties
 * computed over GrafDP. A vertex carries a name, a position, a rating and its creation time, and
 * only the creation time decides CompareTo ordering. The property functions walk graf.Vrcholy and
 * each vertex's incoming and outgoing edge arrays. JeStrom and JeEuleruvGraf both depend on
 * PocetKomponent, which ignores edge direction.
 */
using System;
using System.Collections.Generic;
using KnihovnaTrid;

namespace Grafy
{
    [Serializable()]
    class VrcholDP: Vrchol
    {
        private string nazev;
        private Bod poloha;
        private DateTime vytvoren;
        /// <summary>
        /// NaN marks a vertex that has no rating assigned yet.
        /// </summary>
        private double ohodnoceni = double.NaN;

        public VrcholDP(string nazev, Bod poloha)
        {
            this.nazev = nazev;
            this.poloha = poloha;
            this.vytvoren = DateTime.Now;
        }

        public string Nazev
        {
            get
            {
                return nazev;
            }
            set
            {
                nazev = value;
            }
        }
        public Bod Poloha
        {
            get
            {
                return poloha;
            }
            set
            {
                poloha = value;
            }
        }
        public double Ohodnoceni
        {
            get
            {
                return ohodnoceni;
            }
            set
            {
                ohodnoceni = value;
            }
        }
        public int Stupen
        {
            get
            {
                // Degree is the number of incoming edges plus the number of outgoing edges.
                return vstupujiciHrany.Length + vystupujiciHrany.Length;
            }
        }

        public override int CompareTo(object obj)
        {
            // Vertices sort by creation time; passing anything that is not a VrcholDP throws
            // InvalidCastException.
            return this.vytvoren.CompareTo(((VrcholDP)obj).vytvoren);
        }

        public override string ToString()
        {
            return nazev;
        }
    }

    static class VlastnostiGrafu
    {
        /// <summary>
        /// Builds the sorted degree sequence; for example, degrees 2, 1, 1 give "(1, 1, 2)", and a
        /// graph without vertices gives "()".
        /// </summary>
        public static string SkoreGrafu(GrafDP graf)
        {
            List<int> stupne = new List<int>(graf.PocetVrcholu);
            foreach (VrcholDP v in graf.Vrcholy)
            {
                stupne.Add(v.Stupen);
            }
            stupne.Sort();

            string skore = "(";
            for (int i = 0; i < stupne.Count - 1; i++)
                skore += stupne[i] + ", ";
            if (stupne.Count > 0)
                skore += stupne[stupne.Count - 1];
            skore += ")";
            return skore;
        }
        public static bool JeStrom(GrafDP graf)
        {
            // Connected with exactly n-1 edges; for example, 3 vertices joined by 2 edges qualify.
            // A graph without vertices has 0 components and is not a tree.
            if (PocetKomponent(graf) == 1 && graf.PocetVrcholu - 1 == graf.PocetHran)
                return true;
            return false;
        }
        public static bool JeEuleruvGraf(GrafDP graf)
        {
            if (PocetKomponent(graf) == 1)
            {
                // Directed graphs need in-degree equal to out-degree at every vertex, while
                // undirected graphs need every degree to be even.
                if (graf.OrientovanyGraf)
                {
                    foreach (VrcholDP v in graf.Vrcholy)
                    {
                        if (v.VstupujiciHrany.Length != v.VystupujiciHrany.Length)
                            return false;
                    }

                    return true;
                }
                else
                {
                    foreach (VrcholDP v in graf.Vrcholy)
                    {
                        if (v.Stupen % 2 != 0)
                            return false;
                    }
                
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts components by breadth-first search from each still-unvisited vertex; for example,
        /// A–B plus an isolated C gives 2, and an empty graph gives 0.
        /// </summary>
        public static int PocetKomponent(GrafDP graf)
        {
            int pocetKomponent = 0;
            VrcholDP v;
            HranaDP h;
            if (graf.PocetVrcholu > 0)
            {
                if (graf.PocetVrcholu == 1)
                {
                    return 1;
                }

                List<VrcholDP> nenavstVrcholy = new List<VrcholDP>();
                List<VrcholDP> navstVrcholy = new List<VrcholDP>();
                List<VrcholDP> aktVrcholy = new List<VrcholDP>();
                foreach (VrcholDP vr in graf.Vrcholy)
                    nenavstVrcholy.Add(vr);

                while (nenavstVrcholy.Count != 0)
                {
                    // Each pass of the outer loop seeds a new component from the first unvisited
                    // vertex.
                    aktVrcholy.Add(nenavstVrcholy[0]);
                    navstVrcholy.Add(nenavstVrcholy[0]);
                    nenavstVrcholy.RemoveAt(0);

                    while (aktVrcholy.Count != 0)
                    {
                        v = aktVrcholy[0];
                        aktVrcholy.RemoveAt(0);
                        // Edges are followed in both directions, so directed graphs are counted by
                        // weak connectivity.
                        foreach (Hrana ha in v.VstupujiciHrany)
						{
                            h = (HranaDP)ha;
                            if (!(navstVrcholy.Contains(h.PocatecniVrchol)))
                            {
                                navstVrcholy.Add(h.PocatecniVrchol);
                                aktVrcholy.Add(h.PocatecniVrchol);
                                nenavstVrcholy.Remove(h.PocatecniVrchol);
                            }
						}
                        foreach (Hrana ha in v.VystupujiciHrany)
						{
                            h = (HranaDP)ha;
                            if (!(navstVrcholy.Contains(h.KoncovyVrchol)))
                            {
                                navstVrcholy.Add(h.KoncovyVrchol);
                                aktVrcholy.Add(h.KoncovyVrchol);
                                nenavstVrcholy.Remove(h.KoncovyVrchol);
                            }
						}
                    }
                    pocetKomponent++;
                }
            }
            return pocetKomponent;
        }
    }
}
