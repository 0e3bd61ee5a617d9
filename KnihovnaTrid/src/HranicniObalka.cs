/*
 * An axis-aligned rectangle kept as two Bod corners: horniLevy holds the minimum X and Y,
 * spodniPravy the maximum. Both constructors reject a corner order that would give a negative
 * width or height. The shift operators build new envelopes through the Bod operators. The corners
 * are held by reference, so the min and max setters, and changes made through HorniLevy and
 * SpodniPravy, alter the shared Bod objects without checking the order again.
 */
using System;
using System.Drawing;

namespace KnihovnaTrid
{
    [Serializable]
    public class HranicniObalka
    {
        #region Private

        private Bod horniLevy;
        private Bod spodniPravy;

        #endregion

        #region Public
        public double XMin
        {
            get
            {
                return horniLevy.X;
            }

            set
            {
                horniLevy.X = value;
            }
        }

        public double XMax
        {
            get
            {
                return spodniPravy.X;
            }

            set
            {
                spodniPravy.X = value;
            }
        }

        public double YMin
        {
            get
            {
                return horniLevy.Y;
            }

            set
            {
                horniLevy.Y = value;
            }
        }

        public double YMax
        {
            get
            {
                return spodniPravy.Y;
            }

            set
            {
                spodniPravy.Y = value;
            }
        }

        public Bod HorniLevy
        {
            get
            {
                return this.horniLevy;
            }
        }

        public Bod SpodniPravy
        {
            get
            {
                return this.spodniPravy;
            }
        }

        /// <summary>
        /// The caller's Bod objects are stored as they are, not copied; a null argument throws
        /// NullReferenceException in the check.
        /// </summary>
        public HranicniObalka(Bod horniLevy, Bod spodniPravy)
        {
            if (horniLevy.X > spodniPravy.X || horniLevy.Y > spodniPravy.Y)
            {
                throw new ArgumentException("Špatně zadané argumenty konstruktoru. Parametr horniLevy není horním levým bodem obdélníku obálky a parametr spodniPravy není spodním pravým bodem obdélníku obálky.");
            }
            else
            {
                this.horniLevy = horniLevy;
                this.spodniPravy = spodniPravy;
            }
        }

        public HranicniObalka(double xMin, double yMin, double xMax, double yMax)
        {
            if (xMin > xMax || yMin > yMax)
            {
                throw new System.ArgumentException("Špatně zadané argumenty konstruktoru. Hodnoty *Min nemohou být větší než hodnoty *Max.");
            }
            else
            {
                this.horniLevy = new Bod(xMin, yMin);
                this.spodniPravy = new Bod(xMax, yMax);
            }
        }

        /// <summary>
        /// All four bounds are inclusive: for the box (0;0)-(10;5), the point (10;5) lies inside
        /// and (10.01;5) does not.
        /// </summary>
        public bool LeziBodUvnitrObalky(Bod bod)
        {
            if (bod.X >= this.horniLevy.X && bod.X <= this.spodniPravy.X &&
                bod.Y >= this.horniLevy.Y && bod.Y <= this.spodniPravy.Y)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Position and size are truncated separately: XMin 0.6 and XMax 2.4 give x 0 and width
        /// (int)1.8 = 1, so the integer rectangle may not cover the whole envelope.
        /// </summary>
        public Rectangle ToRectangle()
        {
            return new Rectangle((int)this.horniLevy.X, (int)this.horniLevy.Y, (int)(this.XMax - this.XMin), (int)(this.YMax - this.YMin));
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF((float)this.horniLevy.X, (float)this.horniLevy.Y, (float)(this.XMax-this.XMin), (float)(this.YMax-this.YMin));
        }

        /// <summary>
        /// Subtracting the same offset from both corners keeps their order, so the constructor
        /// check passes unless a coordinate becomes NaN.
        /// </summary>
        public static HranicniObalka operator -(HranicniObalka ho, Bod posun)
        {
            return new HranicniObalka(ho.horniLevy - posun, ho.spodniPravy - posun);
        }

        public static HranicniObalka operator +(HranicniObalka ho, Bod posun)
        {
            return new HranicniObalka(ho.horniLevy + posun, ho.spodniPravy + posun);
        }

        #endregion
    }
}
