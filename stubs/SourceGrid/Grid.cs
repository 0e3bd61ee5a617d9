// Stand-in for the SourceGrid grid control, which no registry serves (see README.md): only the
// members that Grafy's FloydMaticeForm calls, drawn with plain Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
    public enum CellOptimizeMode { ForRows }

    public enum GridSelectionMode { Row }

    public class Position
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }

    public class Selection
    {
        private readonly Position activePosition = new Position { Row = -1, Column = -1 };

        /// <summary>The cell of the last mouse press, -1 and -1 when it fell outside the cells.</summary>
        public Position ActivePosition { get { return activePosition; } }
    }

    public class Columns
    {
        private readonly Grid grid;

        internal Columns(Grid grid)
        {
            this.grid = grid;
        }

        /// <summary>Fits each column to its widest text.</summary>
        public void AutoSize(bool useRowHeight)
        {
            grid.FitColumns();
        }
    }

    public class Grid : ScrollableControl
    {
        private const int CellPadding = 8;
        private ICell[,] cells = new ICell[0, 0];
        private int[] widths = new int[0];
        private readonly Columns columns;
        private readonly Selection selection = new Selection();

        public Grid()
        {
            columns = new Columns(this);
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public Columns Columns { get { return columns; } }
        public Selection Selection { get { return selection; } }
        /// <summary>
        /// This is only stored here and nothing sorts. SourceGrid sorts rows by a clicked column
        /// header when this is on.
        /// </summary>
        public bool EnableSort { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        /// <summary>
        /// This is only stored here and no selection is highlighted. SourceGrid marks the whole
        /// selected row in this mode.
        /// </summary>
        public GridSelectionMode SelectionMode { get; set; }
        public string ToolTipText { get; set; }

        public int RowsCount
        {
            get { return cells.GetLength(0); }
            set { resize(value, ColumnsCount); }
        }

        public int ColumnsCount
        {
            get { return cells.GetLength(1); }
            set { resize(RowsCount, value); }
        }

        /// <summary>The cell at the given row and column, null until one is set.</summary>
        public ICell this[int row, int column]
        {
            get { return cells[row, column]; }
            set
            {
                cells[row, column] = value;
                Invalidate();
            }
        }

        private int rowHeight
        {
            get { return Font.Height + CellPadding; }
        }

        /// <summary>A new size starts with empty cells, each column 50 pixels wide.</summary>
        private void resize(int rows, int cols)
        {
            cells = new ICell[rows, cols];
            widths = new int[cols];
            for (int c = 0; c < cols; c++)
                widths[c] = 50;
            updateScrollSize();
        }

        internal void FitColumns()
        {
            for (int c = 0; c < ColumnsCount; c++)
            {
                widths[c] = 2 * CellPadding;
                for (int r = 0; r < RowsCount; r++)
                    widths[c] = Math.Max(widths[c], TextRenderer.MeasureText(textOf(cells[r, c]), Font).Width + CellPadding);
            }
            updateScrollSize();
        }

        private void updateScrollSize()
        {
            int width = 0;
            foreach (int w in widths)
                width += w;
            AutoScrollMinSize = new Size(width, RowsCount * rowHeight);
            Invalidate();
        }

        private static string textOf(ICell cell)
        {
            return cell == null || cell.Value == null ? "" : cell.Value.ToString();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            using (StringFormat format = new StringFormat())
            using (Brush text = new SolidBrush(ForeColor))
            {
                format.LineAlignment = StringAlignment.Center;
                for (int r = 0, y = 0; r < RowsCount; r++, y += rowHeight)
                    for (int c = 0, x = 0; c < ColumnsCount; x += widths[c], c++)
                    {
                        ICell cell = cells[r, c];
                        Rectangle area = new Rectangle(x, y, widths[c], rowHeight);
                        if (cell is Header)
                        {
                            g.FillRectangle(SystemBrushes.Control, area);
                            ControlPaint.DrawBorder3D(g, area, Border3DStyle.RaisedInner);
                        }
                        else
                        {
                            using (Brush back = new SolidBrush(cell == null ? BackColor : cell.View.BackColor))
                                g.FillRectangle(back, area);
                            g.DrawRectangle(SystemPens.ControlDark, x, y, widths[c] - 1, rowHeight - 1);
                        }
                        if (cell == null)
                            continue;
                        format.Alignment = cell.View.TextAlignment == DevAge.Drawing.ContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near;
                        area.Inflate(-CellPadding / 2, 0);
                        g.DrawString(textOf(cell), Font, text, area, format);
                    }
            }
        }

        /// <summary>A press makes the cell under the mouse the active position before MouseClick is raised.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            int x = e.X - AutoScrollPosition.X;
            int row = (e.Y - AutoScrollPosition.Y) / rowHeight;
            int column = 0;
            while (column < ColumnsCount && x >= widths[column])
                x -= widths[column++];
            bool inside = row < RowsCount && column < ColumnsCount;
            selection.ActivePosition.Row = inside ? row : -1;
            selection.ActivePosition.Column = inside ? column : -1;
            base.OnMouseDown(e);
        }
    }
}
