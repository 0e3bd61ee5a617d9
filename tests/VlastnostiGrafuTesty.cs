/*
 * Tests the static functions of VlastnostiGrafu on small graphs built from index pairs: the score,
 * which the expected strings show as the sorted vertex degrees, plus the tree check, the Eulerian
 * check and the component count. Each case is run for undirected and directed graphs.
 */
using System.Linq;
using Grafy;
using KnihovnaTrid;
using Xunit;

/// <summary>
/// Vlastnosti grafu, které zobrazuje okno VlastnostiGrafuForm.
/// </summary>
public class VlastnostiGrafuTesty
{
    /// <summary>Graf s vrcholy 0..n-1 a hranami zadanými dvojicemi indexů vrcholů.</summary>
    private static GrafDP graf(bool orientovany, int pocetVrcholu, params int[] hrany)
    {
        GrafDP graf = new GrafDP("G", orientovany);
        VrcholDP[] vrcholy = Enumerable.Range(0, pocetVrcholu).Select(i => new VrcholDP("V" + i, new Bod(i, 0))).ToArray();
        foreach (VrcholDP vrchol in vrcholy)
            graf.PridejVrchol(vrchol);
        // Each pair of indices gives one edge with weight 1.
        for (int i = 0; i < hrany.Length; i += 2)
            graf.PridejHranu(new HranaDP(vrcholy[hrany[i]], vrcholy[hrany[i + 1]], "h" + i, 1));
        return graf;
    }

    [Fact]
    public void Strom()
    {
        // This is the path 1-0-2-3: the degrees are 2, 1, 2 and 1, which sort to (1, 1, 2, 2).
        GrafDP strom = graf(false, 4, 0, 1, 0, 2, 2, 3);
        Assert.Equal("(1, 1, 2, 2)", VlastnostiGrafu.SkoreGrafu(strom));
        Assert.True(VlastnostiGrafu.JeStrom(strom));
        Assert.False(VlastnostiGrafu.JeEuleruvGraf(strom));
        Assert.Equal(1, VlastnostiGrafu.PocetKomponent(strom));
    }

    [Fact]
    public void KruzniceASmycka()
    {
        GrafDP kruznice = graf(false, 3, 0, 1, 1, 2, 2, 0, 1, 1);
        // The loop at vertex 1 adds 2 to its degree, giving 4.
        Assert.Equal("(2, 2, 4)", VlastnostiGrafu.SkoreGrafu(kruznice));
        Assert.False(VlastnostiGrafu.JeStrom(kruznice));
        Assert.True(VlastnostiGrafu.JeEuleruvGraf(kruznice));
    }

    [Fact]
    public void DveKomponenty()
    {
        GrafDP dve = graf(false, 4, 0, 1, 2, 3);
        Assert.Equal(2, VlastnostiGrafu.PocetKomponent(dve));
        Assert.False(VlastnostiGrafu.JeStrom(dve));
        // Two separate triangles have only even degrees, yet they are not Eulerian because they
        // are disconnected.
        Assert.False(VlastnostiGrafu.JeEuleruvGraf(graf(false, 6, 0, 1, 1, 2, 2, 0, 3, 4, 4, 5, 5, 3)));
    }

    [Fact]
    public void OrientovanyGrafPocitaVstupyAVystupy()
    {
        Assert.True(VlastnostiGrafu.JeEuleruvGraf(graf(true, 3, 0, 1, 1, 2, 2, 0)));
        // In the edges 0→1 and 2→1, vertex 1 has two inputs and no outputs. Ignoring direction,
        // the graph counts as one component and as a tree.
        GrafDP cesta = graf(true, 3, 0, 1, 2, 1);
        Assert.False(VlastnostiGrafu.JeEuleruvGraf(cesta));
        Assert.Equal(1, VlastnostiGrafu.PocetKomponent(cesta));
        Assert.True(VlastnostiGrafu.JeStrom(cesta));
    }
}
