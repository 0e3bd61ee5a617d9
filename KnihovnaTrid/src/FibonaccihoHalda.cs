using System;

namespace KnihovnaTrid {
    /// <summary>
    /// Fibonacciho halda
    /// </summary>
    /// <typeparam name="T">specifikace typu polozek v halde</typeparam>
    public class FibonaccihoHalda<T> where T : IComparable {

        /// <summary>
        /// Vrchol haldy (korenovy prvek)
        /// </summary>
        /// <remarks>
        /// U max haldy jde o maximalni prvek.
        /// </remarks>
        private PrvekFibonaccihoHaldy<T> vrchol;

        /// <summary>
        /// Urcuje, zda je halda prazdna.
        /// </summary>
        /// <value>true, pokud halda nema vrchol</value>
        public bool Prazdna {
            get {
                return vrchol == null;
            }
        }

        /// <summary>
        /// Prida prvek do fibonacciho haldy.
        /// </summary>
        /// <param name="prvek">Polozka prvku</param>
        /// <param name="priorita">Priorita prvku</param>
        public void VlozPrvek(T prvek, double priorita) {
            // The root list is a circular doubly linked list, so a lone node links to itself both
            // ways.
            PrvekFibonaccihoHaldy<T> novyPrvek = new PrvekFibonaccihoHaldy<T>(prvek, priorita);

            if (this.vrchol == null) {
                this.vrchol = novyPrvek;
                this.vrchol.PredchazejiciBratr = this.vrchol;
                this.vrchol.NasledujiciBratr = this.vrchol;
            } else {
                // The new node is spliced in just before the top, at the tail of the circular root
                // list.
                novyPrvek.PredchazejiciBratr = this.vrchol.PredchazejiciBratr;
                novyPrvek.NasledujiciBratr = this.vrchol;

                this.vrchol.PredchazejiciBratr.NasledujiciBratr = novyPrvek;
                this.vrchol.PredchazejiciBratr = novyPrvek;

                // A lower priority value ranks higher, so the smallest value is kept on top
                // despite the "Max" names.
                if (novyPrvek.CompareTo(this.vrchol) < 0) {
                    this.vrchol = novyPrvek;
                }
            }
        }

        /// <summary>
        /// Zpristupni vrchol fibonacciho haldy.
        /// </summary>
        /// <returns>Polozka ulozena v halde</returns>
        public T ZpristupniMax() {
            if (this.vrchol != null) {
                return this.vrchol.Polozka;
            } else {
                // An empty heap returns default(T), which cannot be told apart from a stored
                // default value.
                return default(T);
            }
        }

        /// <summary>
        /// Odebere vrchol z fibonacciho haldy a vrati jeho polozku.
        /// </summary>
        /// <returns>Polozka ulozena v odebranem prvku haldy</returns>
        public T OdeberMax() {
            T polozka;

            if (this.vrchol != null) {
                polozka = this.vrchol.Polozka;

                // When the top has children, they replace it in the root list and are then
                // consolidated.
                if (this.vrchol.StupenStromu > 0) {
                    PrvekFibonaccihoHaldy<T> novyVrchol = this.vrchol.Syn;

                    // Ma-li vrchol v urovni korenu sourozence, napoji se synove vrcholu zleva na jeho predchazejiciho bratra.
                    if (this.vrchol.PredchazejiciBratr != this.vrchol) {
                        // The first child takes the removed top's place on its left side.
                        this.vrchol.Syn.PredchazejiciBratr = this.vrchol.PredchazejiciBratr;
                        this.vrchol.PredchazejiciBratr.NasledujiciBratr = novyVrchol;
                    }

                    // Every child is freed from its parent so that it becomes a root; the walk
                    // stops after the last child in the circular child list.
                    while (true) {
                        novyVrchol.Otec = null;
                        if (novyVrchol.NasledujiciBratr != this.vrchol.Syn) {
                            novyVrchol = novyVrchol.NasledujiciBratr;
                        } else {
                            break;
                        }
                    }

                    // Ma-li vrchol v urovni korenu sourozence, napoji se posledni syn vrcholu zprava na jeho nasledujiciho bratra.
                    if (this.vrchol.PredchazejiciBratr != this.vrchol) {
                        // The last child is linked to the removed top's right neighbour, which
                        // closes the ring.
                        novyVrchol.NasledujiciBratr = this.vrchol.NasledujiciBratr;
                        this.vrchol.NasledujiciBratr.PredchazejiciBratr = novyVrchol;
                    }

                    this.nastavVrchol(novyVrchol);
                    this.konsolidujHaldu();
                } else {
                    // Vrchol nema syny; ma-li sourozence, vyradi se z urovne korenu.
                    if (this.vrchol.PredchazejiciBratr != this.vrchol) {
                        this.vrchol.PredchazejiciBratr.NasledujiciBratr = this.vrchol.NasledujiciBratr;
                        this.vrchol.NasledujiciBratr.PredchazejiciBratr = this.vrchol.PredchazejiciBratr;

                        this.nastavVrchol(this.vrchol.NasledujiciBratr);
                        this.konsolidujHaldu();
                    } else {
                        // The top was the only node, so the heap becomes empty.
                        this.vrchol = null;
                    }
                }
            } else {
                polozka = default(T);
            }

            return polozka;
        }

        /// <summary>
        /// Zvysi prioritu prvek obsahujici danou polozku ve fibonacciho halde.
        /// </summary>
        /// <param name="prvekT">Polozka jejiz prvek je jehoz priorita je zvysena</param>
        /// <param name="novaPriorita">Nova priorita</param>
        public void ZvysPrioritu(T prvekT, double novaPriorita) {
            // The search compares items only, so the first match in a depth-first walk from the
            // top is taken.
            PrvekFibonaccihoHaldy<T> prvek = this.najdiPrvek(this.vrchol, prvekT);

            // Priorita se meni jen u nalezeneho prvku a jen tehdy, je-li nova hodnota mensi nez puvodni.
            // Byt prvek s puvodni prioritou nebyl nalezen, neprovadi se zadna akce.
            if (prvek != null && prvek.Priorita > novaPriorita) {
                prvek.Priorita = novaPriorita;
                PrvekFibonaccihoHaldy<T> otec = prvek.Otec;

                // Cutting is needed only when the new value breaks heap order against the parent.
                if(otec != null && otec.Priorita > novaPriorita)
                {
                    this.oddel(otec, prvek);
                    this.rekurzivniOddeleni(otec);
                }

                // Je-li nova priorita mensi nez priorita vrcholu, stava se prvek novym vrcholem.
                if (this.vrchol.Priorita > novaPriorita) {
                    this.vrchol = prvek;
                }
            }
        }

        /// <summary>
        /// Odebere prvek obsahujici danou polozku z fibonacciho haldy.
        /// </summary>
        /// <param name="prvekT">Polozka prvku jez je odebran.</param>
        /// <returns>Polozka prvku odebraneho prvku.</returns>
        public T OdeberPrvek(T prvekT) {
            PrvekFibonaccihoHaldy<T> prvek = this.najdiPrvek(this.vrchol, prvekT);

            // Pokud je prvek ve fibonacci halde nalezen, zvysi jeho prioritu na -infinity.
            // A odeber jej jako vrchol ze stromu.
            if (prvek != null) {
                // Negative infinity makes the node the top, so OdeberMax then removes exactly it.
                this.ZvysPrioritu(prvekT, double.NegativeInfinity);

                return this.OdeberMax();
            }
            return default(T);
        }

        /// <summary>
        /// Rekursivne kontroluje oznaceni a pripadne provadi odpojeni uzlu po zvyseni priority.
        /// </summary>
        /// <param name="prvek">Prvek, na nemz je provadena kontrola.</param>
        private void rekurzivniOddeleni(PrvekFibonaccihoHaldy<T> prvek) {
            // Cascading cut: prvek has just lost a child; losing a second one cuts it as well, and
            // the check continues upward.
            PrvekFibonaccihoHaldy<T> otec = prvek.Otec;

            // Neoznaceny prvek (neni-li korenem) se oznaci; oznaceny prvek se oddeli od sveho otce a kontrola pokracuje smerem nahoru.
            if (otec != null) {
                if (prvek.Znacka == false) {
                    prvek.Znacka = true;
                } else {
                    this.oddel(otec, prvek);
                    this.rekurzivniOddeleni(otec);
                }
            }
        }

        /// <summary>
        /// Odpoji dany prvek a vlozi jej mezi koreny do fibonacciho haldy.
        /// </summary>
        /// <param name="otec">Otec prvku</param>
        /// <param name="syn">Dany prvek</param>
        private void oddel(PrvekFibonaccihoHaldy<T> otec, PrvekFibonaccihoHaldy<T> syn) {
            // The cut subtree is added to the root list to the left of the top, and its mark is
            // cleared because roots are unmarked.
            otec.OdeberSyna(syn);
            syn.Znacka = false;

            syn.PredchazejiciBratr = this.vrchol.PredchazejiciBratr;
            syn.NasledujiciBratr = this.vrchol;

            this.vrchol.PredchazejiciBratr.NasledujiciBratr = syn;
            this.vrchol.PredchazejiciBratr = syn;
        }

        /// <summary>
        /// Konsoliduje fibonacciho haldu.
        /// </summary>
        private void konsolidujHaldu() {
            // Roots of equal degree are linked until every degree occurs at most once; the array
            // is indexed by degree and starts with room for the top's degree.
            PrvekFibonaccihoHaldy<T> aktualniPrvek = this.vrchol;
            int pocetStupnuVelikoostPole = aktualniPrvek.StupenStromu + 1;
            PrvekFibonaccihoHaldy<T>[] prvkyRadkovanePodleStupne = new PrvekFibonaccihoHaldy<T>[pocetStupnuVelikoostPole];

            do {
                int korenStromuIndexStupne = aktualniPrvek.StupenStromu;
                int prirazenyIndex = korenStromuIndexStupne;

                // Pokud je stupen stromu neprirazen k zadnemu prvku, prirad jej v poli prvku
                // na pozici odpovidajici stupni.
                if (prvkyRadkovanePodleStupne[korenStromuIndexStupne] == null) {
                    prvkyRadkovanePodleStupne[prirazenyIndex] = aktualniPrvek;
                    aktualniPrvek = aktualniPrvek.NasledujiciBratr;
                }  else {
                    // Je-li na pozici stupne ulozen sam aktualni prvek, pokracuje se dal;
                    // jinak se stromy stejneho stupne spoji.
                    if (prvkyRadkovanePodleStupne[prirazenyIndex] == aktualniPrvek) {
                        aktualniPrvek = aktualniPrvek.NasledujiciBratr;
                            prvkyRadkovanePodleStupne[prirazenyIndex] = null;
                    } else {
                        // The stored tree is taken out of the root list before it is linked with
                        // the current tree.
                        prvkyRadkovanePodleStupne[prirazenyIndex].PredchazejiciBratr.NasledujiciBratr = prvkyRadkovanePodleStupne[prirazenyIndex].NasledujiciBratr;
                        prvkyRadkovanePodleStupne[prirazenyIndex].NasledujiciBratr.PredchazejiciBratr = prvkyRadkovanePodleStupne[prirazenyIndex].PredchazejiciBratr;

                        // Zbyl-li v urovni korenu jediny strom, odkazuje spojeny koren sam na sebe.
                        if (aktualniPrvek.PredchazejiciBratr == aktualniPrvek) {
                            aktualniPrvek = spoj(prvkyRadkovanePodleStupne[prirazenyIndex], aktualniPrvek);
                            aktualniPrvek.NasledujiciBratr = aktualniPrvek;
                            aktualniPrvek.PredchazejiciBratr = aktualniPrvek;
                        } else {
                            // Spojeny koren se vlozi na misto aktualniho prvku mezi jeho puvodni sousedy.
                            PrvekFibonaccihoHaldy<T> levySyn = aktualniPrvek.PredchazejiciBratr;
                            PrvekFibonaccihoHaldy<T> pravySyn = aktualniPrvek.NasledujiciBratr;

                            aktualniPrvek = spoj(prvkyRadkovanePodleStupne[prirazenyIndex], aktualniPrvek);
                            aktualniPrvek.PredchazejiciBratr = levySyn;
                            levySyn.NasledujiciBratr = aktualniPrvek;

                            aktualniPrvek.NasledujiciBratr = pravySyn;
                            pravySyn.PredchazejiciBratr = aktualniPrvek;
                        }
                        prvkyRadkovanePodleStupne[prirazenyIndex] = null;
                    }
                }

                // Vzroste-li stupen stromu nad velikost pole, pole se zvetsi.
                if (aktualniPrvek.StupenStromu + 1 > prvkyRadkovanePodleStupne.Length) {
                    Array.Resize(ref prvkyRadkovanePodleStupne, aktualniPrvek.StupenStromu + 1);
                }
            } while (aktualniPrvek.NasledujiciBratr != this.vrchol || (aktualniPrvek.NasledujiciBratr == vrchol && prvkyRadkovanePodleStupne[aktualniPrvek.StupenStromu] != null && aktualniPrvek.NasledujiciBratr != aktualniPrvek));
        }

        /// <summary>
        /// Najde prvek dle polozky rekurzivnim prohledavanim.
        /// </summary>
        /// <param name="vstupniPrvek">Prvek z korene nebo syna.</param>
        /// <param name="polozkaPrvku">Polozka hledaneho prvku.</param>
        /// <returns>Nalezeny prvek.</returns>
        private PrvekFibonaccihoHaldy<T> najdiPrvek(PrvekFibonaccihoHaldy<T> vstupniPrvek, T polozkaPrvku) {
            // The walk covers the whole circular sibling ring from the given node and descends
            // into each child ring.
            if (vstupniPrvek == null) {
                return null;
            }

            PrvekFibonaccihoHaldy<T> aktualniPrvek = vstupniPrvek;
                do {
                    if (aktualniPrvek.Polozka.CompareTo(polozkaPrvku) == 0) {
                        return aktualniPrvek;
                    } else {
                        if (aktualniPrvek.Syn != null) {
                            PrvekFibonaccihoHaldy<T> vysledek = this.najdiPrvek(aktualniPrvek.Syn, polozkaPrvku);
                            if (vysledek != null) {
                                return vysledek;
                            }
                        }
                    }
                    aktualniPrvek = aktualniPrvek.NasledujiciBratr;
                } while (aktualniPrvek != vstupniPrvek);

            return null;
        }

        /// <summary>
        /// Spoji 2 zadane stromy podle prednosti v prioritni hierarchii, kde vrchol stromu je otec.
        /// </summary>
        /// <param name="strom1">Prvni strom mezi porovnavanimi.</param>
        /// <param name="strom2">Druhy strom mezi porovnavanimi.</param>
        /// <returns>Otec po spojeni.</returns>
        private PrvekFibonaccihoHaldy<T> spoj(PrvekFibonaccihoHaldy<T> strom1, PrvekFibonaccihoHaldy<T> strom2) {
            // On equal priority the current top stays the parent, so the top reference remains a
            // root.
            if (strom1.CompareTo(strom2) == 0) {
                if (strom1 == vrchol) {
                    strom1.PridejSyna(strom2);
                    strom2.Znacka = false;

                    return strom1;
                } else {
                    strom2.PridejSyna(strom1);
                    strom1.Znacka = false;

                    return strom2;
                }
            } else {
                // The tree with the greater compare value becomes the child, and the child's mark
                // is cleared.
                if (strom1.CompareTo(strom2) > 0) {
                    strom2.PridejSyna(strom1);
                    strom1.Znacka = false;

                    return strom2;
                } else {
                    strom1.PridejSyna(strom2);
                    strom2.Znacka = false;

                    return strom1;
                }
            }
        }

        /// <summary>
        /// Nastavi vrchol haldy podle nejblizsiho vrcholu v urovni zadaneho prvku.
        /// </summary>
        /// <param name="prvekVstupniUrovne">Prvek do vstupni urovni.</param>
        private void nastavVrchol(PrvekFibonaccihoHaldy<T> prvekVstupniUrovne) {
            // A linear scan over the level picks its highest-ranked node, the one that compares
            // lowest.
            this.vrchol = prvekVstupniUrovne;

            // Pokud je v urovni vic prvku nez jeden, vyber z nich ten s nejvyssi prednosti.
            if (this.vrchol.PredchazejiciBratr != this.vrchol) {
                PrvekFibonaccihoHaldy<T> aktualniPrvek = prvekVstupniUrovne;
                while (aktualniPrvek.NasledujiciBratr != prvekVstupniUrovne) {
                    aktualniPrvek = aktualniPrvek.NasledujiciBratr;
                    if (this.vrchol.CompareTo(aktualniPrvek) > 0) {
                        this.vrchol = aktualniPrvek;
                    }
                }
            }
        }
    }
}
