/*
 * Writes the relation rows of an EGB_OgolnyObiekt into three SQLite link tables: one
 * podstawaprawnautworzenia row for the creation basis, at most one podstawaprawnausunieciao row
 * for the deletion basis, and one dokument2 row per linked document. Row ids come from three
 * counters passed by ref, and each insert takes the current value and advances it, so the caller
 * must keep the same variables across objects to keep ids unique per table. migrateMode selects
 * the source: resolved objects when false, the *_relation references when true. The result of
 * every insert is merged into one Log, which is returned.
 */
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using System.Data.SQLite;

namespace MigracjaDanych
{
    public partial class ExporterSpatialite : Exporter
    {
        /// <summary>
        /// Zapisuje informacje dziedziczone z klasy OgólnyObiekt
        /// </summary>
        private Log ToSpatialiteEGB_OgolnyObiektRelations(SQLiteConnection sqLiteConnection, EGB_OgolnyObiekt eGB_OgolnyObiekt,
            ref long id_podstawaPrawnaUtworzeniaWersjiObiektu, ref long id_podstawaPrawnaUsunieciaObiektu, ref long id_dokument2, bool migrateMode)
        {
            // Accumulates the outcome of every insert below and is returned even when only the
            // creation-basis row is written.
            Log log = new Log();

            // This branch reads the resolved properties PodstawaPrawnaUtworzeniaWersjiObiektu,
            // PodstawaPrawnaUsunieciaObiektu and Dokument2.
            if (!migrateMode)
            {
                using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                {
                    sqLiteCommand.Connection = sqLiteConnection;
                    sqLiteCommand.CommandType = System.Data.CommandType.Text;
                    // The creation-basis row is inserted unconditionally, even when no basis is
                    // set; egb_zmiana is then null and only nilreason may hold a value.
                    sqLiteCommand.CommandText = $"insert into \"podstawaprawnautworzenia\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\", \"nilreason\") values (@id, @egb_ogolnyobiekt, @egb_zmiana, @nilreason)";
                    // Post-increment gives the row the current counter value and hands the
                    // advanced value back to the caller. For example, a counter at 10 produces row
                    // id 10 and leaves 11 for the next insert.
                    AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_podstawaPrawnaUtworzeniaWersjiObiektu++);
                    AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                    // The null-conditional operators turn a missing nilReason or a missing basis
                    // into a null parameter instead of throwing.
                    string nilReason = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason?.ToString();
                    string egb_zmiana = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu?.Id;
                    AddSQLiteParameter(sqLiteCommand, "egb_zmiana", System.Data.DbType.String, egb_zmiana);
                    AddSQLiteParameter(sqLiteCommand, "nilreason", System.Data.DbType.String, nilReason);

                    // The Log returned by Update, which receives both the command and the object,
                    // is merged so that any problems surface in the result.
                    log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                }

                // A deletion-basis row exists only when a basis is set, so
                // id_podstawaPrawnaUsunieciaObiektu advances only in that case.
                if (eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu != null)
                {
                    using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                    {
                        sqLiteCommand.Connection = sqLiteConnection;
                        sqLiteCommand.CommandType = System.Data.CommandType.Text;
                        sqLiteCommand.CommandText = $"insert into \"podstawaprawnausunieciao\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\") values (@id, @egb_ogolnyobiekt, @egb_zmiana)";
                        AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_podstawaPrawnaUsunieciaObiektu++);
                        AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                        AddSQLiteParameter(sqLiteCommand, "egb_zmiana", System.Data.DbType.String, eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu.Id);

                        log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                    }
                }

                // One dokument2 row per document; an empty collection writes nothing and leaves
                // id_dokument2 unchanged.
                foreach (BT_Dokument bT_Dokument in eGB_OgolnyObiekt.Dokument2)
                {
                    using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                    {
                        sqLiteCommand.Connection = sqLiteConnection;
                        sqLiteCommand.CommandType = System.Data.CommandType.Text;
                        sqLiteCommand.CommandText = $"insert into \"dokument2\" (\"id\", \"egb_ogolnyobiekt\", \"bt_dokument\") values (@id, @egb_ogolnyobiekt, @bt_dokument)";
                        AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_dokument2++);
                        AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                        AddSQLiteParameter(sqLiteCommand, "bt_dokument", System.Data.DbType.String, bT_Dokument.Id);

                        log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                    }
                }
            }
            else
            {
                // This branch writes the same three tables with the same columns but takes the
                // values from Relation references, so only target ids and nil reasons are needed,
                // not loaded objects.
                using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                {
                    sqLiteCommand.Connection = sqLiteConnection;
                    sqLiteCommand.CommandType = System.Data.CommandType.Text;
                    sqLiteCommand.CommandText = $"insert into \"podstawaprawnautworzenia\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\", \"nilreason\") values (@id, @egb_ogolnyobiekt, @egb_zmiana, @nilreason)";
                    AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_podstawaPrawnaUtworzeniaWersjiObiektu++);
                    AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                    // In this branch the nil reason is read from the relation itself rather than
                    // from a separate property; a null relation gives null for both egb_zmiana and
                    // nilreason.
                    string nilReason = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation?.NilReason?.ToString();
                    string egb_zmiana = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation?.Id;
                    AddSQLiteParameter(sqLiteCommand, "egb_zmiana", System.Data.DbType.String, egb_zmiana);
                    AddSQLiteParameter(sqLiteCommand, "nilreason", System.Data.DbType.String, nilReason);

                    log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                }

                // As in the other branch, the deletion-basis row and its counter step depend on
                // the relation being present.
                if (eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation != null)
                {
                    using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                    {
                        sqLiteCommand.Connection = sqLiteConnection;
                        sqLiteCommand.CommandType = System.Data.CommandType.Text;
                        sqLiteCommand.CommandText = $"insert into \"podstawaprawnausunieciao\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\") values (@id, @egb_ogolnyobiekt, @egb_zmiana)";
                        AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_podstawaPrawnaUsunieciaObiektu++);
                        AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                        AddSQLiteParameter(sqLiteCommand, "egb_zmiana", System.Data.DbType.String, eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation.Id);

                        log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                    }
                }

                // Each item here is a Relation, not a BT_Dokument, despite the variable name; its
                // Id is written to the bt_dokument column.
                foreach (Relation bT_Dokument in eGB_OgolnyObiekt.Dokument2_relation)
                {
                    using (SQLiteCommand sqLiteCommand = new SQLiteCommand())
                    {
                        sqLiteCommand.Connection = sqLiteConnection;
                        sqLiteCommand.CommandType = System.Data.CommandType.Text;
                        sqLiteCommand.CommandText = $"insert into \"dokument2\" (\"id\", \"egb_ogolnyobiekt\", \"bt_dokument\") values (@id, @egb_ogolnyobiekt, @bt_dokument)";
                        AddSQLiteParameter(sqLiteCommand, "id", System.Data.DbType.Int64, id_dokument2++);
                        AddSQLiteParameter(sqLiteCommand, "egb_ogolnyobiekt", System.Data.DbType.String, eGB_OgolnyObiekt.Id);
                        AddSQLiteParameter(sqLiteCommand, "bt_dokument", System.Data.DbType.String, bT_Dokument.Id);

                        log.Append(Update(sqLiteCommand, eGB_OgolnyObiekt));
                    }
                }
            }

            // The counters have already been advanced through ref by the number of rows written to
            // each table, so only the Log needs to be returned.
            return log;
        }
    }
}
