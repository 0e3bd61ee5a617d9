/*
 * Holds a named graph that is either directed or undirected. It builds on Graf, exposing that base
 * class's inherited vertex and edge collections and their counts. It also gives typed versions of
 * the base class's edge and vertex operations, which take and return VrcholDP and HranaDP.
 * DejHranyMeziVrcholy finds the edges that join two vertices by intersecting the two vertices'
 * incident-edge lists.
 */
using KnihovnaTrid;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Třída, která reprezentuje zakladni data a funkce pro praci s grafem
    /// </summary>
    [Serializable]
    internal class GrafDP:Graf
    {
        #region data
        private String nazev;

        public String Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        public System.Collections.IEnumerable Vrcholy { get { return vrcholy; } }
        public System.Collections.IEnumerable Hrany { get { return hrany; } }

        public int PocetVrcholu
        {
            // vrcholy and hrany are inherited from Graf, which also supplies PocetPrvku.
            get { return vrcholy.PocetPrvku; }
        }

        public int PocetHran
        {
            get { return hrany.PocetPrvku; }
        }
        #endregion

        public GrafDP(string nazev, bool orientovanyGraf)
        {
            this.nazev = nazev;
            // orientovanyGraf is an inherited field that decides whether the graph is directed.
            this.orientovanyGraf = orientovanyGraf;
        }

        public HranaDP[] DejHranyMeziVrcholy(VrcholDP vrchol1, VrcholDP vrchol2)
        {
            Hrana[] hrany = null;
            // An edge that joins both vertices appears in both incidence lists, so the
            // intersection is exactly the edges between them. If vrchol1 and vrchol2 are the same
            // vertex, every distinct incident edge of that vertex comes back.
            hrany = (from vrchol in vrchol1.IncidentniHrany
                     select vrchol).Intersect(from vrchol in vrchol2.IncidentniHrany
                                              select vrchol).ToArray<Hrana>();
            // Cast throws if any shared edge is not a HranaDP.
            return hrany.Cast<HranaDP>().ToArray();
        }


        #region virtualni upravy kvuli definovani parametru jako HranaDP
        /// <summary>
        /// These members hide the base methods with new rather than overriding them, so a call made
        /// through a Graf reference still runs the base version.
        /// </summary>
        public new void PridejHranu(VrcholDP pocatecniVrchol, VrcholDP koncovyVrchol)
        {
            base.PridejHranu(pocatecniVrchol, koncovyVrchol);
        }
        public new HranaDP OdeberHranu(HranaDP hrana)
        {
            // as yields null when the base returns something that is not a HranaDP.
            return base.OdeberHranu(hrana) as HranaDP;
        }
        public new VrcholDP OdeberVrchol(VrcholDP vrchol)
        {
            return base.OdeberVrchol(vrchol) as VrcholDP;
        }
        #endregion
    }
}
