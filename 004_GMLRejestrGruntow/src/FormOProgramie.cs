using LicenseManager;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// About box: program, version and licence. With reklama it also tells that the chosen function
    /// needs a registered licence (the program's advert).
    /// </summary>
    public class FormOProgramie : Form
    {
        private readonly Label labelOpis = new Label();
        private readonly Button buttonOK = new Button();

        public bool Reklama { get; }

        public FormOProgramie(License license, bool reklama)
        {
            Reklama = reklama;
            Text = reklama ? "Wersja niezarejestrowana" : "O programie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 260);

            labelOpis.Location = new Point(12, 12);
            labelOpis.Size = new Size(396, 200);
            labelOpis.Text = "GML Rejestr gruntów" + Environment.NewLine
                + "Wersja " + Application.ProductVersion + Environment.NewLine + Environment.NewLine
                + (reklama ? "Ta funkcja jest dostępna w zarejestrowanej wersji programu." + Environment.NewLine + Environment.NewLine : "")
                + license?.Info;

            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(333, 225);
            AcceptButton = buttonOK;

            Controls.Add(labelOpis);
            Controls.Add(buttonOK);
        }
    }
}
