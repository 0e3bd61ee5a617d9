/*
 * A Fibonacci heap node: an item with a double priority, a parent link, a place in a circular
 * doubly linked ring of siblings, a link to one member of its own child ring, and a mark flag.
 * PridejSyna and OdeberSyna keep the child ring closed and set or clear the parent link.
 * StupenStromu counts that ring, and CompareTo orders nodes by priority alone. The node's own
 * sibling links and its mark are left to the caller, through the public setters.
 */
using System;

namespace KnihovnaTrid
{
    public class PrvekFibonaccihoHaldy<T> : IComparable where T : IComparable
    {
        #region Private

        private T polozka;
        private double priorita;
        private PrvekFibonaccihoHaldy<T> otec;
        private PrvekFibonaccihoHaldy<T> nasledujiciBratr;
        private PrvekFibonaccihoHaldy<T> predchazejiciBratr;
        private PrvekFibonaccihoHaldy<T> syn;
        private bool znakcka;

        #endregion

        #region Public

        public T Polozka
        {
            get { return polozka; }
        }

        public PrvekFibonaccihoHaldy<T> Otec
        {
            get { return otec; }
            set { otec = value; }
        }

        public PrvekFibonaccihoHaldy<T> NasledujiciBratr
        {
            get { return nasledujiciBratr; }
            set { nasledujiciBratr = value; }
        }

        public PrvekFibonaccihoHaldy<T> PredchazejiciBratr
        {
            get { return predchazejiciBratr; }
            set { predchazejiciBratr = value; }
        }

        public PrvekFibonaccihoHaldy<T> Syn
        {
            get { return syn; }
        }

        public bool Znacka
        {
            get { return znakcka; }
            set { znakcka = value; }
        }

        public double Priorita
        {
            get { return priorita; }
            set { priorita = value; }
        }

        /// <summary>
        /// Walks the child ring from syn until it comes back to syn, so three children give 3; the
        /// walk needs a closed ring and takes one step per child.
        /// </summary>
        public int StupenStromu
        {
            get
            {
                if (this.syn == null)
                {
                    return 0;
                }
                else
                {
                    int i = 1;
                    PrvekFibonaccihoHaldy<T> runner = this.syn;
                    while (runner.nasledujiciBratr != this.syn)
                    {
                        i++;
                        runner = runner.nasledujiciBratr;
                    }
                    return i;
                }
            }
        }

        public PrvekFibonaccihoHaldy(T polozka, double priorita)
        {
            this.polozka = polozka;
            this.priorita = priorita;
        }

        /// <summary>
        /// The given neighbours are stored without updating their own links, so the caller has to
        /// splice the node into the ring.
        /// </summary>
        public PrvekFibonaccihoHaldy(T polozka, double priorita, PrvekFibonaccihoHaldy<T> otec, PrvekFibonaccihoHaldy<T> predchazejiciBratr, PrvekFibonaccihoHaldy<T> nasledujiciBratr)
        {
            this.polozka = polozka;
            this.priorita = priorita;
            this.otec = otec;
            this.predchazejiciBratr = predchazejiciBratr;
            this.nasledujiciBratr = nasledujiciBratr;
        }

        /// <summary>
        /// Calling this on a node without children throws NullReferenceException; a node that is
        /// not in the ring leaves everything unchanged after one full lap.
        /// </summary>
        public void OdeberSyna(PrvekFibonaccihoHaldy<T> odebiranySyn)
        {
            PrvekFibonaccihoHaldy<T> runner = this.syn;
            do
            {
                if (runner == odebiranySyn)
                {
                    // A node that is its own successor is the only child, so the ring disappears
                    // and the parent becomes childless.
                    if (runner.nasledujiciBratr == runner)
                        this.syn = null;
                    else
                    {
                        runner.predchazejiciBratr.nasledujiciBratr = runner.nasledujiciBratr;
                        runner.nasledujiciBratr.predchazejiciBratr = runner.predchazejiciBratr;
                        // If the removed node was the head, syn moves to its successor so that it
                        // keeps pointing into the ring.
                        if (runner == this.syn)
                            this.syn = runner.nasledujiciBratr;
                    }
                    runner.predchazejiciBratr = null;
                    runner.nasledujiciBratr = null;
                    runner.otec = null;

                    break;
                }
                else
                {
                    runner = runner.nasledujiciBratr;
                }
            } while (runner != this.syn);
        }

        /// <summary>
        /// The new node is spliced in before syn, at the end of the ring, and then made the new
        /// head: with ring A, B and head A, adding N gives N, A, B. Its earlier sibling links are
        /// overwritten, so it must be unlinked from any other ring first.
        /// </summary>
        public void PridejSyna(PrvekFibonaccihoHaldy<T> novySyn)
        {
            if (this.syn != null)
            {
                novySyn.nasledujiciBratr = this.syn;
                novySyn.predchazejiciBratr = this.syn.predchazejiciBratr;
                this.syn.predchazejiciBratr.nasledujiciBratr = novySyn;
                this.syn.predchazejiciBratr = novySyn;
                this.syn = novySyn;
            }
            else
            {
                this.syn = novySyn;
                this.syn.predchazejiciBratr = this.syn;
                this.syn.nasledujiciBratr = this.syn;
            }
            this.syn.Otec = this;
        }

        #endregion

        /// <summary>
        /// Only the priorities are compared; an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.priorita.CompareTo(((PrvekFibonaccihoHaldy<T>)obj).priorita);
        }
    }
}
