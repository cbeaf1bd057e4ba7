/*
 * Writes a feature collection into a SpatiaLite database, following the same steps as the PostGIS
 * exporter. Each chosen feature gets one insert, then its general-object relations, then one row
 * per linked id. Relation and link-table ids are read once up front and advanced as rows go in.
 * The difference from PostGIS lies in the geometry columns. Their values are sent as parameters
 * and wrapped in GeomFromText inside the statement, so the command must remember which columns
 * hold geometry.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace MigracjaDanych
{
    public partial class ExporterSpatialite : Exporter
    {
        /// <summary>
        /// Holds only the plain kinds; Area and Geometry cells go through their own helpers and are
        /// never looked up here.
        /// </summary>
        private static readonly Dictionary<FeatureTable.Kind, DbType> DbTypes = new Dictionary<FeatureTable.Kind, DbType>
        {
            { FeatureTable.Kind.Text, DbType.String },
            { FeatureTable.Kind.Integer, DbType.Int32 },
            { FeatureTable.Kind.Bigint, DbType.Int64 },
            { FeatureTable.Kind.Double, DbType.Double },
            { FeatureTable.Kind.Boolean, DbType.Boolean },
            { FeatureTable.Kind.Timestamp, DbType.DateTime }
        };

        /// <summary>
        /// Writes each feature of the chosen types (all when featureNames is null or empty) as one
        /// row of its table, then its links. Geometry goes in as WKT, turned into a geometry by
        /// GeomFromText. migrateMode takes the links from the _relation members. A failed row goes
        /// to the returned log.
        /// </summary>
        public Log ToSpatialite(FeatureCollection featureCollection, SQLiteConnection sqLiteConnection, List<string> featureNames = null, bool migrateMode = false)
        {
            var log = new Log();
            // These are the cached instances that FeatureTable.Get(featureMember) returns, so
            // Contains below compares references correctly.
            var tables = FeatureTable.Get(featureNames);

            // Next free ids, passed by ref to the relation writer, which advances them as it
            // inserts.
            long id_podstawaPrawnaUtworzeniaWersjiObiektu = GetNextId(sqLiteConnection, "podstawaprawnautworzenia");
            long id_podstawaPrawnaUsunieciaObiektu = GetNextId(sqLiteConnection, "podstawaprawnausunieciao");
            long id_dokument2 = GetNextId(sqLiteConnection, "dokument2");
            // Distinct keeps ToDictionary from throwing where several links share one table; each
            // such table gets a single counter for all its rows.
            var linkIds = FeatureTable.Links.Select(l => l.Table).Distinct().ToDictionary(t => t, t => GetNextId(sqLiteConnection, t));

            // counter grows only for written features, so it can end below count.
            int count = featureCollection.Count, counter = 0;
            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                var table = FeatureTable.Get(featureMember);
                if (table == null || !tables.Contains(table))
                {
                    continue;
                }

                using (var sqLiteCommand = new SQLiteCommand())
                {
                    sqLiteCommand.Connection = sqLiteConnection;
                    sqLiteCommand.CommandType = CommandType.Text;
                    // Records the value columns of geometry cells, so that only those placeholders
                    // get wrapped in GeomFromText.
                    var geometryColumns = new List<string>();
                    if (featureMember is EGB_OgolnyObiekt ogolnyObiekt)
                    {
                        // Added first; the Where below then skips cells whose column already has a
                        // parameter, so no name is added twice.
                        AddSQLiteParametersEGB_OgolnyObiekt(sqLiteCommand, ogolnyObiekt);
                    }
                    foreach (var cell in table.Values(featureMember).Where(c => !sqLiteCommand.Parameters.Contains(c.Column)))
                    {
                        if (cell.Kind == FeatureTable.Kind.Area)
                        {
                            AddSQLiteParametersArea(sqLiteCommand, (Area)cell.Value, cell.Column, cell.Column + "_uom", cell.Column + "_precyzja");
                        }
                        else if (cell.Kind == FeatureTable.Kind.Geometry)
                        {
                            // Only the value column is recorded; the _gmlid, _srsname and
                            // _srsdimension companions stay plain placeholders.
                            AddSQLiteParametersGeometry(sqLiteCommand, (GM_Object)cell.Value, cell.Column, cell.Column + "_gmlid", cell.Column + "_srsname", cell.Column + "_srsdimension");
                            geometryColumns.Add(cell.Column);
                        }
                        else
                        {
                            AddSQLiteParameter(sqLiteCommand, cell.Column, DbTypes[cell.Kind], cell.Value);
                        }
                    }
                    // The parameter collection is enumerated without a type, so Cast is needed
                    // before reading names; the column list and the values list share this one
                    // order.
                    var columns = sqLiteCommand.Parameters.Cast<DbParameter>().Select(p => p.ParameterName).ToList();
                    // Embedded double quotes in the table name are doubled. A geometry column "x"
                    // becomes GeomFromText(@x, 0), with SRID 0, while "id" stays @id.
                    sqLiteCommand.CommandText = string.Format("insert into \"{0}\" ({1}) values ({2})", table.TableName.Replace("\"", "\"\""),
                        string.Join(", ", columns.Select(c => "\"" + c + "\"")),
                        string.Join(", ", columns.Select(c => geometryColumns.Contains(c) ? "GeomFromText(@" + c + ", 0)" : "@" + c)));
                    // A failed insert comes back from Update and is appended to the log; the loop
                    // carries on.
                    log.Append(Update(sqLiteCommand, featureMember));
                }

                if (featureMember is EGB_OgolnyObiekt eGB_OgolnyObiekt)
                {
                    // The relations are written after the feature's row.
                    log.Append(ToSpatialiteEGB_OgolnyObiektRelations(sqLiteConnection, eGB_OgolnyObiekt, ref id_podstawaPrawnaUtworzeniaWersjiObiektu, ref id_podstawaPrawnaUsunieciaObiektu, ref id_dokument2, migrateMode));
                }
                // IsInstanceOfType also matches links declared on a base class.
                foreach (var link in FeatureTable.Links.Where(l => l.Owner.IsInstanceOfType(featureMember)))
                {
                    foreach (string id in link.Ids(featureMember, migrateMode))
                    {
                        using (var sqLiteCommand = new SQLiteCommand())
                        {
                            sqLiteCommand.Connection = sqLiteConnection;
                            sqLiteCommand.CommandType = CommandType.Text;
                            sqLiteCommand.CommandText = string.Format("insert into \"{0}\" (\"id\", \"{1}\", \"{2}\") values (@id, @owner, @target)", link.Table, link.OwnerColumn, link.TargetColumn);
                            // The post-increment stores the current id and advances it: a table
                            // starting at 5 gets 5, then 6, across all features.
                            AddSQLiteParameter(sqLiteCommand, "id", DbType.Int64, linkIds[link.Table]++);
                            AddSQLiteParameter(sqLiteCommand, "owner", DbType.String, featureMember.Id);
                            AddSQLiteParameter(sqLiteCommand, "target", DbType.String, id);
                            log.Append(Update(sqLiteCommand, featureMember));
                        }
                    }
                }

                // Reported once the row and its links are written.
                FireFeatureExported(count, ++counter, featureMember);
            }

            return log;
        }
    }
}
