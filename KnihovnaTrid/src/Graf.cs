using System;

namespace KnihovnaTrid {
    /// <summary>
    /// Graf
    /// </summary>
    [Serializable]
    public class Graf {

        /// <summary>
        /// Databaze vrcholu grafu
        /// </summary>
        protected AvlStrom<Vrchol> vrcholy;

        /// <summary>
        /// Databaze hran grafu
        /// </summary>
        protected AvlStrom<Hrana> hrany;

        /// <summary>
        /// Graf je orientovany
        /// </summary>
        protected bool orientovanyGraf;

        /// <summary>
        /// Konstructor tridy, ktery vytvori nove databaze
        /// </summary>
        public Graf() {
            // Vertices and edges are kept in AVL trees, so both types must be comparable, and a
            // lookup relies on that comparison.
            this.vrcholy = new AvlStrom<Vrchol>();
            this.hrany = new AvlStrom<Hrana>();
        }

        /// <summary>
        /// Zpristupnuje logickou hodnotu, ktera urcuje, zdali je graf orientovany
        /// </summary>
        /// <value>Hodnota true(ano) u orientovaneho grafu, u neorientovaneho false (ne)</value>
        public bool OrientovanyGraf {
            get {
                return orientovanyGraf;
            }
            set {
                orientovanyGraf = value;
            }
        }

        /// <summary>
        /// Metoda, ktera prida vrchol do grafu, tzn do databaze vrcholu
        /// </summary>
        /// <param name="vrchol">Referencni promena na objekt vrcholu</param>
        public void PridejVrchol(Vrchol vrchol) {
            this.vrcholy.VlozPrvek(vrchol);
        }

        /// <summary>
        /// Metoda, ktera prida hranu do grafu, tzn. vlozi hranu do databaze hran, a soucastne zapise informace o hrane do jejich incidentnich vrcholu (tj. vstupujici a vystupujici hrany)
        /// </summary>
        /// <param name="hrana">Referencni promena na objekt hrany</param>
        public void PridejHranu(Hrana hrana) {
            // The edge is stored once in the graph and is also linked into both of its end
            // vertices, so removal must undo both.
            this.hrany.VlozPrvek(hrana);
            hrana.PocatecniVrchol.PridejVystupujiciHranu(hrana);
            hrana.KoncovyVrchol.PridejVstupujiciHranu(hrana);
        }

        /// <summary>
        /// Metoda, ktera vytvori hranu mezi dvema zadanymi vrcholy a prida ji do grafu
        /// </summary>
        /// <param name="pocatecniVrchol">Referencni promena na objekt pocatecni vrchol</param>
        /// <param name="koncovyVrchol">Referencni promena na objekt koncovy vrchol</param>
        public void PridejHranu(Vrchol pocatecniVrchol, Vrchol koncovyVrchol) {
            this.PridejHranu(new Hrana(pocatecniVrchol, koncovyVrchol));
        }

        /// <summary>
        /// Metoda, ktera odebere dany vrchol z grafu spolu se vsemi hranami, ktere jsou s nim incidentni
        /// </summary>
        /// <param name="vrchol">Referencni promena na objekt vrcholu</param>
        public Vrchol OdeberVrchol(Vrchol vrchol) {
            // Incident edges are removed before the vertex, so no edge remains that points to a
            // removed vertex.
            foreach (Hrana hrana in vrchol.IncidentniHrany) {
                this.OdeberHranu(hrana);
            }

            // If the vertex is not in the tree, OdeberPrvek returns null and reading Polozka then
            // throws.
            return this.vrcholy.OdeberPrvek(vrchol).Polozka;
        }

        /// <summary>
        /// Metoda, ktera odebere danou hranu z grafu a zaroven z incidentnich vrcholu
        /// </summary>
        /// <param name="hrana">Referencni promena na objekt hrana</param>
        public Hrana OdeberHranu(Hrana hrana) {
            // The edge is unlinked from both end vertices before it is taken out of the edge tree.
            hrana.KoncovyVrchol.OdeberVstupujiciHranu(hrana);
            hrana.PocatecniVrchol.OdeberVystupujiciHranu(hrana);

            return this.hrany.OdeberPrvek(hrana).Polozka;
        }
    }
}
