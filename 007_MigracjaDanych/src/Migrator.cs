/*
 * Runs data transfers between an in-memory feature set held by the SytaVio Manager and GML files,
 * Spatialite databases and PostGIS databases, and reports their progress through the
 * MigratorNotice event. Imports and exports go through the Manager's collection. The MigrateFrom
 * methods pass straight between a file and a database without touching the Manager. Each transfer
 * opens its own connection, builds a new importer or exporter, and attaches FeatureProcessed to
 * that object's progress event only for the length of the call. The new-identifier methods can
 * rewrite the identifiers of every feature in the Manager, or of each feature as it is read during
 * a migration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SpatialiteSharp;

namespace MigracjaDanych
{
    public class Migrator
    {
        /// <summary>
        /// Progress is reported once per this many processed features; the same figure divides the
        /// elapsed time to get a per-feature rate.
        /// </summary>
        private const int _EVENTS_AT = 100;

        Manager manager = null;
        /// <summary>
        /// Counts the progress reports raised. It is reset to zero only in ImportGML.
        /// </summary>
        int featureCounter = 0;
        public SytaVio.Manager Manager { get => manager; }
        public bool LogErrors { get => logErrors; set => logErrors = value; }

        public event EventHandler<MigratorEventArgs> MigratorNotice = null;

        /// <summary>
        /// Shared handler for the save, read, import and export progress events of the Manager,
        /// importers and exporters. It ignores every event whose Counter is not a multiple of 100.
        /// </summary>
        private void FeatureProcessed(object sender, ProgressEventArgs e)
        {
            if (e.Counter % _EVENTS_AT == 0)
            {
                featureCounter += 1;

                // The time since the previous report, divided by 100, gives a per-feature rate,
                // which is multiplied by the features still to go. For example, if 100 features
                // took 2 s and Counter is 300 of 1000, then 2 s × 700 / 100 = 14 s, shown as
                // 0:00:14.
                var now = DateTime.Now;
                var diff = now - time;
                var estimated = TimeSpan.FromTicks(diff.Ticks * (e.Count - e.Counter) / _EVENTS_AT);
                var procent = e.Percentage;
                // The TimeSpan is turned into a DateTime only so the H:mm:ss format can be used.
                // An estimate of a day or more wraps around and shows only the hours within the
                // day.
                string notice = "Przetworzono " + e.Counter + "/" + e.Count + " obiektów (" + string.Format("{0:H:mm:ss}", new DateTime(estimated.Ticks)) + ")";
                // Moving the mark forward makes the next estimate measure only the latest 100
                // features.
                time = now;

                MigratorEventArgs args = new MigratorEventArgs(notice, e.Counter, e.Count);
                MigratorNotice.Fire(this, args);
            }
        }

        private bool logErrors = true;
        /// <summary>
        /// Time of the last progress report, or of construction before any report has been made.
        /// </summary>
        private DateTime time = DateTime.Now;

        /// <summary>
        /// The logErrors setting is handed to each importer and exporter that the transfer methods
        /// create.
        /// </summary>
        public Migrator(Manager manager, bool logErrors = true)
        {
            this.manager = manager;
            this.logErrors = logErrors;
        }

        /// <summary>
        /// Sends a text-only notice. The defaults give Counter 0 and Count 1, so the notice's
        /// Percentage is 0.
        /// </summary>
        private void FireNotice(string notice)
        {
            var args = new MigratorEventArgs(notice);
            MigratorNotice.Fire(this, args);
        }

        /// <summary>
        /// Opens a new migration form bound to this Migrator and returns at once. ShowDialog below
        /// blocks until its form is closed.
        /// </summary>
        public void Show()
        {
            FormMigrateData form = new FormMigrateData(this);
            form.Show();
        }

        public void ShowDialog()
        {
            FormMigrateData form = new FormMigrateData(this);
            form.ShowDialog();
        }

        /// <summary>
        /// Pooling is turned off, so each connection built here opens its own physical connection
        /// and fully closes when disposed.
        /// </summary>
        public Npgsql.NpgsqlConnection GetNpgsqlConnection(ConnectionParams connectionParams)
        {
            string connString = "Server=" + connectionParams.Server +
                ";User id=" + connectionParams.UserId +
                ";Password=" + connectionParams.Password +
                ";Database=" + connectionParams.Database +
                ";Pooling=false";

            return new Npgsql.NpgsqlConnection(connString);
        }

        public System.Data.SQLite.SQLiteConnection GetSQLiteConnection(string fileNameSpatialite)
        {
            string connString = "Data Source=" + fileNameSpatialite;
            return new System.Data.SQLite.SQLiteConnection(connString);
        }

        /// <summary>
        /// The saved-feature events feed FeatureProcessed only while Save runs. The reported count
        /// comes from GetFeatureCount for the requested object types, not from the number Save
        /// wrote.
        /// </summary>
        public Log EksportGML(List<string> listaObiektow, string fileName, List<string> listaObrebow)
        {
            Log log = new Log();

            FireNotice("Eksportowanie: " + fileName);

            manager.FeatureSaved += FeatureProcessed;
            FireNotice("Eksport do pliku tekstowego (GML)");
            manager.Save(fileName, listaObiektow, listaObrebow, false);
            manager.FeatureSaved -= FeatureProcessed;
            FireNotice("Wyeksportowano obiektów: " + manager.GetFeatureCount(listaObiektow).ToString());
            log.WriteLine("Wyeksportowano obiektów: " + manager.GetFeatureCount(listaObiektow).ToString());

            return log;
        }

        public Log EksportMDB(List<string> listaObiektow, string fileName, bool wyczyscDane, bool przenumerujGmlId)
        {
            Log log = new Log();

            return log;
        }

        /// <summary>
        /// Writes the Manager's features, optionally limited to the given obręby, into a Spatialite
        /// file. The exporter's log is returned.
        /// </summary>
        public Log EksportSpatialite(List<string> listaObiektow, string fileName, bool wyczyscDane, List<string> listaObrebow = null, bool przenumerujGmlId = false)
        {
            #region Konwersja wielu obrębów ==========================

            // Renumbering runs before the obręby filter is applied, so it changes every feature in
            // the Manager, including any left out of the export.
            if (przenumerujGmlId)
            {
                PrzenumerujGmlId();
            }

            var features = manager.FeatureCollection;

            // A null or empty list keeps the whole Manager collection.
            if (listaObrebow != null && listaObrebow.Count > 0)
            {
                features = manager.GetFeatures(listaObrebow);
            }

            #endregion

            // The connection is disposed when the method returns from inside the using block.
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + fileName))
            {
                FireNotice("Eksportowanie: " + fileName);

                connection.Open();

                // The Spatialite extension is loaded on the open connection before the exporter
                // clears or writes any table.
                SpatialiteLoader.Load(connection);

                ExporterSpatialite exporterSpatialite = new ExporterSpatialite(logErrors);

                // Clearing comes before the export, so the file ends up holding only this export's
                // data.
                if (wyczyscDane)
                {
                    FireNotice("Czyszczenie tabel...");
                    exporterSpatialite.ClearDb(connection);
                }

                FireNotice("Eksportowanie...");
                exporterSpatialite.FeatureExported += FeatureProcessed;
                FireNotice("Eksport do bazy danych Spatialite");
                var log = exporterSpatialite.ToSpatialite(features, connection, listaObiektow, false);
                exporterSpatialite.FeatureExported -= FeatureProcessed;
                FireNotice("OK. Wyeksportowano obiektów: " + manager.GetFeatureCount(listaObiektow).ToString());
                FireNotice("Wyeksportowano obiektów: " + manager.GetFeatureCount(listaObiektow).ToString());

                return log;
            }
        }

        /// <summary>
        /// Works like EksportSpatialite but against PostGIS. The Schema from connectionParams
        /// selects where tables are cleared and written.
        /// </summary>
        public Log EksportPostgreSQL(List<string> listaObiektow, ConnectionParams connectionParams, bool wyczyscDane, List<string> listaObrebow = null, bool przenumerujGgmlId = false)
        {
            #region Konwersja wielu obrębów ==========================

            if (przenumerujGgmlId)
            {
                PrzenumerujGmlId();
            }

            var features = manager.FeatureCollection;

            if (listaObrebow != null && listaObrebow.Count > 0)
            {
                features = manager.GetFeatures(listaObrebow);
            }

            #endregion

            using (var connection = GetNpgsqlConnection(connectionParams))
            {
                connection.Open();

                FireNotice("Eksportowanie " + connection.ConnectionString);
                ExporterPostgis exporterPostgis = new ExporterPostgis(logErrors);

                if (wyczyscDane)
                {
                    FireNotice("Czyszczenie tabel...");
                    exporterPostgis.ClearDb(connection, connectionParams.Schema);
                }

                FireNotice("Eksportowanie...");
                exporterPostgis.FeatureExported += FeatureProcessed;
                FireNotice("Eksport do bazy danych PostgreSQL");
                var log = exporterPostgis.ToPostgis(features, connection, connectionParams.Schema, listaObiektow, false);
                exporterPostgis.FeatureExported -= FeatureProcessed;
                FireNotice("OK. Wyeksportowano obiektów: " + manager.GetFeatureCount(listaObiektow).ToString());

                return log;
            }
        }

        /// <summary>
        /// Loads a GML file into the Manager, which is emptied first when wyczyscDane is set. The
        /// Manager's own Log is returned, not a new one.
        /// </summary>
        public Log ImportGML(List<string> listaObiektow, string fileName, bool wyczyscDane)
        {
            //klasycznie usuwa dane z pamięci
            if (wyczyscDane)
                manager.New();

            FireNotice("Importowanie: " + fileName);

            manager.FeatureReaded += FeatureProcessed;
            featureCounter = 0;
            FireNotice("Import pliku tekstowego (GML)");
            manager.Load(fileName, listaObiektow, false, true, true, true, true);
            manager.FeatureReaded -= FeatureProcessed;
            FireNotice("Zaimportowano obiektów: " + manager.FeatureCount.ToString());

            return manager?.Log;
        }

        public Log ImportMDB(List<string> listaObiektow, string fileName, bool wyczyscDane)
        {
            Log log = new Log();

            return log;
        }

        /// <summary>
        /// The importer fills a separate collection, which is then added to the Manager's
        /// collection. Error checking runs over the combined set.
        /// </summary>
        public Log ImportSpatialite(List<string> listaObiektow, string fileName, bool wyczyscDane, List<string> listaObrebow)
        {
            // An empty obręby list is passed on as null, the same as none given.
            if (listaObrebow != null && listaObrebow.Count == 0)
            {
                listaObrebow = null;
            }

            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + fileName))
            {
                connection.Open();

                SpatialiteLoader.Load(connection);

                //klasycznie usuwa dane z pamięci
                if (wyczyscDane)
                    manager.New();

                FireNotice("Importowanie: " + fileName);

                FeatureCollection feature = new FeatureCollection();

                FireNotice("Importowanie...");
                ImporterSpatialite importerSpatialite = new ImporterSpatialite(logErrors);
                importerSpatialite.FeatureImported += FeatureProcessed;
                FireNotice("Import z bazy danych Spatialite");
                var log = importerSpatialite.FromSpatialite(connection, ref feature, out int countAll, listaObiektow, false, null, listaObrebow);
                importerSpatialite.FeatureImported -= FeatureProcessed;
                FireNotice("Zaimportowano obiektów: " + feature.Count.ToString());
                // The imported objects join the Manager's collection, emptied above when
                // wyczyscDane is set, which is then checked for errors.
                manager.FeatureCollection.AddRange(feature);
                FireNotice("Zaimportowano obiektów: " + manager.FeatureCount.ToString());
                manager.CheckForErrors(false);

                return log;
            }
        }

        /// <summary>
        /// Same flow as ImportSpatialite, reading from the given PostGIS schema.
        /// </summary>
        public Log ImportPostgreSQL(List<string> listaObiektow, ConnectionParams connectionParams, bool wyczyscDane, List<string> listaObrebow)
        {
            if (listaObrebow != null && listaObrebow.Count == 0)
            {
                listaObrebow = null;
            }

            using (var connection = GetNpgsqlConnection(connectionParams))
            {
                connection.Open();

                //klasycznie usuwa dane z pamięci
                if (wyczyscDane)
                    manager.New();

                FeatureCollection featureCollection = new FeatureCollection();

                ImporterPostgis importerPostgis = new ImporterPostgis(logErrors);
                importerPostgis.FeatureImported += FeatureProcessed;
                var log = importerPostgis.FromPostgis(connection, ref featureCollection, out int countAll, connectionParams.Schema, listaObiektow, false, null, listaObrebow);
                importerPostgis.FeatureImported -= FeatureProcessed;
                FireNotice("Zaimportowano obiektów: " + featureCollection.Count.ToString());
                // The connection is closed before the features are merged into the Manager. The
                // using block still disposes it afterwards.
                connection.Close();

                manager.FeatureCollection.AddRange(featureCollection);
                FireNotice("Zaimportowano obiektów: " + manager.FeatureCount.ToString());
                manager.CheckForErrors(false);

                return log;
            }

        }

        public Log MigrateFromMDBToGML(List<string> listaObiektow, string fileNameGML, string fileNameMDB)
        {
            Log log = new Log();

            return log;
        }

        /// <summary>
        /// Reads from PostGIS and writes a GML file through the importer. The Manager's collection
        /// is left unchanged, and the count comes back through countMigrated.
        /// </summary>
        public Log MigrateFromPostgreSQLToGML(List<string> listaObiektow, ConnectionParams connectionParams, string fileNameGML, bool wyczyscDane, List<string> listaObrebow)
        {
            using (var connection = GetNpgsqlConnection(connectionParams))
            {
                connection.Open();

                var features = new FeatureCollection();

                ImporterPostgis importerPostgis = new ImporterPostgis(logErrors);
                importerPostgis.FeatureImported += FeatureProcessed;
                Log log = importerPostgis.MigrateFromPostgisToGML(connection, fileNameGML, out int countMigrated, connectionParams.Schema, listaObiektow, listaObrebow);
                importerPostgis.FeatureImported -= FeatureProcessed;
                FireNotice("Przeniesiono obiektów: " + countMigrated.ToString());
                connection.Close();

                return log;
            }
        }

        /// <summary>
        /// Spatialite counterpart of MigrateFromPostgreSQLToGML. The extension is loaded before the
        /// importer reads.
        /// </summary>
        public Log MigrateFromSpatialiteToGML(List<string> listaObiektow, string fileNameSqlite, string fileNameGML, bool wyczyscDane, List<string> listaObrebow)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + fileNameSqlite))
            {
                connection.Open();

                SpatialiteLoader.Load(connection);

                var features = new FeatureCollection();

                ImporterSpatialite importerSpatialite = new ImporterSpatialite(logErrors);
                importerSpatialite.FeatureImported += FeatureProcessed;
                Log log = importerSpatialite.MigrateFromSpatialiteToGML(connection, fileNameGML, out int countMigrated, listaObiektow, listaObrebow);
                importerSpatialite.FeatureImported -= FeatureProcessed;
                FireNotice("Przeniesiono obiektów: " + countMigrated.ToString());
                connection.Close();

                return log;
            }
        }

        public Log MigrateFromGMLToMDB(List<string> listaObiektow, string fileNameGML, string fileNameMDB, bool wyczyscDane, bool przenumerujGmlId)
        {
            Log log = new Log();

            if (przenumerujGmlId)
            {
                PrzenumerujGmlId();
            }

            return log;
        }

        public Log ImportOracle(List<string> listaObiektow, ConnectionParams connectionParams, bool wyczyscDane)
        {
            Log log = new Log();

            return log;
        }

        public Log EksportOracle(List<string> listaObiektow, ConnectionParams connectionParams, bool wyczyscDane, bool przenumerujGmlId)
        {
            Log log = new Log();

            return log;
        }

        public Log MigrateFromOracleToGML(List<string> listaObiektow, ConnectionParams connectionParams, string fileNameGML)
        {
            Log log = new Log();

            return log;
        }

        public Log MigrateFromGMLToOracle(List<string> listaObiektow, ConnectionParams connectionParams, string fileNameGML, bool wyczyscDane, bool przenumerujGmlId)
        {
            Log log = new Log();

            return log;
        }

        /// <summary>
        /// Streams a GML file into a Spatialite database through the exporter without loading it
        /// into the Manager. The Log created first is replaced by the one the exporter returns.
        /// </summary>
        public Log MigrateFromGMLToSpatialite(List<string> listaObiektow, string fileNameGML, string fileNameSqlite, bool wyczyscDane, bool przenumerujGmlId)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + fileNameSqlite))
            {
                Log log = new Log();
                connection.Open();

                SpatialiteLoader.Load(connection);

                ExporterSpatialite exporterSpatialite = new ExporterSpatialite(LogErrors);

                if (wyczyscDane)
                {
                    FireNotice("Czyszczenie tabel...");
                    exporterSpatialite.ClearDb(connection);
                }

                exporterSpatialite.FeatureExported += FeatureProcessed;
                if (przenumerujGmlId)
                {
                    // The features come batch by batch from the file, not from the Manager, so each
                    // is renumbered as it is read, before its batch is written.
                    exporterSpatialite.FeatureExported += PrzenumerujWczytany;
                }
                FireNotice("Migracja danych z pliku tekstowego (GML) do bazy danych Spatialite");
                log = exporterSpatialite.MigrateFromGMLToSpatialite(fileNameGML, connection, out int countMigrated, listaObiektow, true);
                exporterSpatialite.FeatureExported -= FeatureProcessed;
                FireNotice("Przeniesiono obiektów: " + countMigrated.ToString());

                return log;
            }
        }

        /// <summary>
        /// PostGIS counterpart of MigrateFromGMLToSpatialite. validateXSD is passed to the
        /// exporter's migration call.
        /// </summary>
        public Log MigrateFromGMLToPostgreSQL(List<string> listaObiektow, ConnectionParams connectionParams, string fileNameGML, bool wyczyscDane, bool validateXSD, bool przenumerujGmlId)
        {
            using (var connection = GetNpgsqlConnection(connectionParams))
            {
                connection.Open();

                var features = new FeatureCollection();

                ExporterPostgis exporterPostgis = new ExporterPostgis(logErrors);

                if (wyczyscDane)
                {
                    FireNotice("Czyszczenie tabel...");
                    exporterPostgis.ClearDb(connection, connectionParams.Schema);
                }

                exporterPostgis.FeatureExported += FeatureProcessed;
                if (przenumerujGmlId)
                {
                    // The features come batch by batch from the file, not from the Manager, so each
                    // is renumbered as it is read, before its batch is written.
                    exporterPostgis.FeatureExported += PrzenumerujWczytany;
                }
                Log log = exporterPostgis.MigrateFromGMLToPostgis(fileNameGML, connection, out int countMigrated, connectionParams.Schema, listaObiektow, validateXSD);

                exporterPostgis.FeatureExported -= FeatureProcessed;
                FireNotice("Przeniesiono obiektów: " + countMigrated.ToString());
                connection.Close();

                return log;
            }
        }

        /// <summary>
        /// Wczytuje tabelę su.Obreb z użyciem połączenia bazydanych Postgis
        /// </summary>
        /// <param name="connectionParams"></param>
        /// <returns></returns>
        public FeatureCollection WczytajObreby(ConnectionParams connectionParams)
        {
            FeatureCollection features = new FeatureCollection();

            using (var connection = GetNpgsqlConnection(connectionParams))
            {
                connection.Open();
                // The Manager is emptied and its collection replaced by the loaded obręby, so
                // afterwards it holds only those. The same collection object is returned.
                this.manager.New();

                // Error logging is turned off for this read, whatever LogErrors is set to.
                ImporterPostgis importerPostgis = new ImporterPostgis(false);

                features = importerPostgis.WczytajObreby(connection, connectionParams.Schema);
                this.manager.FeatureCollection = features;
            }

            return features;
        }

        /// <summary>
        /// Wczytuje tabelę su.Obreb z użyciem połączenia bazydanych Spatialite
        /// </summary>
        /// <param name="fileNameSpatialite">Ściażka do pliku z bazą Spatialite</param>
        /// <returns></returns>
        public FeatureCollection WczytajObreby(string fileNameSpatialite)
        {
            FeatureCollection features = new FeatureCollection();

            using (var connection = GetSQLiteConnection(fileNameSpatialite))
            {
                connection.Open();
                // As in the PostGIS overload, the Manager ends up holding only the obręby read
                // from the file.
                this.manager.New();

                ImporterSpatialite importerSpatialite = new ImporterSpatialite(false);

                features = importerSpatialite.WczytajObreby(connection);
                this.manager.FeatureCollection = features;
            }

            return features;
        }

        /// <summary>
        /// Builds an identifier of the form prefix_guid_suffix, with a fresh GUID on every call, so
        /// two calls for the same feature give different results.
        /// </summary>
        private string GenerateNewGmlId(FeatureMember featureMember)
        {
            string prefix = "";
            string suffix = "";
            string localId = "";

            localId = System.Guid.NewGuid().ToBigEndian().ToString();

            // Only features that implement IReferencyjnyObiektPrzestrzenny and carry an IdIIP get
            // a prefix and suffix. The prefix is the namespace and the suffix is the version text.
            // For other features both stay empty, giving "_guid_".
            if (featureMember is IReferencyjnyObiektPrzestrzenny referencyjnyObiektPrzestrzenny && referencyjnyObiektPrzestrzenny.IdIIP != null)
            {
                prefix = referencyjnyObiektPrzestrzenny.IdIIP.PrzestrzenNazw;
                suffix = referencyjnyObiektPrzestrzenny.IdIIP.WersjaId.ToString().Replace(" ", "T");
            }

            // Only the suffix has its ":" characters replaced by "-". A space in the version text
            // was already turned into "T", so a version text "a b:c" becomes "aTb-c".
            return String.Format("{0}_{1}_{2}", prefix, localId, suffix.Replace(":", "-"));
        }

        /// <summary>
        /// Renumbers a feature read from a GML file during a migration; the notice raised before
        /// reading carries no feature and is passed over.
        /// </summary>
        private void PrzenumerujWczytany(object sender, ProgressEventArgs e)
        {
            if (e.CurrentFeature != null)
            {
                PrzenumerujGmlId(new[] { e.CurrentFeature });
            }
        }

        /// <summary>
        /// Gives the given features, or with none given every feature in the Manager, new
        /// identifiers.
        /// </summary>
        private void PrzenumerujGmlId(System.Collections.IEnumerable featureMembers = null)
        {
            // Every element is cast to FeatureMember, so the sequence given must hold only
            // FeatureMember objects.
            foreach (FeatureMember featureMember in featureMembers ?? manager.FeatureCollection.Values)
            {
                featureMember.GmlId = GenerateNewGmlId(featureMember);

                // Each geometry of the feature gets its own identifier, with the same prefix and
                // suffix as the feature but a new GUID.
                if (featureMember is IGeom iGeom && iGeom.Geom != null && iGeom.Geom.Count > 0)
                {
                    foreach (GM_Object gM_Object in iGeom.Geom)
                    {
                        gM_Object.GmlId = GenerateNewGmlId(featureMember);
                    }
                }
            }
        }
    }
}
