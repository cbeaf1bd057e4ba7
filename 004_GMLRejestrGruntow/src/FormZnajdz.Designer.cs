using System.Windows.Forms;
using GMLRejestrGruntow.Properties;

namespace GMLRejestrGruntow
{
	partial class FormZnajdz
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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZnajdz));
			buttonZnajdz = new Button();
			comboBoxDzialka = new ComboBox();
			comboBoxBudynek = new ComboBox();
			comboBoxLokal = new ComboBox();
			comboBoxObreb = new ComboBox();
			comboBoxJednostkaEwidencyjna = new ComboBox();
			labelJednostka = new Label();
			labelObreb = new Label();
			labelDzialka = new Label();
			labelBudynek = new Label();
			labelLokal = new Label();
			SuspendLayout();
			// 
			// buttonZnajdz
			// 
			buttonZnajdz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonZnajdz.Location = new System.Drawing.Point(189, 153);
			buttonZnajdz.Name = "buttonZnajdz";
			buttonZnajdz.Size = new System.Drawing.Size(75, 23);
			buttonZnajdz.TabIndex = 3;
			buttonZnajdz.Text = "Znajdź";
			buttonZnajdz.UseVisualStyleBackColor = true;
			buttonZnajdz.Click += ButtonZnajdz_Click;
			// 
			// comboBoxDzialka
			// 
			comboBoxDzialka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBoxDzialka.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxDzialka.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBoxDzialka.BackColor = System.Drawing.SystemColors.Menu;
			comboBoxDzialka.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxDzialka.FlatStyle = FlatStyle.Flat;
			comboBoxDzialka.FormattingEnabled = true;
			comboBoxDzialka.Location = new System.Drawing.Point(80, 66);
			comboBoxDzialka.Name = "comboBoxDzialka";
			comboBoxDzialka.Size = new System.Drawing.Size(184, 21);
			comboBoxDzialka.TabIndex = 4;
			comboBoxDzialka.SelectedIndexChanged += ComboBoxDzialka_SelectedIndexChanged;
			// 
			// comboBoxBudynek
			// 
			comboBoxBudynek.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBoxBudynek.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxBudynek.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBoxBudynek.BackColor = System.Drawing.SystemColors.Menu;
			comboBoxBudynek.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxBudynek.FlatStyle = FlatStyle.Flat;
			comboBoxBudynek.FormattingEnabled = true;
			comboBoxBudynek.Location = new System.Drawing.Point(80, 93);
			comboBoxBudynek.Name = "comboBoxBudynek";
			comboBoxBudynek.Size = new System.Drawing.Size(184, 21);
			comboBoxBudynek.TabIndex = 5;
			comboBoxBudynek.SelectedIndexChanged += ComboBoxBudynek_SelectedIndexChanged;
			// 
			// comboBoxLokal
			// 
			comboBoxLokal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBoxLokal.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxLokal.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBoxLokal.BackColor = System.Drawing.SystemColors.Menu;
			comboBoxLokal.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLokal.FlatStyle = FlatStyle.Flat;
			comboBoxLokal.FormattingEnabled = true;
			comboBoxLokal.Location = new System.Drawing.Point(80, 120);
			comboBoxLokal.Name = "comboBoxLokal";
			comboBoxLokal.Size = new System.Drawing.Size(184, 21);
			comboBoxLokal.TabIndex = 6;
			comboBoxLokal.SelectedIndexChanged += ComboBoxLokal_SelectedIndexChanged;
			// 
			// comboBoxObreb
			// 
			comboBoxObreb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBoxObreb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxObreb.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBoxObreb.BackColor = System.Drawing.SystemColors.Menu;
			comboBoxObreb.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxObreb.FlatStyle = FlatStyle.Flat;
			comboBoxObreb.FormattingEnabled = true;
			comboBoxObreb.Location = new System.Drawing.Point(80, 39);
			comboBoxObreb.Name = "comboBoxObreb";
			comboBoxObreb.Size = new System.Drawing.Size(184, 21);
			comboBoxObreb.TabIndex = 7;
			comboBoxObreb.SelectedIndexChanged += ComboBoxObreb_SelectedIndexChanged;
			// 
			// comboBoxJednostkaEwidencyjna
			// 
			comboBoxJednostkaEwidencyjna.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			comboBoxJednostkaEwidencyjna.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxJednostkaEwidencyjna.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBoxJednostkaEwidencyjna.BackColor = System.Drawing.SystemColors.Menu;
			comboBoxJednostkaEwidencyjna.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxJednostkaEwidencyjna.FlatStyle = FlatStyle.Flat;
			comboBoxJednostkaEwidencyjna.FormattingEnabled = true;
			comboBoxJednostkaEwidencyjna.Location = new System.Drawing.Point(80, 12);
			comboBoxJednostkaEwidencyjna.Name = "comboBoxJednostkaEwidencyjna";
			comboBoxJednostkaEwidencyjna.Size = new System.Drawing.Size(184, 21);
			comboBoxJednostkaEwidencyjna.TabIndex = 8;
			comboBoxJednostkaEwidencyjna.SelectedIndexChanged += ComboBoxJednostkaEwidencyjna_SelectedIndexChanged;
			// 
			// labelJednostka
			// 
			labelJednostka.AutoSize = true;
			labelJednostka.BackColor = System.Drawing.Color.Transparent;
			labelJednostka.Location = new System.Drawing.Point(18, 15);
			labelJednostka.Name = "labelJednostka";
			labelJednostka.Size = new System.Drawing.Size(63, 15);
			labelJednostka.TabIndex = 9;
			labelJednostka.Text = "Jednostka";
			// 
			// labelObreb
			// 
			labelObreb.AutoSize = true;
			labelObreb.BackColor = System.Drawing.Color.Transparent;
			labelObreb.Location = new System.Drawing.Point(38, 42);
			labelObreb.Name = "labelObreb";
			labelObreb.Size = new System.Drawing.Size(41, 15);
			labelObreb.TabIndex = 10;
			labelObreb.Text = "Obręb";
			// 
			// labelDzialka
			// 
			labelDzialka.AutoSize = true;
			labelDzialka.BackColor = System.Drawing.Color.Transparent;
			labelDzialka.Location = new System.Drawing.Point(30, 69);
			labelDzialka.Name = "labelDzialka";
			labelDzialka.Size = new System.Drawing.Size(48, 15);
			labelDzialka.TabIndex = 11;
			labelDzialka.Text = "Działka";
			// 
			// labelBudynek
			// 
			labelBudynek.AutoSize = true;
			labelBudynek.BackColor = System.Drawing.Color.Transparent;
			labelBudynek.Location = new System.Drawing.Point(25, 96);
			labelBudynek.Name = "labelBudynek";
			labelBudynek.Size = new System.Drawing.Size(54, 15);
			labelBudynek.TabIndex = 12;
			labelBudynek.Text = "Budynek";
			// 
			// labelLokal
			// 
			labelLokal.AutoSize = true;
			labelLokal.BackColor = System.Drawing.Color.Transparent;
			labelLokal.Location = new System.Drawing.Point(41, 123);
			labelLokal.Name = "labelLokal";
			labelLokal.Size = new System.Drawing.Size(37, 15);
			labelLokal.TabIndex = 13;
			labelLokal.Text = "Lokal";
			// 
			// FormZnajdz
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			BackgroundImage = Properties.Resources.tlo_duze;
			ClientSize = new System.Drawing.Size(276, 188);
			Controls.Add(labelLokal);
			Controls.Add(labelBudynek);
			Controls.Add(labelDzialka);
			Controls.Add(labelObreb);
			Controls.Add(labelJednostka);
			Controls.Add(comboBoxJednostkaEwidencyjna);
			Controls.Add(comboBoxObreb);
			Controls.Add(comboBoxLokal);
			Controls.Add(comboBoxBudynek);
			Controls.Add(comboBoxDzialka);
			Controls.Add(buttonZnajdz);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "FormZnajdz";
			Text = "Znajdź";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Button buttonZnajdz;
		private ComboBox comboBoxDzialka;
		private ComboBox comboBoxBudynek;
		private ComboBox comboBoxLokal;
		private ComboBox comboBoxObreb;
		private ComboBox comboBoxJednostkaEwidencyjna;
		private Label labelJednostka;
		private Label labelObreb;
		private Label labelDzialka;
		private Label labelBudynek;
		private Label labelLokal;
	}
}
