/*
 * Writes data into a SpatiaLite database through a shared SQLiteConnection that callers pass into
 * each method. ClearDb empties the export tables before a run. GetNextId picks the next id for a
 * table. The AddSQLiteParameter helpers fill a command's parameters from a feature object, turning
 * empty strings and absent sub-objects into DBNull. Update runs the command and turns an
 * SQLiteException into a Log entry instead of throwing. SetSrid tags the stored geometries with
 * one SRID, and FeatureExported reports progress to listeners.
 */
using System;
using System.Data;
using System.Data.SQLite;
using SytaVio;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace MigracjaDanych
{
    public partial class ExporterSpatialite : Exporter
	{
		/// <summary>
		/// Raised through FireFeatureExported with the total count, the running counter and the
		/// feature being handled, so listeners can show export progress.
		/// </summary>
		public event EventHandler<ProgressEventArgs> FeatureExported;

		/// <summary>
		/// Packs the progress values into one ProgressEventArgs and hands it to the Fire helper.
		/// The message is optional and stays null unless the caller gives one.
		/// </summary>
		private void FireFeatureExported(int count, int counter, FeatureMember featureMember, string message = null)
		{
			var e = new ProgressEventArgs
			{
				Count = count,
				Counter = counter,
				CurrentFeature = featureMember,
				Message = message
			};
			FeatureExported.Fire(this, e);
		}


		/// <summary>
		/// The logErrors flag goes to the base Exporter and is read back through LogErrors in
		/// Update, where it decides whether failed statements are recorded.
		/// </summary>
		public ExporterSpatialite(bool logErrors = true) : base(logErrors)
		{
		}

		/// <summary>
		/// Adds one typed parameter under the exact name given, with no prefix added. An empty
		/// string is treated like null, and null becomes DBNull.Value, so a blank text field is
		/// stored as SQL NULL rather than as ''.
		/// </summary>
		private void AddSQLiteParameter(SQLiteCommand sqLiteCommand, string parameterName, DbType parameterType, object parameterValue)
		{
			var parameter = new SQLiteParameter();

			parameter.DbType = parameterType;
			parameter.ParameterName = parameterName;
			// The check runs before the null test so that "" falls through to the DBNull branch
			// below. For example, an empty GmlId is written as NULL, not as an empty text.
			if (parameterValue is string && string.IsNullOrEmpty((string) parameterValue))
			{
				parameterValue = null;
			}
			if (parameterValue != null)
			{
				parameter.Value = parameterValue;
			}
			else
			{
				parameter.Value = DBNull.Value;
			}
			sqLiteCommand.Parameters.Add(parameter);
		}

		/// <summary>
		/// Deletes all rows from each export table in the listed order, using one DELETE per table
		/// through ClearTable. If a table is missing or a delete fails, the SQLiteException
		/// propagates, and the tables after it in the list are left untouched.
		/// </summary>
		public void ClearDb(SQLiteConnection sqLiteConnection)
		{
			ClearTable(sqLiteConnection, "adresbudynku");
			ClearTable(sqLiteConnection, "adresdokoresgrupy");
			ClearTable(sqLiteConnection, "adresdokoresinstytucji");
			ClearTable(sqLiteConnection, "adresdokoresosobyfiz");
			ClearTable(sqLiteConnection, "adresdokoreszarzwspolgr");
			ClearTable(sqLiteConnection, "adresdzialki");
			ClearTable(sqLiteConnection, "adresinstytucji");
			ClearTable(sqLiteConnection, "adreslokalu");
			ClearTable(sqLiteConnection, "adresosobyfizycznej");
			ClearTable(sqLiteConnection, "adrespodmiotugrupowego");
			ClearTable(sqLiteConnection, "adreszarzwspolgr");
			ClearTable(sqLiteConnection, "budynekobjetydzierzawa");
			ClearTable(sqLiteConnection, "budynekzelementamitrwale");
			ClearTable(sqLiteConnection, "budynekzwyodrebnionymblo");
			ClearTable(sqLiteConnection, "budynekzwyodrebnionymlok");
			ClearTable(sqLiteConnection, "czescdzialkiobjetadzierz");
			ClearTable(sqLiteConnection, "dokument1");
			ClearTable(sqLiteConnection, "dokument2");
			ClearTable(sqLiteConnection, "dzialkaobjetadzierzawa");
			ClearTable(sqLiteConnection, "dzialkazabudowanabudynki");
			ClearTable(sqLiteConnection, "instytucja");
			ClearTable(sqLiteConnection, "jrdlabudynku");
			ClearTable(sqLiteConnection, "jrdlalokalu");
			ClearTable(sqLiteConnection, "jrg2");
			ClearTable(sqLiteConnection, "jrgzwiazanazjrb");
			ClearTable(sqLiteConnection, "jrgzwiazanazjrl");
			ClearTable(sqLiteConnection, "klasouzytekwgranicachdzi");
			ClearTable(sqLiteConnection, "lokalizacjaarkusza");
			ClearTable(sqLiteConnection, "lokalizacjadzialki1");
			ClearTable(sqLiteConnection, "lokalizacjadzialki2");
			ClearTable(sqLiteConnection, "lokalizacjajrb");
			ClearTable(sqLiteConnection, "lokalizacjajrg");
			ClearTable(sqLiteConnection, "lokalizacjajrl");
			ClearTable(sqLiteConnection, "lokalizacjakonturu");
			ClearTable(sqLiteConnection, "lokalizacjaobrebu");
			ClearTable(sqLiteConnection, "lokalizacjapomieszczenia");
			ClearTable(sqLiteConnection, "lokalizacjauzytku");
			ClearTable(sqLiteConnection, "lokalobjetydzierzawa");
			ClearTable(sqLiteConnection, "malzenstwo3");
			ClearTable(sqLiteConnection, "nieruchomoscwspolnadlalo");
			ClearTable(sqLiteConnection, "operattechniczny");
			ClearTable(sqLiteConnection, "osobafizyczna1");
			ClearTable(sqLiteConnection, "osobafizyczna2");
			ClearTable(sqLiteConnection, "osobafizyczna3");
			ClearTable(sqLiteConnection, "osobafizyczna4");
			ClearTable(sqLiteConnection, "podmiotudzialudzierzawy");
			ClearTable(sqLiteConnection, "podmiotudzialugz");
			ClearTable(sqLiteConnection, "podmiotudzialuwewladaniu");
			ClearTable(sqLiteConnection, "podmiotudzialuwlasnosci");
			ClearTable(sqLiteConnection, "podstawaprawnausunieciao");
			ClearTable(sqLiteConnection, "podstawaprawnautworzenia");
			ClearTable(sqLiteConnection, "pomieszczenieprzynal2");
			ClearTable(sqLiteConnection, "przedmiotudzialudzierzaw");
			ClearTable(sqLiteConnection, "przedmiotudzialugz1");
			ClearTable(sqLiteConnection, "przedmiotudzialuwladania");
			ClearTable(sqLiteConnection, "przedmiotudzialuwlasnosc");
			ClearTable(sqLiteConnection, "punktgranicyarkusza");
			ClearTable(sqLiteConnection, "punktgranicydzialki");
			ClearTable(sqLiteConnection, "punktgranicyjednostkiew");
			ClearTable(sqLiteConnection, "punktgranicyobrebu");
			ClearTable(sqLiteConnection, "udzialgospniersplubjst");
			ClearTable(sqLiteConnection, "udzialwewladaniugruntem");
			ClearTable(sqLiteConnection, "udzialwnieruchomosciwsp");
			ClearTable(sqLiteConnection, "udzialzwiazany");
			ClearTable(sqLiteConnection, "wspolnotagruntowa");
			ClearTable(sqLiteConnection, "zalacznikdokumentu");
			// From here on the list covers the main feature tables, their geometry side tables and
			// the cartographic tables, which SetSrid also later updates.
			ClearTable(sqLiteConnection, "bledy");
			ClearTable(sqLiteConnection, "boundedby");
			ClearTable(sqLiteConnection, "bt_dokument_zasobsieciow");
			ClearTable(sqLiteConnection, "bt_zbiordanychprzestrzen");
			ClearTable(sqLiteConnection, "bt_dokument");
			ClearTable(sqLiteConnection, "egb_adres");
			ClearTable(sqLiteConnection, "egb_arkuszewid_surf");
			ClearTable(sqLiteConnection, "egb_arkuszewid");
			ClearTable(sqLiteConnection, "egb_blokbudynku");
			ClearTable(sqLiteConnection, "egb_budynek_ekw");
			ClearTable(sqLiteConnection, "egb_budynek_nkw");
			ClearTable(sqLiteConnection, "egb_budynek_informacjado");
			ClearTable(sqLiteConnection, "egb_budynek_innafunkcjab");
			ClearTable(sqLiteConnection, "egb_budynek_surf");
			ClearTable(sqLiteConnection, "egb_budynek");
			ClearTable(sqLiteConnection, "egb_dzialkaewid_ekw");
			ClearTable(sqLiteConnection, "egb_dzialkaewid_nkw");
			ClearTable(sqLiteConnection, "egb_dzialkaewid");
			ClearTable(sqLiteConnection, "egb_dzierzawa");
			ClearTable(sqLiteConnection, "egb_instytucja");
			ClearTable(sqLiteConnection, "egb_jednostkaewid_surf");
			ClearTable(sqLiteConnection, "egb_jednostkaewid");
			ClearTable(sqLiteConnection, "egb_jednostkarejbud");
			ClearTable(sqLiteConnection, "egb_jednostkarejgru");
			ClearTable(sqLiteConnection, "egb_jednostkarejlok");
			ClearTable(sqLiteConnection, "egb_klasouzytek");
			ClearTable(sqLiteConnection, "egb_konturklasyfikacyjny");
			ClearTable(sqLiteConnection, "egb_konturuzytkugrun");
			ClearTable(sqLiteConnection, "egb_lokalsamodzielny_ekw");
			ClearTable(sqLiteConnection, "egb_lokalsamodzielny_nkw");
			ClearTable(sqLiteConnection, "egb_lokalsamodzielny");
			ClearTable(sqLiteConnection, "egb_malzenstwo");
			ClearTable(sqLiteConnection, "egb_obiekttrwalezwiazany");
			ClearTable(sqLiteConnection, "egb_obrebewid_surf");
			ClearTable(sqLiteConnection, "egb_obrebewid");
			ClearTable(sqLiteConnection, "egb_operattechniczny");
			ClearTable(sqLiteConnection, "egb_osobafizyczna");
			ClearTable(sqLiteConnection, "egb_podmiotgrupowy");
			ClearTable(sqLiteConnection, "egb_pomieszczenieprzynal");
			ClearTable(sqLiteConnection, "egb_punktgraniczny");
			ClearTable(sqLiteConnection, "egb_udzialdzierzawy");
			ClearTable(sqLiteConnection, "egb_udzialgospodarowania");
			ClearTable(sqLiteConnection, "egb_udzialwewladaniu");
			ClearTable(sqLiteConnection, "egb_udzialwlasnosci");
			ClearTable(sqLiteConnection, "egb_zarzadspolkiwspolnot");
			ClearTable(sqLiteConnection, "egb_zmiana");
			ClearTable(sqLiteConnection, "kr_obiektkarto_etykieta");
			ClearTable(sqLiteConnection, "kr_obiektkarto_parametr");
			ClearTable(sqLiteConnection, "kr_obiektkarto_obiektprz");
			ClearTable(sqLiteConnection, "kr_obiektkarto");
			ClearTable(sqLiteConnection, "kr_opis_geometriakarto");
			ClearTable(sqLiteConnection, "kr_opis");
			ClearTable(sqLiteConnection, "kr_obiektkarto_geometriakarto");
			ClearTable(sqLiteConnection, "kr_etykieta_geometriakarto");

		}

		/// <summary>
		/// Deletes every row of one table but keeps its structure. The name is wrapped in double
		/// quotes, and any embedded quote is doubled, so a name such as ab"c becomes the identifier
		/// "ab""c".
		/// </summary>
		public void ClearTable(SQLiteConnection sqLiteConnection, string tableName)
		{
			using (var sqLiteCommand = new SQLiteCommand())
			{
				sqLiteCommand.Connection = sqLiteConnection;
				sqLiteCommand.CommandType = CommandType.Text;

				// A DELETE with no WHERE clause removes all rows. Any SQLite error, such as a
				// missing table, is thrown to the caller.
				sqLiteCommand.CommandText = $"delete from \"{tableName?.Replace("\"", "\"\"")}\"";
				sqLiteCommand.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Returns one more than the largest id in the table, so a table whose max id is 41 gives
		/// 42. The result starts at 0 and is replaced by the parsed aggregate value. If ParseLong
		/// yields null, the method returns 0.
		/// </summary>
		private long GetNextId(SQLiteConnection sqLiteConnection, string tableName)
		{
			long? result = 0L;

			using (var sqLiteCommand = new SQLiteCommand())
			{
				sqLiteCommand.Connection = sqLiteConnection;
				sqLiteCommand.CommandType = CommandType.Text;


				// max() without GROUP BY yields exactly one row, even on an empty table, where the
				// value is NULL. The text form of that value is what reaches ParseLong.
				sqLiteCommand.CommandText = $"select max(\"id\") as lastid from \"{tableName?.Replace("\"", "\"\"")}\"";
				sqLiteCommand.ExecuteNonQuery();
				using (var reader = sqLiteCommand.ExecuteReader())
				{
					while (reader.Read())
					{
						// The aggregate is read by column alias and passed through its string
						// form. The loop runs once for the single aggregate row, so result holds
						// that row's value.
						result = ParseLong(reader.GetValue(reader.GetOrdinal("lastid")).ToString());
					}
					reader.Close();
				}
			}
			if (result != null)
			{
				// Adding one here gives the id for the next insert. This holds only while nothing
				// else inserts into the same table between this call and the insert.
				result = result + 1;

				return result.Value;
			}

			return 0L;
		}

		/// <summary>
		/// Runs an already prepared command and returns a Log. The log stays empty on success. On
		/// an SQLiteException it holds the statement text and the error message when LogErrors is
		/// set, and stays empty otherwise. Exceptions of any other type are not caught.
		/// </summary>
		private Log Update(SQLiteCommand sqLiteCommand, FeatureMember featureMember)
		{
			var log = new Log();

			try
			{
				sqLiteCommand.ExecuteNonQuery();
			}
			catch (SQLiteException e)
			{
				// The error is swallowed either way, so the caller can tell a failure apart only
				// by a non-empty log when logging is on.
				if (LogErrors)
				{
					log.WriteLine(sqLiteCommand.CommandText + ": " + e.Message);
				}
				return log;
			}

			return log;
		}

		/// <summary>
		/// Sets one SRID on the geometry metadata and on every stored geometry column, reusing one
		/// command for all statements. The srid is an int, so the interpolation inserts only
		/// digits. SetSRID is a SpatiaLite function, and it changes the SRID tag without
		/// reprojecting coordinates.
		/// </summary>
		private void SetSrid(int srid, SQLiteConnection sqLiteConnection)
		{
			using (var sqLiteCommand = new SQLiteCommand())
			{
				sqLiteCommand.Connection = sqLiteConnection;
				sqLiteCommand.CommandType = CommandType.Text;

				// Without a WHERE clause, every registered geometry column in geometry_columns
				// gets the same SRID, including columns not updated below.
				sqLiteCommand.CommandText = $"update geometry_columns SET srid = {srid}";
				sqLiteCommand.ExecuteNonQuery();

				// Each update rewrites one geometry column in place. If one statement fails, for
				// example because SetSRID is not available on the connection, the exception stops
				// the method and the later columns keep their old SRID.
				sqLiteCommand.CommandText = $"update \"bledy\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"boundedby\" set envelope = SetSRID(envelope,{srid})";
				sqLiteCommand.ExecuteNonQuery();

				sqLiteCommand.CommandText = $"update \"egb_adres\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_arkuszewid\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_blokbudynku\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_budynek\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				// Buildings and parcels carry a second geometry column, georeferencja, besides
				// geometria, so each needs its own update.
				sqLiteCommand.CommandText = $"update \"egb_budynek\" set georeferencja = SetSRID(georeferencja,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_dzialkaewid\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_dzialkaewid\" set georeferencja = SetSRID(georeferencja,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_jednostkaewid\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_konturklasyfikacyjny\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_konturuzytkugrun\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_obiekttrwalezwiazany\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				// Permanently attached objects keep a direction polyline in its own column, which
				// also needs the SRID.
				sqLiteCommand.CommandText = $"update \"egb_obiekttrwalezwiazany\" set poliliniakierunkowa = SetSRID(poliliniakierunkowa,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_obrebewid\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"egb_punktgraniczny\" set geometria = SetSRID(geometria,{srid})";
				sqLiteCommand.ExecuteNonQuery();

				sqLiteCommand.CommandText = $"update \"kr_obiektkarto\" set geometriakarto = SetSRID(geometriakarto,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"kr_obiektkarto_etykieta\" set geometriakarto = SetSRID(geometriakarto,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				// Labels store a leader-line geometry in odnosnik next to their placement
				// geometry, and both are retagged.
				sqLiteCommand.CommandText = $"update \"kr_obiektkarto_etykieta\" set odnosnik = SetSRID(odnosnik,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"kr_opis_geometriakarto\" set geometriakarto = SetSRID(geometriakarto,{srid})";
				sqLiteCommand.ExecuteNonQuery();

				sqLiteCommand.CommandText = $"update \"kr_obiektkarto_geometriakarto\" set geometriakarto = SetSRID(geometriakarto,{srid})";
				sqLiteCommand.ExecuteNonQuery();
				sqLiteCommand.CommandText = $"update \"kr_etykieta_geometriakarto\" set geometriakarto = SetSRID(geometriakarto,{srid})";
				sqLiteCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Fills the parameters common to every general object: ids, the GML identifier, the IIP
		/// identifier and the lifecycle dates. The same parameter names are added whether the
		/// nested objects exist or not, so a command built for these names always finds all of
		/// them.
		/// </summary>
		private void AddSQLiteParametersEGB_OgolnyObiekt(SQLiteCommand sqLiteCommand,
			EGB_OgolnyObiekt eGB_OgolnyObiekt)
		{
			AddSQLiteParameter(sqLiteCommand, "id", DbType.String, eGB_OgolnyObiekt.Id);
			AddSQLiteParameter(sqLiteCommand, "gmlid", DbType.String, eGB_OgolnyObiekt.GmlId);
			// When Identifier is null, both of its parameters are still added as NULL. This keeps
			// the parameter set complete instead of leaving it short.
			if (eGB_OgolnyObiekt.Identifier != null)
			{
				AddSQLiteParameter(sqLiteCommand, "identifier", DbType.String, eGB_OgolnyObiekt.Identifier.Value);
				AddSQLiteParameter(sqLiteCommand, "identifier_codespace", DbType.String, eGB_OgolnyObiekt.Identifier.CodeSpace);
			}
			else
			{
				AddSQLiteParameter(sqLiteCommand, "identifier", DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, "identifier_codespace", DbType.String, null);
			}
			// IdIIP supplies three values, with wersjaid as a DateTime. A missing IdIIP turns all
			// three into NULL.
			if (eGB_OgolnyObiekt.IdIIP != null)
			{
				AddSQLiteParameter(sqLiteCommand, "lokalnyid", DbType.String, eGB_OgolnyObiekt.IdIIP.LokalnyId);
				AddSQLiteParameter(sqLiteCommand, "przestrzennazw", DbType.String, eGB_OgolnyObiekt.IdIIP.PrzestrzenNazw);
				AddSQLiteParameter(sqLiteCommand, "wersjaid", DbType.DateTime, eGB_OgolnyObiekt.IdIIP.WersjaId);
			}
			else
			{
				AddSQLiteParameter(sqLiteCommand, "lokalnyid", DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, "przestrzennazw", DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, "wersjaid", DbType.DateTime, null);
			}

			// The four lifecycle timestamps are passed as given, and null values become NULL
			// through AddSQLiteParameter.
			AddSQLiteParameter(sqLiteCommand, "startobiekt", DbType.DateTime, eGB_OgolnyObiekt.StartObiekt);
			AddSQLiteParameter(sqLiteCommand, "startwersjaobiekt", DbType.DateTime, eGB_OgolnyObiekt.StartWersjaObiekt);
			AddSQLiteParameter(sqLiteCommand, "koniecwersjaobiekt", DbType.DateTime, eGB_OgolnyObiekt.KoniecWersjaObiekt);
			AddSQLiteParameter(sqLiteCommand, "koniecobiekt", DbType.DateTime, eGB_OgolnyObiekt.KoniecObiekt);
		}

		/// <summary>
		/// Writes an area as three parameters whose names the caller picks, so one helper serves
		/// several area columns: the value as Double, and the unit and precision as their ToString
		/// text. A null area gives three NULLs.
		/// </summary>
		private void AddSQLiteParametersArea(SQLiteCommand sqLiteCommand, Area area, string ValueTableName, string UomTableName, string PreTableName)
		{
			if (area != null)
			{
				AddSQLiteParameter(sqLiteCommand, ValueTableName, DbType.Double, area.Value);
				AddSQLiteParameter(sqLiteCommand, UomTableName, DbType.String, area.Uom.ToString());
				AddSQLiteParameter(sqLiteCommand, PreTableName, DbType.String, area.Precyzja.ToString());
			}
			else
			{
				AddSQLiteParameter(sqLiteCommand, ValueTableName, DbType.Double, null);
				AddSQLiteParameter(sqLiteCommand, UomTableName, DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, PreTableName, DbType.String, null);
			}
		}

		/// <summary>
		/// Stores a geometry as WKT text plus its GML id, SRS name and SRS dimension, under
		/// parameter names chosen by the caller. A null geometry still adds all four parameters,
		/// each as NULL.
		/// </summary>
		private void AddSQLiteParametersGeometry(SQLiteCommand sqLiteCommand, GM_Object geometria, string GeometryTableName,
			string GmlIdTableName, string SrsNameTableName, string SrsDimensionTableName)
		{
			if (geometria != null)
			{
				// The geometry is passed as a string in WKT form. The dimension is also bound as a
				// string.
				AddSQLiteParameter(sqLiteCommand, GeometryTableName, DbType.String, geometria.ToWKT());
				AddSQLiteParameter(sqLiteCommand, GmlIdTableName, DbType.String, geometria.GmlId);
				AddSQLiteParameter(sqLiteCommand, SrsNameTableName, DbType.String, geometria.SrsName);
				AddSQLiteParameter(sqLiteCommand, SrsDimensionTableName, DbType.String, geometria.SrsDimension);
			}
			else
			{
				AddSQLiteParameter(sqLiteCommand, GeometryTableName, DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, GmlIdTableName, DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, SrsNameTableName, DbType.String, null);
				AddSQLiteParameter(sqLiteCommand, SrsDimensionTableName, DbType.String, null);
			}
		}
		
	}
}
