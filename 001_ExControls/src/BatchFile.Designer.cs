namespace ExControls
{
    partial class BatchFile
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Button buttonUsunPliki;
        public System.Windows.Forms.Button buttonWyczyscListePlikow;
        public System.Windows.Forms.Button buttonDodajPliki;
        public System.Windows.Forms.Label labelListaPlikow;
        public System.Windows.Forms.DataGridView dataGridViewListaPlikow;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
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
            this.buttonUsunPliki = new System.Windows.Forms.Button();
            this.buttonWyczyscListePlikow = new System.Windows.Forms.Button();
            this.buttonDodajPliki = new System.Windows.Forms.Button();
            this.labelListaPlikow = new System.Windows.Forms.Label();
            this.dataGridViewListaPlikow = new System.Windows.Forms.DataGridView();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaPlikow)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonUsunPliki
            // 
            this.buttonUsunPliki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUsunPliki.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUsunPliki.Location = new System.Drawing.Point(213, 0);
            this.buttonUsunPliki.Name = "buttonUsunPliki";
            this.buttonUsunPliki.Size = new System.Drawing.Size(24, 24);
            this.buttonUsunPliki.TabIndex = 11;
            this.buttonUsunPliki.Text = "-";
            this.buttonUsunPliki.UseVisualStyleBackColor = true;
            this.buttonUsunPliki.Click += new System.EventHandler(this.ButtonUsunPliki_Click);
            // 
            // buttonWyczyscListePlikow
            // 
            this.buttonWyczyscListePlikow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWyczyscListePlikow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWyczyscListePlikow.Location = new System.Drawing.Point(183, 0);
            this.buttonWyczyscListePlikow.Name = "buttonWyczyscListePlikow";
            this.buttonWyczyscListePlikow.Size = new System.Drawing.Size(24, 24);
            this.buttonWyczyscListePlikow.TabIndex = 10;
            this.buttonWyczyscListePlikow.Text = "x";
            this.buttonWyczyscListePlikow.UseVisualStyleBackColor = true;
            this.buttonWyczyscListePlikow.Click += new System.EventHandler(this.ButtonWyczyscListePlikow_Click);
            // 
            // buttonDodajPliki
            // 
            this.buttonDodajPliki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDodajPliki.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonDodajPliki.Location = new System.Drawing.Point(243, 0);
            this.buttonDodajPliki.Name = "buttonDodajPliki";
            this.buttonDodajPliki.Size = new System.Drawing.Size(24, 24);
            this.buttonDodajPliki.TabIndex = 12;
            this.buttonDodajPliki.Text = "+";
            this.buttonDodajPliki.UseVisualStyleBackColor = true;
            this.buttonDodajPliki.Click += new System.EventHandler(this.ButtonDodajPliki_Click);
            // 
            // labelListaPlikow
            // 
            this.labelListaPlikow.AutoSize = true;
            this.labelListaPlikow.BackColor = System.Drawing.SystemColors.Window;
            this.labelListaPlikow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelListaPlikow.Location = new System.Drawing.Point(-3, 14);
            this.labelListaPlikow.Name = "labelListaPlikow";
            this.labelListaPlikow.Size = new System.Drawing.Size(65, 13);
            this.labelListaPlikow.TabIndex = 9;
            this.labelListaPlikow.Text = "Lista plików:";
            // 
            // dataGridViewListaPlikow
            // 
            this.dataGridViewListaPlikow.AllowUserToAddRows = false;
            this.dataGridViewListaPlikow.AllowUserToResizeRows = false;
            this.dataGridViewListaPlikow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewListaPlikow.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewListaPlikow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewListaPlikow.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewListaPlikow.Name = "dataGridViewListaPlikow";
            this.dataGridViewListaPlikow.ReadOnly = true;
            this.dataGridViewListaPlikow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListaPlikow.Size = new System.Drawing.Size(267, 151);
            this.dataGridViewListaPlikow.TabIndex = 13;
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.Filter = "Pliki GML|*.gml";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Plik tekstowy (GML)";
            // 
            // BatchFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonUsunPliki);
            this.Controls.Add(this.buttonWyczyscListePlikow);
            this.Controls.Add(this.buttonDodajPliki);
            this.Controls.Add(this.labelListaPlikow);
            this.Controls.Add(this.dataGridViewListaPlikow);
            this.Name = "BatchFile";
            this.Size = new System.Drawing.Size(267, 181);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListaPlikow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
