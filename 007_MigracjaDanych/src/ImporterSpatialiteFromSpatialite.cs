using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace MigracjaDanych
{
    public partial class ImporterSpatialite : Importer
    {
        /// <summary>
        /// Reads the features of the chosen types (all when featureNames is null or empty) from their
        /// tables into featureCollection, with their links; geometry comes back as WKT. With a list
        /// of precincts only their features are kept, and obrebydlawidokow is set to them. In
        /// migrateMode with a gmlFile the features are written to that file as GML.
        /// </summary>
        public Log FromSpatialite(SQLiteConnection sqLiteConnection, ref FeatureCollection featureCollection, out int count, List<string> featureNames = null, bool migrateMode = false, string gmlFile = null, List<string> listaObrebow = null)
        {
            // The total is counted before any table is read, so every progress event carries the
            // same countAll.
            int countAll = GetFeatureCount(sqLiteConnection, featureNames);
            count = 0;

            foreach (var table in FeatureTable.Get(featureNames))
            {
                var columns = table.ColumnList();
                using (SQLiteCommand sqlCommand = new SQLiteCommand())
                {
                    sqlCommand.Connection = sqLiteConnection;
                    sqlCommand.CommandType = CommandType.Text;
                    // Geometry columns are read through AsText under their own names, so the
                    // reader returns WKT text instead of Spatialite blobs. Quotes in the table
                    // name are doubled so the name stays one identifier.
                    sqlCommand.CommandText = string.Format("select {0} from \"{1}\"", string.Join(", ", columns.Select(c => c.Value == FeatureTable.Kind.Geometry
                        ? "AsText(\"" + c.Key + "\") as \"" + c.Key + "\"" : "\"" + c.Key + "\"")), table.TableName.Replace("\"", "\"\""));
                    using (SQLiteDataReader sqLiteDataReader = sqlCommand.ExecuteReader())
                    {
                        // Returns null both for a column the table does not list and for a
                        // database NULL, so the factory cannot tell the two apart.
                        object Value(string column)
                        {
                            if (!columns.Any(c => c.Key == column))
                                return null;
                            int i = sqLiteDataReader.GetOrdinal(column);
                            return sqLiteDataReader.IsDBNull(i) ? null : sqLiteDataReader.GetValue(i);
                        }
                        while (sqLiteDataReader.Read())
                        {
                            // Only string values are parsed as WKT; a null or non-text geometry
                            // column gives a null geometry.
                            var featureMember = table.Create(this, Value, column => Value(column) is string wkt ? GM_Object.CreateFromWKT(wkt) : null);
                            featureCollection.Add(featureMember, false);
                            FireFeatureImported(countAll, ++count, featureMember);
                        }
                    }
                }
            }

            // A copy of the list is enumerated, so the collection can change inside the loop
            // without breaking the enumeration.
            foreach (var eGB_OgolnyObiekt in featureCollection.Values.OfType<EGB_OgolnyObiekt>().ToList())
            {
                FromSpatialite_OgolnyObiektMigrateRealtions(sqLiteConnection, eGB_OgolnyObiekt);
            }
            // Links are read only after every table is loaded, so an owner of any type can be
            // found by its id.
            foreach (var link in FeatureTable.Links)
            {
                using (SQLiteCommand sqlCommand = new SQLiteCommand())
                {
                    sqlCommand.Connection = sqLiteConnection;
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.CommandText = string.Format("select \"{1}\", \"{2}\" from \"{0}\"", link.Table, link.OwnerColumn, link.TargetColumn);
                    using (SQLiteDataReader sqLiteDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqLiteDataReader.Read())
                        {
                            string owner = ParseString(sqLiteDataReader.GetValue(0).ToString()), target = ParseString(sqLiteDataReader.GetValue(1).ToString());
                            // Rows with an empty id, an unknown owner or an owner of the wrong
                            // type are skipped without error.
                            if (owner != null && target != null && featureCollection[owner] is FeatureMember feature && link.Owner.IsInstanceOfType(feature))
                            {
                                link.Add(feature, target);
                            }
                        }
                    }
                }
            }
            // The links become objects as after reading GML.
            new Manager { FeatureCollection = featureCollection }.ResolveRelations();

            // This runs before the save or filter below, both of which take the same precinct
            // list.
            if (listaObrebow != null)
            {
                SetObrebyDlaWidokow(sqLiteConnection, listaObrebow);
            }
            // In migrate mode the collection handed back to the caller is not filtered by
            // precinct.
            if (migrateMode && gmlFile != null)
            {
                new Manager { FeatureCollection = featureCollection }.Save(gmlFile, featureNames, listaObrebow, true);
            }
            else if (listaObrebow != null)
            {
                featureCollection = new Manager { FeatureCollection = featureCollection }.GetFeatures(listaObrebow);
            }

            // count is the number of rows read from the tables, not the size of the filtered
            // collection.
            return MakeLog(featureCollection, null, count, migrateMode);
        }
    }
}
