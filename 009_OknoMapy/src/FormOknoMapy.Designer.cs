namespace OknoMapy
{
    partial class FormOknoMapy
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOknoMapy));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.mapBox = new SharpMap.Forms.MapBox();
            this.mapZoomToolStrip = new SharpMap.Forms.ToolBar.MapZoomToolStrip(this.components);
            this.toolStripLabelSkala = new System.Windows.Forms.ToolStripLabel();
            this.mapQueryToolStrip = new SharpMap.Forms.ToolBar.MapQueryToolStrip(this.components);
            this.toolStripLabelAktywnaWarstwa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.toolStripLegenda = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonLegenda = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonShowLabels = new System.Windows.Forms.ToolStripButton();
            this.statusStrip.SuspendLayout();
            this.mapZoomToolStrip.SuspendLayout();
            this.mapQueryToolStrip.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStripLegenda.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelXY,
            this.toolStripStatusLabelCoordinates});
            this.statusStrip.Location = new System.Drawing.Point(0, 490);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(757, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabelXY
            // 
            this.toolStripStatusLabelXY.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelXY.Name = "toolStripStatusLabelXY";
            this.toolStripStatusLabelXY.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelXY.ToolTipText = "Współrzędne XY";
            // 
            // toolStripStatusLabelCoordinates
            // 
            this.toolStripStatusLabelCoordinates.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelCoordinates.Name = "toolStripStatusLabelCoordinates";
            this.toolStripStatusLabelCoordinates.Size = new System.Drawing.Size(75, 17);
            this.toolStripStatusLabelCoordinates.Text = "Współrzędne";
            // 
            // mapBox
            // 
            this.mapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
            this.mapBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mapBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapBox.FineZoomFactor = 10D;
            this.mapBox.Location = new System.Drawing.Point(0, 0);
            this.mapBox.MapQueryMode = SharpMap.Forms.MapBox.MapQueryType.LayerByIndex;
            this.mapBox.Name = "mapBox";
            this.mapBox.QueryGrowFactor = 5F;
            this.mapBox.QueryLayerIndex = 0;
            this.mapBox.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.mapBox.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.mapBox.ShowProgressUpdate = false;
            this.mapBox.Size = new System.Drawing.Size(757, 440);
            this.mapBox.TabIndex = 5;
            this.mapBox.Text = "mapBox";
            this.mapBox.WheelZoomMagnitude = -2D;
            this.mapBox.MouseMove += new SharpMap.Forms.MapBox.MouseEventHandler(this.MapBox_MouseMove);
            // 
            // mapZoomToolStrip
            // 
            this.mapZoomToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mapZoomToolStrip.Enabled = false;
            this.mapZoomToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelSkala});
            this.mapZoomToolStrip.Location = new System.Drawing.Point(98, 0);
            this.mapZoomToolStrip.MapControl = this.mapBox;
            this.mapZoomToolStrip.Name = "mapZoomToolStrip";
            this.mapZoomToolStrip.Size = new System.Drawing.Size(351, 25);
            this.mapZoomToolStrip.TabIndex = 6;
            this.mapZoomToolStrip.Text = "Nawigacja";
            // 
            // toolStripLabelSkala
            // 
            this.toolStripLabelSkala.Name = "toolStripLabelSkala";
            this.toolStripLabelSkala.Size = new System.Drawing.Size(37, 22);
            this.toolStripLabelSkala.Text = "Skala:";
            // 
            // mapQueryToolStrip
            // 
            this.mapQueryToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mapQueryToolStrip.Enabled = false;
            this.mapQueryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelAktywnaWarstwa});
            this.mapQueryToolStrip.Location = new System.Drawing.Point(3, 25);
            this.mapQueryToolStrip.MapControl = this.mapBox;
            this.mapQueryToolStrip.Name = "mapQueryToolStrip";
            this.mapQueryToolStrip.Size = new System.Drawing.Size(318, 25);
            this.mapQueryToolStrip.TabIndex = 7;
            this.mapQueryToolStrip.Text = "Informacja o obiekcie";
            // 
            // toolStripLabelAktywnaWarstwa
            // 
            this.toolStripLabelAktywnaWarstwa.Name = "toolStripLabelAktywnaWarstwa";
            this.toolStripLabelAktywnaWarstwa.Size = new System.Drawing.Size(102, 22);
            this.toolStripLabelAktywnaWarstwa.Text = "Aktywna warstwa:";
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.mapBox);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(757, 440);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(757, 490);
            this.toolStripContainer.TabIndex = 8;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripLegenda);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mapZoomToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mapQueryToolStrip);
            // 
            // toolStripLegenda
            // 
            this.toolStripLegenda.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLegenda.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonLegenda,
            this.toolStripButtonShowLabels});
            this.toolStripLegenda.Location = new System.Drawing.Point(3, 0);
            this.toolStripLegenda.Name = "toolStripLegenda";
            this.toolStripLegenda.Size = new System.Drawing.Size(95, 25);
            this.toolStripLegenda.TabIndex = 8;
            this.toolStripLegenda.Text = "Legenda";
            // 
            // toolStripDropDownButtonLegenda
            // 
            this.toolStripDropDownButtonLegenda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonLegenda.Image = global::Resources.Properties.ResourceOknoMapy.legend;
            this.toolStripDropDownButtonLegenda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonLegenda.Name = "toolStripDropDownButtonLegenda";
            this.toolStripDropDownButtonLegenda.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButtonLegenda.Text = "Legenda";
            this.toolStripDropDownButtonLegenda.ToolTipText = "Legenda";
            // 
            // toolStripButtonShowLabels
            // 
            this.toolStripButtonShowLabels.Checked = true;
            this.toolStripButtonShowLabels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonShowLabels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowLabels.Image = global::Resources.Properties.ResourceOknoMapy.label;
            this.toolStripButtonShowLabels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowLabels.Name = "toolStripButtonShowLabels";
            this.toolStripButtonShowLabels.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonShowLabels.Text = "Pokaż etykiety";
            this.toolStripButtonShowLabels.Click += new System.EventHandler(this.ToolStripButtonShowLabels_Click);
            // 
            // FormOknoMapy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(757, 512);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOknoMapy";
            this.Text = "Mapa";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOknoMapy_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOknoMapy_FormClosed);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mapZoomToolStrip.ResumeLayout(false);
            this.mapZoomToolStrip.PerformLayout();
            this.mapQueryToolStrip.ResumeLayout(false);
            this.mapQueryToolStrip.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStripLegenda.ResumeLayout(false);
            this.toolStripLegenda.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCoordinates;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelXY;
        private SharpMap.Forms.ToolBar.MapZoomToolStrip mapZoomToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSkala;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAktywnaWarstwa;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowLabels;
        public System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLegenda;
        public System.Windows.Forms.StatusStrip statusStrip;
        public SharpMap.Forms.MapBox mapBox;
        public SharpMap.Forms.ToolBar.MapQueryToolStrip mapQueryToolStrip;
        public System.Windows.Forms.ToolStrip toolStripLegenda;
    }
}
