namespace ModelJakosci
{
    partial class FormModelJakosci
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripProgressBar toolStripStatusProgressBar;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox textBoxPostgreSQLServer;
        private System.Windows.Forms.Label labelPostgreSQLServer;
        private System.Windows.Forms.TextBox textBoxPostgreSQLUserId;
        private System.Windows.Forms.Label labelPostgreSQLUserId;
        private System.Windows.Forms.TextBox textBoxPostgreSQLPassword;
        private System.Windows.Forms.Label labelPostgreSQLPassword;
        private System.Windows.Forms.TextBox textBoxPostgreSQLDatabase;
        private System.Windows.Forms.Label labelPostgreSQLDatabase;
        private System.Windows.Forms.TextBox textBoxPostgreSQLSchema;
        private System.Windows.Forms.Label labelPostgreSQLSchema;
        private System.Windows.Forms.GroupBox groupBoxPostgreSQL;
        private System.Windows.Forms.Label labelPostgreSQL;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelStrefa;
        private System.Windows.Forms.ComboBox comboBoxStrefa;
        private System.Windows.Forms.Label labelParametry;
        private System.Windows.Forms.Label labelMinPow;
        private System.Windows.Forms.TextBox textBoxMinOdl;
        private System.Windows.Forms.Label labelMinOdl;
        private System.Windows.Forms.Label labelMinKat;
        private System.Windows.Forms.TextBox textBoxMinPow;
        private System.Windows.Forms.TextBox textBoxMinKat;
        private System.Windows.Forms.Button buttonWczytajBledy;
        private System.Windows.Forms.Label labelSchematModeluJakosci;
        private System.Windows.Forms.ComboBox comboBoxSchematMJ;
        private System.Windows.Forms.Label labelDPMax;
        private System.Windows.Forms.TextBox textBoxDPMax;
        private System.Windows.Forms.TextBox textBoxSzablon;
        private System.Windows.Forms.Button ButtonSzablon;
        private System.Windows.Forms.Button ButtonEdytorSzablonow;
        private System.Windows.Forms.Label labelMalaPow;
        private System.Windows.Forms.TextBox textBoxMalaPow;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModelJakosci));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonStart = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.textBoxPostgreSQLServer = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLServer = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLUserId = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLUserId = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLPassword = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLPassword = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLDatabase = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLDatabase = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLSchema = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLSchema = new System.Windows.Forms.Label();
            this.groupBoxPostgreSQL = new System.Windows.Forms.GroupBox();
            this.labelPostgreSQL = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDPMax = new System.Windows.Forms.Label();
            this.textBoxDPMax = new System.Windows.Forms.TextBox();
            this.labelStrefa = new System.Windows.Forms.Label();
            this.comboBoxStrefa = new System.Windows.Forms.ComboBox();
            this.labelParametry = new System.Windows.Forms.Label();
            this.labelMinPow = new System.Windows.Forms.Label();
            this.textBoxMinOdl = new System.Windows.Forms.TextBox();
            this.labelMinOdl = new System.Windows.Forms.Label();
            this.labelMinKat = new System.Windows.Forms.Label();
            this.textBoxMinPow = new System.Windows.Forms.TextBox();
            this.textBoxMinKat = new System.Windows.Forms.TextBox();
            this.buttonWczytajBledy = new System.Windows.Forms.Button();
            this.labelSchematModeluJakosci = new System.Windows.Forms.Label();
            this.comboBoxSchematMJ = new System.Windows.Forms.ComboBox();
            this.textBoxSzablon = new System.Windows.Forms.TextBox();
            this.ButtonSzablon = new System.Windows.Forms.Button();
            this.ButtonEdytorSzablonow = new System.Windows.Forms.Button();
            this.labelMalaPow = new System.Windows.Forms.Label();
            this.textBoxMalaPow = new System.Windows.Forms.TextBox();
            this.statusStrip.SuspendLayout();
            this.groupBoxPostgreSQL.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusProgressBar,
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusProgressBar
            // 
            resources.ApplyResources(this.toolStripStatusProgressBar, "toolStripStatusProgressBar");
            this.toolStripStatusProgressBar.Name = "toolStripStatusProgressBar";
            // 
            // toolStripStatusLabel
            // 
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Spring = true;
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // textBoxPostgreSQLServer
            // 
            resources.ApplyResources(this.textBoxPostgreSQLServer, "textBoxPostgreSQLServer");
            this.textBoxPostgreSQLServer.Name = "textBoxPostgreSQLServer";
            // 
            // labelPostgreSQLServer
            // 
            resources.ApplyResources(this.labelPostgreSQLServer, "labelPostgreSQLServer");
            this.labelPostgreSQLServer.Name = "labelPostgreSQLServer";
            // 
            // textBoxPostgreSQLUserId
            // 
            resources.ApplyResources(this.textBoxPostgreSQLUserId, "textBoxPostgreSQLUserId");
            this.textBoxPostgreSQLUserId.Name = "textBoxPostgreSQLUserId";
            // 
            // labelPostgreSQLUserId
            // 
            resources.ApplyResources(this.labelPostgreSQLUserId, "labelPostgreSQLUserId");
            this.labelPostgreSQLUserId.Name = "labelPostgreSQLUserId";
            // 
            // textBoxPostgreSQLPassword
            // 
            resources.ApplyResources(this.textBoxPostgreSQLPassword, "textBoxPostgreSQLPassword");
            this.textBoxPostgreSQLPassword.Name = "textBoxPostgreSQLPassword";
            // 
            // labelPostgreSQLPassword
            // 
            resources.ApplyResources(this.labelPostgreSQLPassword, "labelPostgreSQLPassword");
            this.labelPostgreSQLPassword.Name = "labelPostgreSQLPassword";
            // 
            // textBoxPostgreSQLDatabase
            // 
            resources.ApplyResources(this.textBoxPostgreSQLDatabase, "textBoxPostgreSQLDatabase");
            this.textBoxPostgreSQLDatabase.Name = "textBoxPostgreSQLDatabase";
            // 
            // labelPostgreSQLDatabase
            // 
            resources.ApplyResources(this.labelPostgreSQLDatabase, "labelPostgreSQLDatabase");
            this.labelPostgreSQLDatabase.Name = "labelPostgreSQLDatabase";
            // 
            // textBoxPostgreSQLSchema
            // 
            resources.ApplyResources(this.textBoxPostgreSQLSchema, "textBoxPostgreSQLSchema");
            this.textBoxPostgreSQLSchema.Name = "textBoxPostgreSQLSchema";
            // 
            // labelPostgreSQLSchema
            // 
            resources.ApplyResources(this.labelPostgreSQLSchema, "labelPostgreSQLSchema");
            this.labelPostgreSQLSchema.Name = "labelPostgreSQLSchema";
            // 
            // groupBoxPostgreSQL
            // 
            resources.ApplyResources(this.groupBoxPostgreSQL, "groupBoxPostgreSQL");
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQL);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLServer);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLSchema);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLUserId);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLServer);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLSchema);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLPassword);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLPassword);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLDatabase);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLUserId);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLDatabase);
            this.groupBoxPostgreSQL.Name = "groupBoxPostgreSQL";
            this.groupBoxPostgreSQL.TabStop = false;
            // 
            // labelPostgreSQL
            // 
            resources.ApplyResources(this.labelPostgreSQL, "labelPostgreSQL");
            this.labelPostgreSQL.Name = "labelPostgreSQL";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelMalaPow);
            this.groupBox1.Controls.Add(this.textBoxMalaPow);
            this.groupBox1.Controls.Add(this.labelDPMax);
            this.groupBox1.Controls.Add(this.textBoxDPMax);
            this.groupBox1.Controls.Add(this.labelStrefa);
            this.groupBox1.Controls.Add(this.comboBoxStrefa);
            this.groupBox1.Controls.Add(this.labelParametry);
            this.groupBox1.Controls.Add(this.labelMinPow);
            this.groupBox1.Controls.Add(this.textBoxMinOdl);
            this.groupBox1.Controls.Add(this.labelMinOdl);
            this.groupBox1.Controls.Add(this.labelMinKat);
            this.groupBox1.Controls.Add(this.textBoxMinPow);
            this.groupBox1.Controls.Add(this.textBoxMinKat);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelDPMax
            // 
            resources.ApplyResources(this.labelDPMax, "labelDPMax");
            this.labelDPMax.Name = "labelDPMax";
            // 
            // textBoxDPMax
            // 
            resources.ApplyResources(this.textBoxDPMax, "textBoxDPMax");
            this.textBoxDPMax.Name = "textBoxDPMax";
            // 
            // labelStrefa
            // 
            resources.ApplyResources(this.labelStrefa, "labelStrefa");
            this.labelStrefa.Name = "labelStrefa";
            // 
            // comboBoxStrefa
            // 
            this.comboBoxStrefa.FormattingEnabled = true;
            this.comboBoxStrefa.Items.AddRange(new object[] {
            resources.GetString("comboBoxStrefa.Items"),
            resources.GetString("comboBoxStrefa.Items1"),
            resources.GetString("comboBoxStrefa.Items2"),
            resources.GetString("comboBoxStrefa.Items3")});
            resources.ApplyResources(this.comboBoxStrefa, "comboBoxStrefa");
            this.comboBoxStrefa.Name = "comboBoxStrefa";
            // 
            // labelParametry
            // 
            resources.ApplyResources(this.labelParametry, "labelParametry");
            this.labelParametry.Name = "labelParametry";
            // 
            // labelMinPow
            // 
            resources.ApplyResources(this.labelMinPow, "labelMinPow");
            this.labelMinPow.Name = "labelMinPow";
            // 
            // textBoxMinOdl
            // 
            resources.ApplyResources(this.textBoxMinOdl, "textBoxMinOdl");
            this.textBoxMinOdl.Name = "textBoxMinOdl";
            // 
            // labelMinOdl
            // 
            resources.ApplyResources(this.labelMinOdl, "labelMinOdl");
            this.labelMinOdl.Name = "labelMinOdl";
            // 
            // labelMinKat
            // 
            resources.ApplyResources(this.labelMinKat, "labelMinKat");
            this.labelMinKat.Name = "labelMinKat";
            // 
            // textBoxMinPow
            // 
            resources.ApplyResources(this.textBoxMinPow, "textBoxMinPow");
            this.textBoxMinPow.Name = "textBoxMinPow";
            // 
            // textBoxMinKat
            // 
            resources.ApplyResources(this.textBoxMinKat, "textBoxMinKat");
            this.textBoxMinKat.Name = "textBoxMinKat";
            // 
            // buttonWczytajBledy
            // 
            resources.ApplyResources(this.buttonWczytajBledy, "buttonWczytajBledy");
            this.buttonWczytajBledy.Name = "buttonWczytajBledy";
            this.buttonWczytajBledy.UseVisualStyleBackColor = true;
            this.buttonWczytajBledy.Click += new System.EventHandler(this.ButtonWczytajBledy_Click);
            // 
            // labelSchematModeluJakosci
            // 
            resources.ApplyResources(this.labelSchematModeluJakosci, "labelSchematModeluJakosci");
            this.labelSchematModeluJakosci.Name = "labelSchematModeluJakosci";
            // 
            // comboBoxSchematMJ
            // 
            this.comboBoxSchematMJ.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSchematMJ, "comboBoxSchematMJ");
            this.comboBoxSchematMJ.Name = "comboBoxSchematMJ";
            this.comboBoxSchematMJ.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSchematMJ_SelectedIndexChanged);
            // 
            // textBoxSzablon
            // 
            resources.ApplyResources(this.textBoxSzablon, "textBoxSzablon");
            this.textBoxSzablon.Name = "textBoxSzablon";
            // 
            // ButtonSzablon
            // 
            resources.ApplyResources(this.ButtonSzablon, "ButtonSzablon");
            this.ButtonSzablon.Name = "ButtonSzablon";
            this.ButtonSzablon.UseVisualStyleBackColor = true;
            this.ButtonSzablon.Click += new System.EventHandler(this.ButtonSzablon_Click);
            // 
            // ButtonEdytorSzablonow
            // 
            resources.ApplyResources(this.ButtonEdytorSzablonow, "ButtonEdytorSzablonow");
            this.ButtonEdytorSzablonow.Name = "ButtonEdytorSzablonow";
            this.ButtonEdytorSzablonow.UseVisualStyleBackColor = true;
            this.ButtonEdytorSzablonow.Click += new System.EventHandler(this.ButtonEdytorSzablonow_Click);
            // 
            // labelMalaPow
            // 
            resources.ApplyResources(this.labelMalaPow, "labelMalaPow");
            this.labelMalaPow.Name = "labelMalaPow";
            // 
            // textBoxMalaPow
            // 
            resources.ApplyResources(this.textBoxMalaPow, "textBoxMalaPow");
            this.textBoxMalaPow.Name = "textBoxMalaPow";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ButtonEdytorSzablonow);
            this.Controls.Add(this.ButtonSzablon);
            this.Controls.Add(this.textBoxSzablon);
            this.Controls.Add(this.comboBoxSchematMJ);
            this.Controls.Add(this.labelSchematModeluJakosci);
            this.Controls.Add(this.buttonWczytajBledy);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxPostgreSQL);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModelJakosci";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormModelJakosci_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormModelJakosci_FormClosed);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxPostgreSQL.ResumeLayout(false);
            this.groupBoxPostgreSQL.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
