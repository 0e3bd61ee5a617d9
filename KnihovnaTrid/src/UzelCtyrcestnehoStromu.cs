/*
 * A four-way tree node holding a parent link, an item and an array of four child slots indexed 0
 * to 3. The array exists only while the node has children. PridejPotomka creates it on first use,
 * OdeberPotomka drops it once the last slot is cleared, and JeList tests exactly that. Children
 * can be removed only while they are leaves themselves, so subtrees are emptied from the bottom
 * up.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class UzelCtyrcestnehoStromu<T>
    {
        #region Private
        #region Datové atributy

        /// <summary>
        /// Null means the node is a leaf; an array whose slots are all null still counts as having
        /// children.
        /// </summary>
        protected UzelCtyrcestnehoStromu<T>[] potomci;
        protected UzelCtyrcestnehoStromu<T> otec;
        protected T polozka;

        #endregion
        #endregion
        #region Public

        /// <summary>
        /// Returns the array itself, so writes into it bypass the index and leaf checks of the
        /// methods below.
        /// </summary>
        public UzelCtyrcestnehoStromu<T>[] Potomci
        {
            get
            {
                return potomci;
            }
        }

        /// <summary>
        /// There is no setter: the parent is fixed by the constructor, and PridejPotomka does not
        /// change it.
        /// </summary>
        public UzelCtyrcestnehoStromu<T> Otec
        {
            get
            {
                return otec;
            }
        }

        public T Polozka
        {
            get
            {
                return polozka;
            }
        }



        public UzelCtyrcestnehoStromu(UzelCtyrcestnehoStromu<T> otec)
        {
            this.otec = otec;
        }

        public UzelCtyrcestnehoStromu(UzelCtyrcestnehoStromu<T> otec, T polozka)
        {
            this.otec = otec;
            this.polozka = polozka;
        }



        /// <summary>
        /// Metoda zajistí synchronizaci poziciovaných atributů (tj. svojí uschopnost předat odkaz na daného potomka i jeho příslušné pořadí do tohoto pole) mezi uzly.
        /// </summary>
        /// <param name="potomek">Odkaz na příslušného potomka</param>
        /// <param name="poradi">Pořadí, jaké bude potomek mít v poli</param>
        public void PridejPotomka(UzelCtyrcestnehoStromu<T> potomek, byte poradi)
        {
            // poradi is a byte, so only values 4 to 255 reach the exception branch.
            if (poradi < 4)
            {
                if (potomci == null)
                {
                    potomci = new UzelCtyrcestnehoStromu<T>[4];
                }
                // An occupied slot is overwritten without notice, and the child's Otec is not
                // updated.
                potomci[poradi] = potomek;
            }
            else
            {
                throw new ArgumentOutOfRangeException("poradi", "Hodnota parametru musí být z intervalu <0;3>. Zadaná hodnota parametru byla " + poradi.ToString() + ".");
            }
        }

        /// <summary>
        /// Returns null both when the node has no children and when the requested slot is empty.
        /// </summary>
        public UzelCtyrcestnehoStromu<T> DejPotomka(byte poradi)
        {
            if (poradi < 4)
            {
                if (potomci != null)
                {
                    return potomci[poradi];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("poradi", "Hodnota parametru musí být z intervalu <0;3>. Zadaná hodnota parametru byla " + poradi.ToString() + ".");
            }
        }

        public UzelCtyrcestnehoStromu<T> OdeberPotomka(byte poradi)
        {
            if (poradi < 4)
            {
                if (potomci != null)
                {
                    if (potomci[poradi] != null)
                    {
                        // A child that has children of its own is refused, so a whole subtree is
                        // never detached at once.
                        if (potomci[poradi].JeList())
                        {
                            UzelCtyrcestnehoStromu<T> odebranyPotomek = this.potomci[poradi];
                            this.potomci[poradi] = null;
                            if (potomci[0] == null && potomci[1] == null && potomci[2] == null && potomci[3] == null) // Pokud po odebrání nezůstal žádný potomek, pole potomků se odstraní -> uzel se stává listem.
                                potomci = null;
                            return odebranyPotomek;
                        }
                        else
                        {
                            throw new Exception("Nelze odebrat potomka (" + poradi.ToString() + "), který není listem!");
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("poradi", "Hodnota parametru musí být z intervalu <0;3>. Zadaná hodnota parametru byla " + poradi.ToString() + ".");
            }
        }



        public void NastavPolozku(T polozka)
        {
            this.polozka = polozka;
        }

        /// <summary>
        /// Resets the item to default(T) and returns the previous value, which is default(T) again
        /// if nothing was set.
        /// </summary>
        public T OdstranPolozku()
        {
            T odstranenaPolozka = polozka;
            this.polozka = default(T);
            return odstranenaPolozka;
        }



        public bool JeList()
        {
            if (this.potomci == null)
                return true;
            else
                return false;
        }
        #endregion
    }
}
