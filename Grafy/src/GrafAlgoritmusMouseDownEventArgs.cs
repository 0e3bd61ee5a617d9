/*
 * Event data that hands the graph item found under the mouse to handlers of an algorithm's
 * mouse-down event.
 */
namespace Grafy
{
    using System;

    public class GrafAlgoritmusMouseDownEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor.
        /// </summary>
        public PolozkaGuiGraf PolozkaPodMysi { get; private set; }

        public GrafAlgoritmusMouseDownEventArgs(PolozkaGuiGraf polozkaPodMysi)
        {
            this.PolozkaPodMysi = polozkaPodMysi;
        }
    }
}
