/*
 * A mutable two-dimensional point with double coordinates that converts to and from the
 * System.Drawing Point and PointF structs and supports vector-style arithmetic. Every operator
 * builds a new Bod and leaves its operands unchanged. The X and Y setters change the instance in
 * place, for every holder of that reference.
 */
using System;
using System.Drawing;

namespace KnihovnaTrid
{
    [Serializable]
    public class Bod
    {

        #region Private
        #region Datové atributy

        private double x;
        private double y;

        #endregion
        #endregion
        #region Public

        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Nastaví souřadnice na výchozí: (0;0).
        /// </summary>
        public Bod()
        {
        }

        public Bod(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public Bod(Point point)
        {
            this.x = point.X;
            this.y = point.Y;
        }

        public Bod(PointF point)
        {
            this.x = point.X;
            this.y = point.Y;
        }

        /// <summary>
        /// Each coordinate is cast to int, which truncates toward zero: (2.7; -2.7) becomes (2;
        /// -2).
        /// </summary>
        public Point ToPoint()
        {
            return new Point((int)this.x, (int)this.y);
        }

        /// <summary>
        /// Casting to float keeps about seven significant digits, so large or very precise values
        /// are rounded.
        /// </summary>
        public PointF ToPointF()
        {
            return new PointF((float)this.x, (float)this.y);
        }

        public static Bod FromPoint(Point point)
        {
            return new Bod(point.X, point.Y);
        }

        public static Bod FromPointF(PointF point)
        {
            return new Bod((double)point.X, (double)point.Y);
        }

        /// <summary>
        /// A null operand throws NullReferenceException when its fields are read; the same holds
        /// for the other operators.
        /// </summary>
        public static Bod operator -(Bod levy, Bod pravy)
        {
            return new Bod(levy.x - pravy.x, levy.y - pravy.y);
        }

        public static Bod operator +(Bod levy, Bod pravy)
        {
            return new Bod(levy.x + pravy.x, levy.y + pravy.y);
        }

        public static Bod operator *(Bod bod, double nasobek)
        {
            return new Bod(bod.x * nasobek, bod.y * nasobek);
        }

        /// <summary>
        /// Division follows IEEE double rules: dividing by 0 gives infinities, or NaN for a zero
        /// coordinate, instead of throwing.
        /// </summary>
        public static Bod operator /(Bod bod, double delitel)
        {
            return new Bod(bod.x / delitel, bod.y / delitel);
        }

        /// <summary>
        /// The numbers are formatted with the current culture, so the decimal separator can differ
        /// between machines.
        /// </summary>
        public override string ToString()
        {
            return "(X=" + x + "; Y=" + y + ")";
        }

        #endregion
    }
}
