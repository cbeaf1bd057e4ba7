/*
 * Writes cadastral (EGiB) objects into a PostgreSQL/PostGIS database through Npgsql. Parameter
 * helpers fill a caller-supplied NpgsqlCommand with typed, named parameters, turning nulls and
 * empty strings into database NULL. Update then runs the command and collects database errors into
 * a Log rather than throwing them. ClearDb empties a fixed list of tables in one schema by calling
 * ClearTable once per table. GetNextId derives a new id from the current maximum, and progress is
 * reported to subscribers of FeatureExported through FireFeatureExported.
 */
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Npgsql;
using NpgsqlTypes;
using System;
using System.Data;
using System.Linq;

namespace MigracjaDanych
{
    public partial class ExporterPostgis: Exporter
    {
        /// <summary>
        /// Raised once per FireFeatureExported call; subscribers receive a ProgressEventArgs
        /// carrying the count, the running counter, the current feature and an optional message.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureExported;
        /// <summary>
        /// Packs the progress values into a fresh ProgressEventArgs, so each notification carries
        /// its own snapshot of the counter and the feature.
        /// </summary>
        private void FireFeatureExported(int count, int counter, FeatureMember featureMember, string message = null)
        {
            var progressEventArgs = new ProgressEventArgs
            {
                Count = count,
                Counter = counter,
                CurrentFeature = featureMember,
                Message = message
            };
            // Delivery goes through the Fire helper on the event, with this exporter as the
            // sender.
            FeatureExported.Fire(this, progressEventArgs);
        }

        /// <summary>
        /// Only forwards the logErrors flag to the Exporter base constructor. Error logging is on
        /// when the caller gives no argument.
        /// </summary>
        public ExporterPostgis(bool logErrors = true) : base(logErrors)
        {


        }

        /// <summary>
        /// Builds one parameter with an explicit Npgsql type and adds it to the command. Null
        /// values become DBNull.Value, so the database receives NULL rather than an unset
        /// parameter.
        /// </summary>
        private void AddNpgsqlParameter(NpgsqlCommand npgsqlCommand, string parameterName, NpgsqlDbType parameterType, object parameterValue)
        {
            var parameter = new NpgsqlParameter
            {
                NpgsqlDbType = parameterType,
                ParameterName = parameterName
            };

            // Empty strings are treated like null. A blank text property such as "" is stored as
            // NULL, not as an empty string. Non-string values such as 0 or false pass through
            // unchanged.
            if ((parameterValue is string) && (String.IsNullOrEmpty(parameterValue as string)))
                parameterValue = null;

            // A null Nullable value from ParseNpgsqlDateTimeDate boxes to a null reference, so it
            // also ends up here as DBNull.
            if (parameterValue != null)
                parameter.Value = parameterValue;
            else
                parameter.Value = DBNull.Value;

            npgsqlCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Wraps an optional DateTime for use with NpgsqlDbType.Timestamp and keeps null as null.
        /// AddNpgsqlParameter later turns that null into DBNull.
        /// </summary>
        private NpgsqlDateTime? ParseNpgsqlDateTimeDate(DateTime? dateTime)
        {
            if (dateTime == null)
                return null;
            else
                return new NpgsqlDateTime(dateTime.Value);
        }

        /// <summary>
        /// Doubles every embedded double quote so the result can sit inside "..." as a PostgreSQL
        /// identifier. For example, a"b becomes a""b. Null input returns null.
        /// </summary>
        private static string QuoteIdentifier(string identifier)
        {
            return identifier == null ? null : identifier.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Deletes all rows from each listed table in the given schema, one DELETE per table, in
        /// the order written. No transaction is opened here. If one delete throws, the tables
        /// already processed stay emptied and the remaining ones are left untouched.
        /// </summary>
        public void ClearDb(NpgsqlConnection npgsqlConnection, string schema = null)
        {
            var schemaPrefix = (String.IsNullOrEmpty(schema)) ? "" : schema + ".";
            ClearTable(npgsqlConnection, "adresbudynku", schema);
            ClearTable(npgsqlConnection, "adresdokoresgrupy", schema);
            ClearTable(npgsqlConnection, "adresdokoresinstytucji", schema);
            ClearTable(npgsqlConnection, "adresdokoresosobyfiz", schema);
            ClearTable(npgsqlConnection, "adresdokoreszarzwspolgr", schema);
            ClearTable(npgsqlConnection, "adresdzialki", schema);
            ClearTable(npgsqlConnection, "adresinstytucji", schema);
            ClearTable(npgsqlConnection, "adreslokalu", schema);
            ClearTable(npgsqlConnection, "adresosobyfizycznej", schema);
            ClearTable(npgsqlConnection, "adrespodmiotugrupowego", schema);
            ClearTable(npgsqlConnection, "adreszarzwspolgr", schema);
            ClearTable(npgsqlConnection, "budynekobjetydzierzawa", schema);
            ClearTable(npgsqlConnection, "budynekzelementamitrwale", schema);
            ClearTable(npgsqlConnection, "budynekzwyodrebnionymblo", schema);
            ClearTable(npgsqlConnection, "budynekzwyodrebnionymlok", schema);
            ClearTable(npgsqlConnection, "czescdzialkiobjetadzierz", schema);
            ClearTable(npgsqlConnection, "dokument1", schema);
            ClearTable(npgsqlConnection, "dokument2", schema);
            ClearTable(npgsqlConnection, "dzialkaobjetadzierzawa", schema);
            ClearTable(npgsqlConnection, "dzialkazabudowanabudynki", schema);
            ClearTable(npgsqlConnection, "instytucja", schema);
            ClearTable(npgsqlConnection, "jrdlabudynku", schema);
            ClearTable(npgsqlConnection, "jrdlalokalu", schema);
            ClearTable(npgsqlConnection, "jrg2", schema);
            ClearTable(npgsqlConnection, "jrgzwiazanazjrb", schema);
            ClearTable(npgsqlConnection, "jrgzwiazanazjrl", schema);
            ClearTable(npgsqlConnection, "klasouzytekwgranicachdzi", schema);
            ClearTable(npgsqlConnection, "lokalizacjaarkusza", schema);
            ClearTable(npgsqlConnection, "lokalizacjadzialki1", schema);
            ClearTable(npgsqlConnection, "lokalizacjadzialki2", schema);
            ClearTable(npgsqlConnection, "lokalizacjajrb", schema);
            ClearTable(npgsqlConnection, "lokalizacjajrg", schema);
            ClearTable(npgsqlConnection, "lokalizacjajrl", schema);
            ClearTable(npgsqlConnection, "lokalizacjakonturu", schema);
            ClearTable(npgsqlConnection, "lokalizacjaobrebu", schema);
            ClearTable(npgsqlConnection, "lokalizacjapomieszczenia", schema);
            ClearTable(npgsqlConnection, "lokalizacjauzytku", schema);
            ClearTable(npgsqlConnection, "lokalobjetydzierzawa", schema);
            ClearTable(npgsqlConnection, "malzenstwo3", schema);
            ClearTable(npgsqlConnection, "nieruchomoscwspolnadlalo", schema);
            ClearTable(npgsqlConnection, "operattechniczny", schema);
            ClearTable(npgsqlConnection, "osobafizyczna1", schema);
            ClearTable(npgsqlConnection, "osobafizyczna2", schema);
            ClearTable(npgsqlConnection, "osobafizyczna3", schema);
            ClearTable(npgsqlConnection, "osobafizyczna4", schema);
            ClearTable(npgsqlConnection, "podmiotudzialudzierzawy", schema);
            ClearTable(npgsqlConnection, "podmiotudzialugz", schema);
            ClearTable(npgsqlConnection, "podmiotudzialuwewladaniu", schema);
            ClearTable(npgsqlConnection, "podmiotudzialuwlasnosci", schema);
            ClearTable(npgsqlConnection, "podstawaprawnausunieciao", schema);
            ClearTable(npgsqlConnection, "podstawaprawnautworzenia", schema);
            ClearTable(npgsqlConnection, "pomieszczenieprzynal2", schema);
            ClearTable(npgsqlConnection, "przedmiotudzialudzierzaw", schema);
            ClearTable(npgsqlConnection, "przedmiotudzialugz1", schema);
            ClearTable(npgsqlConnection, "przedmiotudzialuwladania", schema);
            ClearTable(npgsqlConnection, "przedmiotudzialuwlasnosc", schema);
            ClearTable(npgsqlConnection, "punktgranicyarkusza", schema);
            ClearTable(npgsqlConnection, "punktgranicydzialki", schema);
            ClearTable(npgsqlConnection, "punktgranicyjednostkiew", schema);
            ClearTable(npgsqlConnection, "punktgranicyobrebu", schema);
            ClearTable(npgsqlConnection, "udzialgospniersplubjst", schema);
            ClearTable(npgsqlConnection, "udzialwewladaniugruntem", schema);
            ClearTable(npgsqlConnection, "udzialwnieruchomosciwsp", schema);
            ClearTable(npgsqlConnection, "udzialzwiazany", schema);
            ClearTable(npgsqlConnection, "wspolnotagruntowa", schema);
            ClearTable(npgsqlConnection, "zalacznikdokumentu", schema);
            ClearTable(npgsqlConnection, "bledy", schema);

            // This second group covers the bt_, egb_ and kr_ tables and the boundedby table. They
            // are cleared after the group above.
            ClearTable(npgsqlConnection, "boundedby", schema);
            ClearTable(npgsqlConnection, "bt_dokument_zasobsieciow", schema);
            ClearTable(npgsqlConnection, "bt_zbiordanychprzestrzen", schema);
            ClearTable(npgsqlConnection, "bt_dokument", schema);
            ClearTable(npgsqlConnection, "egb_adres", schema);
            ClearTable(npgsqlConnection, "egb_arkuszewid_surf", schema);
            ClearTable(npgsqlConnection, "egb_arkuszewid", schema);
            ClearTable(npgsqlConnection, "egb_blokbudynku", schema);
            ClearTable(npgsqlConnection, "egb_budynek_ekw", schema);
            ClearTable(npgsqlConnection, "egb_budynek_nkw", schema);
            ClearTable(npgsqlConnection, "egb_budynek_informacjado", schema);
            ClearTable(npgsqlConnection, "egb_budynek_innafunkcjab", schema);
            ClearTable(npgsqlConnection, "egb_budynek_surf", schema);
            ClearTable(npgsqlConnection, "egb_budynek", schema);
            ClearTable(npgsqlConnection, "egb_dzialkaewid_ekw", schema);
            ClearTable(npgsqlConnection, "egb_dzialkaewid_nkw", schema);
            ClearTable(npgsqlConnection, "egb_dzialkaewid", schema);
            ClearTable(npgsqlConnection, "egb_dzierzawa", schema);
            ClearTable(npgsqlConnection, "egb_instytucja", schema);
            ClearTable(npgsqlConnection, "egb_jednostkaewid_surf", schema);
            ClearTable(npgsqlConnection, "egb_jednostkaewid", schema);
            ClearTable(npgsqlConnection, "egb_jednostkarejbud", schema);
            ClearTable(npgsqlConnection, "egb_jednostkarejgru", schema);
            ClearTable(npgsqlConnection, "egb_jednostkarejlok", schema);
            ClearTable(npgsqlConnection, "egb_klasouzytek", schema);
            ClearTable(npgsqlConnection, "egb_konturklasyfikacyjny", schema);
            ClearTable(npgsqlConnection, "egb_konturuzytkugrun", schema);
            ClearTable(npgsqlConnection, "egb_lokalsamodzielny_ekw", schema);
            ClearTable(npgsqlConnection, "egb_lokalsamodzielny_nkw", schema);
            ClearTable(npgsqlConnection, "egb_lokalsamodzielny", schema);
            ClearTable(npgsqlConnection, "egb_malzenstwo", schema);
            ClearTable(npgsqlConnection, "egb_obiekttrwalezwiazany", schema);
            ClearTable(npgsqlConnection, "egb_obrebewid_surf", schema);
            ClearTable(npgsqlConnection, "egb_obrebewid", schema);
            ClearTable(npgsqlConnection, "egb_operattechniczny", schema);
            ClearTable(npgsqlConnection, "egb_osobafizyczna", schema);
            ClearTable(npgsqlConnection, "egb_podmiotgrupowy", schema);
            ClearTable(npgsqlConnection, "egb_pomieszczenieprzynal", schema);
            ClearTable(npgsqlConnection, "egb_punktgraniczny", schema);
            ClearTable(npgsqlConnection, "egb_udzialdzierzawy", schema);
            ClearTable(npgsqlConnection, "egb_udzialgospodarowania", schema);
            ClearTable(npgsqlConnection, "egb_udzialwewladaniu", schema);
            ClearTable(npgsqlConnection, "egb_udzialwlasnosci", schema);
            ClearTable(npgsqlConnection, "egb_zarzadspolkiwspolnot", schema);
            ClearTable(npgsqlConnection, "egb_zmiana", schema);
            ClearTable(npgsqlConnection, "kr_obiektkarto_etykieta", schema);
            ClearTable(npgsqlConnection, "kr_obiektkarto_parametr", schema);
            ClearTable(npgsqlConnection, "kr_obiektkarto_obiektprz", schema);
            ClearTable(npgsqlConnection, "kr_obiektkarto", schema);
            ClearTable(npgsqlConnection, "kr_opis_geometriakarto", schema);
            ClearTable(npgsqlConnection, "kr_opis", schema);
            ClearTable(npgsqlConnection, "kr_obiektkarto_geometriakarto", schema);
            ClearTable(npgsqlConnection, "kr_etykieta_geometriakarto", schema);
        }

        /// <summary>
        /// Issues an unconditional DELETE on one table over the caller's open connection. The rows
        /// are removed, but the table itself stays.
        /// </summary>
        public void ClearTable(NpgsqlConnection npgsqlConnection, string tableName, string schema = null)
        {
            var schemaPrefix = (String.IsNullOrEmpty(schema)) ? "" : schema + ".";
            using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand())
            {
                npgsqlCommand.Connection = npgsqlConnection;
                npgsqlCommand.CommandType = CommandType.Text;
                // The schema and table are wrapped in double quotes after QuoteIdentifier
                // escaping, so PostgreSQL matches the names exactly, including case.
                npgsqlCommand.CommandText = string.Format(@"delete from ""{0}"".""{1}""", QuoteIdentifier(schema), QuoteIdentifier(tableName));
                npgsqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns one more than the largest "id" currently in the table. For example, a maximum of
        /// 41 gives 42. When ParseLong yields null, the method returns 0 instead.
        /// </summary>
        private long GetNextId(NpgsqlConnection npgsqlConnection, string tableName, string schema = null)
        {
            // Starts at 0, so if the reader returns no row the method returns 1. The value is
            // overwritten only when a row is read.
            long? id = 0;

            using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand())
            {
                npgsqlCommand.Connection = npgsqlConnection;
                npgsqlCommand.CommandType = CommandType.Text;
                npgsqlCommand.CommandText = string.Format("select max(\"id\") as lastid from \"{0}\".\"{1}\"", QuoteIdentifier(schema), QuoteIdentifier(tableName));
                npgsqlCommand.ExecuteNonQuery();
                // The query returns a single aggregate row. Its lastid value is converted with
                // ToString and then parsed by ParseLong.
                using (NpgsqlDataReader npgsqlDataReader = npgsqlCommand.ExecuteReader())
                {
                    while (npgsqlDataReader.Read())
                        id = ParseLong(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("lastid")).ToString());
                    npgsqlDataReader.Close();
                }
            }

            // The increment is applied to the nullable value and then cast, so only a non-null
            // maximum is advanced.
            if (id != null)
                return (long)++id;
            else
                return 0;
        }

        /// <summary>
        /// Runs an already-filled command and always returns a Log. The Log is empty on success.
        /// When a database error occurs, it holds one line if LogErrors is set.
        /// </summary>
        private Log Update(NpgsqlCommand npgsqlCommand, FeatureMember featureMember)
        {
            var log = new Log();

            try
            {
                // Only NpgsqlException is caught here. Any other exception thrown by the command
                // reaches the caller.
                npgsqlCommand.ExecuteNonQuery();
            }
            catch (NpgsqlException e)
            {
                // The failed SQL text is written before the message, giving a line such as
                // "<command text>: <error>". This lets the failing statement be identified from
                // the log.
                if (LogErrors)
                    log.WriteLine(npgsqlCommand.CommandText
                        + ": " + e.Message);
                return log;
            }

            return log;
        }

        private void SetSrid(int srid, NpgsqlConnection npgsqlConnection, string schema = null)
        {
        }

        #region Common
        /// <summary>
        /// Adds the parameters shared by every general object: ids, identifier and codespace, the
        /// IIP identifier parts, and four lifecycle timestamps. The same parameter names are added
        /// whether or not the optional parts are present.
        /// </summary>
        private void AddNpgsqlParametersEGB_OgolnyObiekt(NpgsqlCommand npgsqlCommand, EGB_OgolnyObiekt eGB_OgolnyObiekt)
        {
            AddNpgsqlParameter(npgsqlCommand, "id", NpgsqlDbType.Text, eGB_OgolnyObiekt.Id);
            AddNpgsqlParameter(npgsqlCommand, "gmlid", NpgsqlDbType.Text, eGB_OgolnyObiekt.GmlId);

            // When Identifier is missing, both of its columns are still added, as NULL, so the
            // parameter set stays the same for every object.
            if (eGB_OgolnyObiekt.Identifier != null)
            {
                AddNpgsqlParameter(npgsqlCommand, "identifier", NpgsqlDbType.Text, eGB_OgolnyObiekt.Identifier.Value);
                AddNpgsqlParameter(npgsqlCommand, "identifier_codespace", NpgsqlDbType.Text, eGB_OgolnyObiekt.Identifier.CodeSpace);
            }
            else
            {
                AddNpgsqlParameter(npgsqlCommand, "identifier", NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, "identifier_codespace", NpgsqlDbType.Text, null);
            }

            // The IIP identifier is optional. Without it, lokalnyid, przestrzennazw and wersjaid
            // are all bound to NULL instead of being left out.
            if (eGB_OgolnyObiekt.IdIIP != null)
            {
                AddNpgsqlParameter(npgsqlCommand, "lokalnyid", NpgsqlDbType.Text, eGB_OgolnyObiekt.IdIIP.LokalnyId);
                AddNpgsqlParameter(npgsqlCommand, "przestrzennazw", NpgsqlDbType.Text, eGB_OgolnyObiekt.IdIIP.PrzestrzenNazw);
                AddNpgsqlParameter(npgsqlCommand, "wersjaid", NpgsqlDbType.Timestamp, ParseNpgsqlDateTimeDate(eGB_OgolnyObiekt.IdIIP.WersjaId));
            }
            else
            {
                AddNpgsqlParameter(npgsqlCommand, "lokalnyid", NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, "przestrzennazw", NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, "wersjaid", NpgsqlDbType.Timestamp, null);
            }

            // Each timestamp goes through ParseNpgsqlDateTimeDate, so an unset date becomes NULL
            // in the database.
            AddNpgsqlParameter(npgsqlCommand, "startobiekt", NpgsqlDbType.Timestamp, ParseNpgsqlDateTimeDate(eGB_OgolnyObiekt.StartObiekt));
            AddNpgsqlParameter(npgsqlCommand, "startwersjaobiekt", NpgsqlDbType.Timestamp, ParseNpgsqlDateTimeDate(eGB_OgolnyObiekt.StartWersjaObiekt));
            AddNpgsqlParameter(npgsqlCommand, "koniecwersjaobiekt", NpgsqlDbType.Timestamp, ParseNpgsqlDateTimeDate(eGB_OgolnyObiekt.KoniecWersjaObiekt));
            AddNpgsqlParameter(npgsqlCommand, "koniecobiekt", NpgsqlDbType.Timestamp, ParseNpgsqlDateTimeDate(eGB_OgolnyObiekt.KoniecObiekt));
        }
        #endregion

        #region ZESP1OT
        /// <summary>
        /// Binds an area's value, unit and precision under parameter names chosen by the caller, so
        /// one helper serves differently named columns. The unit and precision are stored as their
        /// ToString text. A null area binds all three names to NULL.
        /// </summary>
        private void AddNpgsqlParametersArea(NpgsqlCommand npgsqlCommand, Area area, string ValueTableName, string UomTableName, string PreTableName)
        {
            if (area != null)
            {
                AddNpgsqlParameter(npgsqlCommand, ValueTableName, NpgsqlDbType.Double, area.Value);
                AddNpgsqlParameter(npgsqlCommand, UomTableName, NpgsqlDbType.Text, area.Uom.ToString());
                AddNpgsqlParameter(npgsqlCommand, PreTableName, NpgsqlDbType.Text, area.Precyzja.ToString());
            }
            else
            {
                AddNpgsqlParameter(npgsqlCommand, ValueTableName, NpgsqlDbType.Double, null);
                AddNpgsqlParameter(npgsqlCommand, UomTableName, NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, PreTableName, NpgsqlDbType.Text, null);
            }
        }
        /// <summary>
        /// Binds a geometry and its GML id, SRS name and SRS dimension under caller-chosen
        /// parameter names. The geometry itself is converted by the supplied
        /// GeometryConverterPostgis.
        /// </summary>
        private void AddNpgsqlParametersGeometry(NpgsqlCommand npgsqlCommand, GeometryConverterPostgis geometryConverter, GM_Object geometria,
            string GeometryTableName, string GmlIdTableName, string SrsNameTableName, string SrsDimensionTableName)
        {
            if (geometria != null)
            {
                // The converter's output is sent typed as NpgsqlDbType.Geometry. The other three
                // values come straight from the GM_Object.
                AddNpgsqlParameter(npgsqlCommand, GeometryTableName, NpgsqlDbType.Geometry, geometryConverter.ToPostgisGeometry(geometria));
                AddNpgsqlParameter(npgsqlCommand, GmlIdTableName, NpgsqlDbType.Text, geometria.GmlId);
                AddNpgsqlParameter(npgsqlCommand, SrsNameTableName, NpgsqlDbType.Text, geometria.SrsName);
                AddNpgsqlParameter(npgsqlCommand, SrsDimensionTableName, NpgsqlDbType.Integer, geometria.SrsDimension);
            }
            else
            {
                // A missing geometry still adds all four names, bound to NULL, so the command
                // always gets the same parameter set.
                AddNpgsqlParameter(npgsqlCommand, GeometryTableName, NpgsqlDbType.Geometry, null);
                AddNpgsqlParameter(npgsqlCommand, GmlIdTableName, NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, SrsNameTableName, NpgsqlDbType.Text, null);
                AddNpgsqlParameter(npgsqlCommand, SrsDimensionTableName, NpgsqlDbType.Integer, null);
            }
        }
        #endregion
    }
}
