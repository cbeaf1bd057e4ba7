/*
 * Writes a feature collection into PostGIS tables through FeatureTable. Each feature whose class
 * has a table among the chosen ones gets one insert built from its cells. The general object's
 * relations follow, then one row in a link table for each linked id. The ids for the three
 * relation tables and for every link table are read once before the loop and then advanced in
 * place. Rows written later therefore continue the sequence without querying the database again.
 * After each written feature, progress is reported through FireFeatureExported.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace MigracjaDanych
{
    public partial class ExporterPostgis : Exporter
    {
        /// <summary>
        /// Holds only the plain kinds; Area and Geometry cells never reach a lookup here, because
        /// they go through their own helpers that spread them over several parameters.
        /// </summary>
        private static readonly Dictionary<FeatureTable.Kind, NpgsqlDbType> NpgsqlDbTypes = new Dictionary<FeatureTable.Kind, NpgsqlDbType>
        {
            { FeatureTable.Kind.Text, NpgsqlDbType.Text },
            { FeatureTable.Kind.Integer, NpgsqlDbType.Integer },
            { FeatureTable.Kind.Bigint, NpgsqlDbType.Bigint },
            { FeatureTable.Kind.Double, NpgsqlDbType.Double },
            { FeatureTable.Kind.Boolean, NpgsqlDbType.Boolean },
            { FeatureTable.Kind.Timestamp, NpgsqlDbType.Timestamp }
        };

        /// <summary>
        /// Writes each feature of the chosen types (all when featureNames is null or empty) as one
        /// row of its table, then its links. migrateMode takes the links from the _relation members,
        /// as a feature read from GML holds them. A failed row goes to the returned log.
        /// </summary>
        public Log ToPostgis(FeatureCollection featureCollection, NpgsqlConnection npgsqlConnection, string schema = null, List<string> featureNames = null, bool migrateMode = false)
        {
            var log = new Log();
            // Switches the connection's type mapper to Npgsql's legacy PostGIS handling so the
            // geometry parameters can be sent.
            npgsqlConnection.TypeMapper.UseLegacyPostgis();
            var geometryConverter = new GeometryConverterPostgis();
            // These are the same cached FeatureTable objects that FeatureTable.Get(featureMember)
            // returns below, which is why the reference-based Contains check works.
            var tables = FeatureTable.Get(featureNames);

            // Next free ids, fetched once and passed by ref to the relation writer, which advances
            // them as it inserts.
            long id_podstawaPrawnaUtworzeniaWersjiObiektu = GetNextId(npgsqlConnection, "podstawaprawnautworzenia", schema);
            long id_podstawaPrawnaUsunieciaObiektu = GetNextId(npgsqlConnection, "podstawaprawnausunieciao", schema);
            long id_dokument2 = GetNextId(npgsqlConnection, "dokument2", schema);
            // Several links share one table (podmiotudzialuwlasnosci has four members), so
            // Distinct is needed or ToDictionary would throw on the duplicate key; the shared
            // table then gets one counter for all its rows.
            var linkIds = FeatureTable.Links.Select(l => l.Table).Distinct().ToDictionary(t => t, t => GetNextId(npgsqlConnection, t, schema));

            // counter only grows for features that are written, so after skipped types it ends
            // below count.
            int count = featureCollection.Count, counter = 0;
            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                var table = FeatureTable.Get(featureMember);
                // A feature with no table, such as a class that lacks a usable constructor or a
                // subclass of a listed class, is passed over silently.
                if (table == null || !tables.Contains(table))
                {
                    continue;
                }

                using (var npgsqlCommand = new NpgsqlCommand())
                {
                    npgsqlCommand.Connection = npgsqlConnection;
                    npgsqlCommand.CommandType = CommandType.Text;
                    if (featureMember is EGB_OgolnyObiekt ogolnyObiekt)
                    {
                        // The general object's parameters go in first, and the filter below then
                        // skips any cell whose column already has a parameter, so no parameter
                        // name appears twice.
                        AddNpgsqlParametersEGB_OgolnyObiekt(npgsqlCommand, ogolnyObiekt);
                    }
                    foreach (var cell in table.Values(featureMember).Where(c => !npgsqlCommand.Parameters.Contains(c.Column)))
                    {
                        // An area becomes value, _uom and _precyzja parameters; a geometry becomes
                        // value, _gmlid, _srsname and _srsdimension parameters, converted by the
                        // shared converter.
                        if (cell.Kind == FeatureTable.Kind.Area)
                            AddNpgsqlParametersArea(npgsqlCommand, (Area)cell.Value, cell.Column, cell.Column + "_uom", cell.Column + "_precyzja");
                        else if (cell.Kind == FeatureTable.Kind.Geometry)
                            AddNpgsqlParametersGeometry(npgsqlCommand, geometryConverter, (GM_Object)cell.Value, cell.Column, cell.Column + "_gmlid", cell.Column + "_srsname", cell.Column + "_srsdimension");
                        else
                            AddNpgsqlParameter(npgsqlCommand, cell.Column, NpgsqlDbTypes[cell.Kind], cell.Value);
                    }
                    // Column list and placeholder list are both taken from the parameter names in
                    // one order, so each parameter name must equal its column name; for example
                    // "id", "x", "x_gmlid" gives ("id", "x", "x_gmlid") values (@id, @x,
                    // @x_gmlid).
                    var columns = npgsqlCommand.Parameters.Select(p => p.ParameterName).ToList();
                    npgsqlCommand.CommandText = string.Format("insert into \"{0}\".\"{1}\" ({2}) values ({3})", QuoteIdentifier(schema), QuoteIdentifier(table.TableName),
                        string.Join(", ", columns.Select(c => "\"" + c + "\"")), string.Join(", ", columns.Select(c => "@" + c)));
                    // Update's result, which holds the failure when the insert fails, is appended
                    // to the log and does not stop the loop.
                    log.Append(Update(npgsqlCommand, featureMember));
                }

                if (featureMember is EGB_OgolnyObiekt eGB_OgolnyObiekt)
                {
                    // The relations are written after the feature's own row.
                    log.Append(ToPostgisEGB_OgolnyObiektRelations(npgsqlConnection, eGB_OgolnyObiekt, ref id_podstawaPrawnaUtworzeniaWersjiObiektu, ref id_podstawaPrawnaUsunieciaObiektu, ref id_dokument2, migrateMode, schema));
                }
                // IsInstanceOfType also picks up links declared on a base class of the feature's
                // class.
                foreach (var link in FeatureTable.Links.Where(l => l.Owner.IsInstanceOfType(featureMember)))
                {
                    foreach (string id in link.Ids(featureMember, migrateMode))
                    {
                        using (var npgsqlCommand = new NpgsqlCommand())
                        {
                            npgsqlCommand.Connection = npgsqlConnection;
                            npgsqlCommand.CommandType = CommandType.Text;
                            npgsqlCommand.CommandText = string.Format("insert into \"{0}\".\"{1}\" (\"id\", \"{2}\", \"{3}\") values (@id, @owner, @target)", QuoteIdentifier(schema), link.Table, link.OwnerColumn, link.TargetColumn);
                            // The post-increment uses the current id and then advances it: if
                            // GetNextId gave 10 for a table, its first row gets 10 and the next
                            // row, from any feature, gets 11.
                            AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlDbType.Integer, linkIds[link.Table]++);
                            // The owner column holds the feature's id, and the target column the
                            // linked id, both as text.
                            AddNpgsqlParameter(npgsqlCommand, "owner", NpgsqlDbType.Text, featureMember.Id);
                            AddNpgsqlParameter(npgsqlCommand, "target", NpgsqlDbType.Text, id);
                            log.Append(Update(npgsqlCommand, featureMember));
                        }
                    }
                }

                // Reported after the row and all its links are written.
                FireFeatureExported(count, ++counter, featureMember);
            }

            return log;
        }
    }
}
