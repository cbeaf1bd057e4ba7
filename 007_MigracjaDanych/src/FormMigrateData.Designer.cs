using System;
using System.Windows.Forms;

namespace MigracjaDanych
{
    partial class FormMigrateData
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
        } // Dispose

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMigrateData));
            this.radioButtonGML = new System.Windows.Forms.RadioButton();
            this.groupBoxGML = new System.Windows.Forms.GroupBox();
            this.buttonFileNameGML = new System.Windows.Forms.Button();
            this.textBoxFileNameGML = new System.Windows.Forms.TextBox();
            this.treeViewListaObiektow = new System.Windows.Forms.TreeView();
            this.groupBoxPostgreSQL = new System.Windows.Forms.GroupBox();
            this.labelPostgreSQLSchema = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLSchema = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLDatabase = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLDatabase = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLPassword = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLPassword = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLUserId = new System.Windows.Forms.Label();
            this.radioButtonPostgreSQL = new System.Windows.Forms.RadioButton();
            this.textBoxPostgreSQLUserId = new System.Windows.Forms.TextBox();
            this.labelPostgreSQLServer = new System.Windows.Forms.Label();
            this.textBoxPostgreSQLServer = new System.Windows.Forms.TextBox();
            this.groupBoxOracle = new System.Windows.Forms.GroupBox();
            this.labelOraclePassword = new System.Windows.Forms.Label();
            this.textBoxOraclePassword = new System.Windows.Forms.TextBox();
            this.labelOracleUserId = new System.Windows.Forms.Label();
            this.textBoxOracleUserId = new System.Windows.Forms.TextBox();
            this.labelOracleDataSource = new System.Windows.Forms.Label();
            this.radioButtonOracle = new System.Windows.Forms.RadioButton();
            this.textBoxOracleDataSource = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioButtonImport = new System.Windows.Forms.RadioButton();
            this.radioButtonExport = new System.Windows.Forms.RadioButton();
            this.radioButtonMigrateFromGML = new System.Windows.Forms.RadioButton();
            this.radioButtonMigrateToGML = new System.Windows.Forms.RadioButton();
            this.groupBoxMSAccess = new System.Windows.Forms.GroupBox();
            this.buttonFileNameMDB = new System.Windows.Forms.Button();
            this.textBoxFileNameMDB = new System.Windows.Forms.TextBox();
            this.radioButtonMSAccess = new System.Windows.Forms.RadioButton();
            this.buttonStart = new System.Windows.Forms.Button();
            this.checkBoxWyczyscDane = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxRaportujBledy = new System.Windows.Forms.CheckBox();
            this.groupBoxSpatialite = new System.Windows.Forms.GroupBox();
            this.buttonFileNameSpatialite = new System.Windows.Forms.Button();
            this.textBoxFileNameSpatialite = new System.Windows.Forms.TextBox();
            this.radioButtonSpatialite = new System.Windows.Forms.RadioButton();
            this.groupBoxPrzetwarzanieWsadowe = new System.Windows.Forms.GroupBox();
            this.batchFile = new ExControls.BatchFile();
            this.checkBoxPrzetwarzajWsadowo = new System.Windows.Forms.CheckBox();
            this.groupBoxListaObiektow = new System.Windows.Forms.GroupBox();
            this.groupBoxOpcje = new System.Windows.Forms.GroupBox();
            this.checkBoxPrzenumerujGmlId = new System.Windows.Forms.CheckBox();
            this.groupBoxListaObrebow = new System.Windows.Forms.GroupBox();
            this.checkBoxPlikiObrebowe = new System.Windows.Forms.CheckBox();
            this.buttonWczytajObreby = new System.Windows.Forms.Button();
            this.treeViewListaObrebow = new System.Windows.Forms.TreeView();
            this.groupBoxGML.SuspendLayout();
            this.groupBoxPostgreSQL.SuspendLayout();
            this.groupBoxOracle.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBoxMSAccess.SuspendLayout();
            this.groupBoxSpatialite.SuspendLayout();
            this.groupBoxPrzetwarzanieWsadowe.SuspendLayout();
            this.groupBoxListaObiektow.SuspendLayout();
            this.groupBoxOpcje.SuspendLayout();
            this.groupBoxListaObrebow.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonGML
            // 
            resources.ApplyResources(this.radioButtonGML, "radioButtonGML");
            this.radioButtonGML.Checked = true;
            this.radioButtonGML.Name = "radioButtonGML";
            this.radioButtonGML.TabStop = true;
            this.radioButtonGML.UseVisualStyleBackColor = true;
            this.radioButtonGML.CheckedChanged += new System.EventHandler(this.RadioButtonGML_CheckedChanged);
            // 
            // groupBoxGML
            // 
            this.groupBoxGML.Controls.Add(this.buttonFileNameGML);
            this.groupBoxGML.Controls.Add(this.textBoxFileNameGML);
            this.groupBoxGML.Controls.Add(this.radioButtonGML);
            resources.ApplyResources(this.groupBoxGML, "groupBoxGML");
            this.groupBoxGML.Name = "groupBoxGML";
            this.groupBoxGML.TabStop = false;
            // 
            // buttonFileNameGML
            // 
            resources.ApplyResources(this.buttonFileNameGML, "buttonFileNameGML");
            this.buttonFileNameGML.Name = "buttonFileNameGML";
            this.buttonFileNameGML.UseVisualStyleBackColor = true;
            this.buttonFileNameGML.Click += new System.EventHandler(this.ButtonFileNameGML_Click);
            // 
            // textBoxFileNameGML
            // 
            resources.ApplyResources(this.textBoxFileNameGML, "textBoxFileNameGML");
            this.textBoxFileNameGML.Name = "textBoxFileNameGML";
            // 
            // treeViewListaObiektow
            // 
            resources.ApplyResources(this.treeViewListaObiektow, "treeViewListaObiektow");
            this.treeViewListaObiektow.CheckBoxes = true;
            this.treeViewListaObiektow.Name = "treeViewListaObiektow";
            this.treeViewListaObiektow.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewListaObiektow.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewListaObiektow.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewListaObiektow.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewListaObiektow.Nodes3")))});
            this.treeViewListaObiektow.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewListaObiektow_AfterCheck);
            // 
            // groupBoxPostgreSQL
            // 
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLSchema);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLSchema);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLDatabase);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLDatabase);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLPassword);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLPassword);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLUserId);
            this.groupBoxPostgreSQL.Controls.Add(this.radioButtonPostgreSQL);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLUserId);
            this.groupBoxPostgreSQL.Controls.Add(this.labelPostgreSQLServer);
            this.groupBoxPostgreSQL.Controls.Add(this.textBoxPostgreSQLServer);
            resources.ApplyResources(this.groupBoxPostgreSQL, "groupBoxPostgreSQL");
            this.groupBoxPostgreSQL.Name = "groupBoxPostgreSQL";
            this.groupBoxPostgreSQL.TabStop = false;
            // 
            // labelPostgreSQLSchema
            // 
            resources.ApplyResources(this.labelPostgreSQLSchema, "labelPostgreSQLSchema");
            this.labelPostgreSQLSchema.Name = "labelPostgreSQLSchema";
            // 
            // textBoxPostgreSQLSchema
            // 
            resources.ApplyResources(this.textBoxPostgreSQLSchema, "textBoxPostgreSQLSchema");
            this.textBoxPostgreSQLSchema.Name = "textBoxPostgreSQLSchema";
            // 
            // labelPostgreSQLDatabase
            // 
            resources.ApplyResources(this.labelPostgreSQLDatabase, "labelPostgreSQLDatabase");
            this.labelPostgreSQLDatabase.Name = "labelPostgreSQLDatabase";
            // 
            // textBoxPostgreSQLDatabase
            // 
            resources.ApplyResources(this.textBoxPostgreSQLDatabase, "textBoxPostgreSQLDatabase");
            this.textBoxPostgreSQLDatabase.Name = "textBoxPostgreSQLDatabase";
            // 
            // labelPostgreSQLPassword
            // 
            resources.ApplyResources(this.labelPostgreSQLPassword, "labelPostgreSQLPassword");
            this.labelPostgreSQLPassword.Name = "labelPostgreSQLPassword";
            // 
            // textBoxPostgreSQLPassword
            // 
            resources.ApplyResources(this.textBoxPostgreSQLPassword, "textBoxPostgreSQLPassword");
            this.textBoxPostgreSQLPassword.Name = "textBoxPostgreSQLPassword";
            // 
            // labelPostgreSQLUserId
            // 
            resources.ApplyResources(this.labelPostgreSQLUserId, "labelPostgreSQLUserId");
            this.labelPostgreSQLUserId.Name = "labelPostgreSQLUserId";
            // 
            // radioButtonPostgreSQL
            // 
            resources.ApplyResources(this.radioButtonPostgreSQL, "radioButtonPostgreSQL");
            this.radioButtonPostgreSQL.Name = "radioButtonPostgreSQL";
            this.radioButtonPostgreSQL.UseVisualStyleBackColor = true;
            this.radioButtonPostgreSQL.CheckedChanged += new System.EventHandler(this.RadioButtonPostgreSQL_CheckedChanged);
            // 
            // textBoxPostgreSQLUserId
            // 
            resources.ApplyResources(this.textBoxPostgreSQLUserId, "textBoxPostgreSQLUserId");
            this.textBoxPostgreSQLUserId.Name = "textBoxPostgreSQLUserId";
            // 
            // labelPostgreSQLServer
            // 
            resources.ApplyResources(this.labelPostgreSQLServer, "labelPostgreSQLServer");
            this.labelPostgreSQLServer.Name = "labelPostgreSQLServer";
            // 
            // textBoxPostgreSQLServer
            // 
            resources.ApplyResources(this.textBoxPostgreSQLServer, "textBoxPostgreSQLServer");
            this.textBoxPostgreSQLServer.Name = "textBoxPostgreSQLServer";
            // 
            // groupBoxOracle
            // 
            this.groupBoxOracle.Controls.Add(this.labelOraclePassword);
            this.groupBoxOracle.Controls.Add(this.textBoxOraclePassword);
            this.groupBoxOracle.Controls.Add(this.labelOracleUserId);
            this.groupBoxOracle.Controls.Add(this.textBoxOracleUserId);
            this.groupBoxOracle.Controls.Add(this.labelOracleDataSource);
            this.groupBoxOracle.Controls.Add(this.radioButtonOracle);
            this.groupBoxOracle.Controls.Add(this.textBoxOracleDataSource);
            resources.ApplyResources(this.groupBoxOracle, "groupBoxOracle");
            this.groupBoxOracle.Name = "groupBoxOracle";
            this.groupBoxOracle.TabStop = false;
            // 
            // labelOraclePassword
            // 
            resources.ApplyResources(this.labelOraclePassword, "labelOraclePassword");
            this.labelOraclePassword.Name = "labelOraclePassword";
            // 
            // textBoxOraclePassword
            // 
            resources.ApplyResources(this.textBoxOraclePassword, "textBoxOraclePassword");
            this.textBoxOraclePassword.Name = "textBoxOraclePassword";
            // 
            // labelOracleUserId
            // 
            resources.ApplyResources(this.labelOracleUserId, "labelOracleUserId");
            this.labelOracleUserId.Name = "labelOracleUserId";
            // 
            // textBoxOracleUserId
            // 
            resources.ApplyResources(this.textBoxOracleUserId, "textBoxOracleUserId");
            this.textBoxOracleUserId.Name = "textBoxOracleUserId";
            // 
            // labelOracleDataSource
            // 
            resources.ApplyResources(this.labelOracleDataSource, "labelOracleDataSource");
            this.labelOracleDataSource.Name = "labelOracleDataSource";
            // 
            // radioButtonOracle
            // 
            resources.ApplyResources(this.radioButtonOracle, "radioButtonOracle");
            this.radioButtonOracle.Name = "radioButtonOracle";
            this.radioButtonOracle.UseVisualStyleBackColor = true;
            this.radioButtonOracle.CheckedChanged += new System.EventHandler(this.RadioButtonOracle_CheckedChanged);
            // 
            // textBoxOracleDataSource
            // 
            resources.ApplyResources(this.textBoxOracleDataSource, "textBoxOracleDataSource");
            this.textBoxOracleDataSource.Name = "textBoxOracleDataSource";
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
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // radioButtonImport
            // 
            resources.ApplyResources(this.radioButtonImport, "radioButtonImport");
            this.radioButtonImport.Checked = true;
            this.radioButtonImport.Name = "radioButtonImport";
            this.radioButtonImport.TabStop = true;
            this.radioButtonImport.UseVisualStyleBackColor = true;
            this.radioButtonImport.CheckedChanged += new System.EventHandler(this.RadioButtonImport_CheckedChanged);
            // 
            // radioButtonExport
            // 
            resources.ApplyResources(this.radioButtonExport, "radioButtonExport");
            this.radioButtonExport.Name = "radioButtonExport";
            this.radioButtonExport.UseVisualStyleBackColor = true;
            this.radioButtonExport.CheckedChanged += new System.EventHandler(this.RadioButtonExport_CheckedChanged);
            // 
            // radioButtonMigrateFromGML
            // 
            resources.ApplyResources(this.radioButtonMigrateFromGML, "radioButtonMigrateFromGML");
            this.radioButtonMigrateFromGML.Name = "radioButtonMigrateFromGML";
            this.radioButtonMigrateFromGML.UseVisualStyleBackColor = true;
            this.radioButtonMigrateFromGML.CheckedChanged += new System.EventHandler(this.RadioButtonMigrateFromGML_CheckedChanged);
            // 
            // radioButtonMigrateToGML
            // 
            resources.ApplyResources(this.radioButtonMigrateToGML, "radioButtonMigrateToGML");
            this.radioButtonMigrateToGML.Name = "radioButtonMigrateToGML";
            this.radioButtonMigrateToGML.UseVisualStyleBackColor = true;
            this.radioButtonMigrateToGML.CheckedChanged += new System.EventHandler(this.RadioButtonMigrateToGML_CheckedChanged);
            // 
            // groupBoxMSAccess
            // 
            this.groupBoxMSAccess.Controls.Add(this.buttonFileNameMDB);
            this.groupBoxMSAccess.Controls.Add(this.textBoxFileNameMDB);
            this.groupBoxMSAccess.Controls.Add(this.radioButtonMSAccess);
            resources.ApplyResources(this.groupBoxMSAccess, "groupBoxMSAccess");
            this.groupBoxMSAccess.Name = "groupBoxMSAccess";
            this.groupBoxMSAccess.TabStop = false;
            // 
            // buttonFileNameMDB
            // 
            resources.ApplyResources(this.buttonFileNameMDB, "buttonFileNameMDB");
            this.buttonFileNameMDB.Name = "buttonFileNameMDB";
            this.buttonFileNameMDB.UseVisualStyleBackColor = true;
            this.buttonFileNameMDB.Click += new System.EventHandler(this.ButtonFileNameMDB_Click);
            // 
            // textBoxFileNameMDB
            // 
            resources.ApplyResources(this.textBoxFileNameMDB, "textBoxFileNameMDB");
            this.textBoxFileNameMDB.Name = "textBoxFileNameMDB";
            // 
            // radioButtonMSAccess
            // 
            resources.ApplyResources(this.radioButtonMSAccess, "radioButtonMSAccess");
            this.radioButtonMSAccess.Name = "radioButtonMSAccess";
            this.radioButtonMSAccess.UseVisualStyleBackColor = true;
            this.radioButtonMSAccess.CheckedChanged += new System.EventHandler(this.RadioButtonMSAccess_CheckedChanged);
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // checkBoxWyczyscDane
            // 
            resources.ApplyResources(this.checkBoxWyczyscDane, "checkBoxWyczyscDane");
            this.checkBoxWyczyscDane.Checked = true;
            this.checkBoxWyczyscDane.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWyczyscDane.Name = "checkBoxWyczyscDane";
            this.checkBoxWyczyscDane.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // checkBoxRaportujBledy
            // 
            resources.ApplyResources(this.checkBoxRaportujBledy, "checkBoxRaportujBledy");
            this.checkBoxRaportujBledy.Checked = true;
            this.checkBoxRaportujBledy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRaportujBledy.Name = "checkBoxRaportujBledy";
            this.checkBoxRaportujBledy.UseVisualStyleBackColor = true;
            this.checkBoxRaportujBledy.CheckedChanged += new System.EventHandler(this.CheckBoxRaportujBledy_CheckedChanged);
            // 
            // groupBoxSpatialite
            // 
            this.groupBoxSpatialite.Controls.Add(this.buttonFileNameSpatialite);
            this.groupBoxSpatialite.Controls.Add(this.textBoxFileNameSpatialite);
            this.groupBoxSpatialite.Controls.Add(this.radioButtonSpatialite);
            resources.ApplyResources(this.groupBoxSpatialite, "groupBoxSpatialite");
            this.groupBoxSpatialite.Name = "groupBoxSpatialite";
            this.groupBoxSpatialite.TabStop = false;
            // 
            // buttonFileNameSpatialite
            // 
            resources.ApplyResources(this.buttonFileNameSpatialite, "buttonFileNameSpatialite");
            this.buttonFileNameSpatialite.Name = "buttonFileNameSpatialite";
            this.buttonFileNameSpatialite.UseVisualStyleBackColor = true;
            this.buttonFileNameSpatialite.Click += new System.EventHandler(this.ButtonFileNameSpatialite_Click);
            // 
            // textBoxFileNameSpatialite
            // 
            resources.ApplyResources(this.textBoxFileNameSpatialite, "textBoxFileNameSpatialite");
            this.textBoxFileNameSpatialite.Name = "textBoxFileNameSpatialite";
            // 
            // radioButtonSpatialite
            // 
            resources.ApplyResources(this.radioButtonSpatialite, "radioButtonSpatialite");
            this.radioButtonSpatialite.Name = "radioButtonSpatialite";
            this.radioButtonSpatialite.UseVisualStyleBackColor = true;
            this.radioButtonSpatialite.CheckedChanged += new System.EventHandler(this.RadioButtonSpatialite_CheckedChanged);
            // 
            // groupBoxPrzetwarzanieWsadowe
            // 
            this.groupBoxPrzetwarzanieWsadowe.Controls.Add(this.batchFile);
            resources.ApplyResources(this.groupBoxPrzetwarzanieWsadowe, "groupBoxPrzetwarzanieWsadowe");
            this.groupBoxPrzetwarzanieWsadowe.Name = "groupBoxPrzetwarzanieWsadowe";
            this.groupBoxPrzetwarzanieWsadowe.TabStop = false;
            // 
            // batchFile
            // 
            this.batchFile.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.batchFile, "batchFile");
            this.batchFile.Name = "batchFile";
            // 
            // checkBoxPrzetwarzajWsadowo
            // 
            resources.ApplyResources(this.checkBoxPrzetwarzajWsadowo, "checkBoxPrzetwarzajWsadowo");
            this.checkBoxPrzetwarzajWsadowo.Name = "checkBoxPrzetwarzajWsadowo";
            this.checkBoxPrzetwarzajWsadowo.UseVisualStyleBackColor = true;
            this.checkBoxPrzetwarzajWsadowo.CheckedChanged += new System.EventHandler(this.CheckBoxPrzetwarzanieWsadowe_CheckedChanged);
            // 
            // groupBoxListaObiektow
            // 
            this.groupBoxListaObiektow.Controls.Add(this.treeViewListaObiektow);
            resources.ApplyResources(this.groupBoxListaObiektow, "groupBoxListaObiektow");
            this.groupBoxListaObiektow.Name = "groupBoxListaObiektow";
            this.groupBoxListaObiektow.TabStop = false;
            // 
            // groupBoxOpcje
            // 
            this.groupBoxOpcje.Controls.Add(this.checkBoxPrzenumerujGmlId);
            this.groupBoxOpcje.Controls.Add(this.radioButtonImport);
            this.groupBoxOpcje.Controls.Add(this.radioButtonExport);
            this.groupBoxOpcje.Controls.Add(this.radioButtonMigrateFromGML);
            this.groupBoxOpcje.Controls.Add(this.radioButtonMigrateToGML);
            this.groupBoxOpcje.Controls.Add(this.checkBoxWyczyscDane);
            this.groupBoxOpcje.Controls.Add(this.checkBoxRaportujBledy);
            resources.ApplyResources(this.groupBoxOpcje, "groupBoxOpcje");
            this.groupBoxOpcje.Name = "groupBoxOpcje";
            this.groupBoxOpcje.TabStop = false;
            // 
            // checkBoxPrzenumerujGmlId
            // 
            resources.ApplyResources(this.checkBoxPrzenumerujGmlId, "checkBoxPrzenumerujGmlId");
            this.checkBoxPrzenumerujGmlId.Name = "checkBoxPrzenumerujGmlId";
            this.checkBoxPrzenumerujGmlId.UseVisualStyleBackColor = true;
            // 
            // groupBoxListaObrebow
            // 
            this.groupBoxListaObrebow.Controls.Add(this.checkBoxPlikiObrebowe);
            this.groupBoxListaObrebow.Controls.Add(this.buttonWczytajObreby);
            this.groupBoxListaObrebow.Controls.Add(this.treeViewListaObrebow);
            resources.ApplyResources(this.groupBoxListaObrebow, "groupBoxListaObrebow");
            this.groupBoxListaObrebow.Name = "groupBoxListaObrebow";
            this.groupBoxListaObrebow.TabStop = false;
            // 
            // checkBoxPlikiObrebowe
            // 
            resources.ApplyResources(this.checkBoxPlikiObrebowe, "checkBoxPlikiObrebowe");
            this.checkBoxPlikiObrebowe.Name = "checkBoxPlikiObrebowe";
            this.checkBoxPlikiObrebowe.UseVisualStyleBackColor = true;
            this.checkBoxPlikiObrebowe.CheckedChanged += new System.EventHandler(this.CheckBoxPlikiObrebowe_CheckedChanged);
            // 
            // buttonWczytajObreby
            // 
            resources.ApplyResources(this.buttonWczytajObreby, "buttonWczytajObreby");
            this.buttonWczytajObreby.Name = "buttonWczytajObreby";
            this.buttonWczytajObreby.UseVisualStyleBackColor = true;
            this.buttonWczytajObreby.Click += new System.EventHandler(this.ButtonWczytajObreby_Click);
            // 
            // treeViewListaObrebow
            // 
            resources.ApplyResources(this.treeViewListaObrebow, "treeViewListaObrebow");
            this.treeViewListaObrebow.CheckBoxes = true;
            this.treeViewListaObrebow.Name = "treeViewListaObrebow";
            this.treeViewListaObrebow.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewListaObrebow_AfterCheck);
            // 
            // FormMigrateData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBoxListaObrebow);
            this.Controls.Add(this.groupBoxOpcje);
            this.Controls.Add(this.checkBoxPrzetwarzajWsadowo);
            this.Controls.Add(this.groupBoxListaObiektow);
            this.Controls.Add(this.groupBoxPrzetwarzanieWsadowe);
            this.Controls.Add(this.groupBoxSpatialite);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.groupBoxMSAccess);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxOracle);
            this.Controls.Add(this.groupBoxPostgreSQL);
            this.Controls.Add(this.groupBoxGML);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMigrateData";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMigrateData_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMigrateData_FormClosed);
            this.groupBoxGML.ResumeLayout(false);
            this.groupBoxGML.PerformLayout();
            this.groupBoxPostgreSQL.ResumeLayout(false);
            this.groupBoxPostgreSQL.PerformLayout();
            this.groupBoxOracle.ResumeLayout(false);
            this.groupBoxOracle.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxMSAccess.ResumeLayout(false);
            this.groupBoxMSAccess.PerformLayout();
            this.groupBoxSpatialite.ResumeLayout(false);
            this.groupBoxSpatialite.PerformLayout();
            this.groupBoxPrzetwarzanieWsadowe.ResumeLayout(false);
            this.groupBoxListaObiektow.ResumeLayout(false);
            this.groupBoxOpcje.ResumeLayout(false);
            this.groupBoxOpcje.PerformLayout();
            this.groupBoxListaObrebow.ResumeLayout(false);
            this.groupBoxListaObrebow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonGML;
        private System.Windows.Forms.GroupBox groupBoxGML;
        private System.Windows.Forms.Button buttonFileNameGML;
        private System.Windows.Forms.TextBox textBoxFileNameGML;
        private System.Windows.Forms.TreeView treeViewListaObiektow;
        private System.Windows.Forms.GroupBox groupBoxPostgreSQL;
        private System.Windows.Forms.Label labelPostgreSQLServer;
        private System.Windows.Forms.TextBox textBoxPostgreSQLServer;
        private System.Windows.Forms.RadioButton radioButtonPostgreSQL;
        private System.Windows.Forms.Label labelPostgreSQLUserId;
        private System.Windows.Forms.TextBox textBoxPostgreSQLUserId;
        private System.Windows.Forms.Label labelPostgreSQLPassword;
        private System.Windows.Forms.TextBox textBoxPostgreSQLPassword;
        private System.Windows.Forms.GroupBox groupBoxOracle;
        private System.Windows.Forms.Label labelOraclePassword;
        private System.Windows.Forms.TextBox textBoxOraclePassword;
        private System.Windows.Forms.Label labelOracleUserId;
        private System.Windows.Forms.TextBox textBoxOracleUserId;
        private System.Windows.Forms.Label labelOracleDataSource;
        private System.Windows.Forms.TextBox textBoxOracleDataSource;
        private System.Windows.Forms.RadioButton radioButtonOracle;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripProgressBar toolStripStatusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.RadioButton radioButtonImport;
        private System.Windows.Forms.RadioButton radioButtonMigrateToGML;
        private System.Windows.Forms.RadioButton radioButtonMigrateFromGML;
        private System.Windows.Forms.RadioButton radioButtonExport;
        private System.Windows.Forms.GroupBox groupBoxMSAccess;
        private System.Windows.Forms.Button buttonFileNameMDB;
        private System.Windows.Forms.TextBox textBoxFileNameMDB;
        private System.Windows.Forms.RadioButton radioButtonMSAccess;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.CheckBox checkBoxWyczyscDane;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label labelPostgreSQLDatabase;
        private System.Windows.Forms.TextBox textBoxPostgreSQLDatabase;
        private System.Windows.Forms.Label labelPostgreSQLSchema;
        private System.Windows.Forms.TextBox textBoxPostgreSQLSchema;
        private System.Windows.Forms.CheckBox checkBoxRaportujBledy;
        private System.Windows.Forms.GroupBox groupBoxSpatialite;
        private System.Windows.Forms.Button buttonFileNameSpatialite;
        private System.Windows.Forms.TextBox textBoxFileNameSpatialite;
        private System.Windows.Forms.RadioButton radioButtonSpatialite;
        private System.Windows.Forms.GroupBox groupBoxPrzetwarzanieWsadowe;
        private System.Windows.Forms.GroupBox groupBoxListaObiektow;
        private System.Windows.Forms.CheckBox checkBoxPrzetwarzajWsadowo;
        private System.Windows.Forms.GroupBox groupBoxOpcje;
        private System.Windows.Forms.GroupBox groupBoxListaObrebow;
        private System.Windows.Forms.Button buttonWczytajObreby;
        private System.Windows.Forms.TreeView treeViewListaObrebow;
        private System.Windows.Forms.CheckBox checkBoxPlikiObrebowe;
        private ExControls.BatchFile batchFile;
        private CheckBox checkBoxPrzenumerujGmlId;
    }
}
