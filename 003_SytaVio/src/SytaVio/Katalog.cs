/*
 * Loads error definitions from a semicolon-delimited CSV that sits beside the executing assembly
 * into a static Hashtable keyed by error number, and offers lookups on it. The static constructor
 * calls Initialize, which empties the table, finds the file and hands it to parse. parse skips the
 * header line, pulls rows lazily through Parse and passes each row to AddItem, which converts the
 * columns and stores a BladKatalogowy. Calling Initialize again reloads the table from the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace SytaVio
{
    public class BladKatalogowy
    {
        public int nrBledu;
        public KategoriaBledu? kategoriaBledu;
        public WagaBledu? wagaBledu;
        public string klasaObiektu;
        public string szczegolyBledu;
        public string opisPelnyBledu;
        public string uwagi;

        public BladKatalogowy(int nrBledu, KategoriaBledu? kategoriaBledu, WagaBledu? wagaBledu, string klasaObiektu, string szczegolyBledu, string opisPelnyBledu, string uwagi)
        {
            this.nrBledu = nrBledu;
            this.kategoriaBledu = kategoriaBledu;
            this.wagaBledu = wagaBledu;
            this.klasaObiektu = klasaObiektu;
            this.szczegolyBledu = szczegolyBledu;
            this.opisPelnyBledu = opisPelnyBledu;
            this.uwagi = uwagi;
        }
    }

    public static partial class KatalogBledow
    {
        private static Hashtable bledy = new Hashtable();

        public static Hashtable ListaBledow
        {
            get
            {
                return bledy;
            }
        }

        /// <summary>
        /// Hashtable returns null for a missing key, so an unknown number yields null rather than
        /// throwing.
        /// </summary>
        public static BladKatalogowy BladKatalogowy(int key)
        {
            return (BladKatalogowy)bledy[key];
        }

        public static bool ContainsKey(int key)
        {
            return bledy.ContainsKey(key);
        }

        static KatalogBledow()
        {
            Initialize();
        }

        public static void Initialize()
        {
            // Clearing first lets a repeated call reload the file without duplicate-key failures
            // from the previous load.
            bledy.Clear();

            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // CodeBase is a URI; its local path is the assembly file, so the catalogue file
            // must sit beside the loaded assembly.
            string codeBase = new Uri(thisExe.CodeBase).LocalPath;
            string fileDirectory = Path.GetDirectoryName(codeBase);
            string csvFilePath = Path.Combine(fileDirectory, "KatalogBledow.csv");
            parse(csvFilePath, true);
        }

        static IEnumerable<string[]> Parse(TextReader r)
        {
            String[] fields;

            Microsoft.VisualBasic.FileIO.TextFieldParser tfParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(r);
            tfParser.SetDelimiters(new string[] { ";" });
            // Rows are read on demand as the caller iterates; quoted fields containing semicolons
            // stay whole.
            while(!tfParser.EndOfData)
            {
                fields = tfParser.ReadFields();
                yield return fields;
            }
        }

        /// <summary>
        /// Expects at least seven columns: number, category name, weight name, object class,
        /// details, full description, remarks. A bad number or enum name throws, and a repeated
        /// number makes Hashtable.Add throw, ending the load.
        /// </summary>
        static void AddItem(string[] fields)
        {
            int nr = int.Parse(fields[0]);
            KategoriaBledu kat = (KategoriaBledu)Enum.Parse(typeof(KategoriaBledu), fields[1]);
            WagaBledu waga = (WagaBledu)Enum.Parse(typeof(WagaBledu), fields[2]);
            string obiekt = fields[3];
            string szczegoly = fields[4];
            string ref_uwagi = fields[5];
            string uwagi = fields[6];
            bledy.Add(nr, new BladKatalogowy(nr, kat, waga, obiekt, szczegoly, ref_uwagi, uwagi));
        }

        /// <summary>
        /// With isFileName false the string itself is read as CSV text; Encoding.Default uses the
        /// system code page.
        /// </summary>
        static void parse(string csv, bool isFileName = false)
        {
            TextReader r;
            if (isFileName)
                r = new StreamReader(csv, Encoding.Default);
            else
                r = new StringReader(csv);
            // The header is consumed here, so the parser starts at the second line.
            r.ReadLine();
            foreach (var fields in Parse(r))
            {
                AddItem(fields);
            }
            r.Close();
        }
    }
}
