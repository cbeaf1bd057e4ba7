namespace ModelJakosci
{
    partial class FormEdytorSzablonow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripPlik;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveAs;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ExControls.ExDataGridView exDataGridView;
        private System.Windows.Forms.ToolStripButton toolStripButtonNowy;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEdytorSzablonow));
            this.toolStripPlik = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNowy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exDataGridView = new ExControls.ExDataGridView();
            this.toolStripPlik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripPlik
            // 
            this.toolStripPlik.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPlik.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNowy,
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAs});
            this.toolStripPlik.Location = new System.Drawing.Point(0, 0);
            this.toolStripPlik.Name = "toolStripPlik";
            this.toolStripPlik.Size = new System.Drawing.Size(672, 25);
            this.toolStripPlik.TabIndex = 0;
            this.toolStripPlik.Text = "Plik";
            // 
            // toolStripButtonNowy
            // 
            this.toolStripButtonNowy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNowy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNowy.Image")));
            this.toolStripButtonNowy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNowy.Name = "toolStripButtonNowy";
            this.toolStripButtonNowy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNowy.Text = "Nowy";
            this.toolStripButtonNowy.Click += new System.EventHandler(this.ToolStripButtonNowy_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpen.Text = "Otwórz";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.ToolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "Zapisz";
            this.toolStripButtonSave.Click += new System.EventHandler(this.ToolStripButtonSave_Click);
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAs.Image")));
            this.toolStripButtonSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAs.Text = "Zapisz jako";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.ToolStripButtonSaveAs_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Pliki szablonu MJ|*.mjs";
            this.openFileDialog.Title = "Otwórz szablon";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Pliki szablonu MJ|*.mjs";
            this.saveFileDialog.Title = "Zaspisz szablon";
            // 
            // exDataGridView
            // 
            this.exDataGridView.AllowUserToAddRows = false;
            this.exDataGridView.AllowUserToDeleteRows = false;
            this.exDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView.Location = new System.Drawing.Point(0, 25);
            this.exDataGridView.Name = "exDataGridView";
            this.exDataGridView.Size = new System.Drawing.Size(672, 393);
            this.exDataGridView.TabIndex = 1;
            this.exDataGridView.Title = null;
            // 
            // FormEdytorSzablonow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(672, 418);
            this.Controls.Add(this.exDataGridView);
            this.Controls.Add(this.toolStripPlik);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "FormEdytorSzablonow";
            this.Text = "Edytor szablonów";
            this.toolStripPlik.ResumeLayout(false);
            this.toolStripPlik.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
