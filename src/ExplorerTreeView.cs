/*
 * Shows every logical drive as a root node and loads a node's subfolders only when it is expanded,
 * with each node's Tag holding its full path as a string. New nodes carry one empty placeholder
 * child so the tree draws an expand button, and OnBeforeExpand replaces it with the real
 * subfolders. Selecting a node copies it and its path into Selected_Folder and
 * Selected_Folder_Path before MyAfterSelect fires. A drag first selects the dragged node, so
 * MyItemDrag handlers read the folder from those properties, since neither event's arguments carry
 * data.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VALLATOR
{
    /// <summary>
    /// ドライブとフォルダを木で見せるTreeView。ノードは開いた時にサブフォルダを読む。
    /// </summary>
    public class ExplorerTreeView : TreeView
    {
        public class MyAfterSelectArgs : EventArgs
        {
        }
        public class MyItemDragArgs : EventArgs
        {
        }
        public delegate void MyAfterSelectHandler(object sender, MyAfterSelectArgs cla);
        public delegate void MyItemDragHandler(object sender, MyItemDragArgs cla);

        //フォルダが選ばれた時
        public event MyAfterSelectHandler MyAfterSelect;
        //フォルダがドラッグされた時
        public event MyItemDragHandler MyItemDrag;

        public TreeNode Selected_Folder { get; set; }
        public string Selected_Folder_Path { get; set; }

        public ExplorerTreeView()
        {
            foreach (string drive in Directory.GetLogicalDrives())
            {
                // A drive string such as C:\ is both the node text and its path.
                Nodes.Add(フォルダのノード(drive, drive));
            }
        }

        //開くまではダミーの子を持たせておく
        private TreeNode フォルダのノード(string text, string path)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            node.Nodes.Add("");
            return node;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            // Clearing first removes the placeholder and any earlier children, so each expansion
            // rereads the disk.
            e.Node.Nodes.Clear();
            // If listing throws, as for an unreadable folder or a drive that is not ready, the
            // node is left with no children.
            try
            {
                foreach (string folder in Directory.GetDirectories((string)e.Node.Tag))
                {
                    // A folder C:\a\b shows as b, while its Tag keeps the full path.
                    e.Node.Nodes.Add(フォルダのノード(Path.GetFileName(folder), folder));
                }
            }
            catch { }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Selected_Folder = e.Node;
            Selected_Folder_Path = (string)e.Node.Tag;
            MyAfterSelect?.Invoke(this, new MyAfterSelectArgs());
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            //ドラッグしたフォルダを選ばれたフォルダにしてから知らせる
            SelectedNode = (TreeNode)e.Item;
            MyItemDrag?.Invoke(this, new MyItemDragArgs());
        }
    }
}
