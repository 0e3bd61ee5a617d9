using System;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Třída reprezentující událost, kdy je myš posunuta nad grafem.
    /// </summary>
    public partial class GrafMouseMoveEventArgs : EventArgs
    {
        /// <summary>
        /// Souřadnice X bodu.
        /// </summary>
        public double X { get; private set; }

        /// <summary>
        /// Souřadnice Y bodu.
        /// </summary>
        public double Y { get; private set; }

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="GrafMouseMoveEventArgs"/>.
        /// </summary>
        /// <param name="x">Souřadnice X bodu.</param>
        /// <param name="y">Souřadnice Y bodu.</param>
        public GrafMouseMoveEventArgs(double x, double y) : base()
        {
            // The coordinates are doubles and get only private setters, so a handler cannot change
            // them.
            X = x;
            Y = y;
        }
    }
}
