/*
 * Lets the user pick a direction (import, export, migrate from GML, migrate to GML) and a storage
 * (GML file, Access MDB, Spatialite, PostgreSQL, Oracle), then runs the matching Migrator call for
 * the feature kinds ticked in treeViewListaObiektow and the EGB_ObrebEwidencyjny nodes ticked in
 * treeViewListaObrebow. CheckInterface keeps the controls consistent after each option change. The
 * checkingInterface flag stops the CheckedChanged handlers from calling it again while it flips
 * controls itself. A single run executes Migruj on a worker thread while the UI thread pumps
 * messages. A batch run hands each Plik to MigrujWsadowo through a BatchWorker. Progress arrives
 * through the MigratorNotice event on the status strip, and the final Log opens in a FormLog
 * window.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;

using PrzetwarzanieWsadowe;

using Resources;
using Resources.Properties;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MigracjaDanych
{
    public partial class FormMigrateData : Form
    {
        /// <summary>
        /// Supplied by the constructor and shared by every operation; its Manager holds the loaded
        /// features that the obręb list and batch export read from.
        /// </summary>
        private Migrator migrator = null;
        /// <summary>
        /// Log of the current run: StartMigrate replaces it, MigrujWsadowo appends to it, and
        /// StartMigrate shows it at the end.
        /// </summary>
        private Log log = new Log();
        /// <summary>
        /// Worker thread of the last single-file run, kept so the closing handlers can abort it;
        /// batch runs do not set it.
        /// </summary>
        private Thread thread = null;

        /// <summary>
        /// Starts true, so every CheckedChanged handler returns early until the first
        /// CheckInterface call, made from the constructor, finishes and clears it.
        /// </summary>
        private bool checkingInterface = true;

        /// <summary>
        /// Stores migrator before InitializeComponent and CheckInterface, because CheckInterface
        /// writes migrator.LogErrors and would fail on a null migrator.
        /// </summary>
        public FormMigrateData(Migrator migrator)
        {
            this.migrator = migrator;

            InitializeComponent();
            // CzytajListeObiektow looks the tree's nodes up by Name ("EGiB", "GESUT", "BDOT500",
            // ...), so those names must be in place before any run.
            NazwijWezly(treeViewListaObiektow.Nodes);

            toolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;

            // With no sender, CheckInterface takes its default branch: GML storage selected, its
            // file box enabled, and checkingInterface left false.
            CheckInterface();
        } // FormMigrateData

        /// <summary>
        /// Only the start button is toggled; disabling it while a run lasts keeps a second
        /// StartMigrate from starting on top of the first.
        /// </summary>
        private void Interface(bool enable = true)
        {
            buttonStart.Enabled = enable;
        } // Interface

        /// <summary>
        /// Handler for migrator.MigratorNotice; it is attached only around each migrator call in
        /// Migruj, so notices reach the form just while that call runs.
        /// </summary>
        private void MigratorNotice(object sender, MigratorEventArgs migratorEventArgs)
        {
            // A notice can arrive after the form has closed; touching disposed controls would
            // throw, so it is dropped.
            if (IsDisposed)
            {
                return;
            }
            int percentage = migratorEventArgs.Percentage;
            string notice = migratorEventArgs.Notice;
            // A percentage of 0 is read as "no progress value", so the bar keeps its last position
            // instead of jumping back to empty; an empty notice likewise leaves the label text as
            // it is.
            if (percentage != 0)
            {
                ProgressBar(percentage);
            }
            if (!String.IsNullOrEmpty(notice))
            {
                Status(notice);
            }
        } // MigratorNotice

        /// <summary>
        /// Chooses the operation by testing each pair of direction radio button and storage radio
        /// button in a fixed order and returns a new Log, not the log field. Most branches return
        /// straight after their migrator call; the Oracle, PostgreSQL and some Spatialite branches
        /// fall through to the final return. Missing or refused files end the method early with
        /// whatever the local log holds at that point.
        /// </summary>
        private Log Migruj()
        {
            Log log = new Log();

            List<string> featuresList = CzytajListeObiektow();
            List<string> obrebFeaturesList = CzytajListeObrebow();

            // The message does not stop the method; with no direction checked, no branch below
            // matches, and an empty log comes back.
            if (!radioButtonImport.Checked && !radioButtonExport.Checked && !radioButtonMigrateFromGML.Checked && !radioButtonMigrateToGML.Checked)
            {
                MessageBox.Show("Zaznacz jedną z opcji", "Brak opcji", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            // Import from GML needs an existing file; otherwise the user is told, and the still
            // empty log is returned.
            if (radioButtonImport.Checked && radioButtonGML.Checked)
            {
                string fileName = textBoxFileNameGML.Text;

                if (File.Exists(fileName))
                {
                    migrator.MigratorNotice += MigratorNotice;
                    // Append keeps the local log object and adds the import result to it, unlike
                    // the other branches, which replace the log with the call's result.
                    log.Append(migrator.ImportGML(featuresList, fileName, checkBoxWyczyscDane.Checked));
                    migrator.MigratorNotice -= MigratorNotice;
                }
                else
                {
                    MessageBox.Show("Brak pliku: " + fileName, "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return log;
                }

                // Relations are resolved only for a single file (batch mode off) or when this
                // file is the last one in the batch list. This runs it once per batch, after the
                // last import, rather than after every file.
                if (!checkBoxPrzetwarzajWsadowo.Checked || batchFile.ListaPlikow.Count == 0 || batchFile.ListaPlikow.Count > 0 && batchFile.ListaPlikow[batchFile.ListaPlikow.Count - 1].FileName == fileName)
                {
                    // The condition also holds when batch mode is on but the batch list is empty.
                    migrator.Manager.ResolveRelations();
                }
            } // radioButtonImport.Checked && radioButtonGML.Checked
            // Export to GML. An empty name stops here. With no obręb ticked, the whole selection
            // goes to one file, after an overwrite prompt whose default button is No. Otherwise
            // each ticked obręb is written to its own file, without any prompt.
            if (radioButtonExport.Checked && radioButtonGML.Checked)
            {
                string fileName = textBoxFileNameGML.Text;

                if (String.IsNullOrEmpty(fileName))
                {
                    MessageBox.Show("Wskaż plik GML", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }
                else if (obrebFeaturesList == null || obrebFeaturesList.Count == 0)
                {
                    if (File.Exists(fileName))
                    {
                        if (MessageBox.Show("Zastąpić plik: " + fileName + "?", "Plik już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return log;
                        }
                    }
                    migrator.MigratorNotice += MigratorNotice;
                    log = migrator.EksportGML(featuresList, fileName, obrebFeaturesList);
                    migrator.MigratorNotice -= MigratorNotice;
                } // if
                else
                {
                    foreach (string obrebId in obrebFeaturesList)
                    {
                        // obrebId is a tree node Name, which UstawListeObrebow set to obreb.Id, so
                        // the lookup works only if the tree was filled from this same Manager.
                        string ideObrebu = ((EGB_ObrebEwidencyjny)migrator.Manager.FeatureCollection[obrebId]).IdObrebu;
                        // Builds directory + base name + "_" + IdObrebu + ".gml"; e.g.
                        // C:\out\dane.gml with IdObrebu "0003" gives C:\out\dane_0003.gml.
                        string obrebFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)) + "_" + ideObrebu + ".gml";
                        migrator.MigratorNotice += MigratorNotice;
                        log = migrator.EksportGML(featuresList, obrebFileName, (new List<string>() { obrebId }));
                        migrator.MigratorNotice -= MigratorNotice;
                    }
                }
                return log;
            }
            // Import from MDB checks only that a name was given; whether the file exists is left
            // to migrator.ImportMDB.
            if (radioButtonImport.Checked && radioButtonMSAccess.Checked)
            {
                string fileName = textBoxFileNameMDB.Text;
                if (String.IsNullOrEmpty(fileName))
                {
                    MessageBox.Show("Wskaż plik MDB", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.ImportMDB(featuresList, fileName, checkBoxWyczyscDane.Checked);
                migrator.MigratorNotice -= MigratorNotice;

                return log;
            }
            // Export to MDB. The target file is first written with the bytes of
            // ResourceMigrator.gmlAccessGM, after an overwrite prompt if it exists, so every
            // export starts from that content rather than from the old file.
            if (radioButtonExport.Checked && radioButtonMSAccess.Checked)
            {
                string fileName = textBoxFileNameMDB.Text;
                if (String.IsNullOrEmpty(fileName))
                {
                    MessageBox.Show("Wskaż plik MDB", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }
                if (File.Exists(fileName))
                {
                    if (MessageBox.Show("Zastąpić plik: " + fileName + "?", "Plik już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        File.WriteAllBytes(fileName, ResourceMigrator.gmlAccessGM);
                    }
                    else
                    {
                        return log;
                    }
                } // if (File.Exists(fileName))
                else
                {
                    File.WriteAllBytes(fileName, ResourceMigrator.gmlAccessGM);
                }
                migrator.MigratorNotice += MigratorNotice;
                // textBoxFileNameMDB.Text is the same name as fileName checked above.
                log = migrator.EksportMDB(featuresList, textBoxFileNameMDB.Text, checkBoxWyczyscDane.Checked, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
                return log;
            }
            // MigrateToGML with Access: both a GML and an MDB name must be given before
            // MigrateFromMDBToGML runs.
            if (radioButtonMigrateToGML.Checked && radioButtonMSAccess.Checked)
            {
                string fileNameGML = textBoxFileNameGML.Text;
                string fileNameMDB = textBoxFileNameMDB.Text;

                if (String.IsNullOrEmpty(fileNameGML) || String.IsNullOrEmpty(fileNameMDB))
                {
                    MessageBox.Show("Wskaż pliki GML i MDB", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromMDBToGML(featuresList, fileNameGML, fileNameMDB);
                migrator.MigratorNotice -= MigratorNotice;

                return log;
            }
            // MigrateFromGML with Access: the same two-name check, then MigrateFromGMLToMDB with
            // the clear-data and renumber options.
            if (radioButtonMigrateFromGML.Checked && radioButtonMSAccess.Checked)
            {
                string fileNameGML = textBoxFileNameGML.Text;
                string fileNameMDB = textBoxFileNameMDB.Text;

                if (String.IsNullOrEmpty(fileNameGML) || String.IsNullOrEmpty(fileNameMDB))
                {
                    MessageBox.Show("Wskaż pliki GML i MDB", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromGMLToMDB(featuresList, fileNameGML, fileNameMDB, checkBoxWyczyscDane.Checked, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;

                return log;
            }
            // Oracle branches read their connection values from the text boxes at call time
            // through GetOracleConnectionParams and do not return early, so control falls through
            // to the final return.
            if (radioButtonImport.Checked && radioButtonOracle.Checked)
            {
                migrator.MigratorNotice += MigratorNotice;
                log = migrator.ImportOracle(featuresList, GetOracleConnectionParams(), checkBoxWyczyscDane.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            }
            if (radioButtonExport.Checked && radioButtonOracle.Checked)
            {
                migrator.MigratorNotice += MigratorNotice;
                log = migrator.EksportOracle(featuresList, GetOracleConnectionParams(), checkBoxWyczyscDane.Checked, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            }
            // Only the GML name is checked; Oracle connection values are passed on without checks.
            if (radioButtonMigrateToGML.Checked && radioButtonOracle.Checked)
            {
                string fileNameGML = textBoxFileNameGML.Text;

                if (String.IsNullOrEmpty(fileNameGML))
                {
                    MessageBox.Show("Wskaż pliki GML", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromOracleToGML(featuresList, GetOracleConnectionParams(), fileNameGML);
                migrator.MigratorNotice -= MigratorNotice;
            }
            if (radioButtonMigrateFromGML.Checked && radioButtonOracle.Checked)
            {
                string fileName = textBoxFileNameGML.Text;

                if (String.IsNullOrEmpty(fileName))
                {
                    MessageBox.Show("Wskaż pliki GML", "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    log.WriteLine("Brak pliku");
                    return log;
                }

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromGMLToOracle(featuresList, GetOracleConnectionParams(), fileName, checkBoxWyczyscDane.Checked, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            }
            // The ticked obręb Ids go to the PostgreSQL import; an empty list comes from an empty
            // or unticked tree.
            if (radioButtonImport.Checked && radioButtonPostgreSQL.Checked)
            {
                migrator.MigratorNotice += MigratorNotice;
                log = migrator.ImportPostgreSQL(featuresList, GetPostgreSQLConnectionParams(), checkBoxWyczyscDane.Checked, obrebFeaturesList);
                migrator.MigratorNotice -= MigratorNotice;
            }
            if (radioButtonExport.Checked && radioButtonPostgreSQL.Checked)
            {
                migrator.MigratorNotice += MigratorNotice;
                log = migrator.EksportPostgreSQL(featuresList, GetPostgreSQLConnectionParams(), checkBoxWyczyscDane.Checked, obrebFeaturesList, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            }
            // checkBoxPlikiObrebowe chooses between one GML file (with an overwrite prompt) and
            // one file per ticked obręb, named as in the GML export branch.
            if (radioButtonMigrateToGML.Checked && radioButtonPostgreSQL.Checked)
            {
                string fileName = textBoxFileNameGML.Text;

                if (checkBoxPlikiObrebowe.Checked == false)
                {
                    if (File.Exists(fileName))
                    {
                        if (MessageBox.Show("Zastąpić plik: " + fileName + "?", "Plik już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return log;
                        }
                    }
                    migrator.MigratorNotice += MigratorNotice;
                    log = migrator.MigrateFromPostgreSQLToGML(featuresList, GetPostgreSQLConnectionParams(), fileName, checkBoxWyczyscDane.Checked, obrebFeaturesList);
                    migrator.MigratorNotice -= MigratorNotice;
                } // if (checkBoxPlikiObrebowe.Checked == false)
                else
                {
                    foreach (string obrebId in obrebFeaturesList)
                    {
                        string ideObrebu = ((EGB_ObrebEwidencyjny)migrator.Manager.FeatureCollection[obrebId]).IdObrebu;
                        string obrebFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)) + "_" + ideObrebu + ".gml";
                        migrator.MigratorNotice += MigratorNotice;
                        log = migrator.MigrateFromPostgreSQLToGML(featuresList, GetPostgreSQLConnectionParams(), obrebFileName, checkBoxWyczyscDane.Checked, (new List<string>() { obrebId }));
                        migrator.MigratorNotice -= MigratorNotice;
                    }
                } // else if (checkBoxPlikiObrebowe.Checked == false)
            } // (radioButtonMigrateToGML.Checked && radioButtonPostgreSQL.Checked)
            // The GML name is not checked here, and the literal true is passed as given.
            if (radioButtonMigrateFromGML.Checked && radioButtonPostgreSQL.Checked)
            {
                string fileName = textBoxFileNameGML.Text;

                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromGMLToPostgreSQL(featuresList, GetPostgreSQLConnectionParams(), fileName, checkBoxWyczyscDane.Checked, true, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            } // if (radioButtonMigrateFromGML.Checked && radioButtonPostgreSQL.Checked)
            // Export to Spatialite first writes the bytes of ResourceMigrator.gmlSpatialite to the
            // target, after an overwrite prompt if it exists, and then exports into that file.
            if (radioButtonExport.Checked && radioButtonSpatialite.Checked)
            {
                string fileName = textBoxFileNameSpatialite.Text;

                if (File.Exists(fileName))
                {
                    if (MessageBox.Show("Zastąpić plik: " + fileName + "?", "Plik już istnieje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        File.WriteAllBytes(fileName, ResourceMigrator.gmlSpatialite);
                    }
                    else
                    {
                        return log;
                    }
                }
                else
                {
                    File.WriteAllBytes(fileName, ResourceMigrator.gmlSpatialite);
                }
                // After the write above, this check shows a message only if the file is still
                // absent.
                if (File.Exists(fileName))
                {
                    migrator.MigratorNotice += MigratorNotice;
                    log = migrator.EksportSpatialite(featuresList, fileName, checkBoxWyczyscDane.Checked, obrebFeaturesList, checkBoxPrzenumerujGmlId.Checked);
                    migrator.MigratorNotice -= MigratorNotice;
                }
                else
                {
                    MessageBox.Show("Brak pliku: " + fileName, "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return log;
                }
                return log;
            } // export && Spatialite
            // Import from Spatialite needs an existing file and passes the ticked obręb Ids along.
            if (radioButtonImport.Checked && radioButtonSpatialite.Checked)
            {
                string fileName = textBoxFileNameSpatialite.Text;

                if (File.Exists(fileName))
                {
                    migrator.MigratorNotice += MigratorNotice;
                    log = migrator.ImportSpatialite(featuresList, fileName, checkBoxWyczyscDane.Checked, obrebFeaturesList);
                    migrator.MigratorNotice -= MigratorNotice;
                }
                else
                {
                    MessageBox.Show("Brak pliku: " + fileName, "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return log;
                }
            }
            // MigrateToGML with Spatialite: in single-file mode the source database must exist; in
            // per-obręb mode, the file names are built as in the GML export branch and the source
            // is not checked first.
            if (radioButtonMigrateToGML.Checked && radioButtonSpatialite.Checked)
            {
                string fileNameGML = textBoxFileNameGML.Text;
                string fileNameSpatialite = textBoxFileNameSpatialite.Text;

                if (checkBoxPlikiObrebowe.Checked == false)
                {
                    if (File.Exists(fileNameSpatialite))
                    {
                        migrator.MigratorNotice += MigratorNotice;
                        log = migrator.MigrateFromSpatialiteToGML(featuresList, fileNameSpatialite, fileNameGML, checkBoxWyczyscDane.Checked, obrebFeaturesList);
                        migrator.MigratorNotice -= MigratorNotice;
                    }
                    else
                    {
                        MessageBox.Show("Brak pliku: " + fileNameSpatialite, "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } // if (checkBoxPlikiObrebowe.Checked == false)
                else
                {
                    foreach (string obrebId in obrebFeaturesList)
                    {
                        string ideObrebu = ((EGB_ObrebEwidencyjny)migrator.Manager.FeatureCollection[obrebId]).IdObrebu;
                        string obrebFileName = Path.Combine(Path.GetDirectoryName(fileNameGML), Path.GetFileNameWithoutExtension(fileNameGML)) + "_" + ideObrebu + ".gml";
                        migrator.MigratorNotice += MigratorNotice;
                        log = migrator.MigrateFromSpatialiteToGML(featuresList, fileNameSpatialite, obrebFileName, checkBoxWyczyscDane.Checked, (new List<string>() { obrebId }));
                        migrator.MigratorNotice -= MigratorNotice;
                    }
                } // else if (checkBoxPlikiObrebowe.Checked == false)
            } // (radioButtonMigrateToGML.Checked && radioButtonSpatialite.Checked)
            // Unlike export, an existing Spatialite file is kept and migrated into; the resource
            // bytes are written only when the file is missing.
            if (radioButtonMigrateFromGML.Checked && radioButtonSpatialite.Checked)
            {
                string fileNameGML = textBoxFileNameGML.Text;
                string fileNameSpatialite = textBoxFileNameSpatialite.Text;

                if (!File.Exists(fileNameSpatialite))
                {
                    File.WriteAllBytes(fileNameSpatialite, ResourceMigrator.gmlSpatialite);
                }
                migrator.MigratorNotice += MigratorNotice;
                log = migrator.MigrateFromGMLToSpatialite(featuresList, fileNameGML, fileNameSpatialite, checkBoxWyczyscDane.Checked, checkBoxPrzenumerujGmlId.Checked);
                migrator.MigratorNotice -= MigratorNotice;
            } // if (radioButtonMigrateFromGML.Checked && radioButtonSpatialite.Checked)

            return log;
        } // Migruj

        /// <summary>
        /// BatchMethod for BatchWorker, called once per Plik in batchFile.ListaPlikow. It writes
        /// the file name into the text boxes that Migruj reads, turns off data clearing after the
        /// first file, then calls Migruj and appends its log to the log field. Text boxes are set
        /// through InvokeIfRequired, since the call may come from a thread other than the UI
        /// thread.
        /// </summary>
        private void MigrujWsadowo(Plik plik)
        {
            log.WriteLine("Przetwarzanie pliku: " + plik.FileName);

            // For export the batch file is the source: the Manager is emptied and loaded from it,
            // so Migruj exports that file's features.
            if (radioButtonExport.Checked)
            {
                migrator.Manager.New();
                migrator.Manager.Load(plik.FileName, null, false, false, true, true, true);
                log.Append(migrator.Manager.Log);
            }

            if (radioButtonGML.Checked)
            {
                // GML is also checked in both migrate directions (CheckInterface forces it), so
                // this runs before the storage-specific lines below, which may overwrite the GML
                // box.
                this.InvokeIfRequired(value => { textBoxFileNameGML.Text = value; }, plik.FileName);
            } // radioButtonGML.Checked
            if (radioButtonMSAccess.Checked)
            {
                if (radioButtonMigrateFromGML.Checked)
                {
                    // The batch entry is the GML file; the MDB target gets ".mdb" appended, e.g.
                    // C:\a\dane.gml gives C:\a\dane.gml.mdb.
                    this.InvokeIfRequired(value => { textBoxFileNameMDB.Text = value + ".mdb"; }, plik.FileName);
                }
                else if (radioButtonMigrateToGML.Checked)
                {
                    // The batch entry is the MDB source; the GML box set at the GML step above is
                    // replaced by the entry's name + ".gml", e.g. C:\a\b.mdb gives C:\a\b.mdb.gml.
                    this.InvokeIfRequired(value => { textBoxFileNameMDB.Text = value; textBoxFileNameGML.Text = value + ".gml"; }, plik.FileName);
                }
                else
                {
                    this.InvokeIfRequired(value => { textBoxFileNameMDB.Text = value; }, plik.FileName);
                }
            } // if (radioButtonMSAccess.Checked)

            if (radioButtonSpatialite.Checked)
            {
                if (radioButtonMigrateFromGML.Checked)
                {
                    // Same naming rule as for Access: the Spatialite target is the entry's name +
                    // ".sqlite".
                    this.InvokeIfRequired(value => { textBoxFileNameSpatialite.Text = value + ".sqlite"; }, plik.FileName);
                }
                else if (radioButtonMigrateToGML.Checked)
                {
                    this.InvokeIfRequired(value => { textBoxFileNameSpatialite.Text = value; textBoxFileNameGML.Text = value + ".gml"; }, plik.FileName);
                }
                else
                {
                    this.InvokeIfRequired(value => { textBoxFileNameSpatialite.Text = value; }, plik.FileName);
                }
            } // if (radioButtonSpatialite.Checked)

            // The Manager's log was already appended to the run log above; clearing it keeps the
            // same lines from being appended again on the next file.
            migrator.Manager.Log.Clear();

            // Only the first file in the list runs with the user's clear-data choice; for every
            // later file the box is unchecked, so Migruj passes false. The box stays unchecked
            // after the run.
            if (plik.FileName != batchFile.ListaPlikow[0].FileName)
            {
                this.InvokeIfRequired(value => { checkBoxWyczyscDane.Checked = value; }, false);
            }

            log.Append(Migruj());
        } // MigrujWsadowo

        /// <summary>
        /// Runs on the UI thread from the start button. It locks the start button, starts a fresh
        /// log, runs either one Migruj on a worker thread or the whole batch list, then unlocks the
        /// button and shows the log.
        /// </summary>
        private void StartMigrate()
        {
            Interface(false);

            log = new Log();

            if (!checkBoxPrzetwarzajWsadowo.Checked)
            {
                thread = new Thread(() =>
                {
                    // An exception left on this thread would end the program, so it goes to the log.
                    try
                    {
                        // If Migruj throws, log is still the fresh Log from above, and the message
                        // goes there instead.
                        log = Migruj();
                    }
                    catch (Exception e)
                    {
                        log.WriteLine(e.Message);
                    }
                });
                thread.Start();
                // The UI thread waits here but keeps handling messages, so status updates,
                // painting and a close request can all be processed while the worker runs.
                while(thread.IsAlive)
                {
                    Application.DoEvents();
                }
                // A close handled during the wait can dispose the form; returning here avoids
                // touching disposed controls and opening the log window.
                if (IsDisposed)
                {
                    return;
                }
            }
            else
            {
                log.WriteLine("Przetwarzanie wsadowe START...");

                // The batch runs synchronously in DoBatch, with MigrujWsadowo as the per-file
                // method and FileProcessed reporting progress; the handler is detached afterwards,
                // so repeated runs do not stack subscriptions.
                BatchWorker batchWorker = new BatchWorker(batchFile.ListaPlikow);
                batchWorker.BatchMethod = new BatchWorker.BatchMethodDelegate(MigrujWsadowo);
                batchWorker.FileProcessed += FileProcessed;
                batchWorker.DoBatch(true);
                batchWorker.FileProcessed -= FileProcessed;

                log.WriteLine("Przetwarzanie wsadowe KONIEC.");

                // After a batch export or migration, Manager.New is called, as MigrujWsadowo does
                // before each export load; after a batch import, the loaded data stays in the
                // Manager.
                if (!radioButtonImport.Checked)
                {
                    migrator.Manager.New();
                }
            }

            Interface(true);
            PokazLog(log);
        } // StartMigrate

        /// <summary>
        /// Updates the batch file list header, e.g. Counter 2 and Count 5 show "Lista plików
        /// (2/5):"; a Counter of 0 leaves the header unchanged.
        /// </summary>
        private void FileProcessed(object sender, BatchWorkerEventArgs batchWorkerEventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            if (batchWorkerEventArgs.Counter != 0)
            {
                batchFile.labelListaPlikow.Text = string.Format("Lista plików ({0}/{1}):", batchWorkerEventArgs.Counter, batchWorkerEventArgs.Count);
                batchFile.dataGridViewListaPlikow.Refresh();
            }
        } // FileProcessed

        /// <summary>
        /// Shown non-modally, so the migration form stays usable while the log window is open; a
        /// null log shows nothing.
        /// </summary>
        private void PokazLog(Log log)
        {
            if ((log != null))
            {
                FormLog formLog = new FormLog(log);
                formLog.Show();
            }
        } // PokazLog

        /// <summary>
        /// Turns every ticked leaf under the fixed groups into "prefix:Name", with egb: for EGiB
        /// groups, bt: for "Model Podstawowy", ges: for GESUT and bdz: for BDOT500 groups; e.g. a
        /// ticked node named X under EGiB/Adres gives "egb:X". Order follows the groups here, then
        /// tree order. Only direct children of these groups are read, and a missing group key makes
        /// the TreeNodeCollection indexer return null, so the following .Nodes throws.
        /// </summary>
        private List<string> CzytajListeObiektow()
        {
            List<string> list = new List<string>();

            //EGB
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["DanePrzedmiotowe"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["DanePodmiotowe"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["PrawaDoNieruchomosci"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["Adres"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["PunktGraniczny"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["Dzierzawa"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["EGiB"].Nodes["PodstawaPrawna"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("egb:" + node.Name);
                }
            }
            //BT
            foreach (TreeNode node in treeViewListaObiektow.Nodes["Model Podstawowy"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bt:" + node.Name);
                }
            }
            //GESUT
            foreach (TreeNode node in treeViewListaObiektow.Nodes["GESUT"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("ges:" + node.Name);
                }
            }
            //BDZ
            foreach (TreeNode node in treeViewListaObiektow.Nodes["BDOT500"].Nodes["Budowle"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bdz:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["BDOT500"].Nodes["Inne"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bdz:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["BDOT500"].Nodes["Komunikacja"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bdz:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["BDOT500"].Nodes["PokrycieTerenu"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bdz:" + node.Name);
                }
            }
            foreach (TreeNode node in treeViewListaObiektow.Nodes["BDOT500"].Nodes["RzezbaTerenu"].Nodes)
            {
                if (node.Checked)
                {
                    list.Add("bdz:" + node.Name);
                }
            }

            return list;
        } // CzytajListeObiektow

        /// <summary>
        /// The first argument stays null here; the Oracle variant fills only that first slot plus
        /// user and password, and passes null for server, database and schema.
        /// </summary>
        private ConnectionParams GetPostgreSQLConnectionParams()
        {
            string server = textBoxPostgreSQLServer.Text;
            string userId = textBoxPostgreSQLUserId.Text;
            string password = textBoxPostgreSQLPassword.Text;
            string database = textBoxPostgreSQLDatabase.Text;
            string schema = textBoxPostgreSQLSchema.Text;
            return new ConnectionParams(null, server, userId, password, database, schema);
        } // GetPostgreSQLConnectionParams

        private ConnectionParams GetOracleConnectionParams()
        {
            string dataSource = textBoxOracleDataSource.Text;
            string userId = textBoxOracleUserId.Text;
            string password = textBoxOraclePassword.Text;
            return new ConnectionParams(dataSource, null, userId, password, null, null);
        } // GetOracleConnectionParams

        /// <summary>
        /// Goes through InvokeIfRequired, so it can be called from the worker thread via
        /// MigratorNotice.
        /// </summary>
        private void Status(string status)
        {
            this.InvokeIfRequired(value => { toolStripStatusLabel.Text = value; }, status);
        } // Status

        /// <summary>
        /// Also marshalled; a percentage outside the bar's Minimum–Maximum range makes the Value
        /// setter throw.
        /// </summary>
        private void ProgressBar(int percentage)
        {
            this.InvokeIfRequired(value => { toolStripStatusProgressBar.Value = value; }, percentage);
        } // ProgressBar

        /// <summary>
        /// Recomputes which controls are enabled and checked after a change by sender. Each storage
        /// radio button sits in its own group box, so Windows Forms does not uncheck the others;
        /// this method clears all five and checks the right one itself. Batch mode and the obręb
        /// list are enabled only for the combinations handled below. checkingInterface is held true
        /// throughout, so the Checked changes made here do not re-enter through the handlers.
        /// </summary>
        private void CheckInterface(object sender = null)
        {
            checkingInterface = true;

            // Stays empty for a null sender or one that is neither a RadioButton nor a CheckBox,
            // which leads to the default GML branch below.
            string senderName = "";

            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                senderName = radioButton.Name;
            }
            else
            {
                CheckBox checkBox = sender as CheckBox;
                if (checkBox != null)
                {
                    senderName = checkBox.Name;
                }
            }

            groupBoxPrzetwarzanieWsadowe.Enabled = checkBoxPrzetwarzajWsadowo.Checked;
            // Disabled first; the checks near the end enable it again only for combinations that
            // use obręb selection.
            groupBoxListaObrebow.Enabled = false;

            migrator.LogErrors = checkBoxRaportujBledy.Checked;

            // When the batch checkbox itself changed, the storage selection is left alone, and
            // only the GML controls are locked or unlocked in the else branch.
            if (senderName != "checkBoxPrzetwarzajWsadowo")
            {
                checkBoxPrzetwarzajWsadowo.Enabled = true;

                radioButtonGML.Checked = false;
                radioButtonMSAccess.Checked = false;
                radioButtonSpatialite.Checked = false;
                radioButtonPostgreSQL.Checked = false;
                radioButtonOracle.Checked = false;

                buttonFileNameGML.Enabled = false;
                textBoxFileNameGML.Enabled = false;

                buttonFileNameMDB.Enabled = false;
                textBoxFileNameMDB.Enabled = false;

                buttonFileNameSpatialite.Enabled = false;
                textBoxFileNameSpatialite.Enabled = false;

                textBoxPostgreSQLDatabase.Enabled = false;
                textBoxPostgreSQLPassword.Enabled = false;
                textBoxPostgreSQLSchema.Enabled = false;
                textBoxPostgreSQLServer.Enabled = false;
                textBoxPostgreSQLUserId.Enabled = false;

                textBoxOracleDataSource.Enabled = false;
                textBoxOraclePassword.Enabled = false;
                textBoxOracleUserId.Enabled = false;

                // A change of direction always resets the storage choice to GML.
                if (senderName == "radioButtonImport" || senderName == "radioButtonExport")
                {
                    radioButtonGML.Checked = true;
                    buttonFileNameGML.Enabled = true;
                    textBoxFileNameGML.Enabled = true;
                }
                else if (senderName == "radioButtonGML")
                {
                    radioButtonGML.Checked = true;
                    buttonFileNameGML.Enabled = true;
                    textBoxFileNameGML.Enabled = true;
                }
                else if (senderName == "radioButtonMSAccess")
                {
                    radioButtonMSAccess.Checked = true;
                    buttonFileNameMDB.Enabled = true;
                    textBoxFileNameMDB.Enabled = true;
                }
                else if (senderName == "radioButtonSpatialite")
                {
                    radioButtonSpatialite.Checked = true;
                    buttonFileNameSpatialite.Enabled = true;
                    textBoxFileNameSpatialite.Enabled = true;
                }
                else if (senderName == "radioButtonPostgreSQL")
                {
                    radioButtonPostgreSQL.Checked = true;
                    textBoxPostgreSQLDatabase.Enabled = true;
                    textBoxPostgreSQLPassword.Enabled = true;
                    textBoxPostgreSQLSchema.Enabled = true;
                    textBoxPostgreSQLServer.Enabled = true;
                    textBoxPostgreSQLUserId.Enabled = true;
                }
                else if (senderName == "radioButtonOracle")
                {
                    radioButtonOracle.Checked = true;
                    textBoxOracleDataSource.Enabled = true;
                    textBoxOraclePassword.Enabled = true;
                    textBoxOracleUserId.Enabled = true;
                }
                else
                {
                    // Any other sender, including null from the constructor and
                    // checkBoxPlikiObrebowe, also falls back to GML storage.
                    radioButtonGML.Checked = true;
                    buttonFileNameGML.Enabled = true;
                    textBoxFileNameGML.Enabled = true;
                }

                // MigrateToGML turns batch mode off and locks it.
                if (radioButtonMigrateToGML.Checked)
                {
                    checkBoxPrzetwarzajWsadowo.Enabled = false;
                    checkBoxPrzetwarzajWsadowo.Checked = false;
                }

                // In both migrate directions, GML stays checked next to the chosen storage; e.g.
                // MigrateFromGML then clicking Access leaves both GML and Access checked, with
                // both file boxes enabled.
                radioButtonGML.Checked = radioButtonMigrateFromGML.Checked || radioButtonMigrateToGML.Checked || radioButtonGML.Checked;
                textBoxFileNameGML.Enabled = radioButtonMigrateFromGML.Checked || radioButtonMigrateToGML.Checked || radioButtonGML.Checked;
                buttonFileNameGML.Enabled = radioButtonMigrateFromGML.Checked || radioButtonMigrateToGML.Checked || radioButtonGML.Checked;

                // Picking a migrate direction also selects PostgreSQL as the other side and
                // enables its connection boxes.
                if (senderName == "radioButtonMigrateFromGML" || senderName == "radioButtonMigrateToGML")
                {
                    radioButtonPostgreSQL.Checked = true;
                    textBoxPostgreSQLDatabase.Enabled = true;
                    textBoxPostgreSQLPassword.Enabled = true;
                    textBoxPostgreSQLSchema.Enabled = true;
                    textBoxPostgreSQLServer.Enabled = true;
                    textBoxPostgreSQLUserId.Enabled = true;
                }
            } // if (senderName != "checkBoxPrzetwarzajWsadowo")
            else
            {
                // In batch mode the GML choice and its file box are locked, because file names come
                // from the batch list; the chosen storage stays as it is.
                radioButtonGML.Enabled = !checkBoxPrzetwarzajWsadowo.Checked;
                buttonFileNameGML.Enabled = !checkBoxPrzetwarzajWsadowo.Checked;
                textBoxFileNameGML.Enabled = !checkBoxPrzetwarzajWsadowo.Checked;
            }

            // The obręb list is used for GML export, for import from PostgreSQL or Spatialite
            // (with per-obręb files forced off) and for MigrateToGML from those two (with
            // per-obręb files allowed).
            if (radioButtonExport.Checked && radioButtonGML.Checked)
            {
                groupBoxListaObrebow.Enabled = true;
            }
            if (radioButtonImport.Checked)
            {
                if (radioButtonPostgreSQL.Checked || radioButtonSpatialite.Checked)
                {
                    groupBoxListaObrebow.Enabled = true;

                    checkBoxPlikiObrebowe.Checked = false;
                    checkBoxPlikiObrebowe.Enabled = false;
                }
            }
            if (radioButtonMigrateToGML.Checked)
            {
                if (radioButtonPostgreSQL.Checked || radioButtonSpatialite.Checked)
                {
                    groupBoxListaObrebow.Enabled = true;

                    checkBoxPlikiObrebowe.Enabled = true;
                }
            }
            // Renumbering is offered only for export; in every other direction it is unchecked, so
            // Migruj passes false for it.
            if (radioButtonExport.Checked)
            {
                checkBoxPrzenumerujGmlId.Enabled = true;
            }
            else
            {
                checkBoxPrzenumerujGmlId.Enabled = false;
                checkBoxPrzenumerujGmlId.Checked = false;
            }

            checkingInterface = false;
        } // CheckInterface

        /// <summary>
        /// Reads only second-level nodes (obręb under jednostka) and returns their Names, which are
        /// feature Ids; an empty tree gives an empty list, never null.
        /// </summary>
        private List<string> CzytajListeObrebow()
        {
            List<string> list = new List<string>();

            foreach (TreeNode nodeJednostka in treeViewListaObrebow.Nodes)
            {
                foreach (TreeNode nodeObreb in nodeJednostka.Nodes)
                {
                    if (nodeObreb.Checked)
                    {
                        list.Add(nodeObreb.Name);
                    }
                }
            }

            return list;
        } // CzytajListeObrebow

        /// <summary>
        /// Rebuilds the obręb tree from the features currently in migrator.Manager: one node per
        /// EGB_JednostkaEwidencyjna, with its obręby as children. Every node starts ticked, so by
        /// default all are selected. Node Name holds the feature Id, which Migruj and
        /// CzytajListeObrebow rely on.
        /// </summary>
        private void UstawListeObrebow()
        {
            treeViewListaObrebow.Nodes.Clear();

            Hashtable jednostki = migrator.Manager.GetFeatures<EGB_JednostkaEwidencyjna>(true);

            foreach (EGB_JednostkaEwidencyjna jednostka in jednostki.Values)
            {
                TreeNode nodeJednostka = new TreeNode(String.Format("{0} [{1}]", jednostka.NazwaWlasna, jednostka.IdJednostkiEwid)) { Name = jednostka.Id, Checked = true };
                treeViewListaObrebow.Nodes.Add(nodeJednostka);

                Hashtable obreby = migrator.Manager.GetFeatures<EGB_ObrebEwidencyjny>(jednostka, true);

                foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
                {
                    // The jednostka Id plus "." is removed from the label, e.g. IdJednostkiEwid
                    // "A" and IdObrebu "A.0002" show as "[0002]".
                    TreeNode nodeObreb = new TreeNode(String.Format("{0} [{1}]", obreb.NazwaWlasna, obreb.IdObrebu.Replace(jednostka.IdJednostkiEwid + ".", ""))) { Name = obreb.Id, Checked = true };
                    nodeJednostka.Nodes.Add(nodeObreb);
                }
            } // foreach
        } // UstawListeObrebow

        /// <summary>
        /// For a non-batch export, it lists what is already loaded in the Manager. For import or
        /// MigrateToGML, it first loads obręby from PostgreSQL or Spatialite into the Manager, then
        /// lists them. In batch mode it does nothing.
        /// </summary>
        private void ButtonWczytajObreby_Click(object sender, EventArgs e)
        {
            if (radioButtonExport.Checked && !checkBoxPrzetwarzajWsadowo.Checked)
            {
                UstawListeObrebow();
            }
            else if (radioButtonImport.Checked || radioButtonMigrateToGML.Checked)
            {
                if (!checkBoxPrzetwarzajWsadowo.Checked)
                {
                    if (radioButtonPostgreSQL.Checked)
                    {
                        migrator.WczytajObreby(GetPostgreSQLConnectionParams());

                        UstawListeObrebow();
                    } // if (radioButtonPostgreSQL.Checked)
                    else if (radioButtonSpatialite.Checked)
                    {
                        migrator.WczytajObreby(textBoxFileNameSpatialite.Text);

                        UstawListeObrebow();
                    } // if (radioButtonSpatialite.Checked)
                }
            } // if (radioButtonImport.Checked || radioButtonMigrateToGML.Checked)
        } // ButtonWczytajObreby_Click

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            StartMigrate();
        } // ButtonStart_Click

        /// <summary>
        /// The dialog allows several files and does not require them to exist, so export targets
        /// can be new files. Picking more than one file switches to batch mode and fills the batch
        /// list; picking one clears the list and fills the text box.
        /// </summary>
        private void ButtonFileNameGML_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Plik tekstowy (GML)";
            openFileDialog.Filter = "Pliki GML|*.gml";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Cleared first, so a multi-file choice leaves the box empty and the names only in
                // the batch list.
                textBoxFileNameGML.Text = null;
                batchFile.ListaPlikow.Clear();

                groupBoxPrzetwarzanieWsadowe.Enabled = false;
                // Setting Checked raises CheckBoxPrzetwarzanieWsadowe_CheckedChanged, so
                // CheckInterface runs with the batch sender and sets the batch group's Enabled
                // from the box, in line with the explicit lines here.
                checkBoxPrzetwarzajWsadowo.Checked = false;

                if (openFileDialog.FileNames.Count() > 1)
                {
                    groupBoxPrzetwarzanieWsadowe.Enabled = true;
                    checkBoxPrzetwarzajWsadowo.Checked = true;

                    foreach (string fileName in openFileDialog.FileNames)
                    {
                        batchFile.ListaPlikow.Add(new Plik(fileName));
                    }
                }
                else
                {
                    textBoxFileNameGML.Text = openFileDialog.FileName;
                }
            } // if (openFileDialog.ShowDialog() == DialogResult.OK)
        } // ButtonFileNameGML_Click

        /// <summary>
        /// Same pattern as the GML picker, applied to the MDB box and filter.
        /// </summary>
        private void ButtonFileNameMDB_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Plik bazy danych Access (MDB)";
            openFileDialog.Filter = "Pliki MDB|*.mdb";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFileNameMDB.Text = null;
                batchFile.ListaPlikow.Clear();

                groupBoxPrzetwarzanieWsadowe.Enabled = false;
                checkBoxPrzetwarzajWsadowo.Checked = false;

                if (openFileDialog.FileNames.Count() > 1)
                {
                    groupBoxPrzetwarzanieWsadowe.Enabled = true;
                    checkBoxPrzetwarzajWsadowo.Checked = true;

                    foreach (string fileName in openFileDialog.FileNames)
                    {
                        batchFile.ListaPlikow.Add(new Plik(fileName));
                    }
                }
                else
                {
                    textBoxFileNameMDB.Text = openFileDialog.FileName;
                }
            } // if (openFileDialog.ShowDialog() == DialogResult.OK)
        } // ButtonFileNameMDB_Click

        /// <summary>
        /// Same pattern as the GML picker, applied to the Spatialite box and filter.
        /// </summary>
        private void ButtonFileNameSpatialite_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Plik bazy danych Spatialite (sqlite)";
            openFileDialog.Filter = "Pliki sqlite|*.sqlite";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFileNameSpatialite.Text = null;
                batchFile.ListaPlikow.Clear();

                groupBoxPrzetwarzanieWsadowe.Enabled = false;
                checkBoxPrzetwarzajWsadowo.Checked = false;

                if (openFileDialog.FileNames.Count() > 1)
                {
                    groupBoxPrzetwarzanieWsadowe.Enabled = true;
                    checkBoxPrzetwarzajWsadowo.Checked = true;

                    foreach (string fileName in openFileDialog.FileNames)
                    {
                        batchFile.ListaPlikow.Add(new Plik(fileName));
                    }
                }
                else
                {
                    textBoxFileNameSpatialite.Text = openFileDialog.FileName;
                }
            } // if (openFileDialog.ShowDialog() == DialogResult.OK)
        } // ButtonFileNameSpatialite_Click

        /// <summary>
        /// Each option handler below passes its control to CheckInterface; the guard ignores
        /// changes CheckInterface makes itself, which would otherwise recurse.
        /// </summary>
        private void CheckBoxPlikiObrebowe_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // CheckBoxPlikiObrebowe_CheckedChanged

        private void CheckBoxPrzetwarzanieWsadowe_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // CheckBoxPrzetwarzanieWsadowe_CheckedChanged

        /// <summary>
        /// Direction radios share groupBoxOpcje, so one click raises this event both for the button
        /// leaving and for the one entering, and each calls CheckInterface.
        /// </summary>
        private void RadioButtonImport_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonImport_CheckedChanged

        private void RadioButtonExport_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonExport_CheckedChanged

        private void RadioButtonMigrateFromGML_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonMigrateFromGML_CheckedChanged

        private void RadioButtonMigrateToGML_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonMigrateToGML_CheckedChanged

        private void RadioButtonGML_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonGML_CheckedChanged

        private void RadioButtonMSAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonMSAccess_CheckedChanged

        private void RadioButtonSpatialite_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonSpatialite_CheckedChanged

        private void RadioButtonPostgreSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonPostgreSQL_CheckedChanged

        private void RadioButtonOracle_CheckedChanged(object sender, EventArgs e)
        {
            if (checkingInterface)
            {
                return;
            }

            CheckInterface(sender);
        } // RadioButtonOracle_CheckedChanged

        /// <summary>
        /// Programmatic check changes arrive with TreeViewAction.Unknown, including those made by
        /// CheckChildrenAndParents, so skipping them keeps the propagation from re-entering this
        /// handler.
        /// </summary>
        private void TreeViewListaObiektow_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            e.Node.CheckChildrenAndParents();
        } // TreeViewListaObiektow_AfterCheck

        private void TreeViewListaObrebow_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            e.Node.CheckChildrenAndParents();
        } // TreeViewListaObrebow_AfterCheck

        /// <summary>
        /// Aborts the worker of a single run if one was ever started; no other work happens on
        /// close.
        /// </summary>
        private void FormMigrateData_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (thread != null)
            {
                thread.Abort();
            }
        } // FormMigrateData_FormClosed

        /// <summary>
        /// The prompt appears only while a single-run worker is alive; Cancel (the default button)
        /// keeps the form open, and OK aborts the worker before closing.
        /// </summary>
        private void FormMigrateData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (thread != null && thread.IsAlive)
            {
                if (MessageBox.Show("Migracja danych w toku! Zakończyć pomimo to?", "Zamykanie", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    thread.Abort();
                }
            }
        } // FormMigrateData_FormClosing

        /// <summary>
        /// Not guarded by checkingInterface, so every change of the box, by user or by code,
        /// updates migrator.LogErrors at once; CheckInterface sets the same value on its passes.
        /// </summary>
        private void CheckBoxRaportujBledy_CheckedChanged(object sender, EventArgs e)
        {
            migrator.LogErrors = checkBoxRaportujBledy.Checked;
        } // CheckBoxRaportujBledy_CheckedChanged
    } // class FormMigrateData
} // namespace
