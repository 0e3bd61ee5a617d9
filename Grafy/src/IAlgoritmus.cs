using System;

namespace Grafy
{
    /// <summary>
    /// A run begins with Start, advances one step per Dalsi call and may be ended early with Stop;
    /// Dokonceno reports that it finished. The owner disposes it afterwards.
    /// </summary>
    interface IAlgoritmus : IDisposable
    {
        /// <summary>
        /// Událost indikující dokončení algoritmu
        /// </summary>
        event EventHandler Dokonceno;

        /// <summary>
        /// Název algoritmu
        /// </summary>
        String Nazev { get; }

        /// <summary>
        /// Zahájení algoritmu na základě zadaných počátečních parametrů
        /// </summary>
        /// <param name="guiGraf">Vstupní GUI-graf se všemi informacemi</param>
        /// <param name="graf">Datová podoba vstupního GUI-grafu</param>
        /// <param name="zVrchol">Počáteční vrchol</param>
        /// <param name="doVrchol">Doplňkový parametr</param>
        /// <returns>Výsledek algoritmu</returns>
        String Start(GuiGraf guiGraf, GrafDP graf, VrcholDP zVrchol, VrcholDP doVrchol);
        /// <summary>
        /// Metoda zprostředkovávající krokovací hodnotu v rámci algoritmu
        /// </summary>
        /// <returns>Výsledek jednotlivého kroku</returns>
        String Dalsi();
        /// <summary>
        /// Metoda provádějící násilné ukončení algoritmu
        /// </summary>
        /// <returns>Zpráva velinné řádky</returns>
        String Stop();
        /// <summary>
        /// Zajišťuje aby algoritmy, které se spouštějí na odděleném příkazovým řádku, jako nejazyk Python, nebyly skryté
        /// </summary>
        void MinimalizujOkna();
    }
}
