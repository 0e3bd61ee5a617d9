using System;
using System.Collections.Generic;
using System.Collections;

namespace KnihovnaTrid
{
    /// <summary>
    /// Binarni vyhledavaci strom
    /// </summary>
    [Serializable]
    public class BinarniVyhledavaciStrom<T> : IEnumerable where T : IComparable
    {
        /// <summary>
        /// Korenovy uzel BVS
        /// </summary>
        protected UzelBvs<T> koren;

        /// <summary>
        /// pocet prvku obsazenych ve stromu
        /// </summary>
        protected int pocetPrvku;

        /// <summary>
        /// pocet uzlu ve stromu
        /// </summary>
        /// <value>pocet prvku obsazenych ve stromu</value>
        public int PocetPrvku
        {
            // The public setter lets callers change the count apart from the tree, and the root
            // choice in VlozPrvek depends on this count.
            get { return pocetPrvku; }
            set { pocetPrvku = value; }
        }

        /// <summary>
        /// Vklada zadany prvek do stromu.
        /// </summary>
        /// <param name="polozka">Vkladana polozka</param>
        public virtual void VlozPrvek(T polozka)
        {
            VlozPrvek(new UzelBvs<T>(polozka));
        }

        /// <summary>
        /// Vklada zadany uzel do stromu.
        /// </summary>
        /// <param name="prvek">Vkladany uzel</param>
        protected void VlozPrvek(UzelBvs<T> prvek)
        {
            // Je-li predany uzel null, nic se nevklada.
            if (prvek == null)
                return;

            // An element count of zero is treated as an empty tree, whatever the root reference
            // holds.
            if (pocetPrvku == 0)
            {
                koren = prvek;
            }
            else
            {
                UzelBvs<T> aktualniPrvek = koren;
                
                while (true)
                {
                    // Equal keys go right, so duplicates are allowed and sit in the right subtree.
                    if (prvek.Polozka.CompareTo(aktualniPrvek.Polozka) < 0)
                    {
                        if (aktualniPrvek.LevySyn == null)
                        {
                            aktualniPrvek.LevySyn = prvek;
                            prvek.Otec = aktualniPrvek;
                            
                            break;
                        }
                        else
                        {
                            aktualniPrvek = aktualniPrvek.LevySyn;
                        }
                    }
                    else
                    {
                        if (aktualniPrvek.PravySyn == null)
                        {
                            aktualniPrvek.PravySyn = prvek;
                            prvek.Otec = aktualniPrvek;

                            break;
                        }
                        else
                        {
                            aktualniPrvek = aktualniPrvek.PravySyn;
                        }
                    }
                }
            }
            pocetPrvku++;
        }

        /// <summary>
        /// Vraci prvek odpovijdajici poli polozka.
        /// </summary>
        /// <param name="polozka">Polozka hledaneho prvku.</param>
        /// <returns>Hledany prvek.</returns>
        public T NajdiPrvek(T polozka)
        {
            UzelBvs<T> aktualniPrvek = koren;
            while (aktualniPrvek != null)
            {
                // With duplicates, the match returned is the first one met on the way down.
                if (polozka.CompareTo(aktualniPrvek.Polozka) != 0)
                {
                    if (polozka.CompareTo(aktualniPrvek.Polozka) < 0)
                    {
                        aktualniPrvek = aktualniPrvek.LevySyn;
                    }
                    else
                    {
                        aktualniPrvek = aktualniPrvek.PravySyn;
                    }
                }
                else
                {
                    return aktualniPrvek.Polozka;
                }
            }
            // A missing item gives default(T), the same value a stored default would give.
            return default(T);
        }

        /// <summary>
        /// Vraci prvek odpovijdajici zadanemu prvku.
        /// </summary>
        /// <param name="prvek">Hledany prvek.</param>
        /// <returns>Prvek v prohledavanem stromu vyhovujici zadanemu prvku.</returns>
        protected UzelBvs<T> NajdiPrvek(UzelBvs<T> prvek)
        {
            UzelBvs<T> aktualniPrvek = koren;
            while (aktualniPrvek != null)
            {
                if (prvek.Polozka.CompareTo(aktualniPrvek.Polozka) != 0)
                {
                    if (prvek.Polozka.CompareTo(aktualniPrvek.Polozka) < 0)
                    {
                        aktualniPrvek = aktualniPrvek.LevySyn;
                    }
                    else
                    {
                        aktualniPrvek = aktualniPrvek.PravySyn;
                    }
                }
                else
                {
                    return aktualniPrvek;
                }
            }
            return null;
        }

        /// <summary>
        /// Zkontroluje je prvek listem.
        /// </summary>
        /// <param name="prvek">Prvek prohledavany jako list.</param>
        /// <returns>Je-li uzel listem, vraci true, jinak false.</returns>
        protected bool jeList(UzelBvs<T> prvek)
        {
            return prvek.LevySyn == null && prvek.PravySyn == null;
        }

        /// <summary>
        /// Odebere zadany uzel.
        /// </summary>
        /// <param name="prvek">Prvek pro odebere.</param>
        protected UzelBvs<T> OdeberPrvek(UzelBvs<T> prvek)
        {
            // Je-li prvek listem, odpoji se od otce (nebo se vyprazdni koren)
            // a pocet prvku se snizi o jedna.
            if (prvek.JeList())
            {
                if (prvek != koren)
                {
                    if (prvek.JeLevySyn())
                    {
                        prvek.Otec.LevySyn = null;
                    }
                    else
                    {
                        prvek.Otec.PravySyn = null;
                    }
                }
                else
                {
                    koren = null;
                }
                // The count drops only in the leaf branch; every removal ends up here, either
                // directly or through the recursive removal of the replacement.
                pocetPrvku--;

            }
            else
            {
                UzelBvs<T> nahradnik;

                // Nahradnikem je nejvetsi prvek leveho podstromu, neni-li levy podstrom,
                // pak nejmensi prvek praveho podstromu.
                if(prvek.LevySyn != null)
                {
                    // The predecessor is preferred; it never has a right child, so removing it
                    // recurses at most one more level.
                    nahradnik = prvek.LevySyn;
                    while (nahradnik.PravySyn != null)
                    {
                        nahradnik = nahradnik.PravySyn;
                    }
                }
                else
                {
                    nahradnik = prvek.PravySyn;
                    while (nahradnik.LevySyn != null)
                    {
                        nahradnik = nahradnik.LevySyn;
                    }
                }

                // Nahradnik se nejprve odebere ze sve puvodni pozice.
                OdeberPrvek(nahradnik);

                // Nahradnik se napoji na otce odebiraneho prvku, pripadne se stane korenem.
                if (prvek != koren)
                {
                    if (prvek.JeLevySyn())
                    {
                        prvek.Otec.LevySyn = nahradnik;
                    }
                    else
                    {
                        prvek.Otec.PravySyn = nahradnik;
                    }
                }
                else
                {
                    koren = nahradnik;
                }

                // Nahradnik prevezme syny a otce odebiraneho prvku.
                nahradnik.PravySyn = prvek.PravySyn;
                if (prvek.PravySyn != null)
                {
                    prvek.PravySyn.Otec = nahradnik;
                }

                nahradnik.LevySyn = prvek.LevySyn;
                if(prvek.LevySyn != null)
                {
                    prvek.LevySyn.Otec = nahradnik;
                }

                nahradnik.Otec = prvek.Otec;
            }
            // The removed node is returned with its old links.
            return prvek;
        }

        /// <summary>
        /// Odebere prvek podle zadane polozky.
        /// </summary>
        /// <param name="polozka">Hledany prvek pro odebrani</param>
        public virtual UzelBvs<T> OdeberPrvek(T polozka)
        {
            // A probe node built around the item is used only for the search.
            UzelBvs<T> prvek = NajdiPrvek(new UzelBvs<T>(null, null, null, polozka));
            if (prvek == null)
            {
                return null;
            } else
            {
                return OdeberPrvek(prvek);
            }
            
        }

        /// <summary>
        /// Realizuje prohlidku neseriazeneho  stromu infix (vlevo-uzel-vpravo).
        /// </summary>
        /// <param name="prvek">Prvek, pro rekurzivne zanorujici se prohlidku.</param>
        /// <param name="seznam">Seznam pro vkladani prohlesavenych prvku.</param>
        protected void prohlidkaInOrder(UzelBvs<T> prvek, ref List<T> seznam)
        {
            if (prvek != null)
            {
                prohlidkaInOrder(prvek.LevySyn, ref seznam);
                seznam.Add(prvek.Polozka);
                prohlidkaInOrder(prvek.PravySyn, ref seznam);
            }
        }

        /// <summary>
        /// Implementace metody pro vraceni enumeratoru na stromu.
        /// </summary>
        /// <returns>Enumerator stromu</returns>
        public IEnumerator GetEnumerator()
        {
            List<T> seznam = new List<T>();
            // The in-order traversal gives items in ascending order; a full list is built before
            // the first yield, so later tree changes do not affect a running enumeration.
            prohlidkaInOrder(koren, ref seznam);

            foreach (T item in seznam)
            {
                yield return item;
            }
        }
    }
}
