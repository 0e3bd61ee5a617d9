/*
 * A four-way tree node that covers a rectangle given by its corner point, width and height, and
 * can carry one item together with its position. RozdelUzel fills the inherited child array with
 * four quadrants of half the width and half the height. ObsahujePolozku and PolohaPolozky track
 * the item alongside the inherited polozka field.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class UzelQuadStromu<T> : UzelCtyrcestnehoStromu<T>
    {
        #region Private
        #region Datové atributy

        private Bod levyHorniBod;
        private double sirka;
        private double vyska;
        private Bod polohaPolozky;
        private bool obsahujePolozku;

        #endregion
        #endregion

        #region Public

        public UzelQuadStromu(Bod levyHorniBod, double sirka, double vyska, UzelCtyrcestnehoStromu<T> otec)
            : base(otec)
        {
            this.levyHorniBod = levyHorniBod;
            this.sirka = sirka;
            this.vyska = vyska;
        }

        public UzelQuadStromu(double levyHorniX, double levyHorniY, double sirka, double vyska, UzelCtyrcestnehoStromu<T> otec)
            : base(otec)
        {
            this.levyHorniBod = new Bod(levyHorniX, levyHorniY);
            this.sirka = sirka;
            this.vyska = vyska;
        }

        /// <summary>
        /// These constructors set the flag, but PolohaPolozky stays null until NastavPolozku(T,
        /// Bod) is called.
        /// </summary>
        public UzelQuadStromu(Bod levyHorniBod, double sirka, double vyska, UzelCtyrcestnehoStromu<T> otec, T polozka)
            : base(otec)
        {
            this.levyHorniBod = levyHorniBod;
            this.sirka = sirka;
            this.vyska = vyska;
            this.polozka = polozka;
            this.obsahujePolozku = true;
        }

        public UzelQuadStromu(double levyHorniX, double levyHorniY, double sirka, double vyska, UzelCtyrcestnehoStromu<T> otec, T polozka)
            : base(otec)
        {
            this.levyHorniBod = new Bod(levyHorniX, levyHorniY);
            this.sirka = sirka;
            this.vyska = vyska;
            this.polozka = polozka;
            this.obsahujePolozku = true;
        }

        public Bod PolohaPolozky
        {
            get
            {
                return polohaPolozky;
            }
        }

        /// <summary>
        /// Metoda rozdělí aktuální uzel quad stromu na 4 další uzly.
        /// </summary>
        /// <returns>True kdyby se daný uzel podařilo rozdělit. False, kdyby byl již rozdělen.</returns>
        public bool RozdelUzel()
        {
            // A node that already has a child array, including one created by PridejPotomka, is
            // not split again, and false is returned.
            if (this.potomci == null)
            {
                // The array is typed UzelQuadStromu<T>[] but held in the base-typed field, so
                // array covariance makes storing a plain UzelCtyrcestnehoStromu<T> into it later
                // throw ArrayTypeMismatchException.
                this.potomci = new UzelQuadStromu<T>[4];
                double polSirky = sirka / 2, polVysky = vyska / 2;

                // For a node at (0;0) of size 100x60, the quadrants start at (0;0), (50;0), (0;30)
                // and (50;30), each 50x30; quadrant 0 shares this node's Bod instance rather than
                // a copy.
                potomci[0] = new UzelQuadStromu<T>(this.levyHorniBod, polSirky, polVysky, this);
                potomci[1] = new UzelQuadStromu<T>(this.levyHorniBod.X + polSirky, this.levyHorniBod.Y, polSirky, polVysky, this);
                potomci[2] = new UzelQuadStromu<T>(this.levyHorniBod.X, this.levyHorniBod.Y + polVysky, polSirky, polVysky, this);
                potomci[3] = new UzelQuadStromu<T>(this.levyHorniBod.X + polSirky, this.levyHorniBod.Y + polVysky, polSirky, polVysky, this);

                return true;
            }
            else
            {
                return false;
            }
        }

        public bool RozdelUzelAPresunPolozku()
        {
            return RozdelUzel();
        }



        public bool ObsahujePolozku
        {
            get
            {
                return obsahujePolozku;
            }
        }

        public void NastavPolozku(T polozka, Bod polohaPolozky)
        {
            obsahujePolozku = true;
            this.polohaPolozky = polohaPolozky;
            this.NastavPolozku(polozka);
        }

        /// <summary>
        /// This method hides the base one instead of overriding it, so a call through a
        /// UzelCtyrcestnehoStromu&lt;T&gt; reference clears only the item and leaves the flag and
        /// position set.
        /// </summary>
        public T OdstranPolozku()
        {
            obsahujePolozku = false;
            polohaPolozky = null;
            return base.OdstranPolozku();
        }

        #endregion
    }
}
