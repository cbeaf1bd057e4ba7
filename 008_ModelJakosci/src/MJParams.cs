/*
 * Holds numeric settings and a Szablon of entries keyed by NrBledu. Every MJParams first loads a
 * default Szablon from a file beside the executing assembly, and a missing file shows a message
 * box. Szablon converts its entries to and from tab-separated text, reads and writes that text
 * through FileName (optionally through RijndaelWrapper), and Zastosuj pushes each entry's weight
 * into KatalogBledow.
 */
using SytaVio;
using System;
using System.Collections.Generic;
using System.IO;
using LicenseManager;
using System.Windows.Forms;
using System.Reflection;

namespace ModelJakosci
{
    public class MJParams
    {
        int strefaUkladu2000;

        public int StrefaUkladu2000
        {
            get
            {
                return strefaUkladu2000;
            }

            set
            {
                strefaUkladu2000 = value;
            }
        }

        /// <summary>
        /// These defaults hold after the parameterless constructor. The string constructor
        /// overwrites six values, so an unparsable string gives 0 rather than the default.
        /// </summary>
        double minimalnaPowierzchnia = 1;

        public double MinimalnaPowierzchnia
        {
            get
            {
                return minimalnaPowierzchnia;
            }

            set
            {
                minimalnaPowierzchnia = value;
            }
        }

        double minimalnaOdleglosc = 0.15;

        public double MinimalnaOdleglosc
        {
            get
            {
                return minimalnaOdleglosc;
            }

            set
            {
                minimalnaOdleglosc = value;
            }
        }

        double minimalnyKat = 1.0;

        public double MinimalnyKat
        {
            get
            {
                return minimalnyKat;
            }

            set
            {
                minimalnyKat = value;
            }
        }

        double dPMax = 20;

        public double DPMax
        {
            get
            {
                return dPMax;
            }

            set
            {
                dPMax = value;
            }
        }

        /// <summary>
        /// Tolerancja and TolerancjaTopologii are set only by the nine-argument constructor and the
        /// setters; the other constructors keep the defaults of 1.0 and 0.1.
        /// </summary>
        double tolerancja = 1.0;

        public double Tolerancja
        {
            get
            {
                return tolerancja;
            }

            set
            {
                tolerancja = value;
            }
        }

        double malaPowierzchnia = 5;

        public double MalaPowierzchnia
        {
            get
            {
                return malaPowierzchnia;
            }

            set
            {
                malaPowierzchnia = value;
            }
        }

        double tolerancjaTopologii = 0.1;
        public double TolerancjaTopologii
        {
            get
            {
                return tolerancjaTopologii;
            }

            set
            {
                tolerancjaTopologii = value;
            }
        }
        /// <summary>
        /// Every constructor runs this initializer, so each new MJParams reads and decrypts
        /// egib_modernizacja.mjs before any szablon argument replaces it. The file is looked up in
        /// the Model Jakości folder next to the executing assembly, whose CodeBase URI is turned
        /// into a local path. A missing file gives a message box and an empty Szablon.
        /// </summary>
        Szablon szablon = new Szablon(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "Model Jakości", "egib_modernizacja.mjs"));

        public MJParams()
        {
        }

        /// <summary>
        /// Each string must be non-null because Replace is called on it. Commas become points, and
        /// parsing uses the invariant culture with only AllowDecimalPoint, so "0,15" and "0.15"
        /// both give 0.15. A sign, whitespace, thousands separator or exponent makes the parse fail
        /// and sets the value to 0.
        /// </summary>
        public MJParams(string strefaStr, string minPowStr, string minOdlStr, string minKatStr, string dPMaxStr, string malaPowStr, string szablon = null) : this()
        {
            int.TryParse(strefaStr, out int strefa);
            double.TryParse(minPowStr.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double minPow);
            double.TryParse(minOdlStr.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double minOdl);
            double.TryParse(minKatStr.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double minKat);
            double.TryParse(dPMaxStr.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double dPMax);
            double.TryParse(malaPowStr.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double malaPow);
            strefaUkladu2000 = strefa;
            minimalnaPowierzchnia = minPow;
            minimalnaOdleglosc = minOdl;
            minimalnyKat = minKat;
            this.dPMax = dPMax;
            malaPowierzchnia = malaPow;
            // A non-null szablon is a file path, loaded with defaultKey and decryption; it
            // replaces the template loaded by the field initializer.
            if (szablon != null)
            {
                this.szablon = new Szablon(szablon);
            }
        }

        public MJParams(int strefa, double minPow, double minOdl, double minKat, double dPMax, double malaPow, Szablon szablon) : this()
        {
            strefaUkladu2000 = strefa;
            minimalnaPowierzchnia = minPow;
            minimalnaOdleglosc = minOdl;
            minimalnyKat = minKat;
            this.dPMax = dPMax;
            malaPowierzchnia = malaPow;
            // The passed Szablon is stored by reference, so later edits through either holder
            // affect both.
            this.szablon = szablon;
        }

        public MJParams(int strefa, double minPow, double minOdl, double minKat, double dPMax, double tolerancja, double malaPow, double tolerancjaOdl, Szablon szablon)
        {
            strefaUkladu2000 = strefa;
            minimalnaPowierzchnia = minPow;
            minimalnaOdleglosc = minOdl;
            minimalnyKat = minKat;
            this.dPMax = dPMax;
            this.tolerancja = tolerancja;
            malaPowierzchnia = malaPow;
            tolerancjaTopologii = tolerancjaOdl;
            this.szablon = szablon;
        }

        public Szablon Szablon
        {
            get
            {
                return szablon;
            }

            set
            {
                szablon = value;
            }
        }
    }

    /// <summary>
    /// A Dictionary keyed by NrBledu. Its text form is a header line, then one tab-separated line
    /// per entry holding NrBledu, tak/nie and WagaBledu; ToString produces this text and FromString
    /// parses it back.
    /// </summary>
    public class Szablon : Dictionary<int, SzablonPoz>
    {
        /// <summary>
        /// Used when the constructor gets no key, and as the fallback when decryption with the
        /// given key fails.
        /// </summary>
        public static string defaultKey = "REPLACE_WITH_TEMPLATE_KEY";
        private string fileName = "";

        public string FileName
        {
            get
            {
                return fileName;
            }

            set
            {
                fileName = value;
            }
        }

        public Szablon() : base()
        {

        }

        /// <summary>
        /// Loads at once. If the file is missing or cannot be decrypted, the dictionary stays empty
        /// and only a message box reports it.
        /// </summary>
        public Szablon(string fileName, string key = null, bool encrypted = true) : base()
        {
            if(key == null)
                key = defaultKey;
            Wczytaj(fileName, key, encrypted);
        }

        public override string ToString()
        {
            using (StringWriter sw = new StringWriter())
            {
                sw.WriteLine("NRBLEDU\tWLACZONA\tWAGABLEDU");
                // Entries are written in the dictionary's enumeration order, not sorted by
                // NrBledu.
                foreach (SzablonPoz kolumna in Values)
                {
                    string nrBledu = kolumna.NrBledu.ToString();
                    string enabled = kolumna.Enabled ? "tak" : "nie";
                    string wagaBledu = kolumna.WagaBledu.ToString();
                    sw.WriteLine(string.Format("{0}\t{1}\t{2}", nrBledu, enabled, wagaBledu));
                }
                return sw.ToString();
            }
        }
        /// <summary>
        /// Entries are added to what the dictionary already holds. Add throws ArgumentException for
        /// a NrBledu that is already present, including a number repeated in the text.
        /// </summary>
        public void FromString(string szablon)
        {
            StringReader sr = new StringReader(szablon);
            // Skips the header. nrLini counts the header as 1, so a reported number matches the
            // line's position in the text.
            sr.ReadLine();
            string line;
            int nrLini = 1;
            while ((line = sr.ReadLine()) != null)
            {
                nrLini++;
                // Empty fields are dropped, so doubled tabs do not shift columns. A line that does
                // not end up with exactly three fields is ignored without a message.
                string[] split = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length == 3)
                {
                    string nrBleduStr = split[0].Trim().ToLower();
                    string enabledStr = split[1].Trim().ToLower();
                    string wagaBleduStr = split[2].Trim();
                    bool success = int.TryParse(nrBleduStr, out int nrBledu);
                    // Only "nie", in any case, disables an entry; "tak", a typo or any other text
                    // enables it.
                    bool enabled = enabledStr == "nie" ? false : true;
                    // Enum.TryParse is case-sensitive here and also accepts a numeric string.
                    bool success2 = Enum.TryParse(wagaBleduStr, out WagaBledu wagaBledu);
                    if(success && success2)
                    {
                        // A well-formed line whose number KatalogBledow does not contain is
                        // dropped without a message.
                        if(KatalogBledow.ContainsKey(nrBledu))
                            Add(nrBledu, new SzablonPoz(nrBledu, enabled, wagaBledu));
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Błąd pliku szablonu MJ w lini nr: {0}", nrLini), "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            sr.Close();
        }

        /// <summary>
        /// Calls KatalogBledow.Initialize, then sets wagaBledu for each entry the catalogue
        /// contains; Enabled is not applied. Weight edits reach KatalogBledow only through this
        /// call.
        /// </summary>
        public void Zastosuj()
        {
            KatalogBledow.Initialize();
            foreach (SzablonPoz szablonPoz in Values)
            {
                if(KatalogBledow.ContainsKey(szablonPoz.NrBledu))
                    KatalogBledow.BladKatalogowy(szablonPoz.NrBledu).wagaBledu = szablonPoz.WagaBledu;
            }
        }

        public void Wczytaj(string fileName, string key, bool encrypted = true)
        {
            if (File.Exists(fileName))
            {
                this.fileName = fileName;
                string szablon = "";
                // Unencrypted text is parsed as read; encrypted text is tried with key first and
                // then with defaultKey.
                if (!encrypted)
                {
                    szablon = File.ReadAllText(fileName);
                }
                else
                {
                    string szablonEnc = File.ReadAllText(fileName);
                    try
                    {
                        szablon = RijndaelWrapper.Decrypt(key, szablonEnc);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            szablon = RijndaelWrapper.Decrypt(defaultKey, szablonEnc);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Uszkodzony plik szablonu", "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here leaves fileName pointing at the file but adds no
                            // entries, so a later Zapisz would overwrite that file with whatever
                            // the dictionary holds.
                            return;
                        }

                    }
                }
                FromString(szablon);
            }
            else
            {
                // With fileName cleared, a later Zapisz refuses to write.
                this.fileName = "";
                MessageBox.Show("Brak pliku szablonu", "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overwrites FileName, set by Wczytaj or the setter. key is used only when encrypt is
        /// true, and it does not fall back to defaultKey here.
        /// </summary>
        public void Zapisz(string key, bool encrypt = true)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                string szablon = "";
                if (!encrypt)
                {
                    szablon = ToString();
                }
                else
                {
                    szablon = RijndaelWrapper.Encrypt(key, ToString());
                }
                File.WriteAllText(fileName, szablon);
            }
            else
            {
                MessageBox.Show(string.Format("Nie zapisano szablonu, pusta nazwa pliku"), "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
