/*
 * Mouse-move event data carrying the pointer position as a Bod, plus the delegate types for
 * mouse-move and algorithm mouse-down handlers.
 */
using KnihovnaTrid;
using System;

namespace Grafy
{
    public partial class GrafMouseMoveEventArgs : EventArgs
    {
        public Bod PosMysi { get; private set; }

        public GrafMouseMoveEventArgs(Bod posMysi)
        {
            this.PosMysi = posMysi;
        }
    }

    public delegate void GrafMouseMoveEventHandler(object sender, GrafMouseMoveEventArgs e);
    public delegate void GrafAlgoritmusMouseDownHandler(object sender, GrafAlgoritmusMouseDownEventArgs e);
}
