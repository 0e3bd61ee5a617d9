using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Abstraktní předek všech položek, které se dají uložit do grafického objektu pro grafická data
    /// </summary>
    [Serializable()]
    public abstract class PolozkaGuiGraf
    {
        /// <summary>
        /// Veškerá grafická data grafu
        /// </summary>
        protected HranicniObalka hranicniObalka;
        /// <summary>
        /// Bitmapa s textem popisku
        /// </summary>
        [NonSerialized()]
        protected Bitmap popisekBitmap;
        /// <summary>
        /// Koeficient přiblížení
        /// </summary>
        protected float priblizeni;

        /// <summary>
        /// Reference na grafický objekt
        /// </summary>
        public abstract object Polozka { get; }

        /// <summary>
        /// Zjistí, jestli daný bod leží ve výběru grafického objektu
        /// </summary>
        public abstract bool LeziBodVeVyberuPolozky(Bod bod);

        public abstract void PrepoctiHranicniObalku(float priblizeni, GrafickeInformaceGrafu gif, float magnetismus);

        public abstract void PosunPolozku(Bod posun);

        /// <summary>
        /// Hraniční obálka grafického objektu - obsahuje grafická data o objektu
        /// </summary>
        public HranicniObalka HranicniObalka
        {
            get
            {
                return hranicniObalka;
            }
        }

        /// <summary>
        /// Bitmapa s textem popisku
        /// </summary>
        public Bitmap PopisekBitmap
        {
            get
            {
                return popisekBitmap;
            }
        }

        public void VytvorPopisek(GrafickeInformaceGrafu gif)
        {
            if (popisekBitmap == null)
                popisekBitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(popisekBitmap);
            string popisek;
            if (Polozka is VrcholDP)
                popisek = ((VrcholDP)Polozka).Nazev;
            else
                popisek = ((HranaDP)Polozka).Nazev;
            if (popisek.Length > 22)
                popisek = popisek.Remove(22) + "...";
            SizeF velikostPopisek = graphics.MeasureString(popisek, gif.PopiskyFont);
            graphics.Dispose();
            popisekBitmap.Dispose();

            popisekBitmap = new Bitmap(Math.Max(1, (int)velikostPopisek.Width), Math.Max(1, (int)velikostPopisek.Height));
            graphics = Graphics.FromImage(popisekBitmap);
            graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            graphics.DrawString(popisek, gif.PopiskyFont, gif.PopiskyBrush, 0, 0);
            graphics.Dispose();
        }
    }
}
