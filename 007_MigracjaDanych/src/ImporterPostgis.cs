/*
 * Counts rows in the PostgreSQL tables that correspond to GML feature names, rewrites the precinct
 * list table used by views, and rebuilds EGB_OgolnyObiekt model objects from database rows. The
 * caller owns the open NpgsqlConnection and passes it to every method, while each method creates
 * and disposes its own commands. An object is first built from the current reader row by
 * FromPostgis_OgolnyObiekt, with its relations left empty.
 * FromPostgis_OgolnyObiektMigrateRealtions then fills those relations from three link tables
 * matched on the object's Id. Progress is reported to subscribers through the FeatureImported
 * event.
 */
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace MigracjaDanych
{
    public partial class ImporterPostgis : Importer
    {
        /// <summary>
        /// Raised to report import progress, including the status message sent before counting
        /// starts in GetFeatureCount.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureImported;
        /// <summary>
        /// Packs the total, the current position, the feature being processed and an optional
        /// message into one ProgressEventArgs and raises FeatureImported through the Fire helper.
        /// </summary>
        private void FireFeatureImported(int count, int counter, FeatureMember featureMember, string message = null) { var e = new ProgressEventArgs { Count = count, Counter = counter, CurrentFeature = featureMember, Message = message }; FeatureImported.Fire(this, e); }

        /// <summary>
        /// Passes the logErrors flag unchanged to the base Importer constructor.
        /// </summary>
        public ImporterPostgis(bool logErrors = true) : base(logErrors) { }

        /// <summary>
        /// Returns the combined row count over every table that matches a requested feature name,
        /// so that later progress reports have a total to measure against. It issues one count
        /// query per recognised name, using the same connection and schema for each query.
        /// </summary>
        private int GetFeatureCount(NpgsqlConnection npgsqlConnection, List<string> featureNames = null, string schema = null)
        {
            // Before any query runs, reports a status message with total 100 and position 0, so
            // listeners see activity while the counts are gathered.
            FireFeatureImported(100, 0, null, "Zliczanie liczby obiektów...");
            int count = 0;

            // A null or empty list is replaced by the full default set of feature names, so
            // passing nothing counts every table listed below.
            if (featureNames == null || featureNames.Count == 0)
            {
                featureNames = new List<string> {
                    "bt:BT_Dokument",
                    "bt:BT_ZbiorDanychPrzestrzennych",
                    "egb:EGB_Adres",
                    "egb:EGB_ArkuszEwidencyjny",
                    "egb:EGB_BlokBudynku",
                    "egb:EGB_Budynek",
                    "egb:EGB_DzialkaEwidencyjna",
                    "egb:EGB_Dzierzawa",
                    "egb:EGB_Instytucja",
                    "egb:EGB_JednostkaEwidencyjna",
                    "egb:EGB_JednostkaRejestrowaBudynkow",
                    "egb:EGB_JednostkaRejestrowaGruntow",
                    "egb:EGB_JednostkaRejestrowaLokali",
                    "egb:EGB_Klasouzytek",
                    "egb:EGB_KonturKlasyfikacyjny",
                    "egb:EGB_KonturUzytkuGruntowego",
                    "egb:EGB_LokalSamodzielny",
                    "egb:EGB_Malzenstwo",
                    "egb:EGB_ObiektTrwaleZwiazanyZBudynkiem",
                    "egb:EGB_ObrebEwidencyjny",
                    "egb:EGB_OperatTechniczny",
                    "egb:EGB_OsobaFizyczna",
                    "egb:EGB_PodmiotGrupowy",
                    "egb:EGB_PomieszczeniePrzynalezneDoLokalu",
                    "egb:EGB_PunktGraniczny",
                    "egb:EGB_UdzialDzierzawy",
                    "egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST",
                    "egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST",
                    "egb:EGB_UdzialWlasnosci",
                    "egb:EGB_ZarzadSpolkiWspolnotyGruntowej",
                    "egb:EGB_Zmiana",
                    "bt:KR_ObiektKarto",
                    "bt:KR_Opis"
                    };
            }

            // Names are looked up one by one, and each match adds its table's count to the total.
            // A name with no case is skipped without error, and a repeated name is counted again:
            // { "egb:EGB_Budynek", "egb:EGB_Budynek" } adds the egb_budynek count twice.
            foreach (var fn in featureNames)
            {
                switch (fn)
                {
                    // Each case maps a prefixed feature name to a lowercase table name, which is
                    // often shortened, for example "bt:BT_ZbiorDanychPrzestrzennych" to
                    // "bt_zbiordanychprzestrzen". Adding a feature type means adding a case here
                    // as well as a name in the default list.
                    case "bt:BT_Dokument":
                        count += GetRecordCount(npgsqlConnection, tableName: "bt_dokument", schema: schema);
                        break;
                    case "bt:BT_ZbiorDanychPrzestrzennych":
                        count += GetRecordCount(npgsqlConnection, tableName: "bt_zbiordanychprzestrzen", schema: schema);
                        break;
                    case "egb:EGB_Adres":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_adres", schema: schema);
                        break;
                    case "egb:EGB_ArkuszEwidencyjny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_arkuszewid", schema: schema);
                        break;
                    case "egb:EGB_BlokBudynku":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_blokbudynku", schema: schema);
                        break;
                    case "egb:EGB_Budynek":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_budynek", schema: schema);
                        break;
                    case "egb:EGB_DzialkaEwidencyjna":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_dzialkaewid", schema: schema);
                        break;
                    case "egb:EGB_Dzierzawa":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_dzierzawa", schema: schema);
                        break;
                    case "egb:EGB_Instytucja":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_instytucja", schema: schema);
                        break;
                    case "egb:EGB_JednostkaEwidencyjna":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_jednostkaewid", schema: schema);
                        break;
                    case "egb:EGB_JednostkaRejestrowaBudynkow":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_jednostkarejbud", schema: schema);
                        break;
                    case "egb:EGB_JednostkaRejestrowaGruntow":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_jednostkarejgru", schema: schema);
                        break;
                    case "egb:EGB_JednostkaRejestrowaLokali":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_jednostkarejlok", schema: schema);
                        break;
                    case "egb:EGB_Klasouzytek":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_klasouzytek", schema: schema);
                        break;
                    case "egb:EGB_KonturKlasyfikacyjny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_konturklasyfikacyjny", schema: schema);
                        break;
                    case "egb:EGB_KonturUzytkuGruntowego":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_konturuzytkugrun", schema: schema);
                        break;
                    case "egb:EGB_LokalSamodzielny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_lokalsamodzielny", schema: schema);
                        break;
                    case "egb:EGB_Malzenstwo":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_malzenstwo", schema: schema);
                        break;
                    case "egb:EGB_ObiektTrwaleZwiazanyZBudynkiem":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_obiekttrwalezwiazany", schema: schema);
                        break;
                    case "egb:EGB_ObrebEwidencyjny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_obrebewid", schema: schema);
                        break;
                    case "egb:EGB_OperatTechniczny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_operattechniczny", schema: schema);
                        break;
                    case "egb:EGB_OsobaFizyczna":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_osobafizyczna", schema: schema);
                        break;
                    case "egb:EGB_PodmiotGrupowy":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_podmiotgrupowy", schema: schema);
                        break;
                    case "egb:EGB_PomieszczeniePrzynalezneDoLokalu":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_pomieszczenieprzynal", schema: schema);
                        break;
                    case "egb:EGB_PunktGraniczny":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_punktgraniczny", schema: schema);
                        break;
                    case "egb:EGB_UdzialDzierzawy":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_udzialdzierzawy", schema: schema);
                        break;
                    case "egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_udzialgospodarowania", schema: schema);
                        break;
                    case "egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_udzialwewladaniu", schema: schema);
                        break;
                    case "egb:EGB_UdzialWlasnosci":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_udzialwlasnosci", schema: schema);
                        break;
                    case "egb:EGB_ZarzadSpolkiWspolnotyGruntowej":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_zarzadspolkiwspolnot", schema: schema);
                        break;
                    case "egb:EGB_Zmiana":
                        count += GetRecordCount(npgsqlConnection, tableName: "egb_zmiana", schema: schema);
                        break;
                    case "bt:KR_ObiektKarto":
                        count += GetRecordCount(npgsqlConnection, tableName: "kr_obiektkarto", schema: schema);
                        break;
                    case "bt:KR_Opis":
                        count += GetRecordCount(npgsqlConnection, tableName: "kr_opis", schema: schema);
                        break;
                }
            }

            // The total is a plain int sum of the per-table results.
            return count;
        }

        /// <summary>
        /// Runs a single count(*) query over one table and returns the value read, or 0 when no
        /// non-null value is returned.
        /// </summary>
        private int GetRecordCount(NpgsqlConnection npgsqlConnection, string tableName, string schema = null, string where = null)
        {
            int result = 0;

            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = npgsqlConnection;
                cmd.CommandType = CommandType.Text;
                // Schema and table are wrapped in double quotes, and any embedded quote is
                // doubled. For example, schema "public" and table "egb_adres" produce: select
                // count(*) from "public"."egb_adres".
                cmd.CommandText = string.Format("select count(*) from \"{0}\".\"{1}\"", schema?.Replace("\"", "\"\""), tableName?.Replace("\"", "\"\""));
                // The optional condition is appended verbatim as SQL text after " where ", so the
                // caller must supply a complete, valid expression.
                if (where != null)
                {
                    cmd.CommandText += " where " + where;
                }
                using (var reader = cmd.ExecuteReader())
                {
                    // count(*) yields one row. If a null were returned, result would keep its
                    // initial 0.
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            result = (int)reader.GetDecimal(0);
                        }
                    }
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces the contents of the obrebydlawidokow table in the given schema with the
        /// supplied precinct identifiers, one row per list entry.
        /// </summary>
        private void SetObrebyDlaWidokow(NpgsqlConnection npgsqlConnection, List<string> listaObrebow, string schema)
        {
            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = npgsqlConnection;
                cmd.CommandType = CommandType.Text;
                // Deletes every existing row first, so an empty list leaves the table empty and
                // the table never keeps entries from an earlier call.
                cmd.CommandText = string.Format("delete from \"{0}\".\"obrebydlawidokow\"", schema?.Replace("\"", "\"\""));
                cmd.ExecuteNonQuery();
            }
            // Each identifier gets its own insert command with a bound parameter. Duplicates in
            // the list are inserted as separate rows unless a table constraint rejects them.
            foreach (var obreb in listaObrebow)
            {
                using (var cmd = new NpgsqlCommand())
                {
                    cmd.Connection = npgsqlConnection;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = string.Format("insert into \"{0}\".\"obrebydlawidokow\" (\"egb_obrebewid\") values (@obreb)", schema?.Replace("\"", "\"\""));
                    // A null entry is stored as an empty string rather than as SQL NULL.
                    cmd.Parameters.AddWithValue("obreb", obreb ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds an EGB_OgolnyObiekt from the reader's current row by reading columns by name.
        /// Read must already have returned true, and every named column must exist in the result
        /// set, or the ordinal lookup fails.
        /// </summary>
        private EGB_OgolnyObiekt FromPostgis_OgolnyObiekt(NpgsqlDataReader npgsqlDataReader)
        {
            // GetValue returns DBNull.Value for SQL NULL, and its ToString gives an empty string,
            // so null columns reach ParseString and ParseDateTime as empty text.
            var id = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("id")).ToString());
            var gmlId = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("gmlid")).ToString());
            var identifierValue = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("identifier")).ToString());
            var identifierCodespace = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("identifier_codespace")).ToString());
            // Identifier takes the codespace first and the value second, which is the reverse of
            // the order in which the two columns are read.
            var identifier = new Identifier(identifierCodespace, identifierValue);

            var lokalnyId = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("lokalnyid")).ToString());
            var przestrzennaNazwa = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("przestrzennazw")).ToString());
            var wersjaId = ParseDateTime(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("wersjaid")).ToString());
            // Combines the local id, the namespace and the version timestamp into the object's
            // infrastructure identifier.
            var bT_Identyfikator = new BT_Identyfikator(lokalnyId, przestrzennaNazwa, wersjaId);

            // The four lifecycle timestamps come from separate columns, and each is passed to the
            // constructor under its own named argument below.
            var poczatekWersjiObiektu = ParseDateTime(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("startobiekt")).ToString());
            var poczatekGeometriiWersjiObiektu = ParseDateTime(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("startwersjaobiekt")).ToString());
            var koniecWersjiObiektu = ParseDateTime(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("koniecobiekt")).ToString());
            var koniecGeometriiWersjiObiektu = ParseDateTime(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("koniecwersjaobiekt")).ToString());
            if (koniecWersjiObiektu != null || koniecGeometriiWersjiObiektu != null)
            {
                new EGB_Zmiana(
                    DateTime.MinValue,
                    DateTime.MinValue,
                    "0",
                    new Identifier("0", "0"),
                    new BT_Identyfikator("0", "0", null),
                    DateTime.MinValue,
                    null,
                    null,
                    null,
                    null);
            }
            // Relations are left unset here, and the creation basis is marked with
            // NilReason.unpopulated. FromPostgis_OgolnyObiektMigrateRealtions must run afterwards
            // with the same object to fill them.
            var eGB_OgolnyObiekt = new EGB_OgolnyObiekt(
                        gmlId,
                        identifier: identifier,
                        idIIP: bT_Identyfikator,
                        startObiekt: poczatekWersjiObiektu,
                        startWersjaObiekt: poczatekGeometriiWersjiObiektu,
                        koniecObiekt: koniecWersjiObiektu,
                        koniecWersjaObiekt: koniecGeometriiWersjiObiektu,
                        podstawaPrawnaUtworzeniaWersjiObiektu: null,
                        podstawaPrawnaUtworzeniaWersjiObiektu_nilReason: (NilReason?)NilReason.unpopulated,
                        podstawaPrawnaUsunieciaObiektu: null,
                        dokument2: null
                        );
            // The returned object is complete except for its relations.
            return eGB_OgolnyObiekt;
        }

        /// <summary>
        /// Fills the three relation properties of an already built object by querying the
        /// podstawaprawnautworzenia, podstawaprawnausunieciao and dokument2 tables for rows whose
        /// egb_ogolnyobiekt column matches the object's Id. The three queries run one after another
        /// on the caller's connection.
        /// </summary>
        private void FromPostgis_OgolnyObiektMigrateRealtions(NpgsqlConnection npgsqlConnection, EGB_OgolnyObiekt eGB_OgolnyObiekt, string schema = null)
        {
            // PodstawaPrawnaUtworzeniaWersjiObjektu_relation
            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = npgsqlConnection;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                // Rows are matched with LIKE against the object's Id, passed as a bound parameter,
                // so any wildcard characters inside the Id act as pattern characters.
                cmd.CommandText = "select * from \"" + schema?.Replace("\"", "\"\"") + "\".\"podstawaprawnautworzenia\"" + " where \"egb_ogolnyobiekt\" like @id";
                cmd.Parameters.AddWithValue("id", eGB_OgolnyObiekt.Id?.ToString() ?? string.Empty);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Stored change ids are turned into URNs by prefixing. For example,
                        // egb_zmiana "ABC" becomes "urn:pzgik:id:ABC". A null or empty parse
                        // result leaves only the bare prefix, because concatenating null adds
                        // nothing.
                        var idFragment = "urn:pzgik:id:" + ParseString(reader.GetValue(reader.GetOrdinal("egb_zmiana")).ToString());
                        // A bare prefix means there is no linked change, so the id becomes null
                        // and the relation carries only the stored nil reason.
                        if (idFragment == "urn:pzgik:id:") idFragment = null;
                        var nilReason = ParseNilReason(reader.GetValue(reader.GetOrdinal("nilreason")).ToString());
                        // Each matching row overwrites the property, so when several rows match,
                        // the last one read wins.
                        eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation = new Relation(idFragment, nilReason);
                    }
                    reader.Close();
                }
            }
            // PodstawaPrawnaUsunieciaObiektu_relation
            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = npgsqlConnection;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.CommandText = "select* from \"" + schema?.Replace("\"", "\"\"") + "\".\"podstawaprawnausunieciao\"" + " where \"egb_ogolnyobiekt\" like @id";
                cmd.Parameters.AddWithValue("id", eGB_OgolnyObiekt.Id?.ToString() ?? string.Empty);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var idFragment = "urn:pzgik:id:" + ParseString(reader.GetValue(reader.GetOrdinal("egb_zmiana")).ToString());
                        // Unlike the creation basis, the deletion basis is set only when a change
                        // id is present. Rows without one leave any earlier value unchanged, and
                        // the last non-empty row wins.
                        if (idFragment != "urn:pzgik:id:") eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation = new Relation(idFragment);
                    }
                    reader.Close();
                }
            }
            // Dokument2_relation
            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = npgsqlConnection;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.CommandText = "select * from \"" + schema?.Replace("\"", "\"\"") + "\".\"dokument2\"" + " where \"egb_ogolnyobiekt\" like @id";
                cmd.Parameters.AddWithValue("id", eGB_OgolnyObiekt.Id?.ToString() ?? string.Empty);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var idFragment = "urn:pzgik:id:" + ParseString(reader.GetValue(reader.GetOrdinal("bt_dokument")).ToString());
                        // Documents form a list, so each matching row with a document id appends
                        // one more relation, and rows without an id are skipped.
                        if (idFragment != "urn:pzgik:id:") eGB_OgolnyObiekt.Dokument2_relation.Add(new Relation(idFragment));
                    }
                    reader.Close();
                }
            }
        }
    }
}
