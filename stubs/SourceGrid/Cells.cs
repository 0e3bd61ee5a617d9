// Stand-in for SourceGrid's cells and views, which no registry serves (see README.md): only
// what Grafy's FloydMaticeForm calls.
using System.Drawing;

namespace SourceGrid.Cells
{
    public interface ICell
    {
        object Value { get; set; }
        Views.Cell View { get; set; }
    }

    public class Cell : ICell
    {
        public Cell(string value)
        {
            Value = value;
            View = new Views.Cell();
        }

        public object Value { get; set; }
        public Views.Cell View { get; set; }
    }

    /// <summary>A cell that the grid paints as a header.</summary>
    public class Header : Cell
    {
        public Header(string value) : base(value) { }
    }

    public class ColumnHeader : Header
    {
        public ColumnHeader(string value) : base(value) { }
    }

    public class RowHeader : Header
    {
        public RowHeader(string value) : base(value) { }
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public Cell()
        {
            BackColor = SystemColors.Window;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        }

        public Color BackColor { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
    }
}

// FloydMaticeForm names these two namespaces in its usings and calls nothing in them.
namespace SourceGrid.Cells.Editors
{
    internal class Editor { }
}

namespace SourceGrid.Cells.Controllers
{
    internal class Controller { }
}

namespace DevAge.Drawing
{
    public enum ContentAlignment { MiddleLeft, MiddleCenter }
}
