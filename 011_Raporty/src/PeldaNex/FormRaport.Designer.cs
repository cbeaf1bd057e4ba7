using System.Drawing;
using System.Windows.Forms;

namespace PeldaNex
{
    partial class FormRaport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRaport));
            this.treeViewFilter = new System.Windows.Forms.TreeView();
            this.RaportToolStrip = new System.Windows.Forms.ToolStrip();
            this.RaportToolStripReverseSelection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RaportToolStripReverseMaps = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RaportToolStripSelectPodmiot = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripDeselectPodmiot = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.RaportToolStripSelectPrzedmiot = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripDeselectPrzedmiot = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripSelectAll = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripDeselectAll = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripSelectMaps = new System.Windows.Forms.ToolStripButton();
            this.RaportToolStripDeselectMaps = new System.Windows.Forms.ToolStripButton();
            this.button1 = new System.Windows.Forms.Button();
            this.RaportToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewFilter
            // 
            this.treeViewFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewFilter.CheckBoxes = true;
            this.treeViewFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewFilter.Location = new System.Drawing.Point(12, 28);
            this.treeViewFilter.Name = "treeViewFilter";
            this.treeViewFilter.Size = new System.Drawing.Size(410, 683);
            this.treeViewFilter.TabIndex = 0;
            this.treeViewFilter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewFilter_AfterCheck);
            this.treeViewFilter.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeViewFilter_DrawNode);
            this.treeViewFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFilter_AfterSelect);
            // 
            // RaportToolStrip
            // 
            this.RaportToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RaportToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.RaportToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.RaportToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RaportToolStripReverseSelection,
            this.toolStripSeparator1,
            this.RaportToolStripReverseMaps,
            this.toolStripSeparator2,
            this.RaportToolStripSelectPodmiot,
            this.RaportToolStripDeselectPodmiot,
            this.toolStripSeparator3,
            this.RaportToolStripSelectPrzedmiot,
            this.RaportToolStripDeselectPrzedmiot,
            this.RaportToolStripSelectAll,
            this.RaportToolStripDeselectAll,
            this.RaportToolStripSelectMaps,
            this.RaportToolStripDeselectMaps});
            this.RaportToolStrip.Location = new System.Drawing.Point(0, 0);
            this.RaportToolStrip.Name = "RaportToolStrip";
            this.RaportToolStrip.Size = new System.Drawing.Size(228, 25);
            this.RaportToolStrip.TabIndex = 1;
            this.RaportToolStrip.Text = "RaportToolStrip";
            // 
            // RaportToolStripReverseSelection
            // 
            this.RaportToolStripReverseSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripReverseSelection.Image = global::Resources.Properties.ResourceRaporty.migration;
            this.RaportToolStripReverseSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripReverseSelection.Name = "RaportToolStripReverseSelection";
            this.RaportToolStripReverseSelection.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripReverseSelection.Text = "RaportToolStripReverseSelection";
            this.RaportToolStripReverseSelection.ToolTipText = "Odwróć zaznaczenie generacji obiektów";
            this.RaportToolStripReverseSelection.Click += new System.EventHandler(this.ToolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // RaportToolStripReverseMaps
            // 
            this.RaportToolStripReverseMaps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripReverseMaps.Image = global::Resources.Properties.ResourceRaporty.reverse_map;
            this.RaportToolStripReverseMaps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripReverseMaps.Name = "RaportToolStripReverseMaps";
            this.RaportToolStripReverseMaps.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripReverseMaps.Text = "RaportToolStripReverseMaps";
            this.RaportToolStripReverseMaps.ToolTipText = "Odwróć zaznaczenie generacji map";
            this.RaportToolStripReverseMaps.Click += new System.EventHandler(this.RaportToolStripReverseMaps_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // RaportToolStripSelectPodmiot
            // 
            this.RaportToolStripSelectPodmiot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripSelectPodmiot.Image = global::Resources.Properties.ResourceRaporty.registry;
            this.RaportToolStripSelectPodmiot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripSelectPodmiot.Name = "RaportToolStripSelectPodmiot";
            this.RaportToolStripSelectPodmiot.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripSelectPodmiot.Text = "toolStripButton1";
            this.RaportToolStripSelectPodmiot.ToolTipText = "Zaznacz generacje wszystkich danych podmiotowych";
            this.RaportToolStripSelectPodmiot.Click += new System.EventHandler(this.RaportToolStripSelectPodmiot_Click);
            // 
            // RaportToolStripDeselectPodmiot
            // 
            this.RaportToolStripDeselectPodmiot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripDeselectPodmiot.Image = global::Resources.Properties.ResourceRaporty.registry_empty;
            this.RaportToolStripDeselectPodmiot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripDeselectPodmiot.Name = "RaportToolStripDeselectPodmiot";
            this.RaportToolStripDeselectPodmiot.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripDeselectPodmiot.Text = "toolStripButton2";
            this.RaportToolStripDeselectPodmiot.ToolTipText = "Odznacz generacje wszystkich danych podmiotowych";
            this.RaportToolStripDeselectPodmiot.Click += new System.EventHandler(this.RaportToolStripDeselectPodmiot_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // RaportToolStripSelectPrzedmiot
            // 
            this.RaportToolStripSelectPrzedmiot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripSelectPrzedmiot.Image = global::Resources.Properties.ResourceRaporty.label;
            this.RaportToolStripSelectPrzedmiot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripSelectPrzedmiot.Name = "RaportToolStripSelectPrzedmiot";
            this.RaportToolStripSelectPrzedmiot.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripSelectPrzedmiot.Text = "toolStripButton3";
            this.RaportToolStripSelectPrzedmiot.ToolTipText = "Zaznacz generacje wszystkich danych przedmiotowych";
            this.RaportToolStripSelectPrzedmiot.Click += new System.EventHandler(this.RaportToolStripSelectPrzedmiot_Click);
            // 
            // RaportToolStripDeselectPrzedmiot
            // 
            this.RaportToolStripDeselectPrzedmiot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RaportToolStripDeselectPrzedmiot.Image = global::Resources.Properties.ResourceRaporty.label_empty;
            this.RaportToolStripDeselectPrzedmiot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RaportToolStripDeselectPrzedmiot.Name = "RaportToolStripDeselectPrzedmiot";
            this.RaportToolStripDeselectPrzedmiot.Size = new System.Drawing.Size(23, 22);
            this.RaportToolStripDeselectPrzedmiot.Text = "toolStripButton4";
            this.RaportToolStripDeselectPrzedmiot.ToolTipText = "Odznacz generacje wszystkich danych przedmiotowych";
            this.RaportToolStripDeselectPrzedmiot.Click += new System.EventHandler(this.RaportToolStripDeselectPrzedmiot_Click);
            // 
            // RaportToolStripSelectAll
            // 
            this.RaportToolStripSelectAll.Name = "RaportToolStripSelectAll";
            this.RaportToolStripSelectAll.Text = "+";
            this.RaportToolStripSelectAll.ToolTipText = "RaportToolStripSelectAll";
            this.RaportToolStripSelectAll.Click += new System.EventHandler(this.ToolStripButton1_Click);
            // 
            // RaportToolStripDeselectAll
            // 
            this.RaportToolStripDeselectAll.Name = "RaportToolStripDeselectAll";
            this.RaportToolStripDeselectAll.Text = "-";
            this.RaportToolStripDeselectAll.ToolTipText = "RaportToolStripDeselectAll";
            this.RaportToolStripDeselectAll.Click += new System.EventHandler(this.ToolStripButton2_Click);
            // 
            // RaportToolStripSelectMaps
            // 
            this.RaportToolStripSelectMaps.Name = "RaportToolStripSelectMaps";
            this.RaportToolStripSelectMaps.Text = "M+";
            this.RaportToolStripSelectMaps.ToolTipText = "RaportToolStripSelectMaps";
            this.RaportToolStripSelectMaps.Click += new System.EventHandler(this.ToolStripButton4_Click);
            // 
            // RaportToolStripDeselectMaps
            // 
            this.RaportToolStripDeselectMaps.Name = "RaportToolStripDeselectMaps";
            this.RaportToolStripDeselectMaps.Text = "M-";
            this.RaportToolStripDeselectMaps.ToolTipText = "RaportToolStripDeselectMaps";
            this.RaportToolStripDeselectMaps.Click += new System.EventHandler(this.ToolStripButton5_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Location = new System.Drawing.Point(49, 717);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(336, 39);
            this.button1.TabIndex = 2;
            this.button1.Text = "Generuj Raport";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // FormRaport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Resources.Properties.ResourceRaporty.Background_norlara_white;
            this.ClientSize = new System.Drawing.Size(434, 768);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.RaportToolStrip);
            this.Controls.Add(this.treeViewFilter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 1200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 39);
            this.Name = "FormRaport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "GML Explorer Filtrowanie Raportów";
            this.RaportToolStrip.ResumeLayout(false);
            this.RaportToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private TreeView treeViewFilter;
        private ToolStrip RaportToolStrip;
        private ToolStripButton RaportToolStripReverseSelection;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton RaportToolStripReverseMaps;
        private Button button1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton RaportToolStripSelectPodmiot;
        private ToolStripButton RaportToolStripDeselectPodmiot;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton RaportToolStripSelectPrzedmiot;
        private ToolStripButton RaportToolStripDeselectPrzedmiot;
        private ToolStripButton RaportToolStripSelectAll;
        private ToolStripButton RaportToolStripDeselectAll;
        private ToolStripButton RaportToolStripSelectMaps;
        private ToolStripButton RaportToolStripDeselectMaps;
    }
}
