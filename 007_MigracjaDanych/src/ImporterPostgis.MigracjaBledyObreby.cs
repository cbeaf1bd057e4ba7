/*
 * Reads rows from a PostgreSQL schema through Npgsql and turns them into SytaVio objects held in a
 * FeatureCollection. MigrateFromPostgisToGML hands a new, empty collection to FromPostgis along
 * with the GML file name. CzytajBledy reads the bledy table into Blad objects and attaches each
 * one to the matching feature of a collection the caller has already filled. WczytajObreby builds
 * a separate collection from three tables: EGB_JednostkaEwidencyjna rows, then
 * EGB_ObrebEwidencyjny rows, then the link rows that join the two. Every query puts the schema
 * name inside double quotes, escaped by EscapeIdentifier.
 */
using SytaVio; 
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using MigracjaDanych;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MigracjaDanych
{
public partial class ImporterPostgis : Importer
{
    /// <summary>
    /// Makes a new FeatureCollection and passes it by ref to FromPostgis, together with the file
    /// name, the optional schema, feature and list filters, and a true flag. It returns that call's
    /// Log and its record count unchanged.
    /// </summary>
    public SytaVio.Log MigrateFromPostgisToGML(NpgsqlConnection npgsqlConnection, string fileNameGML, out int count, string schema = null, List<string> featureNames = null, List<string> listaObrebow = null)
    { FeatureCollection featureCollection = new FeatureCollection();
    return this.FromPostgis(npgsqlConnection, ref featureCollection, out count, schema, featureNames, true, fileNameGML, listaObrebow); }

    /// <summary>
    /// Doubles each embedded double quote so the schema name cannot end the surrounding quoted
    /// identifier early. A null argument gives null back.
    /// </summary>
    private static string EscapeIdentifier(string identifier)
    {
      return identifier?.Replace("\"", "\"\"");
    }

    /// <summary>
    /// Builds Blad objects from the bledy rows whose nrbledu falls in the given pool and returns
    /// them. Each Blad is also recorded on the passed collection, so that collection should already
    /// hold the features whose ids the rows name.
    /// </summary>
    public List<Blad> CzytajBledy(NpgsqlConnection npgsqlConnection, FeatureCollection featureCollection, string schema = null, int pulaBledowOd = 0, int pulaBledowDo = 9999)
    {
      // The bounds are ints, so they are written straight into the SQL text, for example "nrbledu
      // between 100 and 200" when the pool is 100 to 200.
      string sqlFilter = "nrbledu between " + pulaBledowOd + " and " + pulaBledowDo;
      // The same filter is counted first so that the progress events carry a total alongside the
      // running counter.
      int totalRecordCount = GetRecordCount(npgsqlConnection, "bledy", schema, sqlFilter);
      ProgressEventArgs progressEventArgs = new ProgressEventArgs(null, totalRecordCount, 0, null);
      List<Blad> bledyLista = new List<Blad>();
      using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand())
      {
        npgsqlCommand.Connection = npgsqlConnection;
        npgsqlCommand.CommandType = CommandType.Text;
        npgsqlCommand.Parameters.Clear();
        // The filter is concatenated into the query instead of being passed as a parameter, so the
        // parameter list cleared above stays empty.
        npgsqlCommand.CommandText = "select * from \"" + EscapeIdentifier(schema) + "\".bledy where " + sqlFilter;
                using (NpgsqlDataReader npgsqlDataReader = npgsqlCommand.ExecuteReader())
                {
                    while (npgsqlDataReader.Read())
                    {
                        ParseInt(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("id")).ToString());
                        int? nrbledu = ParseInt(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("nrbledu")).ToString());
                        string idobiektu = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("idobiektu")).ToString());
                        ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("idobiektupow")).ToString());
                        ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("klasaobiektu")).ToString());
                        // The stored wagabledu value is mapped back to a WagaBledu member name
                        // through Dictionaries and then parsed. If no name matches, wagaBledu
                        // stays null.
                        WagaBledu? wagaBledu = new WagaBledu?();
                        if (Dictionaries.GetNameByAttributeValue(typeof(WagaBledu), npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("wagabledu")).ToString()) != null)
                        {
                            wagaBledu = (WagaBledu?)Enum.Parse(typeof(WagaBledu), Dictionaries.GetNameByAttributeValue(typeof(WagaBledu), npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("wagabledu")).ToString()));
                        }
                        if (Dictionaries.GetNameByAttributeValue(typeof(KategoriaBledu), npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("kategoriabledu")).ToString()) != null)
                        {
                            Enum.Parse(typeof(KategoriaBledu), Dictionaries.GetNameByAttributeValue(typeof(KategoriaBledu), npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("kategoriabledu")).ToString()));
                        }
                        string blednyatrybut = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("blednyatrybut")).ToString());
                        string blednawartosc = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("blednawartosc")).ToString());
                        string uwagi = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("szczegoly")).ToString());
                        ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("opis")).ToString());
                        FeatureMember featureMember = null;
                        // A Blad whose idobiektu is not a key of the collection is still created
                        // and kept, but with a null feature member.
                        if (featureCollection.ContainsKey(idobiektu))
                            featureMember = (FeatureMember)featureCollection[idobiektu];
                        // The error definition comes from KatalogBledow by number. Blednyatrybut,
                        // blednawartosc and szczegoly are taken from the row, and szczegoly
                        // becomes Uwagi.
                        Blad blad = new Blad(KatalogBledow.BladKatalogowy(nrbledu.Value), featureMember, blednyatrybut, blednawartosc)
                        {
                            Uwagi = uwagi
                        };
                        // Only the ostrzezenie weight is copied onto the Blad. For any other
                        // weight the Blad keeps whatever weight it has after construction.
                        if (wagaBledu == WagaBledu.ostrzezenie)
                            blad.WagaBledu = new WagaBledu?(WagaBledu.ostrzezenie);
                        // The rows are checked again with an upper bound that excludes the top
                        // value. With a pool of 100 to 200, nrbledu 150 is kept, while 200 is
                        // returned by the inclusive SQL between but is not added.
                        if (nrbledu.HasValue)
                        {
                            if (nrbledu >= pulaBledowOd)
                            {
                                if (nrbledu < pulaBledowDo)
                                {
                                    // A kept Blad is recorded in three places: the returned list,
                                    // the matched feature's Bledy, and the collection's bledy.
                                    bledyLista.Add(blad);
                                    if (featureMember != null)
                                    {
                                        featureMember.Bledy.Add(blad);
                                    }
                                    featureCollection.bledy.Add(blad);
                                    // The counter rises only for kept rows, and the message is the
                                    // error number, so listeners see progress against the count
                                    // taken before the read.
                                    progressEventArgs.Counter++;
                                    progressEventArgs.Message = blad.NrBledu.ToString();
                                    this.FeatureImported.Fire<ProgressEventArgs>(this, progressEventArgs);
                                }
                            }
                        }
                    }
                    npgsqlDataReader.Close();
                }
      }

      return bledyLista;
    }

    /// <summary>
    /// Returns a new collection holding every unit and every precinct in the schema, with each
    /// precinct linked to its unit in both directions. The string locals are shared by all three
    /// reading loops and are overwritten on each row.
    /// </summary>
    public FeatureCollection WczytajObreby(NpgsqlConnection npgsqlConnection, string schema = null)
    {
      FeatureCollection featureCollection = new FeatureCollection();
      string przestrzenNazw = null;
      string idObrebu = null;
      string nazwaWlasna = null;
      string idJednostkiEwid = null;
      Relation relation = null;
      using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand())
      {
        npgsqlCommand.Connection = npgsqlConnection;
        npgsqlCommand.CommandType = CommandType.Text;
        npgsqlCommand.Parameters.Clear();
        // Units are loaded first and are built with only an identifier, idjednostkiewid and
        // nazwawlasna. Their point lists start empty, and the remaining constructor arguments are
        // null.
        npgsqlCommand.CommandText = "select * from \"" + EscapeIdentifier(schema) + "\".\"egb_jednostkaewid\"";
                using (NpgsqlDataReader npgsqlDataReader = npgsqlCommand.ExecuteReader())
                {
                    while (npgsqlDataReader.Read())
                    {
                        ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("id")).ToString());
                        string localId = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("lokalnyid")).ToString());
                        przestrzenNazw = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("przestrzennazw")).ToString());
                        BT_Identyfikator idObiektu = new BT_Identyfikator(localId, przestrzenNazw, null);
                        idJednostkiEwid = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("idjednostkiewid")).ToString());
                        nazwaWlasna = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("nazwawlasna")).ToString());
                        EGB_JednostkaEwidencyjna jednostkaEwidencyjna = new EGB_JednostkaEwidencyjna(null, null, idObiektu, new DateTime?(), new DateTime?(), null, idJednostkiEwid, nazwaWlasna, new List<EGB_PunktGraniczny>(), null, new DateTime?(), new DateTime?(), null, new NilReason?(), null, null);
                        featureCollection.Add(jednostkaEwidencyjna, false);
                    }
                }
      }
      using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand())
      {
        npgsqlCommand.Connection = npgsqlConnection;
        npgsqlCommand.CommandType = CommandType.Text;
        // Precincts are built the same way, with idobrebu and nazwawlasna.
        npgsqlCommand.CommandText = string.Format("select * from \"{0}\".\"egb_obrebewid\"", EscapeIdentifier(schema));
                using (NpgsqlDataReader npgsqlDataReader = npgsqlCommand.ExecuteReader())
                {
                    while (npgsqlDataReader.Read())
                    {
                        ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("id")).ToString());
                        string localId = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("lokalnyid")).ToString());
                        przestrzenNazw = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("przestrzennazw")).ToString());
                        BT_Identyfikator idObiektu = new BT_Identyfikator(localId, przestrzenNazw, null);
                        idObrebu = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("idobrebu")).ToString());
                        nazwaWlasna = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("nazwawlasna")).ToString());
                        EGB_ObrebEwidencyjny obrebEwidencyjny = new EGB_ObrebEwidencyjny(null, null, idObiektu, new DateTime?(), new DateTime?(), null, idObrebu, null, nazwaWlasna, new List<EGB_PunktGraniczny>(), null, null, new NilReason?(), null, new DateTime?(), new DateTime?(), null);
                        featureCollection.Add(obrebEwidencyjny, false);
                    }
                }
        // The link rows are read only after both loops above have filled the collection, because
        // each link row looks up an existing unit and an existing precinct by the keys it holds.
        string kluczJednostki = null;
        string kluczObrebu = null;
        using (NpgsqlCommand npgsqlCommand2 = new NpgsqlCommand())
        {
          npgsqlCommand2.Connection = npgsqlConnection;
          npgsqlCommand2.CommandType = CommandType.Text;
          npgsqlCommand2.Parameters.Clear();
          npgsqlCommand2.CommandText = "select * from \"" + EscapeIdentifier(schema) + "\".\"lokalizacjaobrebu\"";
                    using (NpgsqlDataReader npgsqlDataReader = npgsqlCommand2.ExecuteReader())
                    {
                        while (npgsqlDataReader.Read())
                        {
                            // A new Relation is made only when the unit column yields text after
                            // the urn prefix. Otherwise relation keeps its value from an earlier
                            // link row, or null if there has been none.
                            string href = "urn:pzgik:id:" + ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("egb_jednostkaewid")).ToString());
                            if (href != "urn:pzgik:id:")
                                relation = new Relation(href);
                            kluczJednostki = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("egb_jednostkaewid")).ToString());
                            // The precinct gets the Relation, a direct reference to its unit, and
                            // an outgoing entry for that unit. The unit in turn gets an incoming
                            // entry for the precinct.
                            kluczObrebu = ParseString(npgsqlDataReader.GetValue(npgsqlDataReader.GetOrdinal("egb_obrebewid")).ToString());
                            ((EGB_ObrebEwidencyjny)featureCollection[kluczObrebu]).LokalizacjaObrebu_relation = relation;
                            ((EGB_ObrebEwidencyjny)featureCollection[kluczObrebu]).LokalizacjaObrebu = (EGB_JednostkaEwidencyjna)featureCollection[kluczJednostki];
                            ((EGB_ObrebEwidencyjny)featureCollection[kluczObrebu]).OutgoingRelations.Add((EGB_JednostkaEwidencyjna)featureCollection[kluczJednostki]);
                            ((EGB_JednostkaEwidencyjna)featureCollection[kluczJednostki]).IncomingRelations.Add((EGB_ObrebEwidencyjny)featureCollection[kluczObrebu]);
                        }
                    }
        }
      }

      // The returned collection holds the units and precincts with their links, and no errors.
      return featureCollection;
    }
}

   
}
