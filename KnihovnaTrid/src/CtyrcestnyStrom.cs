/*
 * Holds the root of a four-way tree and forwards child operations to the node classes, adding null
 * checks around them. The root can be placed only while the tree is empty and taken out only while
 * it has no children. A tree is therefore dismantled bottom-up, through OdeberSyna, before
 * OdeberKoren.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class CtyrcestnyStrom<T>
    {
        #region Private
        #region Datové atributy

        private UzelCtyrcestnehoStromu<T> koren;

        #endregion
        #endregion
        #region Public

        public UzelCtyrcestnehoStromu<T> Koren
        {
            get
            {
                return koren;
            }
        }



        public CtyrcestnyStrom()
        {
            
        }

        public CtyrcestnyStrom(UzelCtyrcestnehoStromu<T> koren)
        {
            this.koren = koren;
        }



        /// <summary>
        /// Throws a plain Exception when a root is already present; passing null to an empty tree
        /// leaves it empty.
        /// </summary>
        public void VlozKoren(UzelCtyrcestnehoStromu<T> koren)
        {
            if (this.koren == null)
            {
                this.koren = koren;
            }
            else
            {
                throw new Exception("Nelze vložit kořen do stromu, který již kořen má.");
            }
        }

        /// <summary>
        /// Returns null for an empty tree; a root that still has children makes it throw instead of
        /// detaching a subtree.
        /// </summary>
        public UzelCtyrcestnehoStromu<T> OdeberKoren()
        {
            if (koren != null)
            {
                if (this.koren.JeList())
                {
                    UzelCtyrcestnehoStromu<T> odebranyKoren = this.koren;
                    this.koren = null;
                    return odebranyKoren;
                }
                else
                {
                    throw new Exception("Nelze odebrat kořen, pokud není listem stromu.");
                }
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// A null father or son is silently ignored, and poradi above 3 makes the node throw
        /// ArgumentOutOfRangeException. Only the father's slot is written; the son's Otec stays
        /// whatever its constructor received.
        /// </summary>
        public void PridejSyna(UzelCtyrcestnehoStromu<T> syn, UzelCtyrcestnehoStromu<T> otec, byte poradi)
        {
            if (otec != null && syn != null)
            {
                otec.PridejPotomka(syn, poradi);
            }
        }

        public UzelCtyrcestnehoStromu<T> DejSyna(UzelCtyrcestnehoStromu<T> otec, byte poradi)
        {
            if (otec != null)
            {
                return otec.DejPotomka(poradi);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the father or the slot is empty; a son that has children of its own
        /// makes the node throw.
        /// </summary>
        public UzelCtyrcestnehoStromu<T> OdeberSyna(UzelCtyrcestnehoStromu<T> otec, byte poradi)
        {
            if (otec != null)
            {
                UzelCtyrcestnehoStromu<T> odebranySyn = otec.OdeberPotomka(poradi);
                return odebranySyn;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
