using System;
using System.Linq;

namespace KnihovnaTrid {
    /// <summary>
    /// AVL Strom
    /// </summary>
    [Serializable]
    public class AvlStrom<T> : BinarniVyhledavaciStrom<T> where T : IComparable {

        /// <summary>
        /// Vklada zadany prvek do vyvazeneho stromu.
        /// </summary>
        /// <param name="polozka">Vkladana polozka</param>
        public override void VlozPrvek(T polozka) {
            UzelAvlStromu<T> prvek = new UzelAvlStromu<T>(polozka);

            VlozPrvek(prvek);

            // After an insert, the path from the new node's parent up to the root is rechecked,
            // and any node with balance of plus or minus 2 is rotated.
            UzelAvlStromu<T> aktualniPrvek = prvek.Otec;
            while (aktualniPrvek != null)
            {
                int vyvazeni = vyvazeniStromu(aktualniPrvek);
                if (vyvazeni == 2 || vyvazeni == -2)
                {
                    vyvazStrom(aktualniPrvek, vyvazeni);
                }

                aktualniPrvek = aktualniPrvek.Otec;
            }
        }

        /// <summary>
        /// Odebere prvek podle zadane polozky.
        /// </summary>
        /// <param name="polozka">Hledany prvek pro odebrani</param>
        public override UzelBvs<T> OdeberPrvek(T polozka) {
            // The tree gets lower where its node is actually taken out: for a leaf under its
            // parent, otherwise under the old parent of the replacement (the same one that the
            // base class picks), or at the replacement itself when it was the removed node's son.
            UzelBvs<T> nahradnik = NajdiPrvek(new UzelBvs<T>(null, null, null, polozka));
            if (nahradnik != null && nahradnik.LevySyn != null)
            {
                nahradnik = nahradnik.LevySyn;
                while (nahradnik.PravySyn != null)
                    nahradnik = nahradnik.PravySyn;
            }
            else if (nahradnik != null && nahradnik.PravySyn != null)
            {
                nahradnik = nahradnik.PravySyn;
                while (nahradnik.LevySyn != null)
                    nahradnik = nahradnik.LevySyn;
            }
            UzelBvs<T> otecNahradnika = nahradnik == null ? null : nahradnik.Otec;

            UzelAvlStromu<T> prvek = base.OdeberPrvek(polozka) as UzelAvlStromu<T>;

            if (prvek != null)
            {
                // Rebalancing starts there and climbs to the root.
                UzelAvlStromu<T> aktualniPrvek = (otecNahradnika == prvek ? nahradnik : otecNahradnika) as UzelAvlStromu<T>;

                while (aktualniPrvek != null)
                {
                    int vyvazeni = vyvazeniStromu(aktualniPrvek);
                    // A balance of plus or minus 1 is taken to mean that the height above has not
                    // changed, so the climb stops there.
                    if (vyvazeni == 1 || vyvazeni == -1) {
                        break;
                    } else
                    {
                        if (vyvazeni == 2 || vyvazeni == -2)
                        {
                            vyvazStrom(aktualniPrvek, vyvazeni);
                        }
                    }

                    aktualniPrvek = aktualniPrvek.Otec;
                }
            }
            return prvek;
        }

        /// <summary>
        /// Vraci rozdil vysek pravych a levych podstromu daneho prvku.
        /// </summary>
        /// <param name="prvek">Prvek, jehoz podstromy jsou kontrolovane.</param>
        /// <returns>Vraci rozdil vysek pravych a levych podstromu daneho prvku.</returns>
        protected int vyvazeniStromu(UzelAvlStromu<T> prvek)
        {
            // A positive value means the right subtree is taller, so 2 means right-heavy by two
            // levels.
            if (prvek == null)
                return 0;
            else
                return vyskaPodstromu(prvek.PravySyn) - vyskaPodstromu(prvek.LevySyn);
        }

        /// <summary>
        /// Vraci vysku podstromu.
        /// </summary>
        /// <param name="prvek">Prvek podstromu.</param>
        /// <returns>Vraci hodnotu o jedna vyssi nez vyska vetsiho podstromu vychazejici z daneho prvku.</returns>
        protected int vyskaPodstromu(UzelAvlStromu<T> prvek)
        {
            // An empty subtree has height 0 and a leaf has height 1; every call walks the whole
            // subtree again, so each check costs time linear in its size.
            if (prvek == null)
                return 0;
            if (prvek.JeList())
                return 1;
            else
                return Math.Max(vyskaPodstromu(prvek.LevySyn), vyskaPodstromu(prvek.PravySyn)) + 1;
        }

        /// <summary>
        /// Startovaci metoda pro vyvazovaci metody.
        /// </summary>
        /// <param name="korenStromu">Aktualni koren stromu.</param>
        /// <param name="vyvazeni">Vyvazeni nevyvazeneho prvku.</param>
        protected void vyvazStrom(UzelAvlStromu<T> korenStromu, int vyvazeni)
        {
            if(vyvazeni == 2)
            {
                int rezimRotace = vyvazeniStromu(korenStromu.PravySyn);
                // Right-right case: one left rotation. Right-left case, where the child's balance
                // is -1: rotate the child right first.
                if (rezimRotace == 1 || rezimRotace == 0)
                {
                    levaRotace(korenStromu);
                } else if(rezimRotace == -1)
                {
                    pravaRotace(korenStromu.PravySyn);
                    levaRotace(korenStromu);
                }
            } else if (vyvazeni == -2)
            {
                int rezimRotace = vyvazeniStromu(korenStromu.LevySyn);
                // The same cases mirrored: left-left needs one right rotation, and left-right
                // rotates the child left first.
                if (rezimRotace == -1 || rezimRotace == 0)
                {
                    pravaRotace(korenStromu);
                }
                else if (rezimRotace == 1)
                {
                    levaRotace(korenStromu.LevySyn);
                    pravaRotace(korenStromu);
                }
            }
        }

        /// <summary>
        /// Levostranna rotace podstromu zadaneho daneho prvku.
        /// </summary>
        /// <param name="staryKoren">Puvodni podstom daneho prvku.</param>
        protected void levaRotace(UzelAvlStromu<T> staryKoren)
        {
            // Precondition: the right child exists. It takes the old root's place under the old
            // root's parent.
            UzelAvlStromu<T> novyKoren = staryKoren.PravySyn;

            if (staryKoren.Otec != null)
            {
                if (staryKoren.JeLevySyn())
                {
                    staryKoren.Otec.LevySyn = novyKoren;
                }
                else
                {
                    staryKoren.Otec.PravySyn = novyKoren;
                }
            }

            novyKoren.Otec = staryKoren.Otec;
            // The new root's left subtree moves across as the old root's right subtree, which
            // keeps the in-order sequence unchanged.
            staryKoren.PravySyn = novyKoren.LevySyn;
            if (staryKoren.PravySyn != null)
            {
                staryKoren.PravySyn.Otec = staryKoren;
            }

            novyKoren.LevySyn = staryKoren;
            staryKoren.Otec = novyKoren;
            // When the tree's root itself rotates, the root field must follow it.
            if (staryKoren == koren)
            {
                koren = novyKoren;
            }
        }

        /// <summary>
        /// Pravostranna rotace podstromu zadaneho daneho prvku.
        /// </summary>
        /// <param name="staryKoren">Puvodni podstom daneho prvku.</param>
        protected void pravaRotace(UzelAvlStromu<T> staryKoren)
        {
            // Precondition: the left child exists. This is the mirror of levaRotace.
            UzelAvlStromu<T> novyKoren = staryKoren.LevySyn;
            
            if (staryKoren.Otec != null)
            {
                if (staryKoren.JeLevySyn())
                {
                    staryKoren.Otec.LevySyn = novyKoren;
                }
                else
                {
                    staryKoren.Otec.PravySyn = novyKoren;
                }
            }

            novyKoren.Otec = staryKoren.Otec;
            staryKoren.LevySyn = novyKoren.PravySyn;
            if (staryKoren.LevySyn != null)
            {
                staryKoren.LevySyn.Otec = staryKoren;
            }

            novyKoren.PravySyn = staryKoren;
            staryKoren.Otec = novyKoren;
            if (staryKoren == koren)
            {
                koren = novyKoren;
            }
        }
    }
}
