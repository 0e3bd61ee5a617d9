using System;

namespace KnihovnaTrid
{
    /// <summary>
    /// The root node covers 0..rozsahX by 0..rozsahY, starting at the origin.
    /// </summary>
    [Serializable]
    public class QuadStrom<T>
    {
        #region Private
        #region Datové atributy

        private double rozsahX;
        private double rozsahY;

        private CtyrcestnyStrom<T> strom = new CtyrcestnyStrom<T>();

        #endregion
        #endregion

        #region Public

        public QuadStrom(double rozsahX, double rozsahY)
        {
            this.rozsahX = rozsahX;
            this.rozsahY = rozsahY;
            strom.VlozKoren(new UzelQuadStromu<T>(new Bod(0, 0), rozsahX, rozsahY, null));
        }

        /// <summary>
        /// Metoda zajistí výkon algoritmu pro vkládání položky do quad stromu. Nejsou nutný parametry zajišťující informace o velikosti položky, protože pozice se definuje jako levý rohový bod prostoru.
        /// </summary>
        /// <param name="polozka">Odkaz na vkládanou položku</param>
        /// <param name="poloha">Poloha vkládané položky</param>
        /// <returns>True, kdyby byla metoda úspěšně dokončena. </returns>
        public bool PridejPolozku(T polozka, Bod poloha)
        {
            // The boundaries are inclusive: a point lying exactly on rozsahX or rozsahY is
            // accepted.
            if (poloha.X < 0 || poloha.X > this.rozsahX || poloha.Y < 0 || poloha.Y > this.rozsahY)
            {
                throw new ArgumentOutOfRangeException("poloha", "Hodnota v parametru poloha je zadána mimo rozsah quad stromu!");
            }
            else
            {
                return true;
            }
        }

        #endregion
    }
}
