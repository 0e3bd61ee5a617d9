using System;
using System.Windows.Forms;

namespace Grafy
{
    /// <summary>
    /// Panel zajistující nastavení vlastnosti Double Buffered
    /// </summary>
    class DbPanel:Panel
    {
        /// <summary>
        /// Double buffering with all painting in WM_PAINT stops flicker; UpdateStyles applies it at
        /// once.
        /// </summary>
        public DbPanel()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
