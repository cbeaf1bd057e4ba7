namespace GMLRejestrGruntow
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ExControls;

    partial class FormRejestrGruntow
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRejestrGruntow));
            this.comboBoxJednostkiRejestroweGruntowe = new System.Windows.Forms.ComboBox();
            this.tabControlPrzedmioty = new System.Windows.Forms.TabControl();
            this.tabPageDzialki = new System.Windows.Forms.TabPage();
            this.exDataGridViewDzialki = new ExControls.ExDataGridView();
            this.tabPageBudynki = new System.Windows.Forms.TabPage();
            this.exDataGridViewBudynki = new ExControls.ExDataGridView();
            this.tabPageLokale = new System.Windows.Forms.TabPage();
            this.exDataGridViewLokale = new ExControls.ExDataGridView();
            this.comboBoxJednostkiEwidencyjne = new System.Windows.Forms.ComboBox();
            this.labelJE = new System.Windows.Forms.Label();
            this.labelOBR = new System.Windows.Forms.Label();
            this.comboBoxObrebyEwidencyjne = new System.Windows.Forms.ComboBox();
            this.labelJRG = new System.Windows.Forms.Label();
            this.labelKw = new System.Windows.Forms.Label();
            this.textBoxKw = new System.Windows.Forms.TextBox();
            this.textBoxGsp = new System.Windows.Forms.TextBox();
            this.labelGsp = new System.Windows.Forms.Label();
            this.tabControlPodmioty = new System.Windows.Forms.TabControl();
            this.tabPageUdzialyDoGruntu = new System.Windows.Forms.TabPage();
            this.exDataGridViewUdzialyDoGruntu = new ExControls.ExDataGridView();
            this.tabPageUdzialyDoBudynku = new System.Windows.Forms.TabPage();
            this.exDataGridViewUdzialyDoBudynku = new ExControls.ExDataGridView();
            this.tabPageUdzialyDoLokalu = new System.Windows.Forms.TabPage();
            this.exDataGridViewUdzialyDoLokalu = new ExControls.ExDataGridView();
            this.labelSumaUdzialowWl = new System.Windows.Forms.Label();
            this.textBoxSumaUdzialowWl = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOtworz = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonEksportDanych = new System.Windows.Forms.ToolStripDropDownButton();
            this.MicrosoftExcelButtonToolStripMenuItem = new ToolStripMenuItem();
            this.plikCSVButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonWyrys = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPunktyGraniczne = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonKartoteka = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStatystyka = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.protokolUstalenToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.protokolUstalenA3ToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.skorowidzProtokolowToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.skorowidzDzialekToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieBIPToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.listaObecnosciToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.paryToolStripMenuItemDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ksiazkaNadawczaToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszNadawczyToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.zwrotkaToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.adresyZbiorczoToolStripMenuItemDropDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonWypisy = new System.Windows.Forms.ToolStripDropDownButton();
            this.wypisZJRButtonToolStripMenuItem = new ToolStripMenuItem();
            this.porownanieKlasouzytkowButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniePunktówGranicznychToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonZestawienia = new System.Windows.Forms.ToolStripDropDownButton();
            this.zestawienieJRButtonToolStripMenuItem = new ToolStripMenuItem();
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniePunktówGranicznychToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszBudynkowyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInstrukcjaObslugi = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otworzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksportujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microsoftExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plikCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oknoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyrysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.punktyGraniczneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kartotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nArzędziaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raportyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statystykaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ustaleniaGranicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protokolUstalenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protokołUstalenA3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skorowidzProtokolowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skorowidzDzialekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieBIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaObecnosciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ksiazkaNadawczaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszNadawczyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zwrotkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adresyZbiorczoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wypisyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wypisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porownanieKlasouytkowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniePunktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszBudynkowyDlaJRBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wypisZWszystkichJRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKlasoużytkówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKlasoużytkówCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawieniePunktówGranicznychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arkuszBudynkowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instrukcjaObslugiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxJednostkiRejestroweLokalowe = new System.Windows.Forms.ComboBox();
            this.comboBoxJednostkiRejestroweBudynkowe = new System.Windows.Forms.ComboBox();
            this.labelJRB = new System.Windows.Forms.Label();
            this.labelJRL = new System.Windows.Forms.Label();
            this.tabControlPrzedmioty.SuspendLayout();
            this.tabPageDzialki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewDzialki)).BeginInit();
            this.tabPageBudynki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewBudynki)).BeginInit();
            this.tabPageLokale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewLokale)).BeginInit();
            this.tabControlPodmioty.SuspendLayout();
            this.tabPageUdzialyDoGruntu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoGruntu)).BeginInit();
            this.tabPageUdzialyDoBudynku.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoBudynku)).BeginInit();
            this.tabPageUdzialyDoLokalu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoLokalu)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxJednostkiRejestroweGruntowe
            // 
            this.comboBoxJednostkiRejestroweGruntowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxJednostkiRejestroweGruntowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxJednostkiRejestroweGruntowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxJednostkiRejestroweGruntowe.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxJednostkiRejestroweGruntowe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJednostkiRejestroweGruntowe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxJednostkiRejestroweGruntowe.FormattingEnabled = true;
            this.comboBoxJednostkiRejestroweGruntowe.Location = new System.Drawing.Point(825, 154);
            this.comboBoxJednostkiRejestroweGruntowe.Name = "comboBoxJednostkiRejestroweGruntowe";
            this.comboBoxJednostkiRejestroweGruntowe.Size = new System.Drawing.Size(56, 21);
            this.comboBoxJednostkiRejestroweGruntowe.TabIndex = 0;
            this.comboBoxJednostkiRejestroweGruntowe.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxJednostkiRejestroweGruntowe_SelectionChangeCommitted);
            // 
            // tabControlPrzedmioty
            // 
            this.tabControlPrzedmioty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPrzedmioty.Controls.Add(this.tabPageDzialki);
            this.tabControlPrzedmioty.Controls.Add(this.tabPageBudynki);
            this.tabControlPrzedmioty.Controls.Add(this.tabPageLokale);
            this.tabControlPrzedmioty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControlPrzedmioty.Location = new System.Drawing.Point(-3, 258);
            this.tabControlPrzedmioty.Name = "tabControlPrzedmioty";
            this.tabControlPrzedmioty.SelectedIndex = 0;
            this.tabControlPrzedmioty.Size = new System.Drawing.Size(1032, 294);
            this.tabControlPrzedmioty.TabIndex = 3;
            this.tabControlPrzedmioty.SelectedIndexChanged += new System.EventHandler(this.TabControlPrzedmioty_SelectedIndexChanged);
            // 
            // tabPageDzialki
            // 
            this.tabPageDzialki.Controls.Add(this.exDataGridViewDzialki);
            this.tabPageDzialki.Location = new System.Drawing.Point(4, 22);
            this.tabPageDzialki.Name = "tabPageDzialki";
            this.tabPageDzialki.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDzialki.Size = new System.Drawing.Size(1024, 268);
            this.tabPageDzialki.TabIndex = 0;
            this.tabPageDzialki.Text = "Działki";
            this.tabPageDzialki.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewDzialki
            // 
            this.exDataGridViewDzialki.AllowUserToAddRows = false;
            this.exDataGridViewDzialki.AllowUserToDeleteRows = false;
            this.exDataGridViewDzialki.AllowUserToOrderColumns = true;
            this.exDataGridViewDzialki.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewDzialki.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exDataGridViewDzialki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewDzialki.DefaultCellStyle = dataGridViewCellStyle2;
            this.exDataGridViewDzialki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewDzialki.Location = new System.Drawing.Point(3, 3);
            this.exDataGridViewDzialki.Name = "exDataGridViewDzialki";
            this.exDataGridViewDzialki.ReadOnly = true;
            this.exDataGridViewDzialki.RowHeadersWidth = 51;
            this.exDataGridViewDzialki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewDzialki.Size = new System.Drawing.Size(1018, 262);
            this.exDataGridViewDzialki.TabIndex = 0;
            this.exDataGridViewDzialki.Title = null;
            this.exDataGridViewDzialki.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewDzialki_RowPrePaint);
            this.exDataGridViewDzialki.SelectionChanged += new System.EventHandler(this.ExDataGridViewDzialki_SelectionChanged);
            // 
            // tabPageBudynki
            // 
            this.tabPageBudynki.Controls.Add(this.exDataGridViewBudynki);
            this.tabPageBudynki.Location = new System.Drawing.Point(4, 22);
            this.tabPageBudynki.Name = "tabPageBudynki";
            this.tabPageBudynki.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBudynki.Size = new System.Drawing.Size(1024, 268);
            this.tabPageBudynki.TabIndex = 1;
            this.tabPageBudynki.Text = "Budynki";
            this.tabPageBudynki.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewBudynki
            // 
            this.exDataGridViewBudynki.AllowUserToAddRows = false;
            this.exDataGridViewBudynki.AllowUserToDeleteRows = false;
            this.exDataGridViewBudynki.AllowUserToOrderColumns = true;
            this.exDataGridViewBudynki.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewBudynki.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exDataGridViewBudynki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewBudynki.DefaultCellStyle = dataGridViewCellStyle4;
            this.exDataGridViewBudynki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewBudynki.Location = new System.Drawing.Point(3, 3);
            this.exDataGridViewBudynki.Name = "exDataGridViewBudynki";
            this.exDataGridViewBudynki.ReadOnly = true;
            this.exDataGridViewBudynki.RowHeadersWidth = 51;
            this.exDataGridViewBudynki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewBudynki.Size = new System.Drawing.Size(1018, 262);
            this.exDataGridViewBudynki.TabIndex = 0;
            this.exDataGridViewBudynki.Title = null;
            this.exDataGridViewBudynki.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewBudynki_RowPrePaint);
            this.exDataGridViewBudynki.SelectionChanged += new System.EventHandler(this.ExDataGridViewBudynki_SelectionChanged);
            // 
            // tabPageLokale
            // 
            this.tabPageLokale.Controls.Add(this.exDataGridViewLokale);
            this.tabPageLokale.Location = new System.Drawing.Point(4, 22);
            this.tabPageLokale.Name = "tabPageLokale";
            this.tabPageLokale.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLokale.Size = new System.Drawing.Size(1024, 268);
            this.tabPageLokale.TabIndex = 2;
            this.tabPageLokale.Text = "Lokale";
            this.tabPageLokale.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewLokale
            // 
            this.exDataGridViewLokale.AllowUserToAddRows = false;
            this.exDataGridViewLokale.AllowUserToDeleteRows = false;
            this.exDataGridViewLokale.AllowUserToOrderColumns = true;
            this.exDataGridViewLokale.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewLokale.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.exDataGridViewLokale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewLokale.DefaultCellStyle = dataGridViewCellStyle6;
            this.exDataGridViewLokale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewLokale.Location = new System.Drawing.Point(3, 3);
            this.exDataGridViewLokale.Name = "exDataGridViewLokale";
            this.exDataGridViewLokale.ReadOnly = true;
            this.exDataGridViewLokale.RowHeadersWidth = 51;
            this.exDataGridViewLokale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewLokale.Size = new System.Drawing.Size(1018, 262);
            this.exDataGridViewLokale.TabIndex = 1;
            this.exDataGridViewLokale.Title = null;
            this.exDataGridViewLokale.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewLokale_RowPrePaint);
            this.exDataGridViewLokale.SelectionChanged += new System.EventHandler(this.ExDataGridViewLokale_SelectionChanged);
            // 
            // comboBoxJednostkiEwidencyjne
            // 
            this.comboBoxJednostkiEwidencyjne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxJednostkiEwidencyjne.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxJednostkiEwidencyjne.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxJednostkiEwidencyjne.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxJednostkiEwidencyjne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJednostkiEwidencyjne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxJednostkiEwidencyjne.FormattingEnabled = true;
            this.comboBoxJednostkiEwidencyjne.Location = new System.Drawing.Point(825, 74);
            this.comboBoxJednostkiEwidencyjne.Name = "comboBoxJednostkiEwidencyjne";
            this.comboBoxJednostkiEwidencyjne.Size = new System.Drawing.Size(182, 21);
            this.comboBoxJednostkiEwidencyjne.TabIndex = 4;
            this.comboBoxJednostkiEwidencyjne.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxJednostkiEwidencyjne_SelectionChangeCommitted);
            // 
            // labelJE
            // 
            this.labelJE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelJE.AutoSize = true;
            this.labelJE.BackColor = System.Drawing.Color.Transparent;
            this.labelJE.Location = new System.Drawing.Point(847, 58);
            this.labelJE.Name = "labelJE";
            this.labelJE.Size = new System.Drawing.Size(121, 13);
            this.labelJE.TabIndex = 5;
            this.labelJE.Text = "Jednostka ewidencyjna:";
            // 
            // labelOBR
            // 
            this.labelOBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOBR.AutoSize = true;
            this.labelOBR.BackColor = System.Drawing.Color.Transparent;
            this.labelOBR.Location = new System.Drawing.Point(868, 98);
            this.labelOBR.Name = "labelOBR";
            this.labelOBR.Size = new System.Drawing.Size(100, 13);
            this.labelOBR.TabIndex = 6;
            this.labelOBR.Text = "Obręb ewidencyjny:";
            // 
            // comboBoxObrebyEwidencyjne
            // 
            this.comboBoxObrebyEwidencyjne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxObrebyEwidencyjne.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxObrebyEwidencyjne.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxObrebyEwidencyjne.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxObrebyEwidencyjne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObrebyEwidencyjne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxObrebyEwidencyjne.FormattingEnabled = true;
            this.comboBoxObrebyEwidencyjne.Location = new System.Drawing.Point(825, 114);
            this.comboBoxObrebyEwidencyjne.Name = "comboBoxObrebyEwidencyjne";
            this.comboBoxObrebyEwidencyjne.Size = new System.Drawing.Size(182, 21);
            this.comboBoxObrebyEwidencyjne.TabIndex = 7;
            this.comboBoxObrebyEwidencyjne.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxObrebyEwidencyjne_SelectionChangeCommitted);
            // 
            // labelJRG
            // 
            this.labelJRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelJRG.AutoSize = true;
            this.labelJRG.BackColor = System.Drawing.Color.Transparent;
            this.labelJRG.Location = new System.Drawing.Point(838, 138);
            this.labelJRG.Name = "labelJRG";
            this.labelJRG.Size = new System.Drawing.Size(31, 13);
            this.labelJRG.TabIndex = 8;
            this.labelJRG.Text = "JRG:";
            // 
            // labelKw
            // 
            this.labelKw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKw.AutoSize = true;
            this.labelKw.BackColor = System.Drawing.Color.Transparent;
            this.labelKw.Location = new System.Drawing.Point(868, 178);
            this.labelKw.Name = "labelKw";
            this.labelKw.Size = new System.Drawing.Size(91, 13);
            this.labelKw.TabIndex = 9;
            this.labelKw.Text = "Księga wieczysta:";
            // 
            // textBoxKw
            // 
            this.textBoxKw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKw.Location = new System.Drawing.Point(825, 194);
            this.textBoxKw.Name = "textBoxKw";
            this.textBoxKw.ReadOnly = true;
            this.textBoxKw.Size = new System.Drawing.Size(182, 20);
            this.textBoxKw.TabIndex = 1;
            // 
            // textBoxGsp
            // 
            this.textBoxGsp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGsp.Location = new System.Drawing.Point(825, 233);
            this.textBoxGsp.Name = "textBoxGsp";
            this.textBoxGsp.ReadOnly = true;
            this.textBoxGsp.Size = new System.Drawing.Size(182, 20);
            this.textBoxGsp.TabIndex = 10;
            // 
            // labelGsp
            // 
            this.labelGsp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGsp.AutoSize = true;
            this.labelGsp.BackColor = System.Drawing.Color.Transparent;
            this.labelGsp.Location = new System.Drawing.Point(822, 217);
            this.labelGsp.Name = "labelGsp";
            this.labelGsp.Size = new System.Drawing.Size(190, 13);
            this.labelGsp.TabIndex = 11;
            this.labelGsp.Text = "Wyróżnienie gosp. rolnych lub leśnych:";
            // 
            // tabControlPodmioty
            // 
            this.tabControlPodmioty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPodmioty.Controls.Add(this.tabPageUdzialyDoGruntu);
            this.tabControlPodmioty.Controls.Add(this.tabPageUdzialyDoBudynku);
            this.tabControlPodmioty.Controls.Add(this.tabPageUdzialyDoLokalu);
            this.tabControlPodmioty.Location = new System.Drawing.Point(-3, 52);
            this.tabControlPodmioty.Name = "tabControlPodmioty";
            this.tabControlPodmioty.SelectedIndex = 0;
            this.tabControlPodmioty.Size = new System.Drawing.Size(822, 204);
            this.tabControlPodmioty.TabIndex = 12;
            this.tabControlPodmioty.SelectedIndexChanged += new System.EventHandler(this.TabControlPodmioty_SelectedIndexChanged);
            // 
            // tabPageUdzialyDoGruntu
            // 
            this.tabPageUdzialyDoGruntu.Controls.Add(this.exDataGridViewUdzialyDoGruntu);
            this.tabPageUdzialyDoGruntu.Location = new System.Drawing.Point(4, 22);
            this.tabPageUdzialyDoGruntu.Name = "tabPageUdzialyDoGruntu";
            this.tabPageUdzialyDoGruntu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUdzialyDoGruntu.Size = new System.Drawing.Size(814, 178);
            this.tabPageUdzialyDoGruntu.TabIndex = 0;
            this.tabPageUdzialyDoGruntu.Text = "Udziały do gruntu";
            this.tabPageUdzialyDoGruntu.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewUdzialyDoGruntu
            // 
            this.exDataGridViewUdzialyDoGruntu.AllowUserToAddRows = false;
            this.exDataGridViewUdzialyDoGruntu.AllowUserToDeleteRows = false;
            this.exDataGridViewUdzialyDoGruntu.AllowUserToOrderColumns = true;
            this.exDataGridViewUdzialyDoGruntu.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoGruntu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.exDataGridViewUdzialyDoGruntu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewUdzialyDoGruntu.DefaultCellStyle = dataGridViewCellStyle8;
            this.exDataGridViewUdzialyDoGruntu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewUdzialyDoGruntu.Location = new System.Drawing.Point(3, 3);
            this.exDataGridViewUdzialyDoGruntu.Name = "exDataGridViewUdzialyDoGruntu";
            this.exDataGridViewUdzialyDoGruntu.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoGruntu.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.exDataGridViewUdzialyDoGruntu.RowHeadersWidth = 51;
            this.exDataGridViewUdzialyDoGruntu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewUdzialyDoGruntu.Size = new System.Drawing.Size(808, 172);
            this.exDataGridViewUdzialyDoGruntu.TabIndex = 2;
            this.exDataGridViewUdzialyDoGruntu.Title = null;
            this.exDataGridViewUdzialyDoGruntu.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewUdzialyDoGruntu_RowPrePaint);
            this.exDataGridViewUdzialyDoGruntu.SelectionChanged += new System.EventHandler(this.exDataGridViewUdzialyDoGruntu_SelectionChanged);
            // 
            // tabPageUdzialyDoBudynku
            // 
            this.tabPageUdzialyDoBudynku.Controls.Add(this.exDataGridViewUdzialyDoBudynku);
            this.tabPageUdzialyDoBudynku.Location = new System.Drawing.Point(4, 22);
            this.tabPageUdzialyDoBudynku.Name = "tabPageUdzialyDoBudynku";
            this.tabPageUdzialyDoBudynku.Size = new System.Drawing.Size(814, 178);
            this.tabPageUdzialyDoBudynku.TabIndex = 2;
            this.tabPageUdzialyDoBudynku.Text = "Udziały do budynku";
            this.tabPageUdzialyDoBudynku.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewUdzialyDoBudynku
            // 
            this.exDataGridViewUdzialyDoBudynku.AllowUserToAddRows = false;
            this.exDataGridViewUdzialyDoBudynku.AllowUserToDeleteRows = false;
            this.exDataGridViewUdzialyDoBudynku.AllowUserToOrderColumns = true;
            this.exDataGridViewUdzialyDoBudynku.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoBudynku.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.exDataGridViewUdzialyDoBudynku.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewUdzialyDoBudynku.DefaultCellStyle = dataGridViewCellStyle11;
            this.exDataGridViewUdzialyDoBudynku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewUdzialyDoBudynku.Location = new System.Drawing.Point(0, 0);
            this.exDataGridViewUdzialyDoBudynku.Name = "exDataGridViewUdzialyDoBudynku";
            this.exDataGridViewUdzialyDoBudynku.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoBudynku.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.exDataGridViewUdzialyDoBudynku.RowHeadersWidth = 51;
            this.exDataGridViewUdzialyDoBudynku.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewUdzialyDoBudynku.Size = new System.Drawing.Size(814, 178);
            this.exDataGridViewUdzialyDoBudynku.TabIndex = 4;
            this.exDataGridViewUdzialyDoBudynku.Title = null;
            this.exDataGridViewUdzialyDoBudynku.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewUdzialyDoBudynku_RowPrePaint);
            this.exDataGridViewUdzialyDoBudynku.SelectionChanged += new System.EventHandler(this.exDataGridViewUdzialyDoBudynku_SelectionChanged);
            // 
            // tabPageUdzialyDoLokalu
            // 
            this.tabPageUdzialyDoLokalu.Controls.Add(this.exDataGridViewUdzialyDoLokalu);
            this.tabPageUdzialyDoLokalu.Location = new System.Drawing.Point(4, 22);
            this.tabPageUdzialyDoLokalu.Name = "tabPageUdzialyDoLokalu";
            this.tabPageUdzialyDoLokalu.Size = new System.Drawing.Size(814, 178);
            this.tabPageUdzialyDoLokalu.TabIndex = 1;
            this.tabPageUdzialyDoLokalu.Text = "Udziały do lokalu";
            this.tabPageUdzialyDoLokalu.UseVisualStyleBackColor = true;
            // 
            // exDataGridViewUdzialyDoLokalu
            // 
            this.exDataGridViewUdzialyDoLokalu.AllowUserToAddRows = false;
            this.exDataGridViewUdzialyDoLokalu.AllowUserToDeleteRows = false;
            this.exDataGridViewUdzialyDoLokalu.AllowUserToOrderColumns = true;
            this.exDataGridViewUdzialyDoLokalu.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoLokalu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.exDataGridViewUdzialyDoLokalu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exDataGridViewUdzialyDoLokalu.DefaultCellStyle = dataGridViewCellStyle14;
            this.exDataGridViewUdzialyDoLokalu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridViewUdzialyDoLokalu.Location = new System.Drawing.Point(0, 0);
            this.exDataGridViewUdzialyDoLokalu.Name = "exDataGridViewUdzialyDoLokalu";
            this.exDataGridViewUdzialyDoLokalu.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewUdzialyDoLokalu.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.exDataGridViewUdzialyDoLokalu.RowHeadersWidth = 51;
            this.exDataGridViewUdzialyDoLokalu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridViewUdzialyDoLokalu.Size = new System.Drawing.Size(814, 178);
            this.exDataGridViewUdzialyDoLokalu.TabIndex = 3;
            this.exDataGridViewUdzialyDoLokalu.Title = null;
            this.exDataGridViewUdzialyDoLokalu.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ExDataGridViewUdzialyDoLokalu_RowPrePaint);
            this.exDataGridViewUdzialyDoLokalu.SelectionChanged += new System.EventHandler(this.exDataGridViewUdzialyDoLokalu_SelectionChanged);
            // 
            // labelSumaUdzialowWl
            // 
            this.labelSumaUdzialowWl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSumaUdzialowWl.AutoSize = true;
            this.labelSumaUdzialowWl.BackColor = System.Drawing.Color.Transparent;
            this.labelSumaUdzialowWl.Location = new System.Drawing.Point(474, 56);
            this.labelSumaUdzialowWl.Name = "labelSumaUdzialowWl";
            this.labelSumaUdzialowWl.Size = new System.Drawing.Size(134, 13);
            this.labelSumaUdzialowWl.TabIndex = 14;
            this.labelSumaUdzialowWl.Text = "Suma udziałów własności:";
            this.labelSumaUdzialowWl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSumaUdzialowWl
            // 
            this.textBoxSumaUdzialowWl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSumaUdzialowWl.Enabled = false;
            this.textBoxSumaUdzialowWl.Location = new System.Drawing.Point(610, 53);
            this.textBoxSumaUdzialowWl.Name = "textBoxSumaUdzialowWl";
            this.textBoxSumaUdzialowWl.Size = new System.Drawing.Size(207, 20);
            this.textBoxSumaUdzialowWl.TabIndex = 13;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOtworz,
            this.toolStripDropDownButtonEksportDanych,
            this.toolStripSeparator1,
            this.toolStripButtonWyrys,
            this.ToolStripButtonPunktyGraniczne,
            this.toolStripButtonKartoteka,
            this.toolStripSeparator3,
            this.toolStripButtonStatystyka,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButtonWypisy,
            this.toolStripDropDownButtonZestawienia,
            this.toolStripSeparator2,
            this.toolStripButtonFind,
            this.toolStripSeparator4,
            this.toolStripButtonInfo,
            this.toolStripButtonInstrukcjaObslugi});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(1029, 25);
            this.toolStrip.TabIndex = 15;
            this.toolStrip.Text = "Narzędzia";
            // 
            // toolStripButtonOtworz
            // 
            this.toolStripButtonOtworz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOtworz.Image = global::GMLRejestrGruntow.Properties.Resources.open;
            this.toolStripButtonOtworz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOtworz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOtworz.Name = "toolStripButtonOtworz";
            this.toolStripButtonOtworz.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOtworz.Text = "Otwórz";
            this.toolStripButtonOtworz.ToolTipText = "Otwórz plik GML";
            this.toolStripButtonOtworz.Click += new System.EventHandler(this.ToolStripButtonOtworz_Click);
            // 
            // toolStripDropDownButtonEksportDanych
            // 
            this.toolStripDropDownButtonEksportDanych.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonEksportDanych.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MicrosoftExcelButtonToolStripMenuItem,
            this.plikCSVButtonToolStripMenuItem});
            this.toolStripDropDownButtonEksportDanych.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.toolStripDropDownButtonEksportDanych.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButtonEksportDanych.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonEksportDanych.Name = "toolStripDropDownButtonEksportDanych";
            this.toolStripDropDownButtonEksportDanych.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButtonEksportDanych.Text = "Eksport danych";
            // 
            // MicrosoftExcelButtonToolStripMenuItem
            // 
            this.MicrosoftExcelButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.MicrosoftExcelButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MicrosoftExcelButtonToolStripMenuItem.Name = "MicrosoftExcelButtonToolStripMenuItem";
            this.MicrosoftExcelButtonToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.MicrosoftExcelButtonToolStripMenuItem.Text = "Microsoft Excel...";
            this.MicrosoftExcelButtonToolStripMenuItem.Click += new System.EventHandler(this.MicrosoftExcelButtonToolStripMenuItem_Click);
            // 
            // plikCSVButtonToolStripMenuItem
            // 
            this.plikCSVButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.plikCSVButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.plikCSVButtonToolStripMenuItem.Name = "plikCSVButtonToolStripMenuItem";
            this.plikCSVButtonToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.plikCSVButtonToolStripMenuItem.Text = "Plik CSV...";
            this.plikCSVButtonToolStripMenuItem.Click += new System.EventHandler(this.plikCSVButtonToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonWyrys
            // 
            this.toolStripButtonWyrys.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWyrys.Image = global::GMLRejestrGruntow.Properties.Resources.map;
            this.toolStripButtonWyrys.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonWyrys.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWyrys.Name = "toolStripButtonWyrys";
            this.toolStripButtonWyrys.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonWyrys.Text = "Podgląd mapy";
            this.toolStripButtonWyrys.Click += new System.EventHandler(this.ToolStripButtonWyrys_Click);
            // 
            // ToolStripButtonPunktyGraniczne
            // 
            this.ToolStripButtonPunktyGraniczne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPunktyGraniczne.Image = global::GMLRejestrGruntow.Properties.Resources.points;
            this.ToolStripButtonPunktyGraniczne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPunktyGraniczne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPunktyGraniczne.Name = "ToolStripButtonPunktyGraniczne";
            this.ToolStripButtonPunktyGraniczne.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonPunktyGraniczne.Text = "Punkty graniczne";
            this.ToolStripButtonPunktyGraniczne.ToolTipText = "Podgląd punktów granicznych działki";
            this.ToolStripButtonPunktyGraniczne.Click += new System.EventHandler(this.ToolStripButtonPunktyGraniczne_Click);
            //
            // toolStripButtonKartoteka
            // 
            this.toolStripButtonKartoteka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonKartoteka.Image = global::GMLRejestrGruntow.Properties.Resources.registry;
            this.toolStripButtonKartoteka.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonKartoteka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonKartoteka.Name = "toolStripButtonKartoteka";
            this.toolStripButtonKartoteka.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonKartoteka.Text = "Kartoteka";
            this.toolStripButtonKartoteka.Click += new System.EventHandler(this.toolStripButtonKartoteka_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonStatystyka
            // 
            this.toolStripButtonStatystyka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStatystyka.Image = global::GMLRejestrGruntow.Properties.Resources.statistics;
            this.toolStripButtonStatystyka.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStatystyka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatystyka.Name = "toolStripButtonStatystyka";
            this.toolStripButtonStatystyka.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStatystyka.Text = "Statystyka";
            this.toolStripButtonStatystyka.Click += new System.EventHandler(this.ToolStripButtonStatystyka_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.protokolUstalenToolStripMenuItemDropDownButton,
            this.protokolUstalenA3ToolStripMenuItemDropDownButton,
            this.skorowidzProtokolowToolStripMenuItemDropDown,
            this.skorowidzDzialekToolStripMenuItemDropDown,
            this.zawiadomienieToolStripMenuItemDropDownButton,
            this.zawiadomienieBIPToolStripMenuItemDropDownButton,
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown,
            this.listaObecnosciToolStripMenuItemDropDownButton,
            this.paryToolStripMenuItemDropDownButton,
            this.ksiazkaNadawczaToolStripMenuItemDropDown,
            this.arkuszNadawczyToolStripMenuItemDropDown,
            this.zwrotkaToolStripMenuItemDropDown,
            this.adresyZbiorczoToolStripMenuItemDropDown});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "Ustalenia granic";
            // 
            // protokolUstalenToolStripMenuItemDropDownButton
            // 
            this.protokolUstalenToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("protokolUstalenToolStripMenuItemDropDownButton.Image")));
            this.protokolUstalenToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.protokolUstalenToolStripMenuItemDropDownButton.Name = "protokolUstalenToolStripMenuItemDropDownButton";
            this.protokolUstalenToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.protokolUstalenToolStripMenuItemDropDownButton.Text = "Protokół ustaleń";
            this.protokolUstalenToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ProtokolUstalenToolStripMenuItemDropDownButton_Click);
            // 
            // protokolUstalenA3ToolStripMenuItemDropDownButton
            // 
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("protokolUstalenA3ToolStripMenuItemDropDownButton.Image")));
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.Name = "protokolUstalenA3ToolStripMenuItemDropDownButton";
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.Text = "Protokół ustaleń A3";
            this.protokolUstalenA3ToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ProtokolUstalenA3ToolStripMenuItemDropDownButton_Click);
            // 
            // skorowidzProtokolowToolStripMenuItemDropDown
            // 
            this.skorowidzProtokolowToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("skorowidzProtokolowToolStripMenuItemDropDown.Image")));
            this.skorowidzProtokolowToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skorowidzProtokolowToolStripMenuItemDropDown.Name = "skorowidzProtokolowToolStripMenuItemDropDown";
            this.skorowidzProtokolowToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.skorowidzProtokolowToolStripMenuItemDropDown.Text = "Skorowidz protokołów";
            this.skorowidzProtokolowToolStripMenuItemDropDown.Click += new System.EventHandler(this.SkorowidzProtokolowToolStripMenuItemDropDown_Click);
            // 
            // skorowidzDzialekToolStripMenuItemDropDown
            // 
            this.skorowidzDzialekToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("skorowidzDzialekToolStripMenuItemDropDown.Image")));
            this.skorowidzDzialekToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skorowidzDzialekToolStripMenuItemDropDown.Name = "skorowidzDzialekToolStripMenuItemDropDown";
            this.skorowidzDzialekToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.skorowidzDzialekToolStripMenuItemDropDown.Text = "Skorowidz działek";
            this.skorowidzDzialekToolStripMenuItemDropDown.Click += new System.EventHandler(this.SkorowidzDzialekToolStripMenuItemDropDown_Click);
            // 
            // zawiadomienieToolStripMenuItemDropDownButton
            // 
            this.zawiadomienieToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieToolStripMenuItemDropDownButton.Image")));
            this.zawiadomienieToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieToolStripMenuItemDropDownButton.Name = "zawiadomienieToolStripMenuItemDropDownButton";
            this.zawiadomienieToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieToolStripMenuItemDropDownButton.Text = "Zawiadomienie";
            this.zawiadomienieToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ZawiadomienieToolStripMenuItemDropDownButton_Click);
            // 
            // zawiadomienieBIPToolStripMenuItemDropDownButton
            // 
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieBIPToolStripMenuItemDropDownButton.Image")));
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.Name = "zawiadomienieBIPToolStripMenuItemDropDownButton";
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.Text = "Zawiadomienie BIP";
            this.zawiadomienieBIPToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ZawiadomienieBIPToolStripMenuItemDropDownButton_Click);
            // 
            // zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown
            // 
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Image")));
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Name = "zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown";
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Text = "Zawiadomienie BIP (wszystkie działki)";
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown.Click += new System.EventHandler(this.ZawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown_Click);
            // 
            // listaObecnosciToolStripMenuItemDropDownButton
            // 
            this.listaObecnosciToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("listaObecnosciToolStripMenuItemDropDownButton.Image")));
            this.listaObecnosciToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.listaObecnosciToolStripMenuItemDropDownButton.Name = "listaObecnosciToolStripMenuItemDropDownButton";
            this.listaObecnosciToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.listaObecnosciToolStripMenuItemDropDownButton.Text = "Lista obecności";
            this.listaObecnosciToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ListaObecnosciToolStripMenuItemDropDownButton_Click);
            // 
            // paryToolStripMenuItemDropDownButton
            // 
            this.paryToolStripMenuItemDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("paryToolStripMenuItemDropDownButton.Image")));
            this.paryToolStripMenuItemDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.paryToolStripMenuItemDropDownButton.Name = "paryToolStripMenuItemDropDownButton";
            this.paryToolStripMenuItemDropDownButton.Size = new System.Drawing.Size(271, 22);
            this.paryToolStripMenuItemDropDownButton.Text = "Pary";
            this.paryToolStripMenuItemDropDownButton.Click += new System.EventHandler(this.ParyToolStripMenuItemDropDownButton_Click);
            // 
            // ksiazkaNadawczaToolStripMenuItemDropDown
            // 
            this.ksiazkaNadawczaToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("ksiazkaNadawczaToolStripMenuItemDropDown.Image")));
            this.ksiazkaNadawczaToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ksiazkaNadawczaToolStripMenuItemDropDown.Name = "ksiazkaNadawczaToolStripMenuItemDropDown";
            this.ksiazkaNadawczaToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.ksiazkaNadawczaToolStripMenuItemDropDown.Text = "Książka nadawcza";
            this.ksiazkaNadawczaToolStripMenuItemDropDown.Click += new System.EventHandler(this.KsiazkaNadawczaToolStripMenuItemDropDown_Click);
            // 
            // arkuszNadawczyToolStripMenuItemDropDown
            // 
            this.arkuszNadawczyToolStripMenuItemDropDown.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.arkuszNadawczyToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszNadawczyToolStripMenuItemDropDown.Name = "arkuszNadawczyToolStripMenuItemDropDown";
            this.arkuszNadawczyToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.arkuszNadawczyToolStripMenuItemDropDown.Text = "Arkusz nadawczy";
            this.arkuszNadawczyToolStripMenuItemDropDown.Click += new System.EventHandler(this.ArkuszNadawczyToolStripMenuItemDropDown_Click);
            // 
            // zwrotkaToolStripMenuItemDropDown
            // 
            this.zwrotkaToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("zwrotkaToolStripMenuItemDropDown.Image")));
            this.zwrotkaToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zwrotkaToolStripMenuItemDropDown.Name = "zwrotkaToolStripMenuItemDropDown";
            this.zwrotkaToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.zwrotkaToolStripMenuItemDropDown.Text = "Zwrotka";
            this.zwrotkaToolStripMenuItemDropDown.Click += new System.EventHandler(this.ZwrotkaToolStripMenuItemDropDown_Click);
            // 
            // adresyZbiorczoToolStripMenuItemDropDown
            // 
            this.adresyZbiorczoToolStripMenuItemDropDown.Image = ((System.Drawing.Image)(resources.GetObject("adresyZbiorczoToolStripMenuItemDropDown.Image")));
            this.adresyZbiorczoToolStripMenuItemDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.adresyZbiorczoToolStripMenuItemDropDown.Name = "adresyZbiorczoToolStripMenuItemDropDown";
            this.adresyZbiorczoToolStripMenuItemDropDown.Size = new System.Drawing.Size(271, 22);
            this.adresyZbiorczoToolStripMenuItemDropDown.Text = "Adresy zbiorczo";
            this.adresyZbiorczoToolStripMenuItemDropDown.Click += new System.EventHandler(this.AdresyZbiorczoToolStripMenuItemDropDown_Click);
            // 
            // toolStripDropDownButtonWypisy
            // 
            this.toolStripDropDownButtonWypisy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonWypisy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wypisZJRButtonToolStripMenuItem,
            this.porownanieKlasouzytkowButtonToolStripMenuItem,
            this.zestawieniePunktówGranicznychToolStripMenuItem1,
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1});
            this.toolStripDropDownButtonWypisy.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.toolStripDropDownButtonWypisy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButtonWypisy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonWypisy.Name = "toolStripDropDownButtonWypisy";
            this.toolStripDropDownButtonWypisy.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButtonWypisy.Text = "Wypisy";
            // 
            // wypisZJRButtonToolStripMenuItem
            // 
            this.wypisZJRButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.wypisZJRButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wypisZJRButtonToolStripMenuItem.Name = "wypisZJRButtonToolStripMenuItem";
            this.wypisZJRButtonToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.wypisZJRButtonToolStripMenuItem.Text = "Wypis z JR";
            this.wypisZJRButtonToolStripMenuItem.ToolTipText = "Wypis z jednostki rejestrowej";
            this.wypisZJRButtonToolStripMenuItem.Click += new System.EventHandler(this.WypisZJRButtonToolStripMenuItem_Click);
            // 
            // porownanieKlasouzytkowButtonToolStripMenuItem
            // 
            this.porownanieKlasouzytkowButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.porownanieKlasouzytkowButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.porownanieKlasouzytkowButtonToolStripMenuItem.Name = "porownanieKlasouzytkowButtonToolStripMenuItem";
            this.porownanieKlasouzytkowButtonToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.porownanieKlasouzytkowButtonToolStripMenuItem.Text = "Porównanie klasoużytków";
            this.porownanieKlasouzytkowButtonToolStripMenuItem.ToolTipText = "Porównianie klasoużytków w części opisowej z częścią graficzną";
            this.porownanieKlasouzytkowButtonToolStripMenuItem.Click += new System.EventHandler(this.PorownanieKlasouzytkowButtonToolStripMenuItem_Click);
            // 
            // zestawieniePunktówGranicznychToolStripMenuItem1
            // 
            this.zestawieniePunktówGranicznychToolStripMenuItem1.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.zestawieniePunktówGranicznychToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePunktówGranicznychToolStripMenuItem1.Name = "zestawieniePunktówGranicznychToolStripMenuItem1";
            this.zestawieniePunktówGranicznychToolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.zestawieniePunktówGranicznychToolStripMenuItem1.Text = "Wykaz punktów granicznych dla JRG";
            this.zestawieniePunktówGranicznychToolStripMenuItem1.Click += new System.EventHandler(this.zestawieniePunktówGranicznychToolStripMenuItem1_Click);
            // 
            // arkuszBudynkowyDlaJRBToolStripMenuItem1
            // 
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.Name = "arkuszBudynkowyDlaJRBToolStripMenuItem1";
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.Text = "Arkusz budynkowy dla JRB (CSV)";
            this.arkuszBudynkowyDlaJRBToolStripMenuItem1.Click += new System.EventHandler(this.arkuszBudynkowyDlaJRBToolStripMenuItem1_Click);
            // 
            // toolStripDropDownButtonZestawienia
            // 
            this.toolStripDropDownButtonZestawienia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonZestawienia.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zestawienieJRButtonToolStripMenuItem,
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem,
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem,
            this.zestawieniePunktówGranicznychToolStripMenuItem2,
            this.arkuszBudynkowyToolStripMenuItem1,
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton,
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton});
            this.toolStripDropDownButtonZestawienia.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.toolStripDropDownButtonZestawienia.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButtonZestawienia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonZestawienia.Name = "toolStripDropDownButtonZestawienia";
            this.toolStripDropDownButtonZestawienia.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButtonZestawienia.Text = "toolStripDropDownButtonZestawienia";
            this.toolStripDropDownButtonZestawienia.ToolTipText = "Zestawienia";
            // 
            // zestawienieJRButtonToolStripMenuItem
            // 
            this.zestawienieJRButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieJRButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieJRButtonToolStripMenuItem.Name = "zestawienieJRButtonToolStripMenuItem";
            this.zestawienieJRButtonToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawienieJRButtonToolStripMenuItem.Text = "Zestawienie JR";
            this.zestawienieJRButtonToolStripMenuItem.ToolTipText = "Wypis z wszystkich jednostek rejestrowych";
            this.zestawienieJRButtonToolStripMenuItem.Click += new System.EventHandler(this.ZestawienieJRButtonToolStripMenuItem_Click);
            // 
            // zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem
            // 
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.Name = "zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem";
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.Text = "Zestawienie porównania klasoużytków";
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.ToolTipText = "Zestawienie porównianie klasoużytków w części opisowej z częścią graficzną";
            this.zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem.Click += new System.EventHandler(this.ZestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem_Click);
            // 
            // zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem
            // 
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.Name = "zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem";
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.Text = "Zestawienie porównania klasoużytków (CSV)";
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.ToolTipText = "Zestawienie porównianie klasoużytków w części opisowej z częścią graficzną";
            this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem.Click += new System.EventHandler(this.zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem_Click);
            // 
            // zestawieniePunktówGranicznychToolStripMenuItem2
            // 
            this.zestawieniePunktówGranicznychToolStripMenuItem2.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawieniePunktówGranicznychToolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePunktówGranicznychToolStripMenuItem2.Name = "zestawieniePunktówGranicznychToolStripMenuItem2";
            this.zestawieniePunktówGranicznychToolStripMenuItem2.Size = new System.Drawing.Size(336, 22);
            this.zestawieniePunktówGranicznychToolStripMenuItem2.Text = "Zestawienie punktów granicznych";
            this.zestawieniePunktówGranicznychToolStripMenuItem2.Click += new System.EventHandler(this.zestawieniePunktówGranicznychToolStripMenuItem2_Click);
            // 
            // arkuszBudynkowyToolStripMenuItem1
            // 
            this.arkuszBudynkowyToolStripMenuItem1.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.arkuszBudynkowyToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszBudynkowyToolStripMenuItem1.Name = "arkuszBudynkowyToolStripMenuItem1";
            this.arkuszBudynkowyToolStripMenuItem1.Size = new System.Drawing.Size(336, 22);
            this.arkuszBudynkowyToolStripMenuItem1.Text = "Arkusz budynkowy (CSV)";
            this.arkuszBudynkowyToolStripMenuItem1.Click += new System.EventHandler(this.arkuszBudynkowyToolStripMenuItem1_Click);
            // 
            // zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton
            // 
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton.Name = "zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton";
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton.Text = "Zestawienie konturów klasyfikacyjnych (CSV)";
            // 
            // zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton
            // 
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton.Name = "zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton";
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton.Text = "Zestawienie konturów użytków gruntowych (CSV)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonFind
            // 
            this.toolStripButtonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFind.Image = global::GMLRejestrGruntow.Properties.Resources.search;
            this.toolStripButtonFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFind.Text = "Znajdź";
            this.toolStripButtonFind.ToolTipText = "Znajdź działkę, budynek lub lokal";
            this.toolStripButtonFind.Click += new System.EventHandler(this.ToolStripButtonFind_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonInfo
            // 
            this.toolStripButtonInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfo.Image = global::GMLRejestrGruntow.Properties.Resources.info;
            this.toolStripButtonInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInfo.Name = "toolStripButtonInfo";
            this.toolStripButtonInfo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonInfo.Text = "O programie";
            this.toolStripButtonInfo.Click += new System.EventHandler(this.ToolStripButtonInfo_Click);
            // 
            // toolStripButtonInstrukcjaObslugi
            // 
            this.toolStripButtonInstrukcjaObslugi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInstrukcjaObslugi.Image = global::GMLRejestrGruntow.Properties.Resources.help;
            this.toolStripButtonInstrukcjaObslugi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInstrukcjaObslugi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInstrukcjaObslugi.Name = "toolStripButtonInstrukcjaObslugi";
            this.toolStripButtonInstrukcjaObslugi.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonInstrukcjaObslugi.Text = "Instrukcja obsługi";
            this.toolStripButtonInstrukcjaObslugi.ToolTipText = "Instrukcja obsługi";
            this.toolStripButtonInstrukcjaObslugi.Click += new System.EventHandler(this.ToolStripButtonInstrukcjaObslugi_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.oknoToolStripMenuItem,
            this.nArzędziaToolStripMenuItem,
            this.raportyToolStripMenuItem,
            this.pomocToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1029, 24);
            this.menuStrip.TabIndex = 16;
            this.menuStrip.Text = "Menu";
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otworzToolStripMenuItem,
            this.eksportujToolStripMenuItem,
            this.zamknijToolStripMenuItem});
            this.plikToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            this.plikToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.plikToolStripMenuItem.Text = "Plik";
            // 
            // otworzToolStripMenuItem
            // 
            this.otworzToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.open;
            this.otworzToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.otworzToolStripMenuItem.Name = "otworzToolStripMenuItem";
            this.otworzToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.otworzToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.otworzToolStripMenuItem.Text = "Otwórz...";
            this.otworzToolStripMenuItem.Click += new System.EventHandler(this.OtworzToolStripMenuItem_Click);
            // 
            // eksportujToolStripMenuItem
            // 
            this.eksportujToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.microsoftExcelToolStripMenuItem,
            this.plikCSVToolStripMenuItem});
            this.eksportujToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.eksportujToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eksportujToolStripMenuItem.Name = "eksportujToolStripMenuItem";
            this.eksportujToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.eksportujToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eksportujToolStripMenuItem.Text = "Eksportuj";
            // 
            // microsoftExcelToolStripMenuItem
            // 
            this.microsoftExcelToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.microsoftExcelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.microsoftExcelToolStripMenuItem.Name = "microsoftExcelToolStripMenuItem";
            this.microsoftExcelToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.microsoftExcelToolStripMenuItem.Text = "Microsoft Excel...";
            this.microsoftExcelToolStripMenuItem.Click += new System.EventHandler(this.MicrosoftExcelToolStripMenuItem_Click);
            // 
            // plikCSVToolStripMenuItem
            // 
            this.plikCSVToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.export;
            this.plikCSVToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.plikCSVToolStripMenuItem.Name = "plikCSVToolStripMenuItem";
            this.plikCSVToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.plikCSVToolStripMenuItem.Text = "Plik CSV...";
            this.plikCSVToolStripMenuItem.Click += new System.EventHandler(this.PlikCSVToolStripMenuItem_Click);
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.close;
            this.zamknijToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.ZamknijToolStripMenuItem_Click);
            // 
            // oknoToolStripMenuItem
            // 
            this.oknoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wyrysToolStripMenuItem,
            this.punktyGraniczneToolStripMenuItem,
            this.kartotekaToolStripMenuItem});
            this.oknoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.oknoToolStripMenuItem.Name = "oknoToolStripMenuItem";
            this.oknoToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.oknoToolStripMenuItem.Text = "Okno";
            // 
            // wyrysToolStripMenuItem
            // 
            this.wyrysToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.map;
            this.wyrysToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wyrysToolStripMenuItem.Name = "wyrysToolStripMenuItem";
            this.wyrysToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.wyrysToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.wyrysToolStripMenuItem.Text = "Podgląd mapy";
            this.wyrysToolStripMenuItem.ToolTipText = "Podgląd";
            this.wyrysToolStripMenuItem.Click += new System.EventHandler(this.WyrysToolStripMenuItem_Click);
            // 
            // punktyGraniczneToolStripMenuItem
            // 
            this.punktyGraniczneToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.points;
            this.punktyGraniczneToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.punktyGraniczneToolStripMenuItem.Name = "punktyGraniczneToolStripMenuItem";
            this.punktyGraniczneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.punktyGraniczneToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.punktyGraniczneToolStripMenuItem.Text = "Punkty graniczne";
            this.punktyGraniczneToolStripMenuItem.Click += new System.EventHandler(this.PunktyGraniczneToolStripMenuItem_Click);
            // 
            // kartotekaToolStripMenuItem
            // 
            this.kartotekaToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.registry;
            this.kartotekaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kartotekaToolStripMenuItem.Name = "kartotekaToolStripMenuItem";
            this.kartotekaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.kartotekaToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.kartotekaToolStripMenuItem.Text = "Kartoteka";
            this.kartotekaToolStripMenuItem.Click += new System.EventHandler(this.KartotekaToolStripMenuItem_Click);
            // 
            // nArzędziaToolStripMenuItem
            // 
            this.nArzędziaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem});
            this.nArzędziaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nArzędziaToolStripMenuItem.Name = "nArzędziaToolStripMenuItem";
            this.nArzędziaToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.nArzędziaToolStripMenuItem.Text = "Narzędzia";
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.search;
            this.findToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.findToolStripMenuItem.Text = "Znajdź...";
            this.findToolStripMenuItem.ToolTipText = "Znajdź działkę, budynek lub lokal";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.FindToolStripMenuItem_Click);
            // 
            // raportyToolStripMenuItem
            // 
            this.raportyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statystykaToolStripMenuItem,
            this.ustaleniaGranicToolStripMenuItem,
            this.wypisyToolStripMenuItem,
            this.zestawieniaToolStripMenuItem});
            this.raportyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.raportyToolStripMenuItem.Name = "raportyToolStripMenuItem";
            this.raportyToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.raportyToolStripMenuItem.Text = "Raporty";
            // 
            // statystykaToolStripMenuItem
            // 
            this.statystykaToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.statistics;
            this.statystykaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.statystykaToolStripMenuItem.Name = "statystykaToolStripMenuItem";
            this.statystykaToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.statystykaToolStripMenuItem.Text = "Statystyka";
            this.statystykaToolStripMenuItem.Click += new System.EventHandler(this.StatystykaToolStripMenuItem_Click);
            // 
            // ustaleniaGranicToolStripMenuItem
            // 
            this.ustaleniaGranicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.protokolUstalenToolStripMenuItem,
            this.protokołUstalenA3ToolStripMenuItem,
            this.skorowidzProtokolowToolStripMenuItem,
            this.skorowidzDzialekToolStripMenuItem,
            this.zawiadomienieToolStripMenuItem,
            this.zawiadomienieBIPToolStripMenuItem,
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem,
            this.listaObecnosciToolStripMenuItem,
            this.paryToolStripMenuItem,
            this.ksiazkaNadawczaToolStripMenuItem,
            this.arkuszNadawczyToolStripMenuItem,
            this.zwrotkaToolStripMenuItem,
            this.adresyZbiorczoToolStripMenuItem});
            this.ustaleniaGranicToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ustaleniaGranicToolStripMenuItem.Image")));
            this.ustaleniaGranicToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ustaleniaGranicToolStripMenuItem.Name = "ustaleniaGranicToolStripMenuItem";
            this.ustaleniaGranicToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.ustaleniaGranicToolStripMenuItem.Text = "Ustalenia granic";
            // 
            // protokolUstalenToolStripMenuItem
            // 
            this.protokolUstalenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("protokolUstalenToolStripMenuItem.Image")));
            this.protokolUstalenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.protokolUstalenToolStripMenuItem.Name = "protokolUstalenToolStripMenuItem";
            this.protokolUstalenToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.protokolUstalenToolStripMenuItem.Text = "Protokół ustaleń";
            this.protokolUstalenToolStripMenuItem.Click += new System.EventHandler(this.ProtokolUstalenToolStripMenuItem_Click);
            // 
            // protokołUstalenA3ToolStripMenuItem
            // 
            this.protokołUstalenA3ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("protokołUstalenA3ToolStripMenuItem.Image")));
            this.protokołUstalenA3ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.protokołUstalenA3ToolStripMenuItem.Name = "protokołUstalenA3ToolStripMenuItem";
            this.protokołUstalenA3ToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.protokołUstalenA3ToolStripMenuItem.Text = "Protokół ustaleń A3";
            this.protokołUstalenA3ToolStripMenuItem.Click += new System.EventHandler(this.ProtokołUstalenA3ToolStripMenuItem_Click);
            // 
            // skorowidzProtokolowToolStripMenuItem
            // 
            this.skorowidzProtokolowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("skorowidzProtokolowToolStripMenuItem.Image")));
            this.skorowidzProtokolowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skorowidzProtokolowToolStripMenuItem.Name = "skorowidzProtokolowToolStripMenuItem";
            this.skorowidzProtokolowToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.skorowidzProtokolowToolStripMenuItem.Text = "Skorowidz protokołów";
            this.skorowidzProtokolowToolStripMenuItem.Click += new System.EventHandler(this.SkorowidzProtokolowToolStripMenuItem_Click);
            // 
            // skorowidzDzialekToolStripMenuItem
            // 
            this.skorowidzDzialekToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("skorowidzDzialekToolStripMenuItem.Image")));
            this.skorowidzDzialekToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skorowidzDzialekToolStripMenuItem.Name = "skorowidzDzialekToolStripMenuItem";
            this.skorowidzDzialekToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.skorowidzDzialekToolStripMenuItem.Text = "Skorowidz działek";
            this.skorowidzDzialekToolStripMenuItem.Click += new System.EventHandler(this.SkorowidzDzialekToolStripMenuItem_Click);
            // 
            // zawiadomienieToolStripMenuItem
            // 
            this.zawiadomienieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieToolStripMenuItem.Image")));
            this.zawiadomienieToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieToolStripMenuItem.Name = "zawiadomienieToolStripMenuItem";
            this.zawiadomienieToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieToolStripMenuItem.Text = "Zawiadomienie";
            this.zawiadomienieToolStripMenuItem.Click += new System.EventHandler(this.ZawiadomienieToolStripMenuItem_Click);
            // 
            // zawiadomienieBIPToolStripMenuItem
            // 
            this.zawiadomienieBIPToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieBIPToolStripMenuItem.Image")));
            this.zawiadomienieBIPToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieBIPToolStripMenuItem.Name = "zawiadomienieBIPToolStripMenuItem";
            this.zawiadomienieBIPToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieBIPToolStripMenuItem.Text = "Zawiadomienie BIP";
            this.zawiadomienieBIPToolStripMenuItem.Click += new System.EventHandler(this.ZawiadomienieBIPToolStripMenuItem_Click);
            // 
            // zawiadomienieBIPwszystkieDzialkiToolStripMenuItem
            // 
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Image")));
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Name = "zawiadomienieBIPwszystkieDzialkiToolStripMenuItem";
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Text = "Zawiadomienie BIP (wszystkie działki)";
            this.zawiadomienieBIPwszystkieDzialkiToolStripMenuItem.Click += new System.EventHandler(this.ZawiadomienieBIPwszystkieDzialkiToolStripMenuItem_Click);
            // 
            // listaObecnosciToolStripMenuItem
            // 
            this.listaObecnosciToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("listaObecnosciToolStripMenuItem.Image")));
            this.listaObecnosciToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.listaObecnosciToolStripMenuItem.Name = "listaObecnosciToolStripMenuItem";
            this.listaObecnosciToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.listaObecnosciToolStripMenuItem.Text = "Lista obecności";
            this.listaObecnosciToolStripMenuItem.Click += new System.EventHandler(this.ListaObecnosciToolStripMenuItem_Click);
            // 
            // paryToolStripMenuItem
            // 
            this.paryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("paryToolStripMenuItem.Image")));
            this.paryToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.paryToolStripMenuItem.Name = "paryToolStripMenuItem";
            this.paryToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.paryToolStripMenuItem.Text = "Pary";
            this.paryToolStripMenuItem.Click += new System.EventHandler(this.ParyToolStripMenuItem_Click);
            // 
            // ksiazkaNadawczaToolStripMenuItem
            // 
            this.ksiazkaNadawczaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ksiazkaNadawczaToolStripMenuItem.Image")));
            this.ksiazkaNadawczaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ksiazkaNadawczaToolStripMenuItem.Name = "ksiazkaNadawczaToolStripMenuItem";
            this.ksiazkaNadawczaToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.ksiazkaNadawczaToolStripMenuItem.Text = "Książka nadawcza";
            this.ksiazkaNadawczaToolStripMenuItem.Click += new System.EventHandler(this.KsiazkaNadawczaToolStripMenuItem_Click);
            // 
            // arkuszNadawczyToolStripMenuItem
            // 
            this.arkuszNadawczyToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.arkuszNadawczyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszNadawczyToolStripMenuItem.Name = "arkuszNadawczyToolStripMenuItem";
            this.arkuszNadawczyToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.arkuszNadawczyToolStripMenuItem.Text = "Arkusz nadawczy";
            this.arkuszNadawczyToolStripMenuItem.Click += new System.EventHandler(this.ArkuszNadawczyToolStripMenuItem_Click);
            // 
            // zwrotkaToolStripMenuItem
            // 
            this.zwrotkaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zwrotkaToolStripMenuItem.Image")));
            this.zwrotkaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zwrotkaToolStripMenuItem.Name = "zwrotkaToolStripMenuItem";
            this.zwrotkaToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.zwrotkaToolStripMenuItem.Text = "Zwrotka";
            this.zwrotkaToolStripMenuItem.Click += new System.EventHandler(this.ZwrotkaToolStripMenuItem_Click);
            // 
            // adresyZbiorczoToolStripMenuItem
            // 
            this.adresyZbiorczoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("adresyZbiorczoToolStripMenuItem.Image")));
            this.adresyZbiorczoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.adresyZbiorczoToolStripMenuItem.Name = "adresyZbiorczoToolStripMenuItem";
            this.adresyZbiorczoToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.adresyZbiorczoToolStripMenuItem.Text = "Adresy zbiorczo";
            this.adresyZbiorczoToolStripMenuItem.Click += new System.EventHandler(this.AdresyZbiorczoToolStripMenuItem_Click);
            // 
            // wypisyToolStripMenuItem
            // 
            this.wypisyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wypisToolStripMenuItem,
            this.porownanieKlasouytkowToolStripMenuItem,
            this.zestawieniePunktToolStripMenuItem,
            this.arkuszBudynkowyDlaJRBToolStripMenuItem});
            this.wypisyToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.wypisyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wypisyToolStripMenuItem.Name = "wypisyToolStripMenuItem";
            this.wypisyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.wypisyToolStripMenuItem.Text = "Wypisy";
            // 
            // wypisToolStripMenuItem
            // 
            this.wypisToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.wypisToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wypisToolStripMenuItem.Name = "wypisToolStripMenuItem";
            this.wypisToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.wypisToolStripMenuItem.Text = "Wypis z JR";
            this.wypisToolStripMenuItem.ToolTipText = "Wypis z jednostki rejestrowej";
            this.wypisToolStripMenuItem.Click += new System.EventHandler(this.WypisToolStripMenuItem_Click);
            // 
            // porownanieKlasouytkowToolStripMenuItem
            // 
            this.porownanieKlasouytkowToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.porownanieKlasouytkowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.porownanieKlasouytkowToolStripMenuItem.Name = "porownanieKlasouytkowToolStripMenuItem";
            this.porownanieKlasouytkowToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.porownanieKlasouytkowToolStripMenuItem.Text = "Porównanie klasoużytków";
            this.porownanieKlasouytkowToolStripMenuItem.ToolTipText = "Porównianie klasoużytków w części opisowej z częścią graficzną";
            this.porownanieKlasouytkowToolStripMenuItem.Click += new System.EventHandler(this.PorownanieKlasouytkowToolStripMenuItem_Click);
            // 
            // zestawieniePunktToolStripMenuItem
            // 
            this.zestawieniePunktToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.zestawieniePunktToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePunktToolStripMenuItem.Name = "zestawieniePunktToolStripMenuItem";
            this.zestawieniePunktToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.zestawieniePunktToolStripMenuItem.Text = "Wykaz punktów granicznych dla JRG";
            this.zestawieniePunktToolStripMenuItem.ToolTipText = "Eksport punktow granicznych dzialek z danej JRG do pliku tekstowego";
            this.zestawieniePunktToolStripMenuItem.Click += new System.EventHandler(this.ZestawieniePunktToolStripMenuItem_Click);
            // 
            // arkuszBudynkowyDlaJRBToolStripMenuItem
            // 
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.report;
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.Name = "arkuszBudynkowyDlaJRBToolStripMenuItem";
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.Text = "Arkusz budynkowy dla JRB (CSV)";
            this.arkuszBudynkowyDlaJRBToolStripMenuItem.Click += new System.EventHandler(this.arkuszBudynkowyDlaJRBToolStripMenuItem_Click);
            // 
            // zestawieniaToolStripMenuItem
            // 
            this.zestawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wypisZWszystkichJRToolStripMenuItem,
            this.zestawienieKlasoużytkówToolStripMenuItem,
            this.zestawienieKlasoużytkówCSVToolStripMenuItem,
            this.zestawieniePunktówGranicznychToolStripMenuItem,
            this.arkuszBudynkowyToolStripMenuItem,
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem,
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem});
            this.zestawieniaToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawieniaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniaToolStripMenuItem.Name = "zestawieniaToolStripMenuItem";
            this.zestawieniaToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.zestawieniaToolStripMenuItem.Text = "Zestawienia";
            // 
            // wypisZWszystkichJRToolStripMenuItem
            // 
            this.wypisZWszystkichJRToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.wypisZWszystkichJRToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wypisZWszystkichJRToolStripMenuItem.Name = "wypisZWszystkichJRToolStripMenuItem";
            this.wypisZWszystkichJRToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.wypisZWszystkichJRToolStripMenuItem.Text = "Zestawienie JR";
            this.wypisZWszystkichJRToolStripMenuItem.ToolTipText = "Wypis z wszystkich jednostek rejestrowych";
            this.wypisZWszystkichJRToolStripMenuItem.Click += new System.EventHandler(this.WypisZWszystkichJRToolStripMenuItem_Click);
            // 
            // zestawienieKlasoużytkówToolStripMenuItem
            // 
            this.zestawienieKlasoużytkówToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKlasoużytkówToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKlasoużytkówToolStripMenuItem.Name = "zestawienieKlasoużytkówToolStripMenuItem";
            this.zestawienieKlasoużytkówToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKlasoużytkówToolStripMenuItem.Text = "Zestawienie porównania klasoużytków";
            this.zestawienieKlasoużytkówToolStripMenuItem.ToolTipText = "Zestawienie porówniania klasoużytków w części opisowej z częścią graficzną";
            this.zestawienieKlasoużytkówToolStripMenuItem.Click += new System.EventHandler(this.ZestawienieKlasouzytkowToolStripMenuItem_Click);
            // 
            // zestawienieKlasoużytkówCSVToolStripMenuItem
            // 
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.Name = "zestawienieKlasoużytkówCSVToolStripMenuItem";
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.Text = "Zestawienie porównania klasoużytków (CSV)";
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.ToolTipText = "Zestawienie porówniania klasoużytków w części opisowej z częścią graficzną";
            this.zestawienieKlasoużytkówCSVToolStripMenuItem.Click += new System.EventHandler(this.zestawienieKlasouzytkowCSVToolStripMenuItem_Click);
            // 
            // zestawieniePunktówGranicznychToolStripMenuItem
            // 
            this.zestawieniePunktówGranicznychToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawieniePunktówGranicznychToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawieniePunktówGranicznychToolStripMenuItem.Name = "zestawieniePunktówGranicznychToolStripMenuItem";
            this.zestawieniePunktówGranicznychToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawieniePunktówGranicznychToolStripMenuItem.Text = "Zestawienie punktów granicznych";
            this.zestawieniePunktówGranicznychToolStripMenuItem.ToolTipText = "Eksport punktow granicznych dzialek do pliku tekstowego";
            this.zestawieniePunktówGranicznychToolStripMenuItem.Click += new System.EventHandler(this.zestawieniePunktówGranicznychToolStripMenuItem_Click);
            // 
            // arkuszBudynkowyToolStripMenuItem
            // 
            this.arkuszBudynkowyToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.arkuszBudynkowyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.arkuszBudynkowyToolStripMenuItem.Name = "arkuszBudynkowyToolStripMenuItem";
            this.arkuszBudynkowyToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.arkuszBudynkowyToolStripMenuItem.Text = "Arkusz budynkowy (CSV)";
            this.arkuszBudynkowyToolStripMenuItem.Click += new System.EventHandler(this.arkuszBudynkowyToolStripMenuItem_Click);
            // 
            // zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem
            // 
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem.Name = "zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem";
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem.Text = "Zestawienie konturów klasyfikacyjncyh (CSV)";
            // 
            // zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem
            // 
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.reportall;
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem.Name = "zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem";
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem.Text = "Zestawienie konturów użytków gruntowych (CSV)";
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oProgramieToolStripMenuItem,
            this.instrukcjaObslugiToolStripMenuItem});
            this.pomocToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.info;
            this.oProgramieToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.oProgramieToolStripMenuItem.Text = "O programie...";
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.OProgramieToolStripMenuItem_Click);
            // 
            // instrukcjaObslugiToolStripMenuItem
            // 
            this.instrukcjaObslugiToolStripMenuItem.Image = global::GMLRejestrGruntow.Properties.Resources.help;
            this.instrukcjaObslugiToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.instrukcjaObslugiToolStripMenuItem.Name = "instrukcjaObslugiToolStripMenuItem";
            this.instrukcjaObslugiToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.instrukcjaObslugiToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.instrukcjaObslugiToolStripMenuItem.Text = "Instrukcja obsługi";
            this.instrukcjaObslugiToolStripMenuItem.Click += new System.EventHandler(this.InstrukcjaObslugiToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Pliki gml|*.gml";
            this.openFileDialog.Title = "Otwórz";
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 555);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1029, 22);
            this.statusStrip.TabIndex = 17;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusProgressBar
            // 
            this.toolStripStatusProgressBar.AutoSize = false;
            this.toolStripStatusProgressBar.Name = "toolStripStatusProgressBar";
            this.toolStripStatusProgressBar.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxJednostkiRejestroweLokalowe
            // 
            this.comboBoxJednostkiRejestroweLokalowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxJednostkiRejestroweLokalowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxJednostkiRejestroweLokalowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxJednostkiRejestroweLokalowe.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxJednostkiRejestroweLokalowe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJednostkiRejestroweLokalowe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxJednostkiRejestroweLokalowe.FormattingEnabled = true;
            this.comboBoxJednostkiRejestroweLokalowe.Location = new System.Drawing.Point(951, 154);
            this.comboBoxJednostkiRejestroweLokalowe.Name = "comboBoxJednostkiRejestroweLokalowe";
            this.comboBoxJednostkiRejestroweLokalowe.Size = new System.Drawing.Size(56, 21);
            this.comboBoxJednostkiRejestroweLokalowe.TabIndex = 18;
            this.comboBoxJednostkiRejestroweLokalowe.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxJednostkiRejestroweLokalowe_SelectionChangeCommitted);
            // 
            // comboBoxJednostkiRejestroweBudynkowe
            // 
            this.comboBoxJednostkiRejestroweBudynkowe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxJednostkiRejestroweBudynkowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxJednostkiRejestroweBudynkowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxJednostkiRejestroweBudynkowe.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxJednostkiRejestroweBudynkowe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJednostkiRejestroweBudynkowe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxJednostkiRejestroweBudynkowe.FormattingEnabled = true;
            this.comboBoxJednostkiRejestroweBudynkowe.Location = new System.Drawing.Point(888, 154);
            this.comboBoxJednostkiRejestroweBudynkowe.Name = "comboBoxJednostkiRejestroweBudynkowe";
            this.comboBoxJednostkiRejestroweBudynkowe.Size = new System.Drawing.Size(56, 21);
            this.comboBoxJednostkiRejestroweBudynkowe.TabIndex = 19;
            this.comboBoxJednostkiRejestroweBudynkowe.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxJednostkiRejestroweBudynkowe_SelectionChangeCommitted);
            // 
            // labelJRB
            // 
            this.labelJRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelJRB.AutoSize = true;
            this.labelJRB.BackColor = System.Drawing.Color.Transparent;
            this.labelJRB.Location = new System.Drawing.Point(902, 138);
            this.labelJRB.Name = "labelJRB";
            this.labelJRB.Size = new System.Drawing.Size(30, 13);
            this.labelJRB.TabIndex = 20;
            this.labelJRB.Text = "JRB:";
            // 
            // labelJRL
            // 
            this.labelJRL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelJRL.AutoSize = true;
            this.labelJRL.BackColor = System.Drawing.Color.Transparent;
            this.labelJRL.Location = new System.Drawing.Point(966, 138);
            this.labelJRL.Name = "labelJRL";
            this.labelJRL.Size = new System.Drawing.Size(29, 13);
            this.labelJRL.TabIndex = 21;
            this.labelJRL.Text = "JRL:";
            // 
            // FormRejestrGruntow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::GMLRejestrGruntow.Properties.Resources.tlo_duze;
            this.ClientSize = new System.Drawing.Size(1029, 577);
            this.Controls.Add(this.labelJRL);
            this.Controls.Add(this.labelJRB);
            this.Controls.Add(this.comboBoxJednostkiRejestroweBudynkowe);
            this.Controls.Add(this.comboBoxJednostkiRejestroweLokalowe);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.labelSumaUdzialowWl);
            this.Controls.Add(this.textBoxSumaUdzialowWl);
            this.Controls.Add(this.textBoxGsp);
            this.Controls.Add(this.labelGsp);
            this.Controls.Add(this.textBoxKw);
            this.Controls.Add(this.labelKw);
            this.Controls.Add(this.labelJRG);
            this.Controls.Add(this.comboBoxObrebyEwidencyjne);
            this.Controls.Add(this.labelOBR);
            this.Controls.Add(this.labelJE);
            this.Controls.Add(this.comboBoxJednostkiEwidencyjne);
            this.Controls.Add(this.tabControlPrzedmioty);
            this.Controls.Add(this.comboBoxJednostkiRejestroweGruntowe);
            this.Controls.Add(this.tabControlPodmioty);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRejestrGruntow";
            this.Text = "GML Rejestr gruntów";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRejestrGruntow_FormClosing);
            this.Load += new System.EventHandler(this.FormRejestrGruntow_Load);
            this.tabControlPrzedmioty.ResumeLayout(false);
            this.tabPageDzialki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewDzialki)).EndInit();
            this.tabPageBudynki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewBudynki)).EndInit();
            this.tabPageLokale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewLokale)).EndInit();
            this.tabControlPodmioty.ResumeLayout(false);
            this.tabPageUdzialyDoGruntu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoGruntu)).EndInit();
            this.tabPageUdzialyDoBudynku.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoBudynku)).EndInit();
            this.tabPageUdzialyDoLokalu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridViewUdzialyDoLokalu)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
