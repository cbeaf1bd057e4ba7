/*
 * Loads data from a SQLite/SpatiaLite database into in-memory feature collections.
 * MigrateFromSpatialiteToGML starts from an empty collection and passes it, together with the GML
 * file name and the filters, to FromSpatialite. CzytajBledy reads rows from the "bledy" table
 * within a range of error numbers and turns each into a Blad. Each Blad is attached to its
 * matching feature and to the collection's error list, and a progress event fires for each one.
 * WczytajObreby first loads all cadastral units, then all precincts, and only then links them
 * through the "lokalizacjaobrebu" table. That order matters because the linking step looks up both
 * kinds of feature in the same collection.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Npgsql;
using SpatialiteSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace MigracjaDanych
{
    public partial class ImporterSpatialite : Importer
    {
        /// <summary>
        /// Builds a fresh, empty collection for the call, passes it by reference with the flag set
        /// to true, and returns FromSpatialite's Log, while count comes back through its out
        /// parameter; null featureNames or listaObrebow are passed on unchanged.
        /// </summary>
        public Log MigrateFromSpatialiteToGML(SQLiteConnection sqLiteConnection, string fileNameGML, out int count, List<string> featureNames = null, List<string> listaObrebow = null)
        {
            FeatureCollection featureCollection = new FeatureCollection();
            return FromSpatialite(sqLiteConnection, ref featureCollection, out count, featureNames, true, fileNameGML, listaObrebow);
        }

        public List<Blad> CzytajBledy(SQLiteConnection sqLiteConnection, FeatureCollection featureCollection, int pulaBledowOd = 0, int pulaBledowDo = 9999)
        {
            // SQL BETWEEN includes both ends, so the defaults select error numbers 0 through 9999;
            // the same filter feeds the row count and the query, so the progress total matches the
            // rows read.
            string sqlFilter = string.Format("nrbledu between {0} and {1}", pulaBledowOd, pulaBledowDo);
            int totalRecordCount = GetRecordCount(sqLiteConnection, "bledy", sqlFilter);
            // The progress total is the filtered row count; Counter is raised once for each error
            // that passes the later range check.
            ProgressEventArgs progressEventArgs = new ProgressEventArgs(null, totalRecordCount, 0, null);
            List<Blad> wczytaneBledy = new List<Blad>();

            using (SQLiteCommand dataCommand = new SQLiteCommand())
            {
                dataCommand.Connection = sqLiteConnection;
                dataCommand.CommandType = CommandType.Text;

                dataCommand.Parameters.Clear();
                dataCommand.CommandText = @"select * from ""bledy"" where " + sqlFilter;

                using (SQLiteDataReader sqLiteDataReader = dataCommand.ExecuteReader())
                {
                    while (sqLiteDataReader.Read())
                    {
                        // Every column is read as its string form and then parsed, so database
                        // NULLs and typed values go through the same ParseInt/ParseString path.
                        int? featureOid = ParseInt(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("id")).ToString());
                        int? nrbledu = ParseInt(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("nrbledu")).ToString());
                        string idobiektu = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("idobiektu")).ToString());
                        string idobiektupow = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("idobiektupow")).ToString());
                        string klasaobiektu = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("klasaobiektu")).ToString());
                        WagaBledu? wagaBledu = null;
                        // The stored weight text is mapped to an enum member name through
                        // Dictionaries; when no member matches, wagaBledu stays null instead of
                        // Enum.Parse throwing.
                        if (Dictionaries.GetNameByAttributeValue(typeof(WagaBledu), sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("wagabledu")).ToString()) != null)
                        {
                            wagaBledu = (WagaBledu)Enum.Parse(typeof(WagaBledu), Dictionaries.GetNameByAttributeValue(typeof(WagaBledu), sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("wagabledu")).ToString()));
                        }
                        KategoriaBledu? kategoriaBledu = null;
                        // Kategoria is resolved the same way as the weight, but it is only read
                        // here and is not applied to the Blad below.
                        if (Dictionaries.GetNameByAttributeValue(typeof(KategoriaBledu), sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("kategoriabledu")).ToString()) != null)
                        {
                            kategoriaBledu = (KategoriaBledu)Enum.Parse(typeof(KategoriaBledu), Dictionaries.GetNameByAttributeValue(typeof(KategoriaBledu), sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("kategoriabledu")).ToString()));
                        }
                        string blednyatrybut = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("blednyatrybut")).ToString());
                        string blednawartosc = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("blednawartosc")).ToString());
                        string szczegoly = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("szczegoly")).ToString());
                        string opis = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("opis")).ToString());

                        FeatureMember obiekt = null;
                        // When idobiektu is not a key in the passed collection, obiekt stays null,
                        // yet the error is still created and kept without a feature.
                        if (featureCollection.ContainsKey(idobiektu))
                        {
                            obiekt = (FeatureMember)featureCollection[idobiektu];
                        }

                        // The catalogue entry is looked up by number; nrbledu.Value throws when
                        // ParseInt returned null for this row.
                        Blad b = new Blad(KatalogBledow.BladKatalogowy(nrbledu.Value), obiekt, blednyatrybut, blednawartosc)
                        {
                            Uwagi = szczegoly
                        };
                        // Only the Kontrolna weight is copied onto the Blad; any other weight
                        // leaves whatever the constructor set.
                        if (wagaBledu == WagaBledu.Kontrolna)
                        {
                            b.WagaBledu = WagaBledu.Kontrolna;
                        }
                        // This check excludes the upper bound, unlike BETWEEN: with the default 0
                        // and 9999, a row with nrbledu 9999 is counted in totalRecordCount but is
                        // not added, so Counter ends one short of the total.
                        if (nrbledu >= pulaBledowOd && nrbledu < pulaBledowDo)
                        {
                            wczytaneBledy.Add(b);
                            if (obiekt != null)
                            {
                                obiekt.Bledy.Add(b);
                            }
                            // Each accepted error is recorded in three places: the returned list,
                            // the owning feature's Bledy when one exists, and the collection-wide
                            // bledy list.
                            featureCollection.bledy.Add(b);
                            progressEventArgs.Counter++;
                            progressEventArgs.Message = b.NrBledu.ToString();
                            FeatureImported.Fire(this, progressEventArgs);
                        }
                    }
                    sqLiteDataReader.Close();
                }
            }

            return wczytaneBledy;
        }

        /// <summary>
        /// Builds a new collection containing only cadastral units and precincts, with identifier,
        /// code and name filled in and the links between them set; no geometry or boundary points
        /// are read.
        /// </summary>
        public FeatureCollection WczytajObreby(SQLiteConnection sqLiteConnection)
        {
            FeatureCollection featureCollection = new FeatureCollection();

            EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny = null;
            EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna = null;
            // These locals live outside the loops and are overwritten on every row, so each
            // feature gets its own new objects, and jednostkaEwid2Obreb carries over between link
            // rows.
            string idOgolny = null, idObrebu = null, IdJednostkiEwid = null, nazwaWlasna = null;
            BT_Identyfikator identyfikator = null;
            Relation jednostkaEwid2Obreb = null;

            using (SQLiteCommand dataCommand = new SQLiteCommand())
            {
                dataCommand.Connection = sqLiteConnection;
                dataCommand.CommandType = CommandType.Text;

                dataCommand.Parameters.Clear();
                dataCommand.CommandText = @"select * from ""egb_jednostkaewid""";

                using (SQLiteDataReader sqLiteDataReader = dataCommand.ExecuteReader())
                {
                    while (sqLiteDataReader.Read())
                    {
                        idOgolny = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("id")).ToString());
                        string lokalnyId = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("lokalnyid")).ToString());
                        string przestrzenNazw = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("przestrzennazw")).ToString());
                        identyfikator = new BT_Identyfikator(lokalnyId, przestrzenNazw, null);
                        IdJednostkiEwid = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("idjednostkiewid")).ToString());
                        nazwaWlasna = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("nazwawlasna")).ToString());

                        // The unit gets an empty boundary-point list and nulls for every other
                        // constructor argument.
                        eGB_JednostkaEwidencyjna = new EGB_JednostkaEwidencyjna(null, null, identyfikator, null, null, null, IdJednostkiEwid, nazwaWlasna, new List<EGB_PunktGraniczny>(), null);

                        featureCollection.Add(eGB_JednostkaEwidencyjna, false);
                    }
                }
            }

            // Precincts are loaded after units and before linking, so the link step can find both
            // kinds of feature in the collection.
            using (SQLiteCommand dataCommand = new SQLiteCommand())
            {
                dataCommand.Connection = sqLiteConnection;
                dataCommand.CommandType = CommandType.Text;

                dataCommand.CommandText = string.Format(@"select * from ""egb_obrebewid""");

                using (SQLiteDataReader sqLiteDataReader = dataCommand.ExecuteReader())
                {
                    while (sqLiteDataReader.Read())
                    {
                        idOgolny = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("id")).ToString());
                        string lokalnyId = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("lokalnyid")).ToString());
                        string przestrzenNazw = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("przestrzennazw")).ToString());
                        identyfikator = new BT_Identyfikator(lokalnyId, przestrzenNazw, null);
                        idObrebu = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("idobrebu")).ToString());
                        nazwaWlasna = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("nazwawlasna")).ToString());

                        eGB_ObrebEwidencyjny = new EGB_ObrebEwidencyjny(null, null, identyfikator, null, null, null, idObrebu, null, nazwaWlasna, new List<EGB_PunktGraniczny>(), null);

                        featureCollection.Add(eGB_ObrebEwidencyjny, false);
                    }
                }

                // The link query runs after the precinct reader has been disposed, inside the
                // outer command's using block.
                string qIdOgolny = null, qIdOgolnyObr = null;
                using (SQLiteCommand dataCommand2 = new SQLiteCommand())
                {
                    dataCommand2.Connection = sqLiteConnection;
                    dataCommand2.CommandType = CommandType.Text;

                    dataCommand2.Parameters.Clear();
                    dataCommand2.CommandText = @"select * from ""lokalizacjaobrebu""";

                    using (SQLiteDataReader sqLiteDataReader = dataCommand2.ExecuteReader())
                    {
                        while (sqLiteDataReader.Read())
                        {
                            // The id is prefixed with "urn:pzgik:id:"; an empty or null column
                            // leaves just the prefix, and then no new Relation is made for this
                            // row.
                            string href = "urn:pzgik:id:" + ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("egb_jednostkaewid")).ToString());
                            if (href != "urn:pzgik:id:")
                            {
                                jednostkaEwid2Obreb = new Relation(href);
                            }
                            qIdOgolny = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("egb_jednostkaewid")).ToString());
                            // The precinct gets the relation and the resolved unit, and the link
                            // is recorded in both directions: outgoing on the precinct and
                            // incoming on the unit. The casts need these ids to match the keys
                            // under which a precinct and a unit were added above.
                            qIdOgolnyObr = ParseString(sqLiteDataReader.GetValue(sqLiteDataReader.GetOrdinal("egb_obrebewid")).ToString());

                            ((EGB_ObrebEwidencyjny)featureCollection[qIdOgolnyObr]).LokalizacjaObrebu_relation = jednostkaEwid2Obreb;
                            ((EGB_ObrebEwidencyjny)featureCollection[qIdOgolnyObr]).LokalizacjaObrebu = (EGB_JednostkaEwidencyjna)featureCollection[qIdOgolny];

                            ((EGB_ObrebEwidencyjny)featureCollection[qIdOgolnyObr]).OutgoingRelations.Add((EGB_JednostkaEwidencyjna)featureCollection[qIdOgolny]);
                            ((EGB_JednostkaEwidencyjna)featureCollection[qIdOgolny]).IncomingRelations.Add((EGB_ObrebEwidencyjny)featureCollection[qIdOgolnyObr]);
                        }
                    }
                }
            }

            // The caller receives units and precincts together in one collection, with their links
            // already set.
            return featureCollection;
        }
    }
}
