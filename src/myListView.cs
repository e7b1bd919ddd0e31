/*
 * Lets the user reorder this list's own items by dragging. OnItemDrag starts a drag carrying the
 * ListViewItem itself, and OnDragOver shows an insertion mark only when the dragged item belongs
 * to this list. OnDragDrop moves the item to the mark and then calls base whether or not it moved
 * anything, so the form's DragDrop handler still runs. The insertion mark is the only state shared
 * between the handlers; it is cleared on leave and after each drop.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALLATOR
{
    /// <summary>
    /// ドラッグで自分のアイテムを並べ替えられるListView。
    /// 並べ替えのドロップではアイテムを移してからフォームのDragDropを呼ぶ。
    /// </summary>
    public class myListView : ListView
    {
        //自分のアイテムをそのままドラッグする(FileDrop/Text/SelectedListViewItemCollectionのどれでもない形式)
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        ListViewItem 自分のアイテム(DragEventArgs e)
        {
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            // Other data, or an item dragged from a different ListView, gives null, so OnDragOver
            // leaves the effect alone and OnDragDrop moves nothing.
            if (item == null || item.ListView != this)
            {
                return null;
            }
            return item;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (自分のアイテム(e) == null)
            {
                return;
            }
            e.Effect = DragDropEffects.Move;
            //一番近いアイテムの前か後ろに挿入マークを出す
            Point point = PointToClient(new Point(e.X, e.Y));
            // NearestIndex gives -1 when no item is near, and that -1 hides the mark below.
            int index = InsertionMark.NearestIndex(point);
            if (index > -1)
            {
                Rectangle bounds = GetItemRect(index);
                if (View == View.LargeIcon || View == View.SmallIcon)
                {
                    // Icon views put items side by side, so the pointer's X against the item's
                    // middle decides before or after.
                    InsertionMark.AppearsAfterItem = point.X > bounds.Left + bounds.Width / 2;
                }
                else
                {
                    InsertionMark.AppearsAfterItem = point.Y > bounds.Top + bounds.Height / 2;
                }
            }
            InsertionMark.Index = index;
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            InsertionMark.Index = -1;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            ListViewItem item = 自分のアイテム(e);
            if (item != null && InsertionMark.Index != -1)
            {
                int index = InsertionMark.Index;
                if (InsertionMark.AppearsAfterItem)
                {
                    index++;
                }
                // Removing the item first shifts later items up by one: with a, b, c and a dropped
                // after c, the index goes 2+1=3 and then 2, so the list becomes b, c, a.
                if (index > item.Index)
                {
                    index--;
                }
                Items.Remove(item);
                Items.Insert(index, item);
            }
            base.OnDragDrop(e);
            InsertionMark.Index = -1;
        }
    }
}
