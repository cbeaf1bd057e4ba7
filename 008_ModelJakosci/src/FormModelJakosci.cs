/*
 * Collects PostgreSQL connection settings and quality-model parameters, pushes them into the
 * shared MJManager, and runs either a full quality check or an error load on a background thread.
 * Both runs follow the same order: read the selected scheme, call SetParams, disable the buttons,
 * start the worker, pump messages with Application.DoEvents until it ends, then re-enable the
 * controls and show the notice log. Progress comes through the MJMNotice event, which may fire on
 * the worker thread, so Status and ProgressBar marshal updates to the UI thread. Closing the form
 * while a worker is alive asks for confirmation and aborts the thread.
 */
using SytaVio;
using MigracjaDanych;
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace ModelJakosci
{
    public partial class FormModelJakosci : Form
    {
        /// <summary>
        /// Shared manager passed in by the caller; it carries the input parameters and the notice
        /// log read back after each run.
        /// </summary>
        private MJManager mjManager;

        /// <summary>
        /// Holds the latest worker; both run paths overwrite it, and the close handlers abort it.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Receives the worker's boolean result, written from the worker thread.
        /// </summary>
        private bool OK;

        /// <summary>
        /// The IsDisposed check drops notices that arrive after the form is gone. A percentage of 0
        /// leaves the bar alone and an empty message leaves the label alone, e.g. Percentage 40
        /// with a null Message moves only the bar.
        /// </summary>
        private void MJMNotice(object sender, MJEventArgs mjEventArgs)
        {
            if (!IsDisposed)
            {
                int percentage = mjEventArgs.Percentage;
                string message = mjEventArgs.Message;
                if (percentage != 0) ProgressBar(percentage);
                if (!string.IsNullOrEmpty(message)) Status(message);
            }
        }

        /// <summary>
        /// mjManager must be set before InitializeControls, which reads its parameters, and
        /// InitializeComponent must run first so the controls exist.
        /// </summary>
        public FormModelJakosci(MJManager mjManager)
        {
            this.mjManager = mjManager;
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Items are enum values, so every (SchematMJ)SelectedItem cast depends on them;
            // setting SelectedIndex to 0 raises SelectedIndexChanged, which sets the initial
            // enabled state.
            comboBoxSchematMJ.Items.Add(SchematMJ.EGiB_modernizacja);
            comboBoxSchematMJ.Items.Add(SchematMJ.EGiB_konwersja);
            comboBoxSchematMJ.Items.Add(SchematMJ.ZSIN2);
            comboBoxSchematMJ.Items.Add(SchematMJ.EGiB_db);
            comboBoxSchematMJ.Items.Add(SchematMJ.ZSIN2_db);
            comboBoxSchematMJ.Items.Add(SchematMJ.Inny);
            comboBoxSchematMJ.SelectedIndex = 0;

            textBoxPostgreSQLServer.Text = mjManager.ConnectionParams.Server;
            textBoxPostgreSQLUserId.Text = mjManager.ConnectionParams.UserId;
            textBoxPostgreSQLPassword.Text = mjManager.ConnectionParams.Password;
            textBoxPostgreSQLDatabase.Text = mjManager.ConnectionParams.Database;
            textBoxPostgreSQLSchema.Text = mjManager.ConnectionParams.Schema;

            comboBoxStrefa.Text = mjManager.MJParams.StrefaUkladu2000.ToString();
            // A decimal comma produced by the current culture becomes a dot, so 0,5 is shown as
            // 0.5.
            textBoxMinPow.Text = mjManager.MJParams.MinimalnaPowierzchnia.ToString().Replace(',', '.');
            textBoxMinOdl.Text = mjManager.MJParams.MinimalnaOdleglosc.ToString().Replace(',', '.');
            textBoxMinKat.Text = mjManager.MJParams.MinimalnyKat.ToString().Replace(',', '.');
            textBoxDPMax.Text = mjManager.MJParams.DPMax.ToString().Replace(',', '.');
            textBoxMalaPow.Text = mjManager.MJParams.MalaPowierzchnia.ToString().Replace(',', '.');
        }

        /// <summary>
        /// The scheme handler is called after buttonStart changes because it derives the load
        /// button and database group from both the scheme and buttonStart.Enabled.
        /// </summary>
        private void Interface(bool enable = true)
        {
            buttonStart.Enabled = enable;
            buttonWczytajBledy.Enabled = enable;
            ComboBoxSchematMJ_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Both parameter objects are rebuilt from the raw control text on every run, so edits made
        /// since the last run take effect.
        /// </summary>
        private void SetParams()
        {
            mjManager.ConnectionParams = new ConnectionParams
            (
                null, textBoxPostgreSQLServer.Text, textBoxPostgreSQLUserId.Text,
                textBoxPostgreSQLPassword.Text, textBoxPostgreSQLDatabase.Text,
                textBoxPostgreSQLSchema.Text
            );

            mjManager.MJParams = new MJParams
            (
                comboBoxStrefa.Text, textBoxMinPow.Text, textBoxMinOdl.Text,
                textBoxMinKat.Text, textBoxDPMax.Text, textBoxMalaPow.Text,
                null
            );

            // The match is on the displayed text, so the template is attached only when the
            // selected item reads exactly "Inny" and a path is given.
            if (!string.IsNullOrEmpty(textBoxSzablon.Text) &&
                comboBoxSchematMJ.Text == "Inny")
            {
                mjManager.MJParams.Szablon = new Szablon(textBoxSzablon.Text, null, true);
            }
        }

        private void StartMJ()
        {
            // The scheme is read on the UI thread and captured in a local, so the worker lambda
            // never touches a control.
            SchematMJ schematMJ = (SchematMJ)comboBoxSchematMJ.SelectedItem;

            SetParams();

            Interface(false);

            // Subscribed before the thread starts so early notices are caught, and removed
            // afterwards so repeated runs do not add duplicate handlers.
            mjManager.MJMNotice += MJMNotice;

            thread = new Thread(() => { OK = mjManager.KontrolaModeluJakosci(schematMJ, true); });
            thread.Start();
            while (thread.IsAlive) Application.DoEvents();

            // DoEvents lets the form close mid-run; returning here avoids touching disposed
            // controls.
            if (IsDisposed) return;

            mjManager.MJMNotice -= MJMNotice;

            Interface();

            PokazLog(mjManager.NpgsqlNoticeLog);
        }

        /// <summary>
        /// A null log opens nothing; otherwise the log window opens without blocking this form.
        /// </summary>
        private void PokazLog(SytaVio.Log log)
        {
            if (log != null)
            {
                FormLog formLog = new FormLog(log);
                formLog.Show();
            }
        }

        public void Status(string status)
        {
            // Marshals the text to the UI thread when the caller is the worker.
            this.InvokeIfRequired(value => { toolStripStatusLabel.Text = value; }, status);
        }

        public void ProgressBar(int percentage)
        {
            this.InvokeIfRequired(value => { toolStripStatusProgressBar.Value = value; }, percentage);
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            StartMJ();
        }

        private void ButtonWczytajBledy_Click(object sender, EventArgs e)
        {
            // Reset so a stale result from an earlier run is not left in place.
            OK = false;

            SchematMJ schematMJ = (SchematMJ)comboBoxSchematMJ.SelectedItem;

            SetParams();

            // Cleared first so the log window shows only this load's notices; StartMJ does not
            // clear it.
            mjManager.NpgsqlNoticeLog.Clear();

            Interface(false);

            thread = new Thread(() => { OK = mjManager.WczytajBledy(schematMJ); });
            thread.Start();
            while (thread.IsAlive) Application.DoEvents();

            if (IsDisposed) return;

            Interface();

            PokazLog(mjManager.NpgsqlNoticeLog);
        }

        private void ComboBoxSchematMJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enable = true;
            // For ZSIN2, EGiB_modernizacja and EGiB_konwersja the database group and error loading
            // are turned off; the other three schemes keep them on.
            if ((SchematMJ)comboBoxSchematMJ.SelectedItem == SchematMJ.ZSIN2 ||
                (SchematMJ)comboBoxSchematMJ.SelectedItem == SchematMJ.EGiB_modernizacja ||
                (SchematMJ)comboBoxSchematMJ.SelectedItem == SchematMJ.EGiB_konwersja)
            {
                enable = false;
            }

            groupBoxPostgreSQL.Enabled = enable;
            // While a run goes on (Start off) loading stays off, so no second worker starts.
            buttonWczytajBledy.Enabled = enable && buttonStart.Enabled;

            // The template path and both template buttons are usable only with the Inny scheme,
            // matching the check in SetParams.
            if ((SchematMJ)comboBoxSchematMJ.SelectedItem == SchematMJ.Inny)
            {
                textBoxSzablon.Enabled = true;
                ButtonSzablon.Enabled = true;
                ButtonEdytorSzablonow.Enabled = true;
            }

            else
            {
                textBoxSzablon.Enabled = false;
                ButtonSzablon.Enabled = false;
                ButtonEdytorSzablonow.Enabled = false;
            }
        }

        /// <summary>
        /// Aborts whatever thread the field still holds, finished or not.
        /// </summary>
        private void FormModelJakosci_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (thread != null) thread.Abort();
        }

        private void FormModelJakosci_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (thread != null && thread.IsAlive)
            {
                // Button2 is the default, so pressing Enter cancels the close instead of aborting
                // the run.
                if (MessageBox.Show("Badanie Modelu Jakości w toku! Zakończyć pomimo to?", "Zamykanie",
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                      DialogResult.OK)
                {
                    thread.Abort();
                }

                else
                {
                    e.Cancel = true; return;
                }
            }
        }

        private void ButtonSzablon_Click(object sender, EventArgs e)
        {
            // The filter is reset on each click because the dialog is shared.
            openFileDialog.Filter = "Pliki szablonu MJ|*.mjs";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxSzablon.Text = openFileDialog.FileName;
            }
        }

        private void ButtonEdytorSzablonow_Click(object sender, EventArgs e)
        {
            Szablon szablon = null;

            if (!string.IsNullOrEmpty(textBoxSzablon.Text))
            {
                szablon = new Szablon(textBoxSzablon.Text, null, true);
            }

            // Opens the editor modally; szablon stays null when no template path has been entered.
            FormEdytorSzablonow formEdytorSzablonow = new FormEdytorSzablonow(Szablon.defaultKey, szablon);
            formEdytorSzablonow.ShowDialog();
        }
    }
}
