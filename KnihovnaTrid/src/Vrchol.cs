/*
 * A graph vertex that keeps the edges touching it in two arrays, incoming and outgoing, which
 * start empty and are resized by one slot on each add or remove. An edge is accepted only if its
 * endpoint matches this vertex, and a loop edge is stored in both arrays. Edges are matched by
 * reference, because Array.IndexOf and Union use Hrana's default equality.
 */
using System;
using System.Linq;

namespace KnihovnaTrid
{
    [Serializable]
    public class Vrchol : IComparable
    {
        #region Private
        #region Datové atributy

        /// <summary>
        /// Never null: the constructor starts both as empty arrays, and Array.Resize replaces them
        /// with a new array.
        /// </summary>
        protected Hrana[] vstupujiciHrany;
        protected Hrana[] vystupujiciHrany;

        #endregion
        #endregion
        #region Verejne

        public Vrchol()
        {
            vstupujiciHrany = new Hrana[0];
            vystupujiciHrany = new Hrana[0];
        }

        public Hrana[] IncidentniHrany
        {
            get
            {
                // Union drops duplicates, so a loop edge appears once; outgoing edges come first,
                // and each call builds a new array.
                return vystupujiciHrany.Union(vstupujiciHrany).ToArray();
            }
        }

        public Hrana[] VstupujiciHrany
        {
            get
            {
                // Returns the internal array: writes into it change the vertex, and after the next
                // add or remove a held reference no longer reflects the vertex.
                return vstupujiciHrany;
            }
        }

        public Hrana[] VystupujiciHrany
        {
            get
            {
                return vystupujiciHrany;
            }
        }

        public void PridejHranu(Hrana hrana)
        {
            // A loop, with this vertex at both ends, is checked first so that it lands in both
            // lists; an edge from v to w is filed by v as outgoing and by w as incoming.
            if (hrana.KoncovyVrchol == this && hrana.PocatecniVrchol == this)
            {
                PridejVstupujiciHranu(hrana);
                PridejVystupujiciHranu(hrana);
            }
            else if (hrana.KoncovyVrchol == this)
            {
                PridejVstupujiciHranu(hrana);
            }
            else if (hrana.PocatecniVrchol == this)
            {
                PridejVystupujiciHranu(hrana);
            }
            else
            {
                // An edge touching neither end of this vertex is rejected; a null edge throws
                // NullReferenceException when its endpoints are read.
                throw new ArgumentException("Argument hrana nenáleží vrcholu k němuž je přidávána!", "hrana");
            }
        }

        public void PridejVstupujiciHranu(Hrana vstupujiciHrana)
        {
            if (vstupujiciHrana.KoncovyVrchol == this)
            {
                // No duplicate check: adding the same edge twice stores it twice, and each add
                // copies the whole array.
                Array.Resize(ref vstupujiciHrany, vstupujiciHrany.Length + 1);
                vstupujiciHrany[vstupujiciHrany.Length - 1] = vstupujiciHrana;
            }
            else
            {
                throw new ArgumentException("Argument vstupujiciHrana nevstupuje do vrcholu k němuž je přidávána!", "vstupujiciHrana");
            }
        }

        public void PridejVystupujiciHranu(Hrana vystupujiciHrana)
        {
            if (vystupujiciHrana.PocatecniVrchol == this)
            {
                Array.Resize(ref vystupujiciHrany, vystupujiciHrany.Length + 1);
                vystupujiciHrany[vystupujiciHrany.Length - 1] = vystupujiciHrana;
            }
            else
            {
                throw new ArgumentException("Argument vystupujiciHrana nevychází z vrcholu k němuž je přidávána!", "vystupujiciHrana");
            }
        }

        public Hrana OdeberHranu(Hrana hrana)
        {
            // Each list loses at most its first match, found by reference: [a, b, c] minus b
            // shifts to [a, c, c] and shrinks to [a, c].
            int interatorVstupujici = Array.IndexOf(vstupujiciHrany, hrana);
            if (interatorVstupujici > -1) // Pokud je při interační proměnné v tomto bodě v kladném rozsahu (včetně nuly), pak metoda pro zadanou hranu našla shodu ve vstupujících hranách. Následuje tedy vynulování (staví se na to, že hrana může vstupovat do vrcholu jen jednou) odebrané hrany ve vstupujících hranách.
            {
                for (; interatorVstupujici < vstupujiciHrany.Length - 1; interatorVstupujici++)
                {
                    vstupujiciHrany[interatorVstupujici] = vstupujiciHrany[interatorVstupujici + 1];
                }
                Array.Resize(ref vstupujiciHrany, vstupujiciHrany.Length - 1);
            }

            int interatorVystupujici = Array.IndexOf(vystupujiciHrany, hrana);
            if (interatorVystupujici > -1) // Pokud je při interační proměnné v tomto bodě v kladném rozsahu (včetně nuly), pak metoda pro zadanou hranu našla shodu ve vystupujících hranách. Následuje tedy vynulování (staví se na to, že hrana může z vrcholu vystupovat jen jednou) odebrané hrany ve vystupujících hranách.
            {
                for (; interatorVystupujici < vystupujiciHrany.Length - 1; interatorVystupujici++)
                {
                    vystupujiciHrany[interatorVystupujici] = vystupujiciHrany[interatorVystupujici + 1];
                }
                Array.Resize(ref vystupujiciHrany, vystupujiciHrany.Length - 1);
            }

            if (interatorVstupujici > -1 || interatorVystupujici > -1) // Pokud byla hrana nalezena ve vstupujících nebo vystupujících hranách, vrátí se zadaná hrana.
            {
                return hrana;
            }

            return null;
        }

        public Hrana OdeberVstupujiciHranu(Hrana hrana)
        {
            int interator = Array.IndexOf(vstupujiciHrany, hrana);
            // An edge not in the list leaves it unchanged and returns null.
            if (interator == -1)
            {
                return null;
            }
            for (; interator < vstupujiciHrany.Length - 1; interator++)
            {
                vstupujiciHrany[interator] = vstupujiciHrany[interator + 1];
            }
            Array.Resize(ref vstupujiciHrany, vstupujiciHrany.Length - 1);
            return hrana;
        }

        public Hrana OdeberVystupujiciHranu(Hrana hrana)
        {
            int interator = Array.IndexOf(vystupujiciHrany, hrana);
            if (interator == -1)
            {
                return null;
            }
            for (; interator < vystupujiciHrany.Length - 1; interator++)
            {
                vystupujiciHrany[interator] = vystupujiciHrany[interator + 1];
            }
            Array.Resize(ref vystupujiciHrany, vystupujiciHrany.Length - 1);
            return hrana;
        }

        /// <summary>
        /// Throws NotSupportedException unless a subclass overrides it.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
