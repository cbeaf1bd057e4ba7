// Stand-in for the members of System.Data.SQLite that the migration code calls. The served
// System.Data.SQLite builds bring a native SQLite.Interop library for x64 only, which Mono cannot
// load on Arm; these classes hand the work on to Microsoft.Data.Sqlite over the system's libsqlite3.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : SqliteConnection
    {
        public SQLiteConnection(string connectionString) : base(connectionString)
        {
        }
    }

    public class SQLiteParameter : SqliteParameter
    {
    }

    public class SQLiteException : DbException
    {
        public SQLiteException(string message, int errorCode) : base(message, errorCode)
        {
        }
    }

    public class SQLiteCommand : SqliteCommand
    {
        public new int ExecuteNonQuery()
        {
            try
            {
                return base.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw new SQLiteException(e.Message, e.SqliteErrorCode);
            }
        }

        public new SQLiteDataReader ExecuteReader()
        {
            try
            {
                return new SQLiteDataReader(base.ExecuteReader());
            }
            catch (SqliteException e)
            {
                throw new SQLiteException(e.Message, e.SqliteErrorCode);
            }
        }
    }

    public class SQLiteDataReader : IDisposable
    {
        readonly SqliteDataReader reader;

        internal SQLiteDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read() => reader.Read();
        public object GetValue(int ordinal) => reader.GetValue(ordinal);
        public int GetOrdinal(string name) => reader.GetOrdinal(name);
        public bool IsDBNull(int ordinal) => reader.IsDBNull(ordinal);
        public decimal GetDecimal(int ordinal) => reader.GetDecimal(ordinal);
        public void Close() => reader.Close();
        public void Dispose() => reader.Dispose();
    }
}
