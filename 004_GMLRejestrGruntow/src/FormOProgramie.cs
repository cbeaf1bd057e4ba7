using LicenseManager;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// About box: program, version and licence. With reklama it also shows labelReklama, the
    /// program's advert for a function that needs a registered licence (its text is not in the
    /// source, so the label shows its own name).
    /// </summary>
    public class FormOProgramie : Form
    {
        private readonly Label labelOpis = new Label();
        private readonly Label labelReklama = new Label();
        private readonly Button buttonOK = new Button();

        public FormOProgramie(License license, bool reklama)
        {
            Text = "O programie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 260);

            labelOpis.Location = new Point(12, 12);
            labelOpis.Size = new Size(396, 180);
            labelOpis.Text = "GML Rejestr gruntów" + Environment.NewLine
                + Application.ProductVersion + Environment.NewLine + Environment.NewLine
                + license?.Info;

            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(333, 225);
            AcceptButton = buttonOK;

            Controls.Add(labelOpis);
            if (reklama)
            {
                labelReklama.Name = "labelReklama";
                labelReklama.Text = labelReklama.Name;
                labelReklama.Location = new Point(12, 200);
                labelReklama.AutoSize = true;
                Controls.Add(labelReklama);
            }
            Controls.Add(buttonOK);
        }
    }
}
