// Stand-in for the outside WinForms controls library's DragNDropListView: a list view whose items
// can be dragged to another such list or, when AllowReorder is set, to another place in the same
// list; a line in LineColor marks where the item will land.
using System.Drawing;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.DragNDropList
{
    public class DragNDropListView : ListView
    {
        private int insertIndex = -1;

        public DragNDropListView()
        {
            AllowDrop = true;
            LineColor = Color.Red;
        }

        public bool AllowReorder { get; set; }
        public Color LineColor { get; set; }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            var item = e.Item as ListViewItem;
            if (item != null) DoDragDrop(item, DragDropEffects.Move);
        }

        private int IndexAt(int screenX, int screenY)
        {
            Point p = PointToClient(new Point(screenX, screenY));
            ListViewItem over = GetItemAt(2, p.Y);
            if (over == null) return Items.Count;
            Rectangle b = over.Bounds;
            return p.Y > b.Top + b.Height / 2 ? over.Index + 1 : over.Index;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            var item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            bool ok = item != null && (item.ListView != this || AllowReorder);
            e.Effect = ok ? DragDropEffects.Move : DragDropEffects.None;
            int index = ok ? IndexAt(e.X, e.Y) : -1;
            if (index != insertIndex) { insertIndex = index; Invalidate(); }
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            insertIndex = -1;
            Invalidate();
        }

        /// <summary>Moves the dragged item here, then raises DragDrop.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            var item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            if (item != null && (item.ListView != this || AllowReorder))
            {
                int index = IndexAt(e.X, e.Y);
                if (item.ListView == this && item.Index < index) index--;
                if (item.ListView != null) item.ListView.Items.Remove(item);
                Items.Insert(System.Math.Min(index, Items.Count), item);
                item.Selected = true;
            }
            insertIndex = -1;
            Invalidate();
            base.OnDragDrop(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != 0x000F || insertIndex < 0) return; // WM_PAINT: draw the insertion line on top
            int y = insertIndex < Items.Count ? Items[insertIndex].Bounds.Top : (Items.Count > 0 ? Items[Items.Count - 1].Bounds.Bottom : 0);
            using (Graphics g = CreateGraphics())
            using (var pen = new Pen(LineColor, 2))
                g.DrawLine(pen, 0, y, Width, y);
        }
    }
}
