/*
 * Console demo that runs the library's AVL tree, Fibonacci heap, graph and bounded stack one after
 * another and prints the state each is left in. Mesto and Silnice order themselves by an ordinal
 * comparison of their ToString text. Stav prints a line from Dispose, so the output shows which
 * pushed states, if any, the stack disposes.
 */
using System;
using System.Linq;
using KnihovnaTrid;

namespace Priklad
{
    /// <summary>
    /// Krátký příklad použití knihovny KnihovnaTrid: AVL strom, Fibonacciho halda, graf a omezený zásobník.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Vrchol grafu; graf své vrcholy i hrany řadí, proto se města řadí podle názvu.
        /// </summary>
        class Mesto : Vrchol
        {
            public readonly string Nazev;

            public Mesto(string nazev)
            {
                Nazev = nazev;
            }

            /// <summary>
            /// Compares against obj.ToString(), so the other object need not be a Mesto; in ordinal
            /// order "Brno" comes before "Ostrava", which comes before "Praha".
            /// </summary>
            public override int CompareTo(object obj)
            {
                return string.CompareOrdinal(ToString(), obj.ToString());
            }

            public override string ToString()
            {
                return Nazev;
            }
        }

        class Silnice : Hrana
        {
            public Silnice(Mesto odkud, Mesto kam) : base(odkud, kam) { }

            public override int CompareTo(object obj)
            {
                return string.CompareOrdinal(ToString(), obj.ToString());
            }

            public override string ToString()
            {
                // Gives text such as "Praha-Brno", so CompareTo treats two roads with the same
                // start and end as equal.
                return PocatecniVrchol + "-" + KoncovyVrchol;
            }
        }

        class Stav : IDisposable
        {
            public readonly string Nazev;

            public Stav(string nazev)
            {
                Nazev = nazev;
            }

            public void Dispose()
            {
                Console.WriteLine("  uvolněn stav " + Nazev);
            }
        }

        static void Main()
        {
            AvlStrom<int> strom = new AvlStrom<int>();
            foreach (int cislo in new[] { 42, 7, 19, 3, 88, 25 })
                strom.VlozPrvek(cislo);
            // Of the six inserted keys, 3, 7, 25, 42 and 88 remain, and the next line prints them
            // in the order the tree enumerates them.
            strom.OdeberPrvek(19);
            Console.WriteLine("AVL strom po odebrání 19: " + string.Join(", ", strom.Cast<int>()));

            FibonaccihoHalda<string> halda = new FibonaccihoHalda<string>();
            halda.VlozPrvek("praní", 3);
            halda.VlozPrvek("nákup", 2);
            halda.VlozPrvek("úklid", 5);
            halda.VlozPrvek("vaření", 4);
            halda.ZvysPrioritu("úklid", 1);
            Console.Write("Halda podle priority, úklid snížen na 1:");
            while (!halda.Prazdna)
                Console.Write(" " + halda.OdeberMax());
            Console.WriteLine();

            Graf graf = new Graf();
            Mesto praha = new Mesto("Praha"), brno = new Mesto("Brno"), ostrava = new Mesto("Ostrava");
            foreach (Mesto mesto in new[] { praha, brno, ostrava })
                graf.PridejVrchol(mesto);
            graf.PridejHranu(new Silnice(praha, brno));
            graf.PridejHranu(new Silnice(brno, ostrava));
            graf.PridejHranu(new Silnice(ostrava, praha));
            // Two of the three roads touch Ostrava and only Praha-Brno does not; the line prints
            // what IncidentniHrany of each remaining city holds after the removal.
            graf.OdeberVrchol(ostrava);
            Console.WriteLine("Graf po odebrání Ostravy: Praha " + string.Join(", ", praha.IncidentniHrany.Select(h => h.ToString())) +
                "; Brno " + string.Join(", ", brno.IncidentniHrany.Select(h => h.ToString())));

            Console.WriteLine("Zásobník s kapacitou 2 po vložení stavů 1, 2 a 3:");
            // Three states go into a stack of capacity 2; the disposal lines, the popped top and
            // PocetPrvku show what the stack did with the extra state.
            Zasobnik<Stav> zasobnik = new Zasobnik<Stav>(2);
            foreach (string nazev in new[] { "1", "2", "3" })
                zasobnik.PridejPolozku(new Stav(nazev));
            Console.WriteLine("  na vrcholu je stav " + zasobnik.OdeberPolozku().Nazev + ", pod ním zbývá " + zasobnik.PocetPrvku);
        }
    }
}
