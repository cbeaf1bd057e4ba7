/*
 * Reads records of a land-register data model from an SQLite database, through System.Data.SQLite,
 * and turns them into feature objects, reporting progress as it goes. GetFeatureCount maps
 * qualified feature names to table names and adds up their row counts through GetRecordCount, so a
 * progress listener knows the total. SetObrebyDlaWidokow rewrites a helper table of precinct
 * identifiers. FromSpatialite_OgolnyObiekt builds the shared base object from the row the reader
 * currently points at. FromSpatialite_OgolnyObiektMigrateRealtions must run after that, because it
 * queries three link tables by the built object's Id and attaches the relations it finds.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

namespace MigracjaDanych
{
    public partial class ImporterSpatialite : Importer
    {
        /// <summary>
        /// Raised to report progress. Handlers get the total count, the current counter, the
        /// feature just handled (which may be null) and an optional message.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureImported;
        /// <summary>
        /// Packs the progress values into one ProgressEventArgs and hands raising the event to the
        /// Fire extension method, so callers only pass plain values.
        /// </summary>
        private void FireFeatureImported(int count, int counter, SytaVio.GML.FeatureMember featureMember, string message = null)
        {
            var e = new ProgressEventArgs { Count = count, Counter = counter, CurrentFeature = featureMember, Message = message };
            this.FeatureImported.Fire(this, e);
        }

        /// <summary>
        /// Only forwards the error-logging switch to the base Importer.
        /// </summary>
        public ImporterSpatialite(bool logErrors = true)
            : base(logErrors)
        {
        }

        /// <summary>
        /// Returns the sum of row counts over the tables behind the given feature names. A null or
        /// empty list falls back to the full default list. A name with no case in the switch adds
        /// zero, and a name given twice is counted twice.
        /// </summary>
        private int GetFeatureCount(SQLiteConnection sqLiteConnection, List<string> featureNames = null)
        {
            // Sent before any query runs, with Count 100 and Counter 0, so a listener can show the
            // counting message while the count(*) queries are slow.
            FireFeatureImported(100, 0, null, "Zliczanie liczby obiektów...");

            int featureCount = 0;
            if (featureNames == null || featureNames.Count == 0)
            {
                // Each name in this default list has a matching case in the switch below. A new
                // feature type needs an entry in both places, or it is silently left out of the
                // total.
                featureNames = new List<string>
                {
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
            foreach (var featureName in featureNames)
            {
                // Table names cannot be derived from the feature names by a fixed rule: they are
                // lowercased and often cut short, e.g. "egb:EGB_DzialkaEwidencyjna" maps to
                // "egb_dzialkaewid". The two KR_ names carry the "bt:" prefix but map to kr_
                // tables.
                switch (featureName)
                {
                    case "bt:BT_Dokument":
                        featureCount += GetRecordCount(sqLiteConnection, "bt_dokument");
                        break;
                    case "bt:BT_ZbiorDanychPrzestrzennych":
                        featureCount += GetRecordCount(sqLiteConnection, "bt_zbiordanychprzestrzen");
                        break;
                    case "egb:EGB_Adres":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_adres");
                        break;
                    case "egb:EGB_ArkuszEwidencyjny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_arkuszewid");
                        break;
                    case "egb:EGB_BlokBudynku":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_blokbudynku");
                        break;
                    case "egb:EGB_Budynek":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_budynek");
                        break;
                    case "egb:EGB_DzialkaEwidencyjna":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_dzialkaewid");
                        break;
                    case "egb:EGB_Dzierzawa":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_dzierzawa");
                        break;
                    case "egb:EGB_Instytucja":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_instytucja");
                        break;
                    case "egb:EGB_JednostkaEwidencyjna":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_jednostkaewid");
                        break;
                    case "egb:EGB_JednostkaRejestrowaBudynkow":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_jednostkarejbud");
                        break;
                    case "egb:EGB_JednostkaRejestrowaGruntow":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_jednostkarejgru");
                        break;
                    case "egb:EGB_JednostkaRejestrowaLokali":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_jednostkarejlok");
                        break;
                    case "egb:EGB_Klasouzytek":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_klasouzytek");
                        break;
                    case "egb:EGB_KonturKlasyfikacyjny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_konturklasyfikacyjny");
                        break;
                    case "egb:EGB_KonturUzytkuGruntowego":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_konturuzytkugrun");
                        break;
                    case "egb:EGB_LokalSamodzielny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_lokalsamodzielny");
                        break;
                    case "egb:EGB_Malzenstwo":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_malzenstwo");
                        break;
                    case "egb:EGB_ObiektTrwaleZwiazanyZBudynkiem":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_obiekttrwalezwiazany");
                        break;
                    case "egb:EGB_ObrebEwidencyjny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_obrebewid");
                        break;
                    case "egb:EGB_OperatTechniczny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_operattechniczny");
                        break;
                    case "egb:EGB_OsobaFizyczna":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_osobafizyczna");
                        break;
                    case "egb:EGB_PodmiotGrupowy":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_podmiotgrupowy");
                        break;
                    case "egb:EGB_PomieszczeniePrzynalezneDoLokalu":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_pomieszczenieprzynal");
                        break;
                    case "egb:EGB_PunktGraniczny":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_punktgraniczny");
                        break;
                    case "egb:EGB_UdzialDzierzawy":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_udzialdzierzawy");
                        break;
                    case "egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_udzialgospodarowania");
                        break;
                    case "egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_udzialwewladaniu");
                        break;
                    case "egb:EGB_UdzialWlasnosci":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_udzialwlasnosci");
                        break;
                    case "egb:EGB_ZarzadSpolkiWspolnotyGruntowej":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_zarzadspolkiwspolnot");
                        break;
                    case "egb:EGB_Zmiana":
                        featureCount += GetRecordCount(sqLiteConnection, "egb_zmiana");
                        break;
                    case "bt:KR_ObiektKarto":
                        featureCount += GetRecordCount(sqLiteConnection, "kr_obiektkarto");
                        break;
                    case "bt:KR_Opis":
                        featureCount += GetRecordCount(sqLiteConnection, "kr_opis");
                        break;
                }
            }
            return featureCount;
        }

        /// <summary>
        /// Runs select count(*) on one table and returns the result, or 0 if the reader yields no
        /// row or a NULL. The optional where text is appended verbatim after " where ", so it must
        /// already be a valid SQL condition.
        /// </summary>
        private int GetRecordCount(SQLiteConnection sqLiteConnection, string tableName, string where = null)
        {
            int recordCount = 0;
            using (SQLiteCommand sqlCommand = new SQLiteCommand())
            {
                sqlCommand.Connection = sqLiteConnection;
                sqlCommand.CommandType = CommandType.Text;
                // The table name is wrapped in double quotes so SQLite treats it as an identifier.
                // A table that does not exist makes ExecuteReader throw instead of returning 0.
                sqlCommand.CommandText = $"select count(*) from \"{tableName}\"";
                if (where != null)
                {
                    sqlCommand.CommandText += " where " + where;
                }
                using (SQLiteDataReader reader = sqlCommand.ExecuteReader()) // execute the command and store the result set to a DataReader
                {
                    // count(*) always produces exactly one row, so this loop runs once.
                    while (reader.Read()) // get each record in the result set
                    {
                        if (!reader.IsDBNull(0))
                        {
                            // The count is read as a decimal and cast to int. A value above
                            // int.MaxValue would make the cast throw OverflowException.
                            recordCount = (int)reader.GetDecimal(0);
                        }
                    }
                    // Closes the reader explicitly before the using blocks dispose it and its
                    // command.
                    reader.Close();
                }
            }
            return recordCount;
        }

        /// <summary>
        /// Replaces the whole contents of the obrebydlawidokow table with the given identifiers:
        /// every existing row is deleted first, then one row is inserted per list entry. An empty
        /// list leaves the table empty. A null entry is stored as an empty string, and duplicates
        /// become separate rows. No transaction is opened here, so the delete and each insert run
        /// as separate statements.
        /// </summary>
        private void SetObrebyDlaWidokow(SQLiteConnection sqLiteConnection, List<String> listaObrebow)
        {
            using (SQLiteCommand sqlCommand = new SQLiteCommand())
            {
                sqlCommand.Connection = sqLiteConnection;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = $"delete from \"obrebydlawidokow\"";
                sqlCommand.ExecuteNonQuery();
            }

            foreach (var obreb in listaObrebow)
            {
                using (SQLiteCommand sqlCommand = new SQLiteCommand())
                {
                    sqlCommand.Connection = sqLiteConnection;
                    sqlCommand.CommandType = CommandType.Text;
                    // The value goes in through the @obreb parameter, so identifiers containing
                    // quotes are stored as given.
                    sqlCommand.CommandText = "insert into \"obrebydlawidokow\" (\"egb_obrebewid\") values (@obreb)";
                    sqlCommand.Parameters.AddWithValue("@obreb", obreb ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Builds the common base object from the row the reader currently points at, so Read must
        /// already have returned true. Every named column must exist in the result set, or
        /// GetOrdinal throws. Each value passes through ToString first, so a DBNull reaches
        /// ParseString or ParseDateTime as an empty string.
        /// </summary>
        private EGB_OgolnyObiekt FromSpatialite_OgolnyObiekt(SQLiteDataReader sqLiteDataReader)
        {
            var id = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("id")).ToString()); // wewnetrzne id rekordu
            var gmlId = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("gmlid")).ToString());
            var identifier = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("identifier")).ToString());
            // The identifier value and its codespace column are combined into one Identifier.
            var identifier_id = new Identifier(ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("identifier_codespace")).ToString()), identifier);
            var lokalnyId = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("lokalnyid")).ToString());
            var przestrzenNazw = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("przestrzennazw")).ToString());
            var wersjaId = ParseDateTime(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("wersjaid")).ToString());
            // The local id, namespace and version timestamp together form the object's
            // BT_Identyfikator.
            var modelPodstawowy_BT_Identyfikator = new BT_Identyfikator(lokalnyId, przestrzenNazw, wersjaId);
            var startObiekt = ParseDateTime(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("startobiekt")).ToString());
            var startWersjaObiektu = ParseDateTime(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("startwersjaobiekt")).ToString());
            // The end dates stay nullable: a still-current object has no value in these columns.
            var koniecObiekt = ParseDateTime(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("koniecobiekt")).ToString());
            var koniecWersjaObiektu = ParseDateTime(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("koniecwersjaobiekt")).ToString());

            if (koniecObiekt.HasValue || koniecWersjaObiektu.HasValue)
            {
                // jeżeli ustawiono datę końca obiektu to trzeba utworzyć zmianę typu ZNESIENIE
                var podstawaPrawnaUsunieciaObiektu = new EGB_Zmiana(DateTime.MinValue, DateTime.MinValue, "0", new Identifier("0", "0"), new BT_Identyfikator("0", "0"),
                    DateTime.MinValue, null, null, null, null);
            }

            // The object is created with null and NilReason.unknown for the arguments not read
            // from this row. Its relations are not set here;
            // FromSpatialite_OgolnyObiektMigrateRealtions fills them in afterwards.
            var eGB_OgolnyObiekt = new EGB_OgolnyObiekt(gmlId, identifier_id, modelPodstawowy_BT_Identyfikator, startObiekt, startWersjaObiektu, koniecObiekt, koniecWersjaObiektu, null, NilReason.unknown, null, null);
            return eGB_OgolnyObiekt;
        }

        /// <summary>
        /// Reads three link tables, each filtered on the egb_ogolnyobiekt column matching the
        /// object's Id, and sets the creation-basis relation, the removal-basis relation and the
        /// document relations on the object. The object must already carry its Id.
        /// </summary>
        private void FromSpatialite_OgolnyObiektMigrateRealtions(SQLiteConnection sqLiteConnection, EGB_OgolnyObiekt eGB_OgolnyObiekt)
        {
            using (SQLiteCommand sqlCommand = new SQLiteCommand())
            {
                sqlCommand.Connection = sqLiteConnection;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Clear();
                // The filter uses LIKE against a bound parameter, and SQLite LIKE ignores ASCII
                // case by default.
                sqlCommand.CommandText = "select * from \"podstawaprawnautworzenia\" where \"egb_ogolnyobiekt\" like @id";
                sqlCommand.Parameters.AddWithValue("@id", eGB_OgolnyObiekt.Id);
                using (SQLiteDataReader dataReader = sqlCommand.ExecuteReader()) // execute the command and store the result set to a DataReader
                {
                    while (dataReader.Read()) // get each record in the result set
                    {
                        // Every reference gets the "urn:pzgik:id:" prefix. An empty egb_zmiana
                        // value leaves only the bare prefix, which the next check turns into a
                        // null reference.
                        var podstawaPrawnaUtworzeniaRef = "urn:pzgik:id:" + ParseString(dataReader.GetValue(dataReader.GetOrdinal("egb_zmiana")).ToString());
                        if (podstawaPrawnaUtworzeniaRef == "urn:pzgik:id:")
                        {
                            podstawaPrawnaUtworzeniaRef = null;
                        }
                        var nilReason = ParseNilReason(dataReader.GetValue(dataReader.GetOrdinal("nilreason")).ToString()); 
                        // A relation is set even when the reference is null, so the nil reason
                        // from the row is kept. If several rows match, each overwrites the last
                        // and only the final row remains.
                        eGB_OgolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation = new Relation(podstawaPrawnaUtworzeniaRef, nilReason);
                    }
                    dataReader.Close();
                }
            }

            using (SQLiteCommand sqlCommand = new SQLiteCommand())
            {
                sqlCommand.Connection = sqLiteConnection;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Clear();
                sqlCommand.CommandText = "select* from \"podstawaprawnausunieciao\" where \"egb_ogolnyobiekt\" like @id";
                sqlCommand.Parameters.AddWithValue("@id", eGB_OgolnyObiekt.Id);
                using (SQLiteDataReader dataReader = sqlCommand.ExecuteReader()) // execute the command and store the result set to a DataReader
                {
                    while (dataReader.Read()) // get each record in the result set
                    {
                        // Unlike the creation basis, a row with an empty reference is skipped
                        // here: the removal relation stays unset rather than being set with a nil
                        // reason. When several rows match, the last non-empty one wins.
                        var podstawaPrawnaUsunieciaRef = "urn:pzgik:id:" + ParseString(dataReader.GetValue(dataReader.GetOrdinal("egb_zmiana")).ToString());
                        if (podstawaPrawnaUsunieciaRef != "urn:pzgik:id:")
                        {
                            eGB_OgolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation = new Relation(podstawaPrawnaUsunieciaRef);
                        }
                    }
                    dataReader.Close();
                }
            }

            using (SQLiteCommand sqlCommand = new SQLiteCommand())
            {
                sqlCommand.Connection = sqLiteConnection;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Clear();
                // Document links are kept in a separate link table, one row for each document
                // attached to the object.
                sqlCommand.CommandText = "select * from \"dokument2\" where \"egb_ogolnyobiekt\" like @id";
                sqlCommand.Parameters.AddWithValue("@id", eGB_OgolnyObiekt.Id);
                using (SQLiteDataReader dataReader = sqlCommand.ExecuteReader()) // execute the command and store the result set to a DataReader
                {
                    while (dataReader.Read()) // get each record in the result set
                    {
                        var modelPodstawowy_BT_DokumentRef = "urn:pzgik:id:" + ParseString(dataReader.GetValue(dataReader.GetOrdinal("bt_dokument")).ToString());
                        // Each non-empty document reference is appended rather than overwritten,
                        // so all of the object's documents are kept in the order SQLite returns
                        // the rows.
                        if (modelPodstawowy_BT_DokumentRef != "urn:pzgik:id:")
                        {
                            eGB_OgolnyObiekt.Dokument2_relation.Add(new Relation(modelPodstawowy_BT_DokumentRef));
                        }
                    }
                    dataReader.Close();
                    return;
                }
            }
        }
    }
}
