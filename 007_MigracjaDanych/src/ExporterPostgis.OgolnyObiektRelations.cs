/*
 * Writes the link rows of one EGB_OgolnyObiekt into three PostgreSQL tables: one row in
 * podstawaprawnautworzenia, at most one in podstawaprawnausunieciao, and one row in dokument2 for
 * each linked document. Two branches run the same inserts but read different members. The
 * non-migrate branch takes ids from loaded objects, and the migrate branch takes them from the
 * *_relation references. Row ids come from three counters that the caller owns and passes by ref,
 * so the caller must keep them between calls to get distinct keys. Each statement is handed to
 * Update together with the object, and what Update returns is appended to one Log.
 */
using Npgsql;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.ModelPodstawowy;
using System.Linq;
using SytaVio.GML;
using System.Data;

namespace MigracjaDanych
{
    public partial class ExporterPostgis : Exporter
    {
        /// <summary>
        /// Each ref counter is post-incremented, so the value passed in becomes the id of the first
        /// row written and the caller gets back the next free id. For example, id_dokument2 = 10
        /// with two documents writes ids 10 and 11 and returns 12.
        /// </summary>
        private Log ToPostgisEGB_OgolnyObiektRelations(NpgsqlConnection npgsqlConnection, EGB_OgolnyObiekt eGB_OgolnyObiekt, ref long id_podstawaPrawnaUtworzeniaWersjiObiektu, ref long id_podstawaPrawnaUsunieciaObiektu, ref long id_dokument2, bool migrateMode, string schema = null)
        {
            var log = new Log();
            // The prefix stays empty when schema is null or empty, so the table name is quoted
            // alone and PostgreSQL resolves it through the connection's search path.
            string schemaValue = "";

            if (!string.IsNullOrEmpty(schema))
            {
                // The prefix closes and reopens quotes. With schema geo, the statement text
                // becomes "geo"."podstawaprawnautworzenia", which quotes each identifier
                // separately.
                schemaValue = schema + "\".\"";
            }

            // In this branch the ids are read from the loaded EGB_Zmiana and BT_Dokument objects.
            if (migrateMode == false)
            {
                using (var npgsqlCommand = new NpgsqlCommand())
                {
                    npgsqlCommand.Connection = npgsqlConnection;
                    npgsqlCommand.CommandType = System.Data.CommandType.Text;
                    // The creation row is inserted unconditionally, even when no creation basis is
                    // set. In that case egb_zmiana is written as null and nilreason can hold the
                    // reason instead.
                    npgsqlCommand.CommandText = "insert into \"" + schemaValue + "podstawaprawnautworzenia\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\", \"nilreason\") values (@id, @egb_ogolnyobiekt, @egb_zmiana, @nilreason)";
                    AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_podstawaPrawnaUtworzeniaWersjiObiektu++);
                    AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                    // The nil reason is turned into text only when it is set, and null is passed
                    // otherwise.
                    string PodstawaPrawnaUtworzeniaWersjiObiekt_nilReason = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason != null ? eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason.ToString() : null;
                    string PodstawaPrawnaUtworzeniaWersjiObiekt_href = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu?.Id;
                    AddNpgsqlParameter(npgsqlCommand, "egb_zmiana", NpgsqlTypes.NpgsqlDbType.Text, PodstawaPrawnaUtworzeniaWersjiObiekt_href);
                    AddNpgsqlParameter(npgsqlCommand, "nilreason", NpgsqlTypes.NpgsqlDbType.Text, PodstawaPrawnaUtworzeniaWersjiObiekt_nilReason);

                    // Update receives the object along with the command, and its result is merged
                    // into this call's log.
                    log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                }

                // The deletion table has no nilreason column, so a missing deletion basis writes
                // no row and does not advance its counter.
                if (eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu != null)
                {
                    using (var npgsqlCommand = new NpgsqlCommand())
                    {
                        npgsqlCommand.Connection = npgsqlConnection;
                        npgsqlCommand.CommandType = System.Data.CommandType.Text;
                        npgsqlCommand.CommandText = "insert into \"" + schemaValue + "podstawaprawnausunieciao\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\") values (@id, @egb_ogolnyobiekt, @egb_zmiana)";
                        AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_podstawaPrawnaUsunieciaObiektu++);
                        AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                        AddNpgsqlParameter(npgsqlCommand, "egb_zmiana", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu.Id);

                        log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                    }
                }

                // Each document gets its own row and its own id. An empty collection writes
                // nothing and leaves id_dokument2 unchanged.
                foreach (BT_Dokument dokument in eGB_OgolnyObiekt.Dokument2)
                {
                    using (var npgsqlCommand = new NpgsqlCommand())
                    {
                        npgsqlCommand.Connection = npgsqlConnection;
                        npgsqlCommand.CommandType = System.Data.CommandType.Text;
                        npgsqlCommand.CommandText = "insert into \"" + schemaValue + "dokument2\" (\"id\", \"egb_ogolnyobiekt\", \"bt_dokument\") values (@id, @egb_ogolnyobiekt, @bt_dokument)";
                        AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_dokument2++);
                        AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                        AddNpgsqlParameter(npgsqlCommand, "bt_dokument", NpgsqlTypes.NpgsqlDbType.Text, dokument.Id);

                        log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                    }
                }
            }
            else
            {
                // In migrate mode the same tables and columns are filled from Relation references
                // rather than loaded objects.
                using (var npgsqlCommand = new NpgsqlCommand())
                {
                    npgsqlCommand.Connection = npgsqlConnection;
                    npgsqlCommand.CommandType = System.Data.CommandType.Text;
                    npgsqlCommand.CommandText = "insert into \"" + schemaValue + "podstawaprawnautworzenia\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\", \"nilreason\") values (@id, @egb_ogolnyobiekt, @egb_zmiana, @nilreason)";
                    AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_podstawaPrawnaUtworzeniaWersjiObiektu++);
                    AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                    // The result is null both when the relation itself is null and when it has no
                    // NilReason. The null-conditional operator keeps a missing relation from
                    // throwing before ToString is reached.
                    string PodstawaPrawnaUtworzeniaWersjiObiekt_nilReason = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation?.NilReason != null ? eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation.NilReason.ToString() : null;
                    // A missing relation gives a null egb_zmiana, and the creation row is still
                    // written.
                    string PodstawaPrawnaUtworzeniaWersjiObiekt_href = eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation?.Id;
                    AddNpgsqlParameter(npgsqlCommand, "egb_zmiana", NpgsqlTypes.NpgsqlDbType.Text, PodstawaPrawnaUtworzeniaWersjiObiekt_href);
                    AddNpgsqlParameter(npgsqlCommand, "nilreason", NpgsqlTypes.NpgsqlDbType.Text, PodstawaPrawnaUtworzeniaWersjiObiekt_nilReason);

                    log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                }

                // As in the other branch, the deletion row is written only when the relation
                // exists.
                if (eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation != null)
                {
                    using (var npgsqlCommand = new NpgsqlCommand())
                    {
                        npgsqlCommand.Connection = npgsqlConnection;
                        npgsqlCommand.CommandType = System.Data.CommandType.Text;
                        npgsqlCommand.CommandText = "insert into \"" + schemaValue + "podstawaprawnausunieciao\" (\"id\", \"egb_ogolnyobiekt\", \"egb_zmiana\") values (@id, @egb_ogolnyobiekt, @egb_zmiana)";
                        AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_podstawaPrawnaUsunieciaObiektu++);
                        AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                        AddNpgsqlParameter(npgsqlCommand, "egb_zmiana", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation.Id);

                        log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                    }
                }

                // Only the Id of each Relation is stored, so the referenced document does not need
                // to be loaded.
                foreach (Relation dokument in eGB_OgolnyObiekt.Dokument2_relation)
                {
                    using (var npgsqlCommand = new NpgsqlCommand())
                    {
                        npgsqlCommand.Connection = npgsqlConnection;
                        npgsqlCommand.CommandType = System.Data.CommandType.Text;
                        npgsqlCommand.CommandText = "insert into \"" + schemaValue + "dokument2\" (\"id\", \"egb_ogolnyobiekt\", \"bt_dokument\") values (@id, @egb_ogolnyobiekt, @bt_dokument)";
                        AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlTypes.NpgsqlDbType.Integer, id_dokument2++);
                        AddNpgsqlParameter(npgsqlCommand, "egb_ogolnyobiekt", NpgsqlTypes.NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
                        AddNpgsqlParameter(npgsqlCommand, "bt_dokument", NpgsqlTypes.NpgsqlDbType.Text, dokument.Id);

                        log.Append(Update(npgsqlCommand, eGB_OgolnyObiekt));
                    }
                }
            }
            // The returned log combines the results of every insert made by this call.
            return log;
        }
    }
}
