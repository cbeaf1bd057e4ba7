namespace GMLRejestrGruntow
{
    partial class FormKartoteka
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">true, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKartoteka));
            this.exDataGridView = new ExControls.ExDataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxObiekty = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBoxFind = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelOdDo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonDateFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonWykaz = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // exDataGridView
            // 
            this.exDataGridView.AllowUserToAddRows = false;
            this.exDataGridView.AllowUserToDeleteRows = false;
            this.exDataGridView.AllowUserToOrderColumns = true;
            this.exDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exDataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.exDataGridView.Location = new System.Drawing.Point(8, 28);
            this.exDataGridView.Name = "exDataGridView";
            this.exDataGridView.ReadOnly = true;
            this.exDataGridView.RowHeadersWidth = 51;
            this.exDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView.Size = new System.Drawing.Size(1135, 556);
            this.exDataGridView.TabIndex = 11;
            this.exDataGridView.Title = "Lista obiektów";
            this.exDataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridView_RowPrePaint);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxObiekty,
            this.toolStripSeparator2,
            this.toolStripTextBoxFind,
            this.toolStripButtonFind,
            this.toolStripSeparator1,
            this.toolStripLabelOdDo,
            this.toolStripButtonDateFilter,
            this.toolStripSeparator3,
            this.toolStripButtonWykaz});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1435, 39);
            this.toolStrip.TabIndex = 12;
            this.toolStrip.Text = "Narzędzia";
            // 
            // toolStripComboBoxObiekty
            // 
            this.toolStripComboBoxObiekty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBoxObiekty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboBoxObiekty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxObiekty.MaxDropDownItems = 32;
            this.toolStripComboBoxObiekty.Name = "toolStripComboBoxObiekty";
            this.toolStripComboBoxObiekty.Size = new System.Drawing.Size(240, 39);
            this.toolStripComboBoxObiekty.ToolTipText = "Wybór klasy obiektów";
            this.toolStripComboBoxObiekty.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxObiekty_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripTextBoxFind
            // 
            this.toolStripTextBoxFind.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripTextBoxFind.Name = "toolStripTextBoxFind";
            this.toolStripTextBoxFind.Size = new System.Drawing.Size(150, 39);
            this.toolStripTextBoxFind.ToolTipText = "Wyszukaj tekst";
            this.toolStripTextBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToolStripTextBoxFind_KeyDown);
            this.toolStripTextBoxFind.TextChanged += new System.EventHandler(this.ToolStripTextBoxFind_TextChanged);
            // 
            // toolStripButtonFind
            // 
            this.toolStripButtonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFind.Image = global::GMLRejestrGruntow.Properties.Resources.search;
            this.toolStripButtonFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Size = new System.Drawing.Size(29, 36);
            this.toolStripButtonFind.Text = "Wyszukaj";
            this.toolStripButtonFind.ToolTipText = "Wyszukaj tekst";
            this.toolStripButtonFind.Click += new System.EventHandler(this.ToolStripButtonFind_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabelOdDo
            // 
            this.toolStripLabelOdDo.Name = "toolStripLabelOdDo";
            this.toolStripLabelOdDo.Size = new System.Drawing.Size(15, 36);
            this.toolStripLabelOdDo.Text = "-";
            // 
            // toolStripButtonDateFilter
            // 
            this.toolStripButtonDateFilter.CheckOnClick = true;
            this.toolStripButtonDateFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDateFilter.Image = global::GMLRejestrGruntow.Properties.Resources.filter;
            this.toolStripButtonDateFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDateFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDateFilter.Name = "toolStripButtonDateFilter";
            this.toolStripButtonDateFilter.Size = new System.Drawing.Size(29, 36);
            this.toolStripButtonDateFilter.Text = "Filtruj";
            this.toolStripButtonDateFilter.ToolTipText = "Filtruj po dacie wersji obiektu";
            this.toolStripButtonDateFilter.CheckedChanged += new System.EventHandler(this.ToolStripButtonDateFilter_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonWykaz
            // 
            this.toolStripButtonWykaz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWykaz.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.toolStripButtonWykaz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonWykaz.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonWykaz.Name = "toolStripButtonWykaz";
            this.toolStripButtonWykaz.Size = new System.Drawing.Size(29, 36);
            this.toolStripButtonWykaz.Text = "Wykaz";
            this.toolStripButtonWykaz.Click += new System.EventHandler(this.ToolStripButtonWykaz_Click);
            // 
            // FormKartoteka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::GMLRejestrGruntow.Properties.Resources.tlo_duze;
            this.ClientSize = new System.Drawing.Size(1148, 592);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.exDataGridView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormKartoteka";
            this.Text = "Kartoteka";
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ExControls.ExDataGridView exDataGridView;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonWykaz;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxObiekty;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFind;
        private System.Windows.Forms.ToolStripButton toolStripButtonFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDateFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOdDo;
    }
}
