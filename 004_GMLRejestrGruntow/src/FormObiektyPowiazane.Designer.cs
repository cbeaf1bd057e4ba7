namespace GMLRejestrGruntow
{
    partial class FormObiektyPowiazane
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exDataGridView = new ExControls.ExDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // exDataGridView
            // 
            this.exDataGridView.AllowUserToAddRows = false;
            this.exDataGridView.AllowUserToDeleteRows = false;
            this.exDataGridView.AllowUserToOrderColumns = true;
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.exDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView.Location = new System.Drawing.Point(0, 0);
            this.exDataGridView.Name = "exDataGridView";
            this.exDataGridView.ReadOnly = true;
            this.exDataGridView.RowHeadersWidth = 51;
            this.exDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView.Size = new System.Drawing.Size(713, 151);
            this.exDataGridView.TabIndex = 11;
            this.exDataGridView.Title = "Lista obiektów";
            this.exDataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridView_RowPrePaint);
            // 
            // FormObiektyPowiazane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::GMLRejestrGruntow.Properties.Resources.tlo_duze;
            this.ClientSize = new System.Drawing.Size(713, 151);
            this.Controls.Add(this.exDataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormObiektyPowiazane";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Obiekty powiązane";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private ExControls.ExDataGridView exDataGridView;




    }
}
