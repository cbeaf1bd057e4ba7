/*
 * Holds one unit record: its identifier, land-register numbers, areas, counts, valuation data and
 * links to an address, a registration unit, a building and ancillary rooms. An object is built
 * either from constructor arguments, which set the linked objects directly, or from an XML
 * element, which records each link only as a Relation reference. CheckConstraints collects catalog
 * errors from the base class, from the nested Area and Relation values and from the unit's own
 * rules; its xml flag decides whether links are judged by their relations or by their objects.
 * ToXml writes the object back, and migrateMode picks which of those two link sources fills the
 * references. NrLokalu is never set directly: it is derived whenever IdLokalu is assigned.
 */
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
    /// Fields come in pairs. Each conditional value has a NilReason companion, and each link has an
    /// object field and a Relation field. The argument constructor fills the object side of a link
    /// and XML reading fills the Relation side, so the other side stays null unless a setter fills
    /// it.
    /// </summary>
    public class EGB_LokalSamodzielny : EGB_OgolnyObiekt
    {
        /// <summary> Element obligatoryjny </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.idLokaluDaneEw » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        string idLokalu;
        /// <summary>
        /// Element obligatoryjny
        /// <para/> Elemen składa określa identyfikator "wewnętrzny" lokalu, zdefiniowany przez producenta danych w ramach zbioru danych, wykorzystywany wyłącznie na etapie opracowywania danych.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.idLokaluDaneEw » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        public string IdLokalu { get { return idLokalu; } set { idLokalu = value; if (idLokalu != null) { int nrl = idLokalu.LastIndexOf('.'); Int32.TryParse(idLokalu.Substring(nrl + 1, idLokalu.Length - nrl - 1).Replace("!NULL", String.Empty), out nrLokalu); } } }
        /// <summary>
        /// Filled only by the IdLokalu setter. The setter takes the text after the last '.',
        /// removes "!NULL" and parses the rest, so "NA.1234.2.7" gives "7" and then 7. When the
        /// text has no dot, LastIndexOf returns -1 and the whole string is parsed. An unparsable
        /// tail stores 0, because TryParse writes 0 on failure. Assigning null leaves the previous
        /// number in place.
        /// </summary>
        int nrLokalu;
        /// <summary>
        /// Element określa numer lokalu.
        /// </summary>
        public int NrLokalu { get { return nrLokalu; } }
        /// <summary>
        /// Element opcjonalny
        /// <para/> Element powtarzalny
        /// <para/> Elemen określa numer(y) elektronicznej Księgi Wieczystej(ych) właściciela lokalu.
        /// </summary>
        /// <remarks>Asocjacja: [P] egb_lokalSamodz.numerElektronicznejKW · [0-N] ~[E] · kaut</remarks>
        private List<string> numerElektronicznejKW = new List<string>();
        /// <summary>
        /// The setter turns null into a new empty list, so the checks and ToXml can loop without a
        /// null test. The list passed in is stored by reference, so later changes made by the
        /// caller show up here.
        /// </summary>
        public List<string> NumerElektronicznejKW { get { return numerElektronicznejKW; } set { if (value == null) value = new List<string>(); numerElektronicznejKW = value; } }
        /// <summary>
        /// Element opcjonalny
        /// <para/> Element powtarzalny
        /// <para/> Elemen określa tradycyjny numer(y) Księgi Wieczystej(ych) właściciela lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.numerKW · [0-N] ~[E] · kaut </remarks>
        private List<string> numerKW = new List<string>();
        /// <summary>
        /// Same rule as NumerElektronicznejKW: null becomes an empty list, and any other list is
        /// stored by reference.
        /// </summary>
        public List<string> NumerKW { get { return numerKW; } set { if (value == null) value = new List<string>(); numerKW = value; } }
        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa powierzchnię użytkową lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.powUzytkowaLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        Area powUzytkowaLokalu;
        /// <summary>
        /// Null means the area is missing, which checkPowUzytkowaLokalu reports as 51001. When
        /// present, its Uom and Precyzja are checked separately (51022, 51026), and its own
        /// CheckConstraints is merged in by checkDziedziczenie.
        /// </summary>
        public Area PowUzytkowaLokalu { get { return powUzytkowaLokalu; } set { powUzytkowaLokalu = value; } }

        /// <summary>
        /// Element opcjonalny
        /// <para/> Elemen określa wpis eksperta dotyczący obiektu..
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.dodatkoweInformacje · [0..1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        string dodatkoweInformacje;
        /// <summary>
        /// Optional. Null passes every check and is left out of ToXml, but an empty string is
        /// reported as 51010.
        /// </summary>
        public string DodatkoweInformacje { get { return dodatkoweInformacje; } set { dodatkoweInformacje = value; } }

        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa rodzaj lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.rodzajLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        EGB_RodzajLokalu? rodzajLokalu;
        /// <summary>
        /// Nullable, so a missing element stays null and produces 51002. The XML constructor fills
        /// it by casting the result of GetEnumFromXml.
        /// </summary>
        public EGB_RodzajLokalu? RodzajLokalu { get { return rodzajLokalu; } set { rodzajLokalu = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku nie wystąpienia wyceny wartości lokalu wpisanej w atrybucie wartoscLokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.dataWyceny · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1 </remarks>	
        DateTime? dataWyceny;
        /// <summary>
        /// The date is written through Krotka() in ToXml. It also takes part in the date/value
        /// pairing rule 51021.
        /// </summary>
        public DateTime? DataWyceny { get { return dataWyceny; } set { dataWyceny = value; } }
        /// <summary>
        /// Companion reason for a missing date. checkDataWyceny accepts either the date or this
        /// reason, the XML reader fills it by ref, and ToXml passes it as the nil argument.
        /// </summary>
        NilReason? dataWyceny_nilReason;
        public NilReason? DataWyceny_nilReason { get { return dataWyceny_nilReason; } set { dataWyceny_nilReason = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wyceny wartości lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.wartoscLokalu · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1 </remarks>  
        decimal? wartoscLokalu;
        /// <summary>
        /// Set from XML as a double cast to decimal; a null read stays null. Negative values give
        /// 51018, and zero is accepted.
        /// </summary>
        public decimal? WartoscLokalu { get { return wartoscLokalu; } set { wartoscLokalu = value; } }
        /// <summary>
        /// Reason filled by ref when the XML element carries no value. With it, a null
        /// WartoscLokalu passes checkWartoscLokalu.
        /// </summary>
        NilReason? wartoscLokalu_nilReason;
        public NilReason? WartoscLokalu_nilReason { get { return wartoscLokalu_nilReason; } set { wartoscLokalu_nilReason = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wiadomości o liczbie izb w lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.liczbaIzb · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        int? liczbaIzb;
        /// <summary>
        /// Must be at least 1 when present (51014). When absent, LiczbaIzb_nilReason must be set,
        /// or 51005 is added.
        /// </summary>
        public int? LiczbaIzb { get { return liczbaIzb; } set { liczbaIzb = value; } }
        /// <summary>
        /// Alternative to LiczbaIzb required by checkLiczbaIzb. The XML reader writes it directly
        /// by ref.
        /// </summary>
        NilReason? liczbaIzb_nilReason;
        public NilReason? LiczbaIzb_nilReason { get { return liczbaIzb_nilReason; } set { liczbaIzb_nilReason = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku wiadomości o liczbie pomieszczeń przynależnych do lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.liczbaPomieszczenPrzynaleznych · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        int? liczbaPomieszczenPrzynaleznych;
        /// <summary>
        /// Zero is allowed and negatives give 51015. When both this count and the room list count
        /// are known, they must be equal (51016).
        /// </summary>
        public int? LiczbaPomieszczenPrzynaleznych { get { return liczbaPomieszczenPrzynaleznych; } set { liczbaPomieszczenPrzynaleznych = value; } }
        /// <summary>
        /// Alternative to LiczbaPomieszczenPrzynaleznych required by
        /// checkLiczbaPomieszczenPrzynaleznych.
        /// </summary>
        NilReason? liczbaPomieszczenPrzynaleznych_nilReason;
        public NilReason? LiczbaPomieszczenPrzynaleznych_nilReason { get { return liczbaPomieszczenPrzynaleznych_nilReason; } set { liczbaPomieszczenPrzynaleznych_nilReason = value; } }


        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku zdefiniowanej kondygnacji.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.nrKondygnacji · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks> 
        int? nrKondygnacji;
        /// <summary>
        /// Any value except 0 is accepted, so -1 passes and 0 gives 51017.
        /// </summary>
        public int? NrKondygnacji { get { return nrKondygnacji; } set { nrKondygnacji = value; } }
        /// <summary>
        /// Alternative to NrKondygnacji required by checkNrKondygnacji.
        /// </summary>
        NilReason? nrKondygnacji_nilReason;
        public NilReason? NrKondygnacji_nilReason { get { return nrKondygnacji_nilReason; } set { nrKondygnacji_nilReason = value; } }

        /// <summary>
        /// Element warunkowy
        /// <para/> Element przyjmuje wartość brak wartości w przypadku braku pomieszczeń przynależnych do lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu · [0..1] ~ kaut </remarks>
        /// <remarks> max: 0..1</remarks>
        Area powPomieszczenPrzynaleznychDoLokalu;
        /// <summary>
        /// Conditional area. When present, its unit and precision are checked (51023, 51019) and
        /// its own constraints are merged in.
        /// </summary>
        public Area PowPomieszczenPrzynaleznychDoLokalu { get { return powPomieszczenPrzynaleznychDoLokalu; } set { powPomieszczenPrzynaleznychDoLokalu = value; } }

        /// <summary>
        /// Filled by ref from XML through the Area constructor. It satisfies
        /// checkPowierzchniaPomieszczeniPrzynaleznych when the area itself is null.
        /// </summary>
        NilReason? powPomieszczenPrzynaleznychDoLokalu_nilReason;
        public NilReason? PowPomieszczenPrzynaleznychDoLokalu_nilReason { get { return powPomieszczenPrzynaleznychDoLokalu_nilReason; } set { powPomieszczenPrzynaleznychDoLokalu_nilReason = value; } }

        /// <summary>
        /// Element obligatoryjny
        /// <para/> Element określa adres lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.adresLokalu » [1] ~[E] · kaut </remarks>
        /// <remarks> max: 1</remarks>
        SytaVio.EGiB.Adres.EGB_Adres adresLokalu;
        public SytaVio.EGiB.Adres.EGB_Adres AdresLokalu { get { return adresLokalu; } set { adresLokalu = value; } }
        /// <summary>
        /// Set by the XML constructor. It is used by the address check when xml is true, and by
        /// ToXml in migrateMode, where its Href is copied verbatim.
        /// </summary>
        Relation adresLokalu_relation;
        public Relation AdresLokalu_relation { get { return adresLokalu_relation; } set { adresLokalu_relation = value; } }

        /// <summary>
        /// <para/> Agregant: INSPIRE_BB.BasicPropertyUnit
        /// <para/> Element określa jenostkę rejestrową lokalu.
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.JRdlaLokalu »[0-1] ~[E] · kaut </remarks>
        /// <remarks> INSPIRE_BB.BasicPropertyUnit </remarks>
        /// <remarks> max: 1</remarks>
        EGB_JednostkaRejestrowaLokali jrDlaLokalu;
        public EGB_JednostkaRejestrowaLokali JRdlaLokalu { get { return jrDlaLokalu; } set { jrDlaLokalu = value; } }
        /// <summary>
        /// Reference read from XML. Unlike the address and building links, ToXml leaves the
        /// JRdlaLokalu element out entirely when this link is missing.
        /// </summary>
        Relation jrDlaLokalu_relation;
        public Relation JRdlaLokalu_relation { get { return jrDlaLokalu_relation; } set { jrDlaLokalu_relation = value; } }

        /// <summary>
        /// <para/> Agregant: egb_budynek
        /// <para/> Element opcjonalny
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.budynekZWyodrebnionymLokalem » [0..1] ~[E] · kaut </remarks>
        /// <remarks> egb_budynek </remarks>
        /// <remarks> max: 1</remarks>
        EGB_Budynek budynekZWyodrebnionymLokalem;
        public EGB_Budynek BudynekZWyodrebnionymLokalem { get { return budynekZWyodrebnionymLokalem; } set { budynekZWyodrebnionymLokalem = value; } }
        /// <summary>
        /// Reference read from XML. Its own constraints are merged in by checkDziedziczenie
        /// whenever it is not null.
        /// </summary>
        Relation budynekZWyodrebnionymLokalem_relation;
        public Relation BudynekZWyodrebnionymLokalem_relation { get { return budynekZWyodrebnionymLokalem_relation; } set { budynekZWyodrebnionymLokalem_relation = value; } }

        /// <summary>
        /// <para/> Agregant: egb_pomieszczeniePrzynaleznedoLokalu
        /// <para/> Element opcjonalny
        /// <para/> Element powtarzalny
        /// </summary>
        /// <remarks> Asocjacja: [P] egb_lokalSamodz.pomieszczenia2 » [0-N] ~[E] · kaut </remarks>
        /// <remarks> egb_pomieszczeniePrzynaleznedoLokalu </remarks>
        private List<EGB_PomieszczeniePrzynalezneDoLokalu> pomieszczeniePrzynalezne2 = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
        /// <summary>
        /// The setter turns null into an empty list. ToXml writes one reference for each item,
        /// using the item's Id.
        /// </summary>
        public List<EGB_PomieszczeniePrzynalezneDoLokalu> PomieszczeniePrzynalezne2 { get { return pomieszczeniePrzynalezne2; } set { if (value == null) value = new List<EGB_PomieszczeniePrzynalezneDoLokalu>(); pomieszczeniePrzynalezne2 = value; } }
        /// <summary>
        /// Each pomieszczeniePrzynalezne2 element read from XML appends one relation here. Unlike
        /// the list setters above, its setter stores null as given, which is why
        /// checkDziedziczenie, ToXml and the count check test it for null.
        /// </summary>
        private List<Relation> pomieszczeniePrzynalezne2_relation = new List<Relation>();
        public List<Relation> PomieszczeniePrzynalezne2_relation { get { return pomieszczeniePrzynalezne2_relation; } set { pomieszczeniePrzynalezne2_relation = value; } }

        /// <summary>
        /// Passes the common object arguments to the base constructor, then fills the unit's own
        /// fields. All Relation fields stay null and the relation list stays empty. As a result,
        /// CheckConstraints with xml set to true reports 51003 for the address of such an object
        /// even when AdresLokalu is set.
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
            // A null argument becomes a new empty list, keeping the rule that the list fields are
            // not null after construction.
            if (numerKW != null)
            {
                this.numerKW = numerKW;
            }
            else
            {
                this.numerKW = new List<String>();
            }
            if (numerElektronicznejKW != null)
            {
                this.numerElektronicznejKW = numerElektronicznejKW;
            }
            else
            {
                this.numerElektronicznejKW = new List<String>();
            }

            // The remaining values are stored without validation. Range rules, nil pairing and the
            // identifier pattern are applied only when CheckConstraints runs.
            this.rodzajLokalu = rodzajLokalu;
            this.powUzytkowaLokalu = powUzytkowaLokalu;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.liczbaIzb_nilReason = liczbaIzb_nilReason;
            this.liczbaIzb = liczbaIzb;
            this.liczbaPomieszczenPrzynaleznych_nilReason = liczbaPomieszczenPrzynaleznych_nilReason;
            this.liczbaPomieszczenPrzynaleznych = liczbaPomieszczenPrzynaleznych;
            this.powPomieszczenPrzynaleznychDoLokalu_nilReason = powPomieszczenPrzynaleznychDoLokalu_nilReason;
            this.powPomieszczenPrzynaleznychDoLokalu = powPomieszczenPrzynaleznychDoLokalu;
            this.nrKondygnacji_nilReason = nrKondygnacji_nilReason;
            this.nrKondygnacji = nrKondygnacji;
            this.wartoscLokalu_nilReason = wartoscLokalu_nilReason;
            this.wartoscLokalu = wartoscLokalu;
            this.dataWyceny_nilReason = dataWyceny_nilReason;
            this.dataWyceny = dataWyceny;
            this.adresLokalu = adresLokalu;
            this.jrDlaLokalu = jrDlaLokalu;
            this.budynekZWyodrebnionymLokalem = budynekZWyodrebnionymLokalem;
            // Same null-to-empty rule for the ancillary room list.
            if (pomieszczeniePrzynalezne2 != null)
            {
                this.pomieszczeniePrzynalezne2 = pomieszczeniePrzynalezne2;
            }
            else
            {
                this.pomieszczeniePrzynalezne2 = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
            }
        }
        /// <summary>
        /// The base constructor reads the common part, then each child element is dispatched by its
        /// name. Repeatable elements append to their lists, while single-valued ones are
        /// overwritten, so the last occurrence wins. Links are kept only as Relation values and the
        /// linked objects stay null. Parse problems are added to bledy instead of being thrown.
        /// </summary>
        public EGB_LokalSamodzielny(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared ref target for elements that have no nil-reason field of their own. Each such
            // read overwrites it, and the value is not stored anywhere.
            NilReason? nullReen = null;
            // OfType<XmlElement> skips text, whitespace and comment nodes, so only element
            // children reach the switch.
            foreach (var xn in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string qn = xn.Name;
                // These nine names from StringTable are skipped before the switch, so they set no
                // field here and do not reach the default branch that reports 51025.
                if (qn == StringTable.Hj() || qn == StringTable.iT() || qn == StringTable.JY() || qn == StringTable.Jy() || qn == StringTable.JZ()
                    || qn == StringTable.Jz() || qn == StringTable.KR() || qn == StringTable.Kr() || qn == StringTable.KS())
                    continue;
                switch (qn)
                {
                    case "egb_lokalSamodz.idLokaluDaneEw":
                        // Assigning through the property also re-derives NrLokalu from the new
                        // identifier.
                        IdLokalu = xn.GetStringFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.numerElektronicznejKW":
                        // The list already exists here because field initializers run before the
                        // base constructor, so each occurrence can simply be appended.
                        numerElektronicznejKW.Add(xn.GetStringFromXml(ref nullReen, ref bledy));
                        break;
                    case "egb_lokalSamodz.numerKW":
                        numerKW.Add(xn.GetStringFromXml(ref nullReen, ref bledy));
                        break;
                    case "egb_lokalSamodz.rodzajLokalu":
                        // The result of GetEnumFromXml is cast to the nullable enum; a missing
                        // value stays null and is later reported as 51002.
                        rodzajLokalu = (EGB_RodzajLokalu?)xn.GetEnumFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.powUzytkowaLokalu":
                        // Its nil reason goes to the shared nullReen and is dropped, because this
                        // area is mandatory and has no companion field.
                        powUzytkowaLokalu = new Area(xn, ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.dodatkoweInformacje":
                        dodatkoweInformacje = xn.GetStringFromXml(ref nullReen, ref bledy);
                        break;
                    case "egb_lokalSamodz.liczbaIzb":
                        // Conditional values write their nil reason straight into their own
                        // companion fields. A nil-marked element therefore satisfies the matching
                        // presence check.
                        liczbaIzb = xn.GetIntFromXml(ref liczbaIzb_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.liczbaPomieszczenPrzynaleznych":
                        liczbaPomieszczenPrzynaleznych = xn.GetIntFromXml(ref liczbaPomieszczenPrzynaleznych_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu":
                        // The Area constructor fills powPomieszczenPrzynaleznychDoLokalu_nilReason
                        // by ref, so a nil-marked element counts as a valid absence.
                        powPomieszczenPrzynaleznychDoLokalu = new Area(xn, ref powPomieszczenPrzynaleznychDoLokalu_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.nrKondygnacji":
                        nrKondygnacji = xn.GetIntFromXml(ref nrKondygnacji_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.wartoscLokalu":
                        // The value is read as a nullable double and cast to decimal?, so null
                        // stays null.
                        wartoscLokalu = (decimal?)xn.GetDoubleFromXml(ref wartoscLokalu_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.dataWyceny":
                        // The date and its nil reason are read together; checkDataWyceny later
                        // requires one of them.
                        dataWyceny = xn.GetDateTimeFromXml(ref dataWyceny_nilReason, ref bledy);
                        break;
                    case "egb_lokalSamodz.adresLokalu":
                        // Only the reference is stored. adresLokalu stays null, so this relation
                        // is what the xml-mode check and migrateMode output rely on.
                        adresLokalu_relation = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.JRdlaLokalu":
                        JRdlaLokalu_relation = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.budynekZWyodrebnionymLokalem":
                        budynekZWyodrebnionymLokalem_relation = new Relation(xn, ref bledy);
                        break;
                    case "egb_lokalSamodz.pomieszczeniePrzynalezne2":
                        // Each occurrence adds one relation. Their number is what the 51016 count
                        // check compares when xml is true.
                        pomieszczeniePrzynalezne2_relation.Add(new Relation(xn, ref bledy));
                        break;
                    default:
                        // Unknown child names are recorded as 51025 with the element name, and the
                        // loop goes on with the next child.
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
            // A new list on every call, so repeated calls do not pile up errors from earlier runs.
            List<Blad> bledy = new List<Blad>();
            // Base errors come first, then the nested Area and Relation errors, then this class's
            // rules in the order called below.
            bledy.AddRange(base.CheckConstraints(xml));

            //Dziedziczenie
            checkDziedziczenie(xml, bledy);

            // The next four calls check that the mandatory parts are present. The address check
            // follows the xml flag.
            checkIdLokalu(bledy);
            checkPowUzytkowaLokalu(bledy);
            checkRodzajLokalu(bledy);
            // With xml true the address relation must exist; otherwise the address object must.
            // Both cases report 51003.
            checkAdresLokaluiBudynekZWyodrebnionymLokalem(xml, bledy);
            // Each of these five conditional values needs either a value or its nil reason.
            checkDataWyceny(bledy);
            checkLiczbaIzb(bledy);
            checkLiczbaPomieszczenPrzynaleznych(bledy);
            checkNrKondygnacji(bledy);
            checkPowierzchniaPomieszczeniPrzynaleznych(bledy);
            checkWartoscLokalu(bledy);
            checkDodatkoweInformacje(bledy);
            // Empty strings are checked separately from null. For example, "" as IdLokalu passes
            // checkIdLokalu but gives 51011, and it also fails the pattern (51024).
            checkIdLokalu_empty(bledy);
            checkNumerElektronicznejKW_empty(bledy);
            checkNumerKW_empty(bledy);
            //LiczbaIzb
            checkLiczbaIzb_low(bledy);
            //LiczbaPomieszczenPrzynaleznych
            checkLiczbaPomieszczenPrzynaleznych_low(bledy);
            //LiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2
            checkLiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2(xml, bledy);
            //Kondygnacja
            checkNrKondygnacji_0(bledy);
            //WartoscLokalu
            checkWartoscLokalu_ujemna(bledy);
            //DataWyceny_WartoscLokalu
            checkDataWyceny_WartoscLokalu(bledy);

            //Uomy i precyzja
            checkUomPowUzytkowa(bledy);
            // Both areas must carry two decimal places of precision. The two checks report
            // different codes, 51026 and 51019.
            checkPrecyzjaPowUzytkowa(bledy);
            checkUomPowPomieszczenPrzynaleznych(bledy);
            checkPrecyzjaPowPomieszczenPrzynaleznias(bledy);
            //NumerEwidencyjny
            checkIdLokaluPattern(bledy);

            // The list can be empty; an empty list means no rule in this chain fired.
            return bledy;
        }
        /// <summary>
        /// Only null is reported here. Empty and malformed identifiers are caught by
        /// checkIdLokalu_empty and checkIdLokaluPattern.
        /// </summary>
        private void checkIdLokalu(List<Blad> bledy)
        {
            if (idLokalu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51000), this, "IdLokalu", "NULL"));
        }
        private void checkPowUzytkowaLokalu(List<Blad> bledy)
        {
            if (powUzytkowaLokalu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51001), this, "PowUzytkowaLokalu", "NULL"));
        }
        private void checkRodzajLokalu(List<Blad> bledy)
        {
            if (rodzajLokalu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51002), this, "RodzajLokalu", "NULL"));
        }
        /// <summary>
        /// For objects built from XML, pass xml true, because only the relation exists for them.
        /// For objects built from arguments, pass false.
        /// </summary>
        private void checkAdresLokaluiBudynekZWyodrebnionymLokalem(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (adresLokalu_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, "AdresLokalu_relation", "NULL"));
            }
            else
            {
                if (adresLokalu == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, "AdresLokalu", "NULL"));
            }
        }
        private void checkDataWyceny(List<Blad> bledy)
        {
            // Fires only when both the date and its nil reason are null. A reason alone is enough,
            // and having both set is not reported.
            if (dataWyceny == null && dataWyceny_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51004), this, "DataWyceny", "DataWyceny_nilReason"));
        }

        private void checkLiczbaIzb(List<Blad> bledy)
        {
            // Same pairing rule: LiczbaIzb null with no reason gives 51005.
            if (liczbaIzb == null && liczbaIzb_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51005), this, "LiczbaIzb", "LiczbaIzb_nilReason"));
        }
        private void checkLiczbaPomieszczenPrzynaleznych(List<Blad> bledy)
        {
            if (liczbaPomieszczenPrzynaleznych == null && liczbaPomieszczenPrzynaleznych_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51006), this, "LiczbaPomieszczenPrzynaleznych", "LiczbaPomieszczenPrzynaleznych_nilReason"));
        }
        private void checkNrKondygnacji(List<Blad> bledy)
        {
            if (nrKondygnacji == null && nrKondygnacji_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51007), this, "NrKondygnacji", "NrKondygnacji_nilReason"));
        }
        private void checkPowierzchniaPomieszczeniPrzynaleznych(List<Blad> bledy)
        {
            if (powPomieszczenPrzynaleznychDoLokalu == null && powPomieszczenPrzynaleznychDoLokalu_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51008), this, "PowPomieszczenPrzynaleznychDoLokalu", "PowPomieszczenPrzynaleznychDoLokalu_nilReason"));
        }
        private void checkWartoscLokalu(List<Blad> bledy)
        {
            if (wartoscLokalu == null && wartoscLokalu_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51009), this, "WartoscLokalu", "WartoscLokalu_nilReason"));
        }
        private void checkDodatkoweInformacje(List<Blad> bledy)
        {
            // Null is accepted because the element is optional; only the empty string adds 51010.
            if (dodatkoweInformacje != null && dodatkoweInformacje == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51010), this, "DodatkoweInformacje", "NULL"));
        }
        private void checkIdLokalu_empty(List<Blad> bledy)
        {
            if (idLokalu != null && idLokalu == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51011), this, "IdLokalu", "EMPTY"));
        }
        private void checkNumerElektronicznejKW_empty(List<Blad> bledy)
        {
            // Each empty entry adds its own error, so two empty entries give two 51012 errors.
            // Null entries are not flagged.
            foreach (var s in numerElektronicznejKW)
            {
                if (s == String.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51012), this, "NumerElektronicznejKW", "EMPTY"));
            }
        }
        private void checkNumerKW_empty(List<Blad> bledy)
        {
            // Same per-entry rule for the traditional land-register numbers, with code 51013.
            foreach (var s in numerKW)
            {
                if (s == String.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51013), this, "NumerKW", "EMPTY"));
            }
        }

        private void checkLiczbaIzb_low(List<Blad> bledy)
        {
            // The lower bound is 1: LiczbaIzb 0 gives 51014, and 1 passes.
            if (liczbaIzb != null && liczbaIzb < 1)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51014), this, "LiczbaIzb", liczbaIzb.ToString()));
        }
        private void checkLiczbaPomieszczenPrzynaleznych_low(List<Blad> bledy)
        {
            // The lower bound is 0 here, so -1 gives 51015 while 0 passes.
            if (liczbaPomieszczenPrzynaleznych != null && liczbaPomieszczenPrzynaleznych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51015), this, "LiczbaPomieszczenPrzynaleznych", liczbaPomieszczenPrzynaleznych.ToString()));
        }
        private void checkLiczbaPomieszczenPrzynaleznych_PomieszczeniePrzynalezne2(bool xml, List<Blad> bledy)
        {
            // For example, LiczbaPomieszczenPrzynaleznych=2 with three entries in the list gives
            // error 51016. When the count is null, nothing is compared. With the xml flag the
            // relations read from XML are counted, otherwise the linked objects.
            int? liczba = xml ? pomieszczeniePrzynalezne2_relation?.Count : pomieszczeniePrzynalezne2?.Count;
            if (liczbaPomieszczenPrzynaleznych != null && liczba != null && liczbaPomieszczenPrzynaleznych != liczba)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51016), this, new List<string>() { "LiczbaPomieszczenPrzynaleznych", "PomieszczeniePrzynalezne" }, new List<string>() { "LiczbaPomieszczenPrzynaleznych=" + liczbaPomieszczenPrzynaleznych.ToString(), "PomieszczeniePrzynalezne=" + liczba.ToString() }));
        }
        private void checkNrKondygnacji_0(List<Blad> bledy)
        {
            // Only 0 is rejected. Negative and positive floor numbers pass this check.
            if (nrKondygnacji != null && nrKondygnacji.Value == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51017), this, "NrKondygnacji", nrKondygnacji.ToString()));
        }
        private void checkWartoscLokalu_ujemna(List<Blad> bledy)
        {
            // Zero passes; for example -0.01 gives 51018.
            if (wartoscLokalu != null && wartoscLokalu.Value < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51018), this, "WartoscLokalu", wartoscLokalu.ToString()));
        }
        private void checkDataWyceny_WartoscLokalu(List<Blad> bledy)
        {
            // Because the outer test needs dataWyceny to be present, error 51021 is added only
            // when a valuation date has no value. A value without a date is not reported here.
            if (dataWyceny != null && (wartoscLokalu == null || (wartoscLokalu != null && dataWyceny == null)))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51021), this, new List<string>() { "DataWyceny", "WartoscLokalu" }, new List<string>() { "DataWyceny=" + dataWyceny.ToString(), "WartoscLokalu=" + wartoscLokalu.ToString() }));
        }
        private void checkUomPowUzytkowa(List<Blad> bledy)
        {
            // A null Uom is not reported here. Only a unit other than m2 gives 51022.
            if (powUzytkowaLokalu != null && powUzytkowaLokalu.Uom != null && powUzytkowaLokalu.Uom != UOM.m2)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51022), this, powUzytkowaLokalu.GetType().Name, powUzytkowaLokalu.Uom.ToString()));
        }
        private void checkUomPowPomieszczenPrzynaleznych(List<Blad> bledy)
        {
            if (powPomieszczenPrzynaleznychDoLokalu != null && powPomieszczenPrzynaleznychDoLokalu.Uom != null && powPomieszczenPrzynaleznychDoLokalu.Uom != UOM.m2)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51023), this, powPomieszczenPrzynaleznychDoLokalu.GetType().Name, powPomieszczenPrzynaleznychDoLokalu.Uom.ToString()));
        }
        private void checkPrecyzjaPowUzytkowa(List<Blad> bledy)
        {
            // Skipped when there is no numeric value. Any precision other than two decimal places
            // gives 51026.
            if (powUzytkowaLokalu != null && powUzytkowaLokalu.Value != null && powUzytkowaLokalu.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51026), this, "PowUzytkowaLokalu", powUzytkowaLokalu.ToString()));
        }
        private void checkPrecyzjaPowPomieszczenPrzynaleznias(List<Blad> bledy)
        {
            if (powPomieszczenPrzynaleznychDoLokalu != null && powPomieszczenPrzynaleznychDoLokalu.Value != null && powPomieszczenPrzynaleznychDoLokalu.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51019), this, "PowPomieszczenPrzynaleznychDoLokalu", powPomieszczenPrzynaleznychDoLokalu.ToString()));
        }
        private void checkIdLokaluPattern(List<Blad> bledy)
        {
            // The identifier must be an eight-digit date-shaped prefix or "NA", a dot, four or
            // five digits, a dot, one of the listed codes with an optional "_" and two digits, a
            // dot, and a number. For example, "NA.1234.2.7" matches, while "NA.123.2.7" fails on
            // the three-digit part.
            if (idLokalu != null && !Regex.IsMatch(idLokalu, @"^(\d{4}(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])|NA)\.[0-9]{4,5}\.(1_18|2_5|2|3_24|7_8|7_9|8_10|8_11|8_27|8_28|8_29|9|10_15|10_30|10_31|11_22|16_19|17|18|19_17|22|V6)(_[0-9]{2})?\.[0-9]+$"))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51024), this, "id", idLokalu));
        }
        /// <summary>
        /// Merges the own constraints of the nested areas and of the link relations. The linked
        /// objects themselves (address, registration unit, building, rooms) are not checked from
        /// here.
        /// </summary>
        private void checkDziedziczenie(bool xml, List<Blad> bledy)
        {
            // dziedziczenie Area
            if (powUzytkowaLokalu != null)
                bledy.AddRange(powUzytkowaLokalu.CheckConstraints(xml));
            // dziedziczenie Area
            if (powPomieszczenPrzynaleznychDoLokalu != null)
                bledy.AddRange(powPomieszczenPrzynaleznychDoLokalu.CheckConstraints(xml));
            // dziedziczenie Relation
            if (jrDlaLokalu_relation != null)
                bledy.AddRange(jrDlaLokalu_relation.CheckConstraints(xml));
            // dziedziczenie Relation
            if (budynekZWyodrebnionymLokalem_relation != null)
                bledy.AddRange(budynekZWyodrebnionymLokalem_relation.CheckConstraints(xml));
            // dziedziczenie Relation
            if (adresLokalu_relation != null)
                bledy.AddRange(adresLokalu_relation.CheckConstraints(xml));
            // dziedziczenie Relation
            if (pomieszczeniePrzynalezne2_relation != null)
                foreach (var o in pomieszczeniePrzynalezne2_relation)
                    bledy.AddRange(o.CheckConstraints(xml));
        }

        /// <summary>
        /// The base method builds the shared elements under "gmlegb:EGB_OgolnyObiekt", which is
        /// then renamed here. Child elements are appended in the order written below, which fixes
        /// their order in the output.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base call builds the common part. This element is what the method returns after
            // the unit's fields are added below.
            var xml = base.ToXml(xmlDocument, migrateMode);
            var xel = (XmlElement)xml.GetElementsByTagName("gmlegb:EGB_OgolnyObiekt")[0];
            // The node returned by RenameNode is kept in xel and used for every append that
            // follows.
            xel = xel.RenameNode(@"egb_lokalSamodz", @"egb_DP");
            // Written without a null test; how a null identifier is rendered is left to
            // AppendXmlElement.
            xel.AppendXmlElement("egb_lokalSamodz.idLokaluDaneEw", idLokalu);
            // Each number becomes its own element, in list order, with the traditional numbers
            // before the electronic ones.
            if (numerKW != null)
                foreach (var s in numerKW)
                {
                    xel.AppendXmlElement("egb_lokalSamodz.numerKW", s);
                }
            if (numerElektronicznejKW != null)
                foreach (var s in numerElektronicznejKW)
                {
                    xel.AppendXmlElement("egb_lokalSamodz.numerElektronicznejKW", s);
                }
            xel.AppendXmlElement("egb_lokalSamodz.rodzajLokalu", rodzajLokalu);
            // The area's unit is passed as text together with a StringTable name.
            xel.AppendXmlElement("egb_lokalSamodz.powUzytkowaLokalu", powUzytkowaLokalu, StringTable.CachedString30(), (powUzytkowaLokalu?.Uom).ToString());
            // The optional element is left out when null, while an empty string is still written.
            if (dodatkoweInformacje != null)
                xel.AppendXmlElement("egb_lokalSamodz.dodatkoweInformacje", dodatkoweInformacje);
            // Conditional elements are always appended, with the value and its nil reason handed
            // over together.
            xel.AppendXmlElement("egb_lokalSamodz.liczbaIzb", liczbaIzb, nil: liczbaIzb_nilReason);
            xel.AppendXmlElement("egb_lokalSamodz.liczbaPomieszczenPrzynaleznych", liczbaPomieszczenPrzynaleznych, nil: liczbaPomieszczenPrzynaleznych_nilReason);
            xel.AppendXmlElement("egb_lokalSamodz.powPomieszczenPrzynaleznychDoLokalu", powPomieszczenPrzynaleznychDoLokalu, StringTable.CachedString30(), (powPomieszczenPrzynaleznychDoLokalu?.Uom).ToString(), nil: powPomieszczenPrzynaleznychDoLokalu_nilReason);
            xel.AppendXmlElement("egb_lokalSamodz.nrKondygnacji", nrKondygnacji, nil: nrKondygnacji_nilReason);
            xel.AppendXmlElement("egb_lokalSamodz.wartoscLokalu", wartoscLokalu, nil: wartoscLokalu_nilReason);
            xel.AppendXmlElement("egb_lokalSamodz.dataWyceny", dataWyceny.Krotka(), nil: dataWyceny_nilReason);
            // Normal mode builds references from the linked objects' Ids with a "#" prefix.
            // migrateMode instead copies the Href stored in the relations read from XML.
            if (!migrateMode)
            {
                // The address element is always written, as an empty element when no address is
                // linked.
                if (adresLokalu != null)
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null, StringTable.CachedString52(), @"#" + adresLokalu.Id);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null);
                // The registration-unit link is left out entirely when missing.
                if (jrDlaLokalu != null)
                    xel.AppendXmlElement("egb_lokalSamodz.JRdlaLokalu", null, StringTable.CachedString52(), @"#" + jrDlaLokalu.Id);
                if (budynekZWyodrebnionymLokalem != null)
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null, StringTable.CachedString52(), @"#" + budynekZWyodrebnionymLokalem.Id);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null);
                // One reference element is written for each room, in list order.
                if (pomieszczeniePrzynalezne2 != null)
                    foreach (var s in pomieszczeniePrzynalezne2)
                        xel.AppendXmlElement("egb_lokalSamodz.pomieszczeniePrzynalezne2", null, StringTable.CachedString52(), @"#" + s.Id);
            }
            else
            {
                // Href is copied as read, without adding "#", so the XML round-trips unchanged.
                if (adresLokalu_relation != null)
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null, StringTable.CachedString52(), adresLokalu_relation.Href);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.adresLokalu", null);
                if (jrDlaLokalu_relation != null)
                    xel.AppendXmlElement("egb_lokalSamodz.JRdlaLokalu", null, StringTable.CachedString52(), jrDlaLokalu_relation.Href);
                if (budynekZWyodrebnionymLokalem_relation != null)
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null, StringTable.CachedString52(), budynekZWyodrebnionymLokalem_relation.Href);
                else
                    xel.AppendXmlElement("egb_lokalSamodz.budynekZWyodrebnionymLokalem", null);
                if (pomieszczeniePrzynalezne2_relation != null)
                    foreach (var s in pomieszczeniePrzynalezne2_relation)
                        xel.AppendXmlElement("egb_lokalSamodz.pomieszczeniePrzynalezne2", null, StringTable.CachedString52(), s.Href);
            }
            // Returns the element built by the base call, which contains the renamed and filled
            // one.
            return xml;
        }

        public override string ToString()
        {
            // Shows the number derived from IdLokalu: "7" for "NA.1234.2.7", and "0" when the tail
            // was not a number or IdLokalu was never set.
            return NrLokalu.ToString();
        }
    }
}
