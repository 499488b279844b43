// Stand-in for the maker's ListViewSorter library: a sortable list view whose cells can be edited in
// place. A click (or a double click, with DoubleClickActivation) on a cell raises SubItemClicked; the
// handler calls StartEditing with an editor control, which is placed over the cell and writes its text
// back to the cell when Enter is pressed or it loses focus (Escape cancels).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewSorter
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }

        /// <summary>Index of the clicked sub-item (column), 0 for the item's own text.</summary>
        public int SubItem { get; private set; }
    }

    public class ListViewEx : ExListViewSorter
    {
        private Control editor;
        private ListViewItem editItem;
        private int editSubItem;

        /// <summary>False (default): a single click starts editing; true: a double click.</summary>
        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation && e.Button == MouseButtons.Left) RaiseSubItemClicked(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation && e.Button == MouseButtons.Left) RaiseSubItemClicked(e.Location);
        }

        private void RaiseSubItemClicked(Point p)
        {
            ListViewItem item = GetItemAt(p.X, p.Y);
            if (item == null) return;
            int column = ColumnAt(item, p.X);
            if (column < 0) return;
            SubItemEventHandler handler = SubItemClicked;
            if (handler != null) handler(this, new SubItemEventArgs(item, column));
        }

        /// <summary>The column under x (in the list view's coordinates), taking the columns' display
        /// order and the horizontal scroll (the item's left edge) into account; -1 if none.</summary>
        private int ColumnAt(ListViewItem item, int x)
        {
            int left = item.Bounds.Left;
            foreach (ColumnHeader column in DisplayOrder())
            {
                if (x >= left && x < left + column.Width) return column.Index;
                left += column.Width;
            }
            return -1;
        }

        private ColumnHeader[] DisplayOrder()
        {
            var columns = new ColumnHeader[Columns.Count];
            ((System.Collections.ICollection)Columns).CopyTo(columns, 0);
            Array.Sort(columns, (a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return columns;
        }

        /// <summary>The cell's rectangle in the list view's coordinates.</summary>
        private Rectangle CellBounds(ListViewItem item, int subItem)
        {
            Rectangle row = item.Bounds;
            int left = row.Left;
            foreach (ColumnHeader column in DisplayOrder())
            {
                if (column.Index == subItem) return new Rectangle(left, row.Top, column.Width, row.Height);
                left += column.Width;
            }
            return Rectangle.Empty;
        }

        /// <summary>Places <paramref name="editorControl"/> over the cell, gives it the cell's text and the
        /// focus; Enter or leaving it writes its text to the cell, Escape cancels.</summary>
        public void StartEditing(Control editorControl, ListViewItem item, int subItem)
        {
            EndEditing(true);
            while (item.SubItems.Count <= subItem) item.SubItems.Add("");
            editor = editorControl;
            editItem = item;
            editSubItem = subItem;

            EnsureVisible(item.Index);
            Rectangle cell = CellBounds(item, subItem);
            Control parent = editor.Parent ?? this;
            if (editor.Parent == null) Controls.Add(editor);
            Rectangle onParent = parent == this ? cell : parent.RectangleToClient(RectangleToScreen(cell));
            editor.Bounds = new Rectangle(onParent.X, onParent.Y, onParent.Width, Math.Max(onParent.Height, editor.Height));
            editor.Text = item.SubItems[subItem].Text;
            editor.Leave += Editor_Leave;
            editor.KeyDown += Editor_KeyDown;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EndEditing(e.KeyCode == Keys.Enter);
            }
        }

        /// <summary>Ends the edit in progress, if any, writing the editor's text to the cell when
        /// <paramref name="accept"/>; the editor is hidden.</summary>
        private void EndEditing(bool accept)
        {
            Control current = editor;
            if (current == null) return;
            editor = null;
            current.Leave -= Editor_Leave;
            current.KeyDown -= Editor_KeyDown;
            if (accept && editItem.ListView == this) editItem.SubItems[editSubItem].Text = current.Text;
            bool hadFocus = current.ContainsFocus;
            current.Visible = false;
            editItem = null;
            if (hadFocus) Focus();
        }
    }
}
