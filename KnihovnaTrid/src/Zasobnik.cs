/*
 * A fixed-capacity stack in a circular array: vrchol indexes the top item, dno the bottom item,
 * and aktualniPocetPrvku holds the count. When the stack is full, a push disposes the bottom item
 * and moves dno forward, so the new item reuses that slot. Clearing disposes every stored item.
 * The capacity must be positive; with 0, the first push indexes the empty array and throws.
 */
using System;

namespace KnihovnaTrid
{
    /// <summary>
    /// Dynamicky velka struktura typu zasobnik. Pri vlozeni do struktury, která již má svojí maximální kapacitu, se ze struktury polozky odhodi ze dna.
    /// </summary>
    public class Zasobnik<T> where T : IDisposable
    {
        #region Private
        #region Datové atributy

        private int maxPocetPrvku;
        private int aktualniPocetPrvku;
        private int vrchol;
        private int dno;
        private T[] zasobnik;

        #endregion
        #endregion

        #region Public

        public int PocetPrvku
        {
            get
            {
                return aktualniPocetPrvku;
            }
        }

        public Zasobnik(int maxPocetPrvku)
        {
            this.maxPocetPrvku = maxPocetPrvku;
            zasobnik = new T[maxPocetPrvku];
        }

        public void PridejPolozku(T polozka)
        {
            // With capacity 3 holding A, B and C in slots 0 to 2, pushing D disposes A, moves dno
            // to 1 and wraps vrchol to 0, so D goes into slot 0.
            if (aktualniPocetPrvku == maxPocetPrvku)
            {
                zasobnik[dno].Dispose();
                dno = (dno = dno + 1) % maxPocetPrvku;
            }
            else
            {
                aktualniPocetPrvku++;
            }

            // The first item goes into the slot vrchol already points at, so vrchol and dno
            // coincide while only one item is stored.
            if (aktualniPocetPrvku > 1)
            {
                vrchol = (vrchol = vrchol + 1) % maxPocetPrvku;
            }

            zasobnik[vrchol] = polozka;
        }

        /// <summary>
        /// Metoda odebere prvek z vrcholu zasobniku.
        /// </summary>
        /// <returns>Odebraný prvek.</returns>
        public T OdeberPolozku()
        {
            if (aktualniPocetPrvku == 0)
            {
                return default(T);
            }

            T odebranaPolozka = zasobnik[vrchol];
            aktualniPocetPrvku--;

            // When the last item leaves, vrchol stays on dno so the next push reuses that slot;
            // otherwise it steps back with wrap-around, from 0 to 2 for capacity 3.
            if (vrchol != dno)
            {
                vrchol = ((vrchol = vrchol - 1) + maxPocetPrvku) % maxPocetPrvku;
            }

            return odebranaPolozka;
        }

        public void VymazZasobnik()
        {
            if (aktualniPocetPrvku > 0)
            {
                if (aktualniPocetPrvku == maxPocetPrvku)
                {
                    foreach (T item in zasobnik)
                    {
                        item.Dispose();
                    }
                }
                else if (dno > vrchol)
                {
                    for (int i = 0; i <= vrchol; i++)
                    {
                        zasobnik[i].Dispose();
                    }
                    for (int i = dno; i < maxPocetPrvku; i++)
                    {
                        zasobnik[i].Dispose();
                    }
                }
                else
                {
                    for (int i = dno; i <= vrchol; i++)
                    {
                        zasobnik[i].Dispose();
                    }
                }

                aktualniPocetPrvku = 0;
            }
            vrchol = 0;
            dno = 0;
        }
        #endregion
    }
}
