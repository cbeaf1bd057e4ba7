// Stand-in for SpatialiteSharp, which no registry serves: loads the SpatiaLite extension of the
// system (Debian package libsqlite3-mod-spatialite) into an open connection.
using System.Data.SQLite;

namespace SpatialiteSharp
{
    public static class SpatialiteLoader
    {
        public static void Load(SQLiteConnection connection)
        {
            connection.EnableExtensions(true);
            using (var command = new SQLiteCommand())
            {
                command.Connection = connection;
                command.CommandText = "select load_extension('mod_spatialite')";
                command.ExecuteNonQuery();
            }
        }
    }
}
