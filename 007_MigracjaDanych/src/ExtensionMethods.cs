/*
 * Extension methods for WinForms tree nodes. One keeps check marks consistent by pushing a node's
 * state down to all its descendants and then recomputing each ancestor. The other removes a node's
 * checkbox by sending a native tree-view message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MigracjaDanych
{
    internal static class ExtensionMethods
    {
        #region unmanaged code
        private const int TVIF_STATE = 8;
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int TV_FIRST = 0x1100;
        private const int TVM_SETITEM = TV_FIRST + 63;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref TVITEM lParam);

        /// <summary>
        /// The field order and layout must mirror the native TVITEM structure, since it is passed
        /// by reference to SendMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;

            public IntPtr hItem;
            public int state;

            public int stateMask;

            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;

            public int cchTextMax;

            public int iImage;

            public int iSelectedImage;

            public int cChildren;

            public IntPtr lParam;
        }
        #endregion
        /// <summary>
        /// Walks up to the root: each parent becomes checked only when all of its children are, so
        /// unchecking one leaf unchecks every ancestor.
        /// </summary>
        private static void CheckParentNodes(TreeNode treeNode)
        {
            if (treeNode.Parent == null)
                return;

            bool isAllSiblingsChecked = true; ;
            foreach (TreeNode node in treeNode.Parent.Nodes)
            {
                if (!node.Checked)
                {
                    isAllSiblingsChecked = false;
                    break;
                }
            }

            treeNode.Parent.Checked = isAllSiblingsChecked;

            CheckParentNodes(treeNode.Parent);
        }
        private static void CheckChildNodes(TreeNode treeNode)
        {
            // descend into childnodes
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = treeNode.Checked;
                CheckChildNodes(node);
            }
        }

        /// <summary>
        /// Children are updated first, so the parent pass below sees their new states.
        /// </summary>
        public static void CheckChildrenAndParents(this TreeNode treeNode)
        {
            CheckChildNodes(treeNode);
            CheckParentNodes(treeNode);
        }
        public static void HideCheckBox(this TreeNode node)
        {
            TVITEM tvi = new TVITEM();
            tvi.hItem = node.Handle;
            tvi.mask = TVIF_STATE;
            tvi.stateMask = TVIS_STATEIMAGEMASK;
            // With only the state image bits in the mask and a state of 0, the state image index
            // becomes 0. That index shows no image, and so no checkbox.
            tvi.state = 0;
            SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }
    }
}
