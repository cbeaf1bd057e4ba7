/*
 * Builds a checkable tree for editing a RaportFilter: an object group, a map group, root-level
 * other-error entries and an error-weight group, each node checked from the filter's dictionaries.
 * Node text is the key shared by the tree and the filter. When the user ticks a node, the state of
 * every node is written back to the filter. Toolbar buttons change the filter in bulk and then
 * reload every node's check state from it. After any check change, group captions turn gray when
 * their children are mixed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaNex
{
    public partial class FormRaport : Form
    {
        /// <summary>
        /// Filter owned by the caller; it is edited directly while the form is open, so closing the
        /// form saves nothing separately.
        /// </summary>
        private RaportFilter filter;
        public FormRaport(RaportFilter filter)
        {
            // Must run first: the tree control does not exist until it does.
            InitializeComponent();
            this.filter = filter;
            InitializeFilterTreeView();
            // Sets each group's own checkbox from its children, so a group starts checked only if
            // all its leaves are. These programmatic checks raise AfterCheck with Action Unknown,
            // so they recolor nodes but do not rewrite the filter.
            foreach (TreeNode node in treeViewFilter.Nodes)
            {
                TestChildNodes(node);
            }
            this.treeViewFilter.SelectedNode = null;
            // Shrinks the form to fit the screen; with a 700 px working area and the 768 px design
            // height, Height becomes 690.
            if (Screen.FromControl(this).WorkingArea.Height < Height)
            {
                Height = Screen.FromControl(this).WorkingArea.Height - 10;
            }
        }

        /// <summary>
        /// Returns true when every leaf below the node is checked, and sets the node to match. It
        /// stops at the first unchecked child, so later siblings' subtrees are not visited. A leaf
        /// just reports its own state.
        /// </summary>
        private bool TestChildNodes(TreeNode node)
        {
            if (node.Nodes.Count == 0) return node.Checked;
            foreach (TreeNode childern in node.Nodes)
            {
                if (!TestChildNodes(childern)) { node.Checked = false; return node.Checked; };
            }
            node.Checked = true;
            return node.Checked;
        }
        #region Obsluga Okna

        /// <summary>
        /// Only closes the form, because the filter has already been updated by each check change.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Filter Tree

        /// <summary>
        /// Adds the roots in a fixed order: objects, maps, other errors as bare root nodes, then
        /// weights. Generation is reused for each group.
        /// </summary>
        private void InitializeFilterTreeView()
        {
            TreeNode Generation = this.treeViewFilter.Nodes.Add("Obiekty EGB");
            foreach (KeyValuePair<string, bool> item in filter.GetObjectDict())
            {
                Generation.Nodes.Add(item.Key).Checked = item.Value;
            }
            Generation.ExpandAll();
            Generation = this.treeViewFilter.Nodes.Add("Mapy EGB");
            foreach (KeyValuePair<string, bool> item in filter.GetMapDict())
            {
                Generation.Nodes.Add(item.Key).Checked = item.Value;
            }
            Generation.ExpandAll();
            foreach (KeyValuePair<string, bool> item in filter.GetOtherErrorDict())
            {
                treeViewFilter.Nodes.Add(item.Key).Checked = item.Value;
            }
            Generation = this.treeViewFilter.Nodes.Add("Wagi Błędów");
            foreach (KeyValuePair<string, bool> item in filter.GetErrorWeightDict())
            {
                Generation.Nodes.Add(item.Key).Checked = item.Value;
            }
            Generation.ExpandAll();
        }
        /// <summary>
        /// A null argument means start at the roots. Each node is set before its children, and
        /// group captions are also looked up in the filter by their text.
        /// </summary>
        private void RefreshFilterListRec(TreeNodeCollection e = null)
        {
            if (e == null)
            {
                e = treeViewFilter.Nodes;
            }
            foreach (TreeNode item in e)
            {
                RefreshNode(item);
                RefreshFilterListRec(item.Nodes);
            }
        }
        private void RefreshNode(TreeNode node)
        {
            node.Checked = filter.DoGenerate(node.Text);
        }
        /// <summary>
        /// Touches only top-level nodes, not their children.
        /// </summary>
        private void RefreshFilterList()
        {
            foreach (TreeNode item in treeViewFilter.Nodes)
            {
                RefreshNode(item);
            }
        }
        private void UpdateFilter(TreeNode node)
        {
            filter.UpdateGenerationFilter(node.Text, node.Checked);
        }
        /// <summary>
        /// Sends every node, including group captions, to the filter, not just the one that
        /// changed.
        /// </summary>
        private void UpdateFilterRec(TreeNodeCollection nodes = null)
        {
            if (nodes == null)
            {
                nodes = this.treeViewFilter.Nodes;
            }
            foreach (TreeNode node in nodes)
            {
                UpdateFilter(node);
                UpdateFilterRec(node.Nodes);
            }
        }

        #endregion

        private void TreeViewFilter_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Action Unknown marks a change made from code, such as a refresh or the cascade
            // below. Only user clicks cascade and sync, which keeps these calls from re-running
            // for every node they touch.
            if (e.Action != TreeViewAction.Unknown)
            {
                e.Node.CheckChildrenAndParents();
                UpdateFilterRec();
            }
            SetColorOfRootNodes(e.Node);
        }
        /// <summary>
        /// test is true when the node's children are mixed. A node turns gray only if it is
        /// unchecked and mixed; the weights root never turns gray. The node that starts the walk
        /// always gets test false.
        /// </summary>
        private void SetColorOfRootNodes(TreeNode e, bool test = false)
        {
            if (!e.Checked && test && e.Text!="Wagi Błędów")
            {
                e.ForeColor = Color.Gray;
            }
            else
            {
                e.ForeColor = Color.Black;
            }
            if (e.Level != 0)
            {
                int checkedNodeIndex=0;
                int uncheckedNodeIndex=0;
                // Counting stops once both counts are nonzero. For example, children checked,
                // checked, unchecked give 2 and 1, which counts as mixed. The walk then climbs one
                // level at a time until it reaches a root.
                foreach (TreeNode ParentN in e.Parent.Nodes)
                {
                    if (ParentN.Checked)
                    {
                        checkedNodeIndex++;
                        if (uncheckedNodeIndex ==0 )
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        uncheckedNodeIndex++;
                        if (checkedNodeIndex !=0)
                        {
                            break;
                        }
                    }
                }
                if (uncheckedNodeIndex != 0 && checkedNodeIndex != 0) test = true;
                else test = false;
                SetColorOfRootNodes(e.Parent, test);
            }
        }

        /// <summary>
        /// Each toolbar handler changes the filter in bulk and then reloads the whole tree. The
        /// resulting check events only recolor nodes.
        /// </summary>
        private void ToolStripButton1_Click(object sender, EventArgs e)
        {
            filter.SetAll(true);
            RefreshFilterListRec();
        }

        private void ToolStripButton2_Click(object sender, EventArgs e)
        {
            filter.SetAll(false);
            RefreshFilterListRec();
        }

        private void ToolStripButton3_Click(object sender, EventArgs e)
        {
            filter.FlipStatus();
            RefreshFilterListRec();
        }

        private void ToolStripButton4_Click(object sender, EventArgs e)
        {
            filter.SetMapStatus(true);
            RefreshFilterListRec();
        }

        private void ToolStripButton5_Click(object sender, EventArgs e)
        {
            filter.SetMapStatus(false);
            RefreshFilterListRec();
        }

        private void RaportToolStripReverseMaps_Click(object sender, EventArgs e)
        {
            filter.FlipMapStatus();
            RefreshFilterListRec();
        }

        private void RaportToolStripSelectPodmiot_Click(object sender, EventArgs e)
        {
            filter.SetPodmiot(true);
            RefreshFilterListRec();
        }

        private void RaportToolStripDeselectPodmiot_Click(object sender, EventArgs e)
        {
            filter.SetPodmiot(false);
            RefreshFilterListRec();
        }

        private void RaportToolStripSelectPrzedmiot_Click(object sender, EventArgs e)
        {
            filter.SetPrzedmiot(true);
            RefreshFilterListRec();
        }

        private void RaportToolStripDeselectPrzedmiot_Click(object sender, EventArgs e)
        {
            filter.SetPrzedmiot(false);
            RefreshFilterListRec();
        }

        /// <summary>
        /// With OwnerDrawAll and DrawDefault set, the system still draws the node; this hook only
        /// hides the weights root's checkbox on each draw.
        /// </summary>
        private void TreeViewFilter_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Text == "Wagi Błędów")
            {
                e.Node.HideCheckBox();
            }
            e.DrawDefault = true;
        }

        private void treeViewFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Clears the selection right away so no node stays highlighted.
            this.treeViewFilter.SelectedNode = null;
        }
    }
}
