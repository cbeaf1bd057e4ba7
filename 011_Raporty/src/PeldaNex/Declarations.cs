/*
 * Provides two helpers: ErrorComparer orders report rows by their Comp value, and ExtensionMethods
 * adds checkbox handling to WinForms TreeNode. CheckChildrenAndParents copies a node's checked
 * state to all of its descendants and then recomputes every ancestor from its children.
 * HideCheckBox removes one node's checkbox by sending a native tree-view message through
 * SendMessage.
 */
using SytaVio.EGiB.DanePodmiotowe;
using System.Collections.Generic;

using SytaVio.EGiB;
using PorownanieGML.KontroleObiektow;
using static	PorownanieGML.KontroleObiektow.EGIB.Podmiot.PodmiotGrupowy;
using Raporty.BLEDY;
using System;
using SytaVio.ModelPodstawowy;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;
using SharpMap.Data.Providers;
using ModelJakosci;

namespace PeldaNex
{
    /// <summary>
    /// Sorts report entries in ascending order of their Comp value; List.Sort or Array.Sort can use
    /// it directly.
    /// </summary>
    class ErrorComparer : IComparer<IRaportDataInterface>
    {
        public int Compare(IRaportDataInterface x, IRaportDataInterface y)
        {
            // Neither argument may be null, because Comp is read from both before any comparison.
            return x.Comp.CompareTo(y.Comp);
        }
    }

    static class ExtensionMethods
    {

        /// <summary>
        /// The Win32 SendMessage overload that passes a TVITEM by reference, so the tree view reads
        /// the item description from managed memory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref TVITEM lParam);

        /// <summary>
        /// TVM_SETITEM is 0x1100 + 63 = 0x113F, the Unicode set-item message; TVIS_STATEIMAGEMASK
        /// covers bits 12 to 15, where the state image index (the checkbox) is stored.
        /// </summary>
        const int TVIS_STATEIMAGEMASK = 0xF000, TV_FIRST = 0x1100, TVM_SETITEM = TV_FIRST + 63, TVIF_STATE = 8;
        /// <summary>
        /// Mirrors the native TVITEM layout field by field; the order and types must stay as they
        /// are, or the tree view will read the wrong fields.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 8)]
        struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        /// <summary>
        /// Walks up to the root: each parent becomes checked only if all of its children are
        /// checked. For example, with children A and B where only B is checked, the parent and
        /// every ancestor above it end up unchecked.
        /// </summary>
        private static void CheckParentNodes(TreeNode treeNode)
        {
            if (treeNode.Parent != null)
            {
                bool allChildrenChecked = true;
                foreach (TreeNode sibling in treeNode.Parent.Nodes)
                {
                    if (!sibling.Checked)
                    {
                        allChildrenChecked = false;
                        break;
                    }
                }

                // Setting Checked raises the tree's BeforeCheck and AfterCheck events for each
                // parent changed.
                treeNode.Parent.Checked = allChildrenChecked;
                CheckParentNodes(treeNode.Parent);
            }
        }

        /// <summary>
        /// Copies the node's state depth-first to every descendant, not only to its direct
        /// children.
        /// </summary>
        private static void CheckChildNodes(TreeNode treeNode)
        {
            foreach (TreeNode child in treeNode.Nodes)
            {
                child.Checked = treeNode.Checked;
                CheckChildNodes(child);
            }
        }

        /// <summary>
        /// Descendants are updated first, then ancestors are recomputed from their children,
        /// including this node's new state.
        /// </summary>
        public static void CheckChildrenAndParents(this TreeNode treeNode)
        {
            CheckChildNodes(treeNode);
            CheckParentNodes(treeNode);
        }

        /// <summary>
        /// Clears only the state-image bits, leaving the node's text and images as they are.
        /// </summary>
        public static void HideCheckBox(this TreeNode node)
        {
            TVITEM tvi = new TVITEM();
            tvi.hItem = node.Handle;
            tvi.mask = TVIF_STATE;
            tvi.stateMask = TVIS_STATEIMAGEMASK;
            // A state image index of 0 means no image, so no checkbox is drawn; TVIF_STATE tells
            // the control to apply only the masked state bits.
            tvi.state = 0;
            SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }


    }

}
