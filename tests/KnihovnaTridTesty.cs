/*
 * Tests for the class library's data structures: a binary search tree and its AVL subclass, a
 * Fibonacci heap, graph vertices and edges, a bounded stack that disposes items, four-way trees
 * and quad trees, and the Bod and HranicniObalka geometry types. Each test builds a structure only
 * through its public methods, then checks enumeration order, counts and returned values. Where
 * shape matters, the test also reads internal state: the AVL root through a small subclass, and
 * the heap's private "vrchol" field through Pomocnik.Pole.
 */
using System;
using System.Drawing;
using System.Linq;
using KnihovnaTrid;
using Xunit;

public class StromyTesty
{
    /// <summary>AVL strom, který testu zpřístupní svůj kořen.</summary>
    private class AvlStromSKorenem : AvlStrom<int>
    {
        /// <summary>
        /// Exposes the protected koren field, so tests can check the tree's shape and the root's
        /// parent link after rotations.
        /// </summary>
        public UzelBvs<int> Koren { get { return koren; } }
    }

    private static int vyska(UzelBvs<int> uzel)
    {
        // Height in nodes: an empty subtree is 0 and a leaf is 1, so a perfect tree of 15 nodes
        // has height 4.
        return uzel == null ? 0 : 1 + Math.Max(vyska(uzel.LevySyn), vyska(uzel.PravySyn));
    }

    private static bool vyvazeny(UzelBvs<int> uzel)
    {
        // Checks the AVL rule at every node, not just the root: the subtree heights may differ by
        // at most one. Heights are recomputed at each level, which is acceptable for these small
        // trees.
        return uzel == null || (Math.Abs(vyska(uzel.LevySyn) - vyska(uzel.PravySyn)) <= 1 && vyvazeny(uzel.LevySyn) && vyvazeny(uzel.PravySyn));
    }

    [Fact]
    public void VkladaniHledaniAPruchodPoporadku()
    {
        BinarniVyhledavaciStrom<string> strom = new BinarniVyhledavaciStrom<string>();
        // "c" is inserted twice, and the tree must keep both copies: the expected sequence holds
        // two "c" and the count is 6.
        foreach (string s in new[] { "m", "c", "x", "a", "e", "c" })
            strom.VlozPrvek(s);
        // Cast enumerates the tree in order, so the items come out sorted.
        Assert.Equal(new[] { "a", "c", "c", "e", "m", "x" }, strom.Cast<string>());
        Assert.Equal(6, strom.PocetPrvku);
        Assert.Equal("e", strom.NajdiPrvek("e"));
        // A missing key gives null rather than an exception.
        Assert.Null(strom.NajdiPrvek("b"));
    }

    [Fact]
    public void OdebraniListuVnitrnihoUzluAKorene()
    {
        BinarniVyhledavaciStrom<int> strom = new BinarniVyhledavaciStrom<int>();
        // The tree has root 50, children 30 and 70, then 20, 40, 60 and 80, with 35 as the left
        // child of 40. The removals take out a leaf (20), then 30, which has only one child left,
        // then the root, which has two children.
        foreach (int i in new[] { 50, 30, 70, 20, 40, 60, 80, 35 })
            strom.VlozPrvek(i);
        // OdeberPrvek returns the removed node, and the test reads its Polozka; for a key that is
        // absent it returns null.
        Assert.Equal(20, strom.OdeberPrvek(20).Polozka);
        Assert.Equal(30, strom.OdeberPrvek(30).Polozka);
        Assert.Equal(50, strom.OdeberPrvek(50).Polozka);
        Assert.Null(strom.OdeberPrvek(99));
        Assert.Equal(new[] { 35, 40, 60, 70, 80 }, strom.Cast<int>());
        Assert.Equal(5, strom.PocetPrvku);
        // 35 must still be found after two of its ancestors were taken out above it.
        Assert.Equal(35, strom.NajdiPrvek(35));
    }

    [Fact]
    public void AvlStromSeVyvazujeAOdebiraSpravne()
    {
        AvlStromSKorenem strom = new AvlStromSKorenem();
        // Inserting 1 to 15 in ascending order would give a plain search tree a chain of height
        // 15. The AVL rotations must instead build the perfect tree of height 4 with 8 at the
        // root.
        foreach (int i in Enumerable.Range(1, 15))
            strom.VlozPrvek(i);
        Assert.Equal(8, strom.Koren.Polozka);
        // After rotations the new root must have its parent link cleared.
        Assert.Null(strom.Koren.Otec);
        Assert.Equal(4, vyska(strom.Koren));

        // The removals take out the root (8), the three smallest items and the inner node 12.
        foreach (int i in new[] { 8, 1, 2, 3, 12 })
            strom.OdeberPrvek(i);
        Assert.Equal(new[] { 4, 5, 6, 7, 9, 10, 11, 13, 14, 15 }, strom.Cast<int>());
        // Every remaining item must still be found by search, so the node links stay consistent
        // after the removals.
        Assert.All(strom.Cast<int>(), i => Assert.Equal(i, strom.NajdiPrvek(i)));

        // odebrání kořene i vnitřního uzlu, jehož náhradník leží hlouběji, strom znovu vyváží
        AvlStromSKorenem maly = new AvlStromSKorenem();
        // This builds root 2 with children 1 and 4, and 3 as the left child of 4; removing the
        // root has to leave every node within the height rule.
        foreach (int i in new[] { 2, 1, 4, 3 })
            maly.VlozPrvek(i);
        maly.OdeberPrvek(2);
        Assert.True(vyvazeny(maly.Koren));
        AvlStromSKorenem vetsi = new AvlStromSKorenem();
        // In this twelve-item tree, 25 has children on both sides. The in-order check below
        // confirms that only 25 was removed.
        foreach (int i in new[] { 10, 7, 29, 8, 4, 6, 25, 27, 1, 18, 3, 9 })
            vetsi.VlozPrvek(i);
        vetsi.OdeberPrvek(25);
        Assert.True(vyvazeny(vetsi.Koren));
        Assert.Equal(new[] { 1, 3, 4, 6, 7, 8, 9, 10, 18, 27, 29 }, vetsi.Cast<int>());
    }
}

public class FibonaccihoHaldaTesty
{
    [Fact]
    public void OdebiraPodlePriority()
    {
        // Priorities are ordered by smallest value first, despite the method names: "a", which has
        // priority 1, is the first returned.
        FibonaccihoHalda<string> halda = new FibonaccihoHalda<string>();
        // Removing from an empty heap returns null instead of throwing.
        Assert.Null(halda.OdeberMax());
        halda.VlozPrvek("c", 3);
        halda.VlozPrvek("a", 1);
        halda.VlozPrvek("d", 4);
        halda.VlozPrvek("b", 2);
        Assert.Equal("a", halda.ZpristupniMax());
        // Four removals return the items in ascending priority order and leave the heap empty.
        Assert.Equal(new[] { "a", "b", "c", "d" }, Enumerable.Range(0, 4).Select(i => halda.OdeberMax()));
        Assert.True(halda.Prazdna);
    }

    [Fact]
    public void SnizeniPriorityAOdebraniLibovolnehoPrvku()
    {
        FibonaccihoHalda<int> halda = new FibonaccihoHalda<int>();
        // Item i gets priority 100 + i, so item 0 comes out first and its extraction makes the
        // heap consolidate the remaining 19 items into trees.
        for (int i = 0; i < 20; i++)
            halda.VlozPrvek(i, 100 + i);
        Assert.Equal(0, halda.OdeberMax());
        // po konsolidaci leží prvky ve stromech; snížení priority je z nich odřízne
        PrvekFibonaccihoHaldy<int> devet = Pomocnik.Pole<PrvekFibonaccihoHaldy<int>>(halda, "vrchol").Syn;
        PrvekFibonaccihoHaldy<int> jedenact = devet.Syn.NasledujiciBratr;
        Assert.Equal(new[] { 9, 13, 11 }, new[] { devet.Polozka, devet.Syn.Polozka, jedenact.Polozka });
        // otec, který ztratí prvního syna, se jen označí; jeho bratr a otec zůstanou na místě
        halda.ZvysPrioritu(14, 7);
        halda.ZvysPrioritu(12, 8);
        // 11 is only marked, not cut, so it still hangs under 9, and 9 itself stays unmarked.
        Assert.Same(devet, jedenact.Otec);
        Assert.True(jedenact.Znacka && devet.Syn.Znacka);
        Assert.False(devet.Znacka);
        halda.ZvysPrioritu(17, 5);
        halda.ZvysPrioritu(11, 6);
        // The extraction order below places 3 between 2 and 4. So a value of 500, worse than its
        // current 103, leaves 3 where it was.
        halda.ZvysPrioritu(3, 500);
        // OdeberPrvek takes out any item, not just the top one. For the absent item 42 it returns
        // 0, the default for int.
        Assert.Equal(9, halda.OdeberPrvek(9));
        Assert.Equal(0, halda.OdeberPrvek(42));
        // Items 17, 11, 14 and 12 come first with their new values 5 to 8, followed by the
        // untouched items in order of their original priorities.
        Assert.Equal(new[] { 17, 11, 14, 12, 1, 2, 3, 4 }, Enumerable.Range(0, 8).Select(i => halda.OdeberMax()));
        // Items 9, 11, 12, 14 and 17 have already been removed, so these ten drain the heap
        // completely.
        Assert.Equal(new[] { 5, 6, 7, 8, 10, 13, 15, 16, 18, 19 }, Enumerable.Range(0, 10).Select(i => halda.OdeberMax()));
        Assert.True(halda.Prazdna);
    }
}

public class GrafTesty
{
    /// <summary>Vrcholy a hrany grafu se řadí podle čísla; základní třídy pořadí nemají.</summary>
    private class V : Vrchol
    {
        /// <summary>
        /// The base graph classes have no ordering of their own; V orders vertices by this number.
        /// </summary>
        public readonly int Cislo;
        public V(int cislo) { Cislo = cislo; }
        public override int CompareTo(object obj) { return Cislo.CompareTo(((V)obj).Cislo); }
    }

    private class H : Hrana
    {
        /// <summary>
        /// This counter is shared across every test, so edge numbers only reflect the order of
        /// creation, not absolute values.
        /// </summary>
        private static int citac;
        private readonly int cislo = citac++;
        public H(Vrchol z, Vrchol k) : base(z, k) { }
        public override int CompareTo(object obj) { return cislo.CompareTo(((H)obj).cislo); }
    }

    [Fact]
    public void HranySeZapisujiDoSvychVrcholuISmycka()
    {
        Graf graf = new Graf();
        V a = new V(1), b = new V(2);
        graf.PridejVrchol(a);
        graf.PridejVrchol(b);
        // smycka is a loop that starts and ends at a.
        H ab = new H(a, b), smycka = new H(a, a);
        graf.PridejHranu(ab);
        graf.PridejHranu(smycka);
        // A vertex lists edges in the order given by H.CompareTo, which is creation order; that is
        // why ab comes before the loop.
        Assert.Equal(new Hrana[] { ab, smycka }, a.VystupujiciHrany);
        Assert.Equal(new Hrana[] { smycka }, a.VstupujiciHrany);
        // The loop appears once among a's incident edges, even though it is both outgoing and
        // incoming.
        Assert.Equal(new Hrana[] { ab, smycka }, a.IncidentniHrany);
        Assert.Equal(new Hrana[] { ab }, b.VstupujiciHrany);
        // Only the edge's starting vertex may register it as outgoing; b is the end vertex of ab,
        // so the call throws.
        Assert.Throws<ArgumentException>(() => b.PridejVystupujiciHranu(ab));
        // A vertex that is not an endpoint of the edge rejects it.
        Assert.Throws<ArgumentException>(() => new V(3).PridejHranu(ab));
    }

    [Fact]
    public void OdebraniHranyAVrcholuSJehoHranami()
    {
        Graf graf = new Graf();
        V a = new V(1), b = new V(2), c = new V(3);
        foreach (V v in new[] { a, b, c })
            graf.PridejVrchol(v);
        H ab = new H(a, b), bc = new H(b, c), ca = new H(c, a);
        foreach (H h in new[] { ab, bc, ca })
            graf.PridejHranu(h);

        // OdeberHranu returns the same edge instance and also unregisters it from both of its
        // endpoints.
        Assert.Same(ab, graf.OdeberHranu(ab));
        Assert.Empty(b.VstupujiciHrany);
        // Removing c also removes bc and ca, so neither a nor b is left with any incident edge.
        Assert.Same(c, graf.OdeberVrchol(c));
        Assert.Empty(a.IncidentniHrany);
        Assert.Empty(b.IncidentniHrany);
    }
}

public class ZasobnikTesty
{
    private class Polozka : IDisposable
    {
        /// <summary>
        /// Counts Dispose calls, so the test can see exactly which items the stack released.
        /// </summary>
        public int Uvolneno;
        public void Dispose() { Uvolneno++; }
    }

    [Fact]
    public void PoradiAUvolneniNejstarsiPolozky()
    {
        // The stack's capacity is 3.
        Zasobnik<Polozka> zasobnik = new Zasobnik<Polozka>(3);
        Polozka[] p = Enumerable.Range(0, 5).Select(i => new Polozka()).ToArray();
        foreach (Polozka polozka in p)
            zasobnik.PridejPolozku(polozka);
        Assert.Equal(3, zasobnik.PocetPrvku);
        // Pushing five items into a capacity of 3 drops the two oldest, p[0] and p[1]; each is
        // disposed exactly once.
        Assert.Equal(new[] { 1, 1, 0, 0, 0 }, p.Select(x => x.Uvolneno));
        // Items come back newest first.
        Assert.Equal(new[] { p[4], p[3], p[2] }, Enumerable.Range(0, 3).Select(i => zasobnik.OdeberPolozku()));
        // Popping an empty stack returns null.
        Assert.Null(zasobnik.OdeberPolozku());
        Assert.Equal(0, zasobnik.PocetPrvku);
        // Popped items are not disposed; after a pop, the caller holds them.
        Assert.All(p.Skip(2), x => Assert.Equal(0, x.Uvolneno));
    }

    [Fact]
    public void VymazaniUvolniVsechnyPolozky()
    {
        Zasobnik<Polozka> zasobnik = new Zasobnik<Polozka>(3);
        Polozka[] p = Enumerable.Range(0, 4).Select(i => new Polozka()).ToArray();
        foreach (Polozka polozka in p)
            zasobnik.PridejPolozku(polozka);
        zasobnik.OdeberPolozku();
        zasobnik.VymazZasobnik();
        // p[0] was disposed when it was pushed out by p[3], and p[3] was popped, which leaves it
        // undisposed. Clearing the stack disposes p[1] and p[2].
        Assert.Equal(new[] { 1, 1, 1, 0 }, p.Select(x => x.Uvolneno));
        Assert.Equal(0, zasobnik.PocetPrvku);
        // The stack can be used again after it is cleared.
        zasobnik.PridejPolozku(p[3]);
        Assert.Same(p[3], zasobnik.OdeberPolozku());
    }
}

public class CtyrcestneStromyTesty
{
    [Fact]
    public void JedenKorenAOdebiraniJenListu()
    {
        // The root is a node whose parent is null.
        UzelCtyrcestnehoStromu<string> koren = new UzelCtyrcestnehoStromu<string>(null, "koren");
        CtyrcestnyStrom<string> strom = new CtyrcestnyStrom<string>();
        strom.VlozKoren(koren);
        // A tree accepts only one root. The exception type must be exactly Exception, because
        // Assert.Throws does not match subclasses.
        Assert.Throws<Exception>(() => strom.VlozKoren(new UzelCtyrcestnehoStromu<string>(null)));

        UzelCtyrcestnehoStromu<string> syn = new UzelCtyrcestnehoStromu<string>(koren, "syn");
        // Each node has child slots 0 to 3; this puts syn in slot 3 of the root.
        strom.PridejSyna(syn, koren, 3);
        strom.PridejSyna(new UzelCtyrcestnehoStromu<string>(syn), syn, 0);
        Assert.Same(syn, strom.DejSyna(koren, 3));
        // An empty slot returns null.
        Assert.Null(strom.DejSyna(koren, 0));
        // Slot 4 is outside the range 0 to 3.
        Assert.Throws<ArgumentOutOfRangeException>(() => strom.PridejSyna(syn, koren, 4));
        // Only a leaf can be removed, so neither the root nor syn can go while they still have
        // children.
        Assert.Throws<Exception>(() => strom.OdeberKoren());
        Assert.Throws<Exception>(() => strom.OdeberSyna(koren, 3));

        strom.OdeberSyna(syn, 0);
        Assert.True(syn.JeList());
        // Once its own child is removed, syn becomes a leaf, and removing it returns the node.
        Assert.Same(syn, strom.OdeberSyna(koren, 3));
        Assert.True(koren.JeList());
        Assert.Same(koren, strom.OdeberKoren());
        // After the last node is removed, the tree has no root.
        Assert.Null(strom.Koren);
    }

    [Fact]
    public void QuadUzelSeDeliNaCtyriPotomky()
    {
        UzelQuadStromu<string> uzel = new UzelQuadStromu<string>(0, 0, 100, 60, null);
        // The first split succeeds; a second attempt on a node that is already divided returns
        // false.
        Assert.True(uzel.RozdelUzel());
        Assert.False(uzel.RozdelUzelAPresunPolozku());
        Assert.Equal(4, uzel.Potomci.Length);
        // Every new child points back to the node that was split.
        Assert.All(uzel.Potomci, p => Assert.Same(uzel, p.Otec));

        uzel.NastavPolozku("x", new Bod(10, 10));
        Assert.True(uzel.ObsahujePolozku);
        // OdstranPolozku returns the stored item and also clears its position.
        Assert.Equal("x", uzel.OdstranPolozku());
        Assert.False(uzel.ObsahujePolozku);
        Assert.Null(uzel.PolohaPolozky);

        QuadStrom<string> strom = new QuadStrom<string>(100, 60);
        // The corner (100, 60) lies on the far edge and is accepted, so the upper bounds are
        // inclusive; x = 101 is outside and throws.
        Assert.True(strom.PridejPolozku("a", new Bod(100, 60)));
        Assert.Throws<ArgumentOutOfRangeException>(() => strom.PridejPolozku("b", new Bod(101, 0)));
    }
}

public class BodTesty
{
    [Fact]
    public void OperatoryVraciNovyBod()
    {
        Bod a = new Bod(3, 4), b = new Bod(1, 2);
        Bod soucet = a + b, rozdil = a - b, nasobek = a * 2, podil = a / 2;
        // The results are sum (4, 6), difference (2, 2), a scaled by 2 as (6, 8), and a halved as
        // (1.5, 2).
        Assert.Equal(new[] { 4.0, 6, 2, 2, 6, 8, 1.5, 2 }, new[] { soucet.X, soucet.Y, rozdil.X, rozdil.Y, nasobek.X, nasobek.Y, podil.X, podil.Y });
        // a is unchanged, so each operator returns a new Bod.
        Assert.Equal(3, a.X);
        // ToPoint drops the fraction toward zero: -1.5 becomes -1 and 2.9 becomes 2.
        Assert.Equal(new Point(-1, 2), new Bod(-1.5, 2.9).ToPoint());
    }

    [Fact]
    public void HranicniObalkaObsahujeOkrajeAPosouvaSe()
    {
        // The arguments are XMin, YMin, XMax and YMax, as the check on the shifted envelope shows.
        HranicniObalka obalka = new HranicniObalka(0, 0, 10, 5);
        // Points on the border count as inside.
        Assert.True(obalka.LeziBodUvnitrObalky(new Bod(10, 5)));
        Assert.False(obalka.LeziBodUvnitrObalky(new Bod(10.1, 2)));
        // A minimum x larger than the maximum x is rejected; the next line does the same for y.
        Assert.Throws<ArgumentException>(() => new HranicniObalka(new Bod(5, 0), new Bod(4, 1)));
        Assert.Throws<ArgumentException>(() => new HranicniObalka(0, 2, 1, 1));

        // Adding a Bod shifts all four bounds by (2, 3).
        HranicniObalka posunuta = obalka + new Bod(2, 3);
        Assert.Equal(new[] { 2.0, 3, 12, 8 }, new[] { posunuta.XMin, posunuta.YMin, posunuta.XMax, posunuta.YMax });
        // Shifting back restores the original envelope, and ToRectangle turns the bounds into
        // position 0, 0 with width 10 and height 5.
        Assert.Equal(new Rectangle(0, 0, 10, 5), (posunuta - new Bod(2, 3)).ToRectangle());
    }
}
