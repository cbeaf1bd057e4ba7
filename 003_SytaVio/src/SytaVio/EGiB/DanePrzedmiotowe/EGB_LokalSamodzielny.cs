using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// One self-contained apartment unit. Its data is read from an XML element or passed to the
    /// constructor, checked by CheckConstraints, and written back by ToXml either from linked
    /// objects or from stored relations.
    /// </summary>
    public class EGB_LokalSamodzielny : EGB_OgolnyObiekt
    {
        /// <summary> Element obligatoryjny </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.idLokaluDaneEw » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        string azb;
        /// <summary>
        /// Element obligatoryjny
        /// <para/> Elemen składa określa identyfikator "wewnętrzny" lokalu, zdefiniowany przez producenta danych w ramach zbioru danych, wykorzystywany wyłącznie na etapie opracowywania danych.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.idLokaluDaneEw » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        public string IdLokalu { get { return azb; } set { azb = value; if (azb != null) { int nrl = azb.LastIndexOf('.'); Int32.TryParse(azb.Substring(nrl + 1, azb.Length - nrl - 1).Replace("!NULL", String.Empty), out bab); } } }
        int bab;
        /// <summary>
        /// Element określa numer lokalu.
        /// </summary>
        public int NrLokalu { get { return bab; } }
        /// <summary>
        /// Element opcjonalny
        /// <para/> Element powtarzalny
        /// <para/> Elemen określa numer(y) elektronicznej Księgi Wieczystej(ych) właściciela lokalu.
        /// </summary>
        /// <remarks>Asocjacja: [P] egb_lokalSamodz.numerElektronicznejKW · [0-N] ~[E] · kaut</remarks>
        private List<string> azd = new List<string>();
        /// <summary>
        /// A null assignment is replaced with an empty list, so the empty-value and pattern checks
        /// can loop over this list without a null test.
        /// </summary>
        public List<string> NumerElektronicznejKW { get { return azd; } set { if (value == null) value = new List<string>(); azd = value; } }
        /// <summary>
        /// Element opcjonalny
        /// <para/> Element powtarzalny
        /// <para/> Elemen określa tradycyjny numer(y) Księgi Wieczystej(ych) właściciela lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.numerKW · [0-N] ~[E] · kaut </remarks>
        private List<string> aze = new List<string>();
        /// <summary>
        /// A null assignment is replaced with an empty list, so checkNumerKW_empty can loop over
        /// this list without a null test.
        /// </summary>
        public List<string> NumerKW { get { return aze; } set { if (value == null) value = new List<string>(); aze = value; } }
        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa powierzchnię użytkową lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.powUzytkowaLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        Area azf;
        public Area PowUzytkowaLokalu { get { return azf; } set { azf = value; } }

        /// <summary>
        /// Element opcjonalny
        /// <para/> Elemen określa wpis eksperta dotyczący obiektu..
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.dodatkoweInformacje · [0..1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        string azc;
        public string DodatkoweInformacje { get { return azc; } set { azc = value; } }

        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa rodzaj lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.rodzajLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        EGB_RodzajLokalu? azs;
        public EGB_RodzajLokalu? RodzajLokalu { get { return azs; } set { azs = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku nie wystąpienia wyceny wartości lokalu wpisanej w atrybucie wartoscLokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.dataWyceny · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1 </remarks>	
        DateTime? azg;
        /// <summary>
        /// This is a conditional pair: either a value or DataWyceny_nilReason must be present, as
        /// checkDataWyceny enforces.
        /// </summary>
        public DateTime? DataWyceny { get { return azg; } set { azg = value; } }
        NilReason? azh;
        public NilReason? DataWyceny_nilReason { get { return azh; } set { azh = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wyceny wartości lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.wartoscLokalu · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1 </remarks>  
        decimal? azq;
        /// <summary>
        /// This is a conditional pair with WartoscLokalu_nilReason. Negative values are reported by
        /// checkWartoscLokalu_ujemna.
        /// </summary>
        public decimal? WartoscLokalu { get { return azq; } set { azq = value; } }
        NilReason? azr;
        public NilReason? WartoscLokalu_nilReason { get { return azr; } set { azr = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wiadomości o liczbie izb w lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.liczbaIzb · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        int? azi;
        /// <summary>
        /// Must be at least 1 when present, or checkLiczbaIzb_low reports an error. When absent, a
        /// nil reason is required instead.
        /// </summary>
        public int? LiczbaIzb { get { return azi; } set { azi = value; } }
        NilReason? azj;
        public NilReason? LiczbaIzb_nilReason { get { return azj; } set { azj = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wiadomości o liczbie pomieszczeń przynależnych do lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.liczbaPomieszczenPrzynaleznych · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        int? azk;
        /// <summary>
        /// Must be non-negative and equal to the number of entries in PomieszczeniePrzynalezne2
        /// when present.
        /// </summary>
        public int? LiczbaPomieszczenPrzynaleznych { get { return azk; } set { azk = value; } }
        NilReason? azl;
        public NilReason? LiczbaPomieszczenPrzynaleznych_nilReason { get { return azl; } set { azl = value; } }


        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku zdefiniowanej kondygnacji.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.nrKondygnacji · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks> 
        int? azm;
        /// <summary>
        /// Zero is reported as an error by checkNrKondygnacji_0. Negative floor numbers are not
        /// rejected here.
        /// </summary>
        public int? NrKondygnacji { get { return azm; } set { azm = value; } }
        NilReason? azn;
        public NilReason? NrKondygnacji_nilReason { get { return azn; } set { azn = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku pomieszczeń przynależnych do lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        Area azo;
        public Area PowPomieszczenPrzynaleznychDoLokalu { get { return azo; } set { azo = value; } }

        NilReason? azp;
        public NilReason? PowPomieszczenPrzynaleznychDoLokalu_nilReason { get { return azp; } set { azp = value; } }

        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa adres lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.adresLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        SytaVio.EGiB.Adres.EGB_Adres azx;
        /// <summary>
        /// The linked object is written as a "#Id" reference in normal mode. AdresLokalu_relation
        /// holds the reference read from XML and is written in migrate mode.
        /// </summary>
        public SytaVio.EGiB.Adres.EGB_Adres AdresLokalu { get { return azx; } set { azx = value; } }
        Relation azy;
        public Relation AdresLokalu_relation { get { return azy; } set { azy = value; } }

        /// <summary>
        /// <para/> Agregant: INSPIRE_BB.BasicPropertyUnit
        /// <para/> Element określa jenostkę rejestrową lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.JRdlaLokalu »[0-1] ~[E] · kaut </remarks>
        /// <remarks> INSPIRE_BB.BasicPropertyUnit </remarks>
        /// <remarks> max: 1</remarks>
        EGB_JednostkaRejestrowaLokali azt;
        public EGB_JednostkaRejestrowaLokali JRdlaLokalu { get { return azt; } set { azt = value; } }
        Relation azu;
        public Relation JRdlaLokalu_relation { get { return azu; } set { azu = value; } }

        /// <summary>
        /// <para/> Agregant: egb_budynek
        /// <para/> Element opcjonalny
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.budynekZWyodrebnionymLokalem » [0..1] ~[E] · kaut </remarks>
        /// <remarks> egb_budynek </remarks>
        /// <remarks> max: 1</remarks>
        EGB_Budynek azv;
        public EGB_Budynek BudynekZWyodrebnionymLokalem { get { return azv; } set { azv = value; } }
        Relation azw;
        public Relation BudynekZWyodrebnionymLokalem_relation { get { return azw; } set { azw = value; } }

        /// <summary>
        /// <para/> Agregant: egb_pomieszczeniePrzynaleznedoLokalu
        /// <para/> Element opcjonalny
        /// <para/> Element powtarzalny
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.pomieszczenia2 » [0-N] ~[E] · kaut </remarks>
        /// <remarks> egb_pomieszczeniePrzynaleznedoLokalu </remarks>
        private List<EGB_PomieszczeniePrzynalezneDoLokalu> azz = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
        /// <summary>
        /// A null assignment is replaced with an empty list. Its Count is compared against
        /// LiczbaPomieszczenPrzynaleznych.
        /// </summary>
        public List<EGB_PomieszczeniePrzynalezneDoLokalu> PomieszczeniePrzynalezne2 { get { return azz; } set { if (value == null) value = new List<EGB_PomieszczeniePrzynalezneDoLokalu>(); azz = value; } }
        private List<Relation> baa = new List<Relation>();
        public List<Relation> PomieszczeniePrzynalezne2_relation { get { return baa; } set { baa = value; } }

        /// <summary>
        /// The given lists are stored as references, not copied, so later changes a caller makes to
        /// them show up in this object. Null lists become empty lists.
        /// </summary>
        public EGB_LokalSamodzielny(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            /*elem obl*/
            string idLokalu, Area powUzytkowaLokalu, EGB_RodzajLokalu? rodzajLokalu, DateTime? dataWyceny, NilReason? dataWyceny_nilReason,
            int? liczbaIzb, NilReason? liczbaIzb_nilReason,
            int? liczbaPomieszczenPrzynaleznych, NilReason? liczbaPomieszczenPrzynaleznych_nilReason,
            int? nrKondygnacji, NilReason? nrKondygnacji_nilReason,
            Area powPomieszczenPrzynaleznychDoLokalu, NilReason? powPomieszczenPrzynaleznychDoLokalu_nilReason,
            decimal? wartoscLokalu, NilReason? wartoscLokalu_nilReason,
            /*egb_budynek*/
            EGB_Budynek budynekZWyodrebnionymLokalem,
            /*egb_adres*/
            SytaVio.EGiB.Adres.EGB_Adres adresLokalu,
            /*0n*/
            List<EGB_PomieszczeniePrzynalezneDoLokalu> pomieszczeniePrzynalezne2 = null,
            List<string> numerElektronicznejKW = null,
            List<string> numerKW = null,
            string dodatkoweInformacje = null,
            /*koniec agregantow*/
            EGB_JednostkaRejestrowaLokali jrDlaLokalu = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            /*0n*/
            List<SytaVio.ModelPodstawowy.BT_Dokument> dokument2 = null
            ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt,
                koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            /*egb_lokalSamodz*/
            IdLokalu = idLokalu;
            if (numerKW != null)
            {
                this.aze = numerKW;
            }
            else
            {
                this.aze = new List<String>();
            }
            if (numerElektronicznejKW != null)
            {
                this.azd = numerElektronicznejKW;
            }
            else
            {
                this.azd = new List<String>();
            }

            azs = rodzajLokalu;
            azf = powUzytkowaLokalu;
            azc = dodatkoweInformacje;
            azj = liczbaIzb_nilReason;
            azi = liczbaIzb;
            azl = liczbaPomieszczenPrzynaleznych_nilReason;
            azk = liczbaPomieszczenPrzynaleznych;
            azp = powPomieszczenPrzynaleznychDoLokalu_nilReason;
            azo = powPomieszczenPrzynaleznychDoLokalu;
            azn = nrKondygnacji_nilReason;
            azm = nrKondygnacji;
            azr = wartoscLokalu_nilReason;
            azq = wartoscLokalu;
            azh = dataWyceny_nilReason;
            azg = dataWyceny;
            azx = adresLokalu;
            azt = jrDlaLokalu;
            azv = budynekZWyodrebnionymLokalem;
            if (pomieszczeniePrzynalezne2 != null)
            {
                this.azz = pomieszczeniePrzynalezne2;
            }
            else
            {
                this.azz = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
            }
        }
        /// <summary>
        /// Only relations are stored for linked objects here; the linked objects themselves stay
        /// null. Any problem found while parsing goes into bledy instead of being thrown.
        /// </summary>
        public EGB_LokalSamodzielny(XmlElement xmlElement) : base(xmlElement)
        {
            // This is a shared scratch variable for the nil reasons of mandatory and repeated
            // elements, which are not kept. Conditional elements write into their own nil-reason
            // fields instead.
            NilReason? nullReen = null;
            foreach (var xn in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string qn = xn.Name;
                // These element names are skipped here and never reported as unknown.
                if (qn == StringTable.Hj() || qn == StringTable.iT() || qn == StringTable.JY() || qn == StringTable.Jy() || qn == StringTable.JZ()
                    || qn == StringTable.Jz() || qn == StringTable.KR() || qn == StringTable.Kr() || qn == StringTable.KS())
                    continue;
                switch (qn)
                {
                    case "egb_lokalSamodz.idLokaluDaneEw":
                        // Goes through the property so that NrLokalu is updated. If the element
                        // repeats, the last occurrence wins.
                        IdLokalu = xn.GetStringFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.numerElektronicznejKW":
                        // Repeated elements are appended in document order.
                        azd.Add(xn.GetStringFromXml(ref nullReen, ref bledy));
                        break;
                    case "egb_lokalSamodz.numerKW":
                        aze.Add(xn.GetStringFromXml(ref nullReen, ref bledy));
                        break;
                    case "egb_lokalSamodz.rodzajLokalu":
                        azs = (EGB_RodzajLokalu?)xn.GetEnumFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.powUzytkowaLokalu":
                        azf = new Area(xn, ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.dodatkoweInformacje":
                        azc = xn.GetStringFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.liczbaIzb":
                        // The nil reason goes straight into the field, so an element with a nil
                        // reason and no value still passes the conditional check.
                        azi = xn.GetIntFromXml(ref azj, ref bledy);
                        break;
                    case "egb_lokalSamodz.liczbaPomieszczenPrzynaleznych":
                        azk = xn.GetIntFromXml(ref azl, ref bledy);
                        break;
                    case "egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu":
                        azo = new Area(xn, ref azp, ref bledy);
                        break;
                    case "egb_lokalSamodz.nrKondygnacji":
                        azm = xn.GetIntFromXml(ref azn, ref bledy);
                        break;
                    case "egb_lokalSamodz.wartoscLokalu":
                        // The number is read as a double and then converted to decimal, so a
                        // textual value with more significant digits than a double holds loses
                        // that precision.
                        azq = (decimal?)xn.GetDoubleFromXml(ref azr, ref bledy);
                        break;
                    case "egb_lokalSamodz.dataWyceny":
                        azg = xn.GetDateTimeFromXml(ref azh, ref bledy);
                        break;
                    case "egb_lokalSamodz.adresLokalu":
                        azy = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.JRdlaLokalu":
                        JRdlaLokalu_relation = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.budynekZWyodrebnionymLokalem":
                        azw = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.pomieszczeniePrzynalezne2":
                        baa.Add(new Relation(xn, ref bledy));
                        break;
                    default:
                        // Unknown elements are recorded with error 51025 and parsing continues
                        // with the next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51025), this, "Nieznany element klasy " + GetType().Name, xn.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Sekcja: 4.1.2. Dziedziczenie reguł dla zależności
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list is built on every call, so repeated calls do not accumulate errors. The
            // errors parsed in the constructor are not included here.
            List<Blad> bledy = new List<Blad>();
            // Base-class errors come first, then nested objects, then this class's rules. The
            // order of the calls below fixes the order of the entries in the result.
            bledy.AddRange(base.CheckConstraints(xml));

            //Dziedziczenie
            checkDziedziczenie(xml, bledy);

            checkIdLokalu(bledy);
            checkPowUzytkowaLokalu(bledy);
            checkRodzajLokalu(bledy);
            checkAdresLokaluiBudynekZWyodrebnionymLokalem(xml, bledy);
            checkDataWyceny(bledy);
            checkLiczbaIzb(bledy);
            checkLiczbaPomieszczenPrzynaleznych(bledy);
            checkNrKondygnacji(bledy);
            checkPowierzchniaPomieszczeniPrzynaleznych(bledy);
            checkWartoscLokalu(bledy);
            checkDodatkoweInformacje(bledy);
            checkIdLokalu_empty(bledy);
            checkNumerElektronicznejKW_empty(bledy);
            checkNumerKW_empty(bledy);
            //LiczbaIzb
            checkLiczbaIzb_low(bledy);
            //LiczbaPomieszczenPrzynaleznych
            checkLiczbaPomieszczenPrzynaleznych_low(bledy);
            //LiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2
            checkLiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2(bledy);
            //Kondygnacja
            checkNrKondygnacji_0(bledy);
            //WartoscLokalu
            checkWartoscLokalu_ujemna(bledy);
            //DataWyceny_WartoscLokalu
            checkDataWyceny_WartoscLokalu(bledy);

            //Uomy i precyzja
            checkUomPowUzytkowa(bledy);
            checkPrecyzjaPowUzytkowa(bledy);
            checkUomPowPomieszczenPrzynaleznych(bledy);
            checkPrecyzjaPowPomieszczenPrzynaleznias(bledy);
            //NumerEwidencyjny
            checkIdLokaluPattern(bledy);

            return bledy;
        }
        private void checkIdLokalu(List<Blad> bledy)
        {
            if (azb == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51000), this, "IdLokalu", "NULL"));
        }
        private void checkPowUzytkowaLokalu(List<Blad> bledy)
        {
            if (azf == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51001), this, "PowUzytkowaLokalu", "NULL"));
        }
        private void checkRodzajLokalu(List<Blad> bledy)
        {
            if (azs == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51002), this, "RodzajLokalu", "NULL"));
        }
        /// <summary>
        /// The xml flag selects whether the stored relation or the linked object is tested.
        /// Relations exist after XML parsing, objects after construction in code.
        /// </summary>
        private void checkAdresLokaluiBudynekZWyodrebnionymLokalem(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (azw == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, "AdresLokalu_relation", "NULL"));
            }
            else
            {
                if (azv == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, "AdresLokalu", "NULL"));
            }
        }
        private void checkDataWyceny(List<Blad> bledy)
        {
            // Having both a value and a nil reason is not flagged here. Only having neither is an
            // error.
            if (azg == null && azh == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51004), this, "DataWyceny", "DataWyceny_nilReason"));
        }

        private void checkLiczbaIzb(List<Blad> bledy)
        {
            if (azi == null && azj == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51005), this, "LiczbaIzb", "LiczbaIzb_nilReason"));
        }
        private void checkLiczbaPomieszczenPrzynaleznych(List<Blad> bledy)
        {
            if (azk == null && azl == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51006), this, "LiczbaPomieszczenPrzynaleznych", "LiczbaPomieszczenPrzynaleznych_nilReason"));
        }
        private void checkNrKondygnacji(List<Blad> bledy)
        {
            if (azm == null && azn == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51007), this, "NrKondygnacji", "NrKondygnacji_nilReason"));
        }
        private void checkPowierzchniaPomieszczeniPrzynaleznych(List<Blad> bledy)
        {
            if (azo == null && azp == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51008), this, "PowPomieszczenPrzynaleznychDoLokalu", "PowPomieszczenPrzynaleznychDoLokalu_nilReason"));
        }
        private void checkWartoscLokalu(List<Blad> bledy)
        {
            if (azq == null && azr == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51009), this, "WartoscLokalu", "WartoscLokalu_nilReason"));
        }
        private void checkDodatkoweInformacje(List<Blad> bledy)
        {
            // Null means the element is absent, which is allowed. Only a present but empty string
            // is reported.
            if (azc != null && azc == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51010), this, "DodatkoweInformacje", "NULL"));
        }
        private void checkIdLokalu_empty(List<Blad> bledy)
        {
            if (azb != null && azb == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51011), this, "IdLokalu", "EMPTY"));
        }
        private void checkNumerElektronicznejKW_empty(List<Blad> bledy)
        {
            // Each empty entry is reported separately, so two empty numbers give two errors.
            foreach (var s in azd)
            {
                if (s == String.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51012), this, "NumerElektronicznejKW", "EMPTY"));
            }
        }
        private void checkNumerKW_empty(List<Blad> bledy)
        {
            foreach (var s in aze)
            {
                if (s == String.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51013), this, "NumerKW", "EMPTY"));
            }
        }

        private void checkLiczbaIzb_low(List<Blad> bledy)
        {
            if (azi != null && azi < 1)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51014), this, "LiczbaIzb", azi.ToString()));
        }
        private void checkLiczbaPomieszczenPrzynaleznych_low(List<Blad> bledy)
        {
            if (azk != null && azk < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51015), this, "LiczbaPomieszczenPrzynaleznych", azk.ToString()));
        }
        private void checkLiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2(List<Blad> bledy)
        {
            // For example, LiczbaPomieszczenPrzynaleznych=2 with three entries in the list gives
            // error 51016. When the count is null, nothing is compared.
            if (azk != null && azz != null && azk != azz.Count)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51016), this, new List<string>() { "LiczbaPomieszczenPrzynaleznych", "PomieszczeniePrzynalezne" }, new List<string>() { "LiczbaPomieszczenPrzynaleznych=" + azk.ToString(), "PomieszczeniePrzynalezne=" + azz.Count.ToString() }));
        }
        private void checkNrKondygnacji_0(List<Blad> bledy)
        {
            if (azm != null && azm.Value == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51017), this, "NrKondygnacji", azm.ToString()));
        }
        private void checkWartoscLokalu_ujemna(List<Blad> bledy)
        {
            if (azq != null && azq.Value < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51018), this, "WartoscLokalu", azq.ToString()));
        }
        private void checkDataWyceny_WartoscLokalu(List<Blad> bledy)
        {
            if (azg != null && (azq == null || (azq != null && azg == null)))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51021), this, new List<string>() { "DataWyceny", "WartoscLokalu" }, new List<string>() { "DataWyceny=" + azg.ToString(), "WartoscLokalu=" + azq.ToString() }));
        }
        private void checkUomPowUzytkowa(List<Blad> bledy)
        {
            // A null unit is not reported here; only a unit other than m2 is.
            if (azf != null && azf.Uom != null && azf.Uom != UOM.m2)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51022), this, azf.GetType().Name, azf.Uom.ToString()));
        }
        private void checkUomPowPomieszczenPrzynaleznych(List<Blad> bledy)
        {
            if (azo != null && azo.Uom != null && azo.Uom != UOM.m2)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51023), this, azo.GetType().Name, azo.Uom.ToString()));
        }
        private void checkPrecyzjaPowUzytkowa(List<Blad> bledy)
        {
            // Precision is checked only when a value is present, so an area with only a nil reason
            // passes.
            if (azf != null && azf.Value != null && azf.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51026), this, "PowUzytkowaLokalu", azf.ToString()));
        }
        private void checkPrecyzjaPowPomieszczenPrzynaleznias(List<Blad> bledy)
        {
            if (azo != null && azo.Value != null && azo.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51019), this, "PowPomieszczenPrzynaleznychDoLokalu", azo.ToString()));
        }
        private void checkIdLokaluPattern(List<Blad> bledy)
        {
            foreach (var s in azd)
            {
                if (!Regex.IsMatch(s, @"^(\d{4}(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])|NA)\.[0-9]{4,5}\.(1_18|2_5|2|3_24|7_8|7_9|8_10|8_11|8_27|8_28|8_29|9|10_15|10_30|10_31|11_22|16_19|17|18|19_17|22|V6)(_[0-9]{2})?\.[0-9]+$"))
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51024), this, "id", s));
            }
        }
        /// <summary>
        /// Collects the errors of nested areas and relations with the same xml flag. Only non-null
        /// members are checked.
        /// </summary>
        private void checkDziedziczenie(bool xml, List<Blad> bledy)
        {
            // dziedziczenie Area
            if (azf != null)
                bledy.AddRange(azf.CheckConstraints(xml));
            // dziedziczenie Area
            if (azo != null)
                bledy.AddRange(azo.CheckConstraints(xml));
            // dziedziczenie Relation
            if (azu != null)
                bledy.AddRange(azu.CheckConstraints(xml));
            // dziedziczenie Relation
            if (azw != null)
                bledy.AddRange(azw.CheckConstraints(xml));
            // dziedziczenie Relation
            if (azy != null)
                bledy.AddRange(azy.CheckConstraints(xml));
            // dziedziczenie Relation
            if (baa != null)
                foreach (var o in baa)
                    bledy.AddRange(o.CheckConstraints(xml));
        }

        /// <summary>
        /// The base method builds the shared elements under "egb_ogolnyObiekt", which is then
        /// renamed here. Child elements are appended in the order written below, which fixes their
        /// order in the output.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xml = base.ToXml(xmlDocument, migrateMode);
            var xel = (XmlElement)xml.GetElementsByTagName("egb_ogolnyObiekt")[0];
            xel = (XmlElement)xel.RenameNode(@"egb_lokalSamodz", @"egb_DP");
            xel.AppendXmlElement("egb_lokalSamodz.idLokaluDaneEw", azb);
            if (aze != null)
                foreach (var s in aze)
                {
                    xel.AppendXmlElement("egb_lokalSamodz.numerKW", s);
                }
            if (azd != null)
                foreach (var s in azd)
                {
                    xel.AppendXmlElement("egb_lokalSamodz.numerKW", s);
                }
            xel.AppendXmlElement("egb_lokalSamodz.rodzajLokalu", azs);
            // For an area, the unit is written as an attribute next to the value. The
            // null-conditional operator keeps a missing area from throwing.
            xel.AppendXmlElement("egb_lokalSamodz.powUzytkowaLokalu", azf, StringTable.CachedString30(), (azf?.Uom).ToString());
            if (azc != null)
                xel.AppendXmlElement("egb_lokalSamodz.dodatkoweInformacje", azc);
            // The conditional elements pass their nil reason, so an absent value can still be
            // written together with that reason.
            xel.AppendXmlElement("egb_lokalSamodz.liczbaIzb", azi, nil: azj);
            xel.AppendXmlElement("egb_lokalSamodz.liczbaPomieszczenPrzynaleznych", azk, nil: azl);
            xel.AppendXmlElement("egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu", azo, StringTable.CachedString30(), (azo?.Uom).ToString(), nil: azp);
            xel.AppendXmlElement("egb_lokalSamodz.nrKondygnacji", azm, nil: azn);
            xel.AppendXmlElement("egb_lokalSamodz.wartoscLokalu", azq, nil: azr);
            xel.AppendXmlElement("egb_lokalSamodz.dataWyceny", azg.Krotka(), nil: azh);
            // In normal mode, references are built as "#" plus the Id of the linked objects. In
            // migrate mode, the Href values read from the source are written back unchanged.
            if (!migrateMode)
            {
                if (azx != null)
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null, StringTable.CachedString52(), @"#" + azx.Id);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null);
                if (azt != null)
                    xel.AppendXmlElement("egb_lokalSamodz.JRdlaLokalu", null, StringTable.CachedString52(), @"#" + azt.Id);
                if (azv != null)
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null, StringTable.CachedString52(), @"#" + azv.Id);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null);
                if (azz != null)
                    foreach (var s in azz)
                        xel.AppendXmlElement("egb_lokalSamodz.pomieszczeniePrzynalezne2", null, StringTable.CachedString52(), @"#" + s.Id);
            }
            else
            {
                if (azy != null)
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null, StringTable.CachedString52(), azy.Href);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null);
                if (azu != null)
                    xel.AppendXmlElement("egb_lokalSamodz.JRdlaLokalu", null, StringTable.CachedString52(), azu.Href);
                if (azw != null)
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null, StringTable.CachedString52(), azw.Href);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null);
                // Each stored relation is written out as one repeated element.
                if (baa != null)
                    foreach (var s in baa)
                        xel.AppendXmlElement("egb_lokalSamodz.pomieszczeniePrzynalezne2", null, StringTable.CachedString52(), s.Href);
            }
            return xml;
        }

        public override string ToString()
        {
            // Shows the derived unit number, which is 0 when the id has no numeric ending.
            return NrLokalu.ToString();
        }
    }
}
