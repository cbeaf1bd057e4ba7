using System.IO;
using System.Data.SQLite;
using SpatialiteSharp;

namespace Resources.Properties
{
    /// <summary>
    /// Empty database templates that the migration form writes over its target file before an
    /// export. The Spatialite template is built from the schema shipped as sql/gml_spatialite.sql.
    /// No MS Access template exists: the MDB methods are empty, so it is an empty file.
    /// </summary>
    public static class ResourceMigrator
    {
        private static byte[] gmlSpatialiteBytes;

        public static byte[] gmlAccessGM => new byte[0];

        public static byte[] gmlSpatialite
        {
            get
            {
                if (gmlSpatialiteBytes == null)
                {
                    string fileName = Path.GetTempFileName();
                    using (var connection = new SQLiteConnection("Data Source=" + fileName))
                    {
                        connection.Open();
                        SpatialiteLoader.Load(connection);
                        using (var stream = typeof(ResourceMigrator).Assembly.GetManifestResourceStream("MigracjaDanych.gml_spatialite.sql"))
                        using (var reader = new StreamReader(stream))
                        using (var command = new SQLiteCommand())
                        {
                            command.Connection = connection;
                            command.CommandText = reader.ReadToEnd();
                            command.ExecuteNonQuery();
                        }
                    }
                    gmlSpatialiteBytes = File.ReadAllBytes(fileName);
                    File.Delete(fileName);
                }
                return gmlSpatialiteBytes;
            }
        }
    }
}
