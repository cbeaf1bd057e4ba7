/*
 * Describes report sections and the progress events raised while reports are produced. A
 * RaportSectionDefinition holds one section's settings, and RaportSectionItem wraps it with a name
 * and a separate-file flag. RaportSchema keeps the same settings as RaportSchemaItem objects whose
 * enum values are stored as names, so a report layout can be written to and read from JSON.
 * GetSchemaItem flattens a section item into a schema item, and ToSectionItem parses it back. The
 * two EventArgs classes only carry counts, flags and paths for progress notifications.
 */
using MigraDocCore.DocumentObjectModel;
using SytaVio;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty
{

    /// <summary>
    /// Progress of a run: Counter of Count items done, plus whether the current phase is rendering,
    /// which selects the Notice text.
    /// </summary>
    public class RaportProviderProgresEventArgs : EventArgs
    {
        private int count;
        private int counter;
        private bool czyRender;
        private string path;

        public RaportProviderProgresEventArgs(int count, int counter, bool czyRender, string path = "")
        {
            this.count = count;
            this.counter = counter;
            this.czyRender = czyRender;
            this.path = path;
        }

        public int Counter
        {
            get
            {
                return this.counter;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
        }

        public bool CzyRender
        {
            get
            {
                return czyRender;
            }
        }

        /// <summary>
        /// Returns 0 when Count is 0 to avoid dividing by zero. A Counter above Count is clamped
        /// and the clamped value is stored, so Counter reads it afterwards too. Integer division
        /// truncates: 1 of 3 gives 33, 5 of 4 gives 100.
        /// </summary>
        public int Percentage
        {
            get
            {
                if (count == 0)
                {
                    return 0;
                }
                if (counter > count)
                {
                    this.counter = count;
                }

                return (counter * 100) / count;
            }
        }

        public string Notice
        {
            get
            {
                if (this.czyRender == true)
                {
                    return "Zapis raportów do PDF";
                }
                else
                {
                    return "Generowanie raportów";
                }
            }
        }
        /// <summary>
        /// Empty string when the constructor was given no path.
        /// </summary>
        public string Path { get => path; }
    }

    public class RaportSchema
    {
        /// <summary>
        /// Add and GetItems work on whatever list is assigned here, so it must not be set to null;
        /// Newtonsoft writes it under the name SekcjeRaportow, and the private backing field itself
        /// is not serialized.
        /// </summary>
        public List<RaportSchemaItem> SekcjeRaportow
        {
            get
            {
                return sekcjeRaportow;
            }
            set
            {
                sekcjeRaportow = value;
            }
        }

        public void Add(RaportSchemaItem rsi)
        {
            this.SekcjeRaportow.Add(rsi);
        }

        /// <summary>
        /// Converts through GetSchemaItem first, so only the settings that method copies are kept.
        /// </summary>
        public void Add(RaportSectionItem rsi)
        {
            this.SekcjeRaportow.Add(RaportSchemaItem.GetSchemaItem(rsi));
        }

        /// <summary>
        /// Items are converted in list order; the first one that does not parse raises
        /// RaportSchemaException, and no partial list is returned.
        /// </summary>
        public List<RaportSectionItem> GetItems()
        {
            try
            {
                return this.SekcjeRaportow.Select(x => x.ToSectionItem()).ToList();
            }
            catch (RaportSchemaException e)
            {
                throw e;
            }
        }

        public static RaportSchema DeserializeFromJsonFile(string filepath)
        {
            return DeserializeFromJson(System.IO.File.ReadAllText(filepath));
        }

        /// <summary>
        /// Newtonsoft fills public properties and fields by name; names missing from the JSON keep
        /// the values set by constructors and initializers, such as the empty section list.
        /// </summary>
        public static RaportSchema DeserializeFromJson(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RaportSchema>(json);
        }

        /// <summary>
        /// Indented output that DeserializeFromJson can read back.
        /// </summary>
        public string SerializeToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        private List<RaportSchemaItem> sekcjeRaportow = new List<RaportSchemaItem>();
    }


    /// <summary>
    /// Flags used only for ZestawienieKlasouzytkow sections; GetSchemaItem leaves this null for
    /// every other section type.
    /// </summary>
    public class RaportKlasouzytkow
    {
        public bool CzyRaportowacTylkoBledy;
        public bool CzyWyrozniacBledy;
    }

    /// <summary>
    /// Carries no message; ToSectionItem throws it for any name that does not parse as the expected
    /// enum.
    /// </summary>
    public class RaportSchemaException : Exception
    {
    }

    /// <summary>
    /// Plain-field, string-based copy of a RaportSectionItem for JSON, so enum values appear in
    /// files as their names.
    /// </summary>
    public class RaportSchemaItem
    {
        public string NazwaSekcji;//for users
        public string RodzajSekcji;
        public string WybranyZestawAnaliz;

        public int MaksymalnaLiczbaMap;
        public int MaksymalnaLiczbaBledow;
        public bool CzyZalaczacSekcjeBezBledow;

        public string Tytul;

        public RaportKlasouzytkow ParametryRaportuKlasouzytkow;

        public List<string> RaportowaneObiekty;//Jeden element - jeden RaportPart
        public List<string> RaportowaneWagiBledow;//Jeden element - jedno WagaBledu
        public bool czyGenerowacOsobnyPlik;

        /// <summary>
        /// Copies only these settings. Margins, page format, Aplikacja, Wersja, NazwaModeluJakosci,
        /// the selector and the reported collection are not stored, so after ToSectionItem they
        /// hold the RaportSectionDefinition constructor values or null.
        /// </summary>
        public static RaportSchemaItem GetSchemaItem(RaportSectionItem rsi)
        {
            var rsf = new RaportSchemaItem();

            rsf.NazwaSekcji = rsi.SectionName;
            rsf.RodzajSekcji = rsi.RSD.SectionType.ToString();
            rsf.WybranyZestawAnaliz = rsi.RSD.ModelJakosci.ToString();
            rsf.MaksymalnaLiczbaMap = rsi.RSD.MaximumMaps;
            rsf.MaksymalnaLiczbaBledow = rsi.RSD.MaximumExamplesOfObjects;
            rsf.CzyZalaczacSekcjeBezBledow = rsi.RSD.CzyZalaczacPusteSekcje;
            rsf.czyGenerowacOsobnyPlik = rsi.CzyGenerowacOsobnyPlik;

            // Tytul is kept only for Domyslny sections and stays null for the rest.
            if (rsi.RSD.SectionType == RaportSectionType.Domyslny)
            {
                rsf.Tytul = rsi.RSD.RaportTitle;
            }
            // Needs a non-null WagiRaportowane; each weight is stored by its enum name.
            rsf.RaportowaneWagiBledow = rsi.RSD.WagiRaportowane.Select(x => x.ToString()).ToList();


            RaportKlasouzytkow rk = null;
            if (rsi.RSD.SectionType == RaportSectionType.ZestawienieKlasouzytkow)
            {
                rk = new RaportKlasouzytkow();
                rk.CzyRaportowacTylkoBledy = rsi.RSD.CzyRaportowacTylkoBledyKlasouzytkow;
                rk.CzyWyrozniacBledy = rsi.RSD.CzyWyrozniacBledyKlasouzytkow;
            }
            rsf.ParametryRaportuKlasouzytkow = rk;
            rsf.RaportowaneObiekty = rsi.RSD.ObiektyRaportowane.Select(x => x.ToString()).ToList();


            return rsf;
        }

        /// <summary>
        /// Parses the stored names back with Enum.TryParse, which here is case-sensitive and also
        /// accepts numeric text; any failure throws RaportSchemaException before the item is built.
        /// </summary>
        public RaportSectionItem ToSectionItem()
        {
            RaportSectionType rst;
            RaportModelJakosci rmj;
            if (!Enum.TryParse<RaportSectionType>(this.RodzajSekcji, out rst)
                || !Enum.TryParse<RaportModelJakosci>(this.WybranyZestawAnaliz, out rmj))
            {
                throw new RaportSchemaException();
            }

            var rsd = new RaportSectionDefinition(rst, rmj);
            // RaportowaneObiekty must not be null. Parts go straight into the list and bypass
            // AddRaportPart, so a name listed twice yields two entries.
            foreach (var str in this.RaportowaneObiekty)
            {
                RaportPart rp;
                if (!Enum.TryParse<RaportPart>(str, out rp))
                {
                    throw new RaportSchemaException();
                }
                rsd.ObiektyRaportowane.Add(rp);
            }

            var l = new List<WagaBledu>();
            // A missing list is treated as empty and written back to this item; the section then
            // reports no weights, instead of the constructor's default of every WagaBledu value.
            if (this.RaportowaneWagiBledow == null)
            {
                this.RaportowaneWagiBledow = new List<string>();
            }
            foreach (string strwb in this.RaportowaneWagiBledow)
            {
                WagaBledu wb;
                if (!Enum.TryParse<WagaBledu>(strwb, out wb))
                {
                    throw new RaportSchemaException();
                }
                l.Add(wb);
            }
            rsd.WagiRaportowane = l;
            rsd.MaximumExamplesOfObjects = this.MaksymalnaLiczbaBledow;
            rsd.MaximumMaps = this.MaksymalnaLiczbaMap;
            rsd.CzyZalaczacPusteSekcje = this.CzyZalaczacSekcjeBezBledow;
            rsd.RaportTitle = this.Tytul;
            // Without ParametryRaportuKlasouzytkow both flags keep the constructor default of
            // true.
            if (this.ParametryRaportuKlasouzytkow != null)
            {
                rsd.CzyRaportowacTylkoBledyKlasouzytkow = this.ParametryRaportuKlasouzytkow.CzyRaportowacTylkoBledy;
                rsd.CzyWyrozniacBledyKlasouzytkow = this.ParametryRaportuKlasouzytkow.CzyWyrozniacBledy;
            }
            return new RaportSectionItem(this.NazwaSekcji, rsd) { CzyGenerowacOsobnyPlik = this.czyGenerowacOsobnyPlik };
        }
    }

    /// <summary>
    /// Settings of one report section; SectionType and ModelJakosci are fixed at construction, and
    /// everything else can be changed afterwards.
    /// </summary>
    public class RaportSectionDefinition
    {
        private List<RaportPart> obiektyRaportowane = new List<RaportPart>();

        private RaportSectionType sectionType;

        private RaportModelJakosci modelJakosci;

        /// <summary>
        /// Both limits start at -1 until a caller or ToSectionItem sets them.
        /// </summary>
        private int maximumMaps = -1;
        private int maximumExamplesOfObjects = -1;

        private bool czyZalaczacPusteSekcje = true;
        private bool czyRaportowacTylkoBledyKlasouzytkow = true;
        private bool czyWyrozniacBledyKlasouzytkow = true;

        private List<WagaBledu> wagiRaportowane;

        private string aplikacja;
        private string wersja;

        private string raportTitle;

        private string nazwaModeluJakosci;

        public Margin margin;
        public PageFormat pageFormat;

        /// <summary>
        /// Only stored here; this class never calls the selector or fills KolekcjaRaportowana
        /// itself.
        /// </summary>
        private Func<SytaVio.Manager, FeatureCollection> selektorKolekcjiRaportowanej;

        private FeatureCollection kolekcjaRaportowana;

        /// <summary>
        /// Besides the given values, sets margins in millimetres, an A4 page and a weight list
        /// holding every defined WagaBledu value.
        /// </summary>
        public RaportSectionDefinition(RaportSectionType sectionType, RaportModelJakosci modelJakosci, string aplikacja = "GML Walidator", string wersja = "2.3.11")
        {
            this.sectionType = sectionType;
            this.modelJakosci = modelJakosci;
            this.margin = new Margin { topMargin = "35mm", leftMargin = "20mm", rightMargin = "15mm", botMargin = "25mm" };
            this.pageFormat = PageFormat.A4;

            this.aplikacja = aplikacja;
            this.wersja = wersja;

            this.wagiRaportowane = new List<WagaBledu>();
            foreach (WagaBledu wb in Enum.GetValues(typeof(WagaBledu)))
            {
                this.wagiRaportowane.Add(wb);
            }
        }



        public RaportSectionType SectionType
        {
            get
            {
                return this.sectionType;
            }
        }

        public RaportModelJakosci ModelJakosci
        {
            get
            {
                return this.modelJakosci;
            }
        }

        /// <summary>
        /// Getter only: callers change the list in place, and it can never be swapped for another
        /// list or null.
        /// </summary>
        public List<RaportPart> ObiektyRaportowane
        {
            get { return this.obiektyRaportowane; }
        }

        public int MaximumMaps
        {
            get
            {
                return this.maximumMaps;
            }
            set
            {
                this.maximumMaps = value;
            }
        }

        public string RaportTitle
        {
            get
            {
                return raportTitle;
            }

            set
            {
                raportTitle = value;
            }
        }

        public int MaximumExamplesOfObjects
        {
            get
            {
                return maximumExamplesOfObjects;
            }

            set
            {
                maximumExamplesOfObjects = value;
            }
        }

        public bool CzyZalaczacPusteSekcje
        {
            get
            {
                return czyZalaczacPusteSekcje;
            }

            set
            {
                czyZalaczacPusteSekcje = value;
            }
        }

        public bool CzyRaportowacTylkoBledyKlasouzytkow
        {
            get
            {
                return czyRaportowacTylkoBledyKlasouzytkow;
            }

            set
            {
                czyRaportowacTylkoBledyKlasouzytkow = value;
            }
        }

        public bool CzyWyrozniacBledyKlasouzytkow
        {
            get
            {
                return czyWyrozniacBledyKlasouzytkow;
            }

            set
            {
                czyWyrozniacBledyKlasouzytkow = value;
            }
        }

       

        public string Aplikacja
        {
            get
            {
                return this.aplikacja;
            }
            set
            {
                this.aplikacja = value;
            }
        }

        public string Wersja
        {
            get
            {
                return this.wersja;
            }
            set
            {
                this.wersja = value;
            }
        }

        public Func<SytaVio.Manager, FeatureCollection> SelektorKolekcjiRaportowanej
        {
            get
            {
                return this.selektorKolekcjiRaportowanej;
            }
            set
            {
                this.selektorKolekcjiRaportowanej = value;
            }
        }

        public FeatureCollection KolekcjaRaportowana
        {
            get
            {
                return this.kolekcjaRaportowana;
            }
            set
            {
                this.kolekcjaRaportowana = value;
            }
        }

        /// <summary>
        /// Replaces the whole list; GetSchemaItem needs it to be non-null.
        /// </summary>
        public List<WagaBledu> WagiRaportowane
        {
            get
            {
                return this.wagiRaportowane;
            }
            set
            {
                this.wagiRaportowane = value;
            }
        }

        public string NazwaModeluJakosci
        {
            get
            {
                return this.nazwaModeluJakosci;
            }
            set
            {
                this.nazwaModeluJakosci = value;
            }
        }

        /// <summary>
        /// Null is also the value a new definition starts with.
        /// </summary>
        public void UstawDomyslnySelektor()
        {
            this.SelektorKolekcjiRaportowanej = null;
        }

        /// <summary>
        /// Keeps each part at most once, in first-added order; Contains makes this a linear scan.
        /// </summary>
        public void AddRaportPart(RaportPart part)
        {
            if (!this.obiektyRaportowane.Contains(part))
            {
                this.obiektyRaportowane.Add(part);
            }
        }

        /// <summary>
        /// Removes only the first matching entry, so a duplicate added through ToSectionItem
        /// survives one call; a part not in the list is ignored.
        /// </summary>
        public void RemoveRaportPart(RaportPart part)
        {
            if (this.obiektyRaportowane.Contains(part))
            {
                this.obiektyRaportowane.Remove(part);
            }
        }

        /// <summary>
        /// Adds EGiB, GESUT, BDOT and basic parts in that order; Os parts from AddAllOsRaportParts
        /// are not included here.
        /// </summary>
        public void AddAllRaportParts()
        {
            this.AddAllEGiBRaportParts();
            this.AddAllGESUTRaportParts();
            this.AddAllBDOTRaportParts();
            this.AddAllDefaultRaportParts();
        }

        /// <summary>
        /// Basic parts are added last whatever the flags are, so with every flag false only the
        /// basic parts are added. Because AddRaportPart skips duplicates, a part shared by several
        /// groups keeps the position of the first group that adds it.
        /// </summary>
        public void AddRaportParts(bool czyEGiB = false, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            if (czyEGiB)
            {
                this.AddAllEGiBRaportParts();
            }
            if (czyGESUT)
            {
                this.AddAllGESUTRaportParts();
            }
            if (czyBDOT)
            {
                this.AddAllBDOTRaportParts();
            }
            if (czyOsnowy)
            {
                this.AddAllOsRaportParts();
            }
            this.AddAllDefaultRaportParts();
        }

        public void AddAllOsRaportParts()
        {
            foreach (RaportPart r in EnumMethods.GetOsParts())
            {
                this.AddRaportPart(r);
            }
        }

        public void AddAllEGiBRaportParts()
        {
            foreach (RaportPart r in EnumMethods.GetEGiBParts())
            {
                this.AddRaportPart(r);
            }
        }

        public void AddAllGESUTRaportParts()
        {
            foreach (RaportPart r in EnumMethods.GetAllGESUTParts())
            {
                this.AddRaportPart(r);
            }
        }

        public void AddAllBDOTRaportParts()
        {
            foreach (RaportPart r in EnumMethods.GetAllBDOTParts())
            {
                this.AddRaportPart(r);
            }
        }

        public void AddAllDefaultRaportParts()
        {
            foreach (RaportPart r in EnumMethods.GetBasicRaportParts())
            {
                this.AddRaportPart(r);
            }
        }

    }

    /// <summary>
    /// The Browsable attributes show only SectionName, as Nazwa Sekcji, in a property grid; the
    /// definition and the separate-file flag stay hidden.
    /// </summary>
    public class RaportSectionItem
    {
        private string sectionName;
        private RaportSectionDefinition rsd;
        private bool czyGenerowacOsobnyPlik;

        public RaportSectionItem(string sectionName, RaportSectionDefinition rsd)
        {
            this.sectionName = sectionName;
            this.rsd = rsd;
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DisplayName("Nazwa Sekcji")]
        public string SectionName { get { return this.sectionName; } set { this.sectionName = value; } }
        [System.ComponentModel.Browsable(false)]
        public RaportSectionDefinition RSD { get { return this.rsd; } set { this.rsd = value; } }
        [System.ComponentModel.Browsable(false)]
        public bool CzyGenerowacOsobnyPlik { get => czyGenerowacOsobnyPlik; set => czyGenerowacOsobnyPlik = value; }
    }

    /// <summary>
    /// Carries a single path string for a section progress notification.
    /// </summary>
    public class SectionProgressEventArgs : EventArgs
    {
        private readonly string raportPath;

        public SectionProgressEventArgs(string path)
        {
            this.raportPath = path;
        }

        public string RaportPath { get => raportPath; }
    }

}
