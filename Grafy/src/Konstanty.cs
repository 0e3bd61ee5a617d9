using System;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Editing tool chosen in the editor; None means no tool is active.
    /// </summary>
    public enum PracovniNastroj
    {
        None,
        EditaceVrcholu,
        EditaceHran,
        Guma
    }

    static class Konstanty
    {
        public const int Zaokrouhlovani = 3;

        /// <summary>
        /// Maximální počet uložených stavů grafu pro operaci zpět/znovu
        /// </summary>
        public const int HistoriePolozek = 30;

        /// <summary>
        /// Název této aplikace
        /// </summary>
        public const String NazevAplikace = "Grafy";
    }
}
