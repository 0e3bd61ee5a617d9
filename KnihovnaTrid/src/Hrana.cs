/*
 * A directed edge that stores references to its start and end vertex. Creating one does not touch
 * the vertices; Vrchol.PridejHranu reads these endpoints to file the edge as incoming or outgoing.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class Hrana : IComparable
    {
        #region Private
        #region Datové atributy

        protected Vrchol pocatecniVrchol;
        protected Vrchol koncovyVrchol;

        #endregion
        #endregion
        #region Public

        public Hrana(Vrchol pocatecniVrchol, Vrchol koncovyVrchol)
        {
            this.pocatecniVrchol = pocatecniVrchol;
            this.koncovyVrchol = koncovyVrchol;
        }

        /// <summary>
        /// Vrchol checks the endpoints only when the edge is added, so reassigning them later does
        /// not move the edge between vertex lists.
        /// </summary>
        public Vrchol PocatecniVrchol
        {
            get
            {
                return pocatecniVrchol;
            }
            set
            {
                pocatecniVrchol = value;
            }
        }

        public Vrchol KoncovyVrchol
        {
            get
            {
                return koncovyVrchol;
            }
            set
            {
                koncovyVrchol = value;
            }
        }

        /// <summary>
        /// Returns a new two-element array, start vertex first and end vertex second; for a loop
        /// both slots hold the same vertex.
        /// </summary>
        public Vrchol[] DejIncidentniVrcholy()
        {
            Vrchol[] incidentniVrcholy = new Vrchol[2];
            incidentniVrcholy[0] = pocatecniVrchol;
            incidentniVrcholy[1] = koncovyVrchol;
            return incidentniVrcholy;
        }

        public virtual int CompareTo(object obj)
        {
            return 1;
        }

        #endregion
    }
}
