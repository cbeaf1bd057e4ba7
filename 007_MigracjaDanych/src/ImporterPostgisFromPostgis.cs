using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;

namespace MigracjaDanych
{
    public partial class ImporterPostgis : Importer
    {
        /// <summary>
        /// Reads the features of the chosen types (all when featureNames is null or empty) from their
        /// tables into featureCollection, with their links. With a list of precincts only their
        /// features are kept, and obrebydlawidokow is set to them. In migrateMode with a gmlFile the
        /// features are written to that file as GML.
        /// </summary>
        public Log FromPostgis(NpgsqlConnection npgsqlConnection, ref FeatureCollection featureCollection, out int count, string schema = null, List<string> featureNames = null, bool migrateMode = false, string gmlFile = null, List<string> listaObrebow = null)
        {
            npgsqlConnection.TypeMapper.UseLegacyPostgis();
            var geometryConverter = new GeometryConverterPostgis();
            int countAll = GetFeatureCount(npgsqlConnection, featureNames, schema);
            count = 0;

            foreach (var table in FeatureTable.Get(featureNames))
            {
                using (var npgsqlCommand = new NpgsqlCommand())
                {
                    npgsqlCommand.Connection = npgsqlConnection;
                    npgsqlCommand.CommandType = CommandType.Text;
                    npgsqlCommand.CommandText = string.Format("select * from \"{0}\".\"{1}\"", EscapeIdentifier(schema), EscapeIdentifier(table.TableName));
                    using (var npgsqlDataReader = npgsqlCommand.ExecuteReader())
                    {
                        var columns = Enumerable.Range(0, npgsqlDataReader.FieldCount).Select(npgsqlDataReader.GetName).ToList();
                        object Value(string column)
                        {
                            int i = columns.IndexOf(column);
                            return i < 0 || npgsqlDataReader.IsDBNull(i) ? null : npgsqlDataReader.GetValue(i);
                        }
                        while (npgsqlDataReader.Read())
                        {
                            var featureMember = table.Create(this, Value, column => geometryConverter.FromPostgisGeometryToGMObject(Value(column) as PostgisGeometry));
                            featureCollection.Add(featureMember, false);
                            FireFeatureImported(countAll, ++count, featureMember);
                        }
                    }
                }
            }

            foreach (var eGB_OgolnyObiekt in featureCollection.Values.OfType<EGB_OgolnyObiekt>().ToList())
            {
                FromPostgis_OgolnyObiektMigrateRealtions(npgsqlConnection, eGB_OgolnyObiekt, schema);
            }
            foreach (var link in FeatureTable.Links)
            {
                using (var npgsqlCommand = new NpgsqlCommand())
                {
                    npgsqlCommand.Connection = npgsqlConnection;
                    npgsqlCommand.CommandType = CommandType.Text;
                    npgsqlCommand.CommandText = string.Format("select \"{2}\", \"{3}\" from \"{0}\".\"{1}\"", EscapeIdentifier(schema), link.Table, link.OwnerColumn, link.TargetColumn);
                    using (var npgsqlDataReader = npgsqlCommand.ExecuteReader())
                    {
                        while (npgsqlDataReader.Read())
                        {
                            string owner = ParseString(npgsqlDataReader.GetValue(0).ToString()), target = ParseString(npgsqlDataReader.GetValue(1).ToString());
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

            if (listaObrebow != null)
            {
                SetObrebyDlaWidokow(npgsqlConnection, listaObrebow, schema);
            }
            if (migrateMode && gmlFile != null)
            {
                new Manager { FeatureCollection = featureCollection }.Save(gmlFile, featureNames, listaObrebow, true);
            }
            else if (listaObrebow != null)
            {
                featureCollection = new Manager { FeatureCollection = featureCollection }.GetFeatures(listaObrebow);
            }

            return MakeLog(featureCollection, null, count, migrateMode);
        }
    }
}
