using System.Drawing;

namespace Grafy.Properties
{
    /// <summary>
    /// Obrázky tlačítek, načítané z obrázků vložených do sestavení (složka Resources).
    /// Původní obrázky chybí, proto jsou tam zatím prázdné průhledné obrázky.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap nactiObrazek(string nazev)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Grafy.Resources." + nazev + ".png"));
        }

        internal static Bitmap play { get { return nactiObrazek("play"); } }
        internal static Bitmap pause { get { return nactiObrazek("pause"); } }
        internal static Bitmap next { get { return nactiObrazek("next"); } }
        internal static Bitmap stop { get { return nactiObrazek("stop"); } }
        internal static Bitmap plusBtn { get { return nactiObrazek("plusBtn"); } }
        internal static Bitmap minusBtn { get { return nactiObrazek("minusBtn"); } }
    }
}
