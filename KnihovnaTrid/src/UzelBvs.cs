/*
 * A binary search tree node with left, right and parent links and a stored item. The links are
 * independent fields, so setting a child does not set that child's Otec. The tree code that uses
 * the node must keep both directions consistent.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class UzelBvs<T> where T: IComparable
    {
        #region Private
        #region Datové atributy

        /// <summary>
        /// Protected so the AVL node subclass can read and cast them through its own typed
        /// properties.
        /// </summary>
        protected UzelBvs<T> levySyn;
        protected UzelBvs<T> pravySyn;
        protected UzelBvs<T> otec;
        protected T polozka;

        #endregion
        #endregion
        #region Public

        /// <summary>
        /// default(T) leaves the item null for reference types.
        /// </summary>
        public UzelBvs()
        {
            levySyn = null;
            pravySyn = null;
            otec = null;
            polozka = default(T);
        }

        public UzelBvs(T hodnota)
        {
            levySyn = null;
            pravySyn = null;
            otec = null;
            polozka = hodnota;
        }

        public UzelBvs(UzelBvs<T> levySyn, UzelBvs<T> pravySyn, UzelBvs<T> otec, T hodnota)
        {
            this.levySyn = levySyn;
            this.pravySyn = pravySyn;
            this.otec = otec;
            this.polozka = hodnota;
        }

        public UzelBvs<T> LevySyn
        {
            get
            {
                return levySyn;
            }
            set
            {
                levySyn = value;
            }
        }

        public UzelBvs<T> PravySyn
        {
            get
            {
                return pravySyn;
            }
            set
            {
                pravySyn = value;
            }
        }

        public UzelBvs<T> Otec
        {
            get
            {
                return otec;
            }
            set
            {
                otec = value;
            }
        }

        public T Polozka
        {
            get
            {
                return polozka;
            }
            set
            {
                polozka = value;
            }
        }



        public bool JeList()
        {
            if (levySyn==null // Podmínka platí, když oba potomci daného uzlu jsou prázdné -> tzn. je to list
                && pravySyn==null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Compares by reference with the parent's left link; on a root, where otec is null, it
        /// throws NullReferenceException. If the parent does not link back, both this and
        /// JePravySyn return false.
        /// </summary>
        public bool JeLevySyn()
        {
            if (this.otec.levySyn == this)
                return true;
            else
                return false;
        }

        public bool JePravySyn()
        {
            if (this.otec.pravySyn == this)
                return true;
            else
                return false;
        }

        #endregion
    }
}
