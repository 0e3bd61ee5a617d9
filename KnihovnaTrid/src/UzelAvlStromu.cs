/*
 * A binary search tree node whose LevySyn, PravySyn and Otec properties hide the base ones with
 * versions typed as UzelAvlStromu<T>, reading the same protected fields.
 */
using System;

namespace KnihovnaTrid
{
    [Serializable]
    public class UzelAvlStromu<T> : UzelBvs<T> where T: IComparable
    {
        #region Public

        public UzelAvlStromu()
        {
            levySyn = null;
            pravySyn = null;
            otec = null;
            polozka = default(T);
        }

        public UzelAvlStromu(T hodnota)
        {
            levySyn = null;
            pravySyn = null;
            otec = null;
            polozka = hodnota;
        }

        public UzelAvlStromu(UzelAvlStromu<T> levySyn, UzelAvlStromu<T> pravySyn, UzelAvlStromu<T> otec, T hodnota)
        {
            this.levySyn = levySyn;
            this.pravySyn = pravySyn;
            this.otec = otec;
            this.polozka = hodnota;
        }



        /// <summary>
        /// The getter casts the stored reference, so a plain UzelBvs&lt;T&gt; put there through the
        /// base property or constructor throws InvalidCastException. Because the property hides
        /// rather than overrides, code holding a UzelBvs&lt;T&gt; reference uses the base accessor.
        /// </summary>
        public new UzelAvlStromu<T> LevySyn
        {
            get
            {
                return (UzelAvlStromu<T>)levySyn;
            }
            set
            {
                levySyn = value;
            }
        }

        public new UzelAvlStromu<T> PravySyn
        {
            get
            {
                return (UzelAvlStromu<T>)pravySyn;
            }
            set
            {
                pravySyn = value;
            }
        }

        public new UzelAvlStromu<T> Otec
        {
            get
            {
                return (UzelAvlStromu<T>)otec;
            }
            set
            {
                otec = value;
            }
        }

        #endregion
    }
}
