/*
 * Models one ownership share: a fraction held as a separate numerator and denominator, registry
 * enums, validity dates with nil reasons, and links to a subject, a registry unit and related
 * share objects. It is built either from explicit values, where linked objects are held directly,
 * or from an XML element, where those links are kept only as Relation entries and the common
 * elements are left to the base class. CheckConstraints gathers base errors, relation errors and
 * per-attribute errors into one new list. ToXml extends the base element, writing references from
 * the linked objects in normal mode and from the stored Relation entries in migrate mode.
 */
namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    using SytaVio.EGiB.OgolnyObiekt;
    using SytaVio.EGiB.PodstawaPrawna;
    using SytaVio.ModelPodstawowy;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    /// <summary>
    /// Identifier and lifecycle data come from EGB_OgolnyObiekt. The XML constructor passes the
    /// inherited bledy field by ref to its parsing helpers, so parse problems collect there instead
    /// of being thrown.
    /// </summary>
    public class EGB_UdzialWlasnosci : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Share numerator, paired with the denominator below; for example 1 and 3 describe one
        /// third. CheckConstraints treats null as missing and reports a negative value under a
        /// separate error.
        /// </summary>
        public long? LicznikUlamkaOkreslajacegoWartoscUdzialu { get; set; }
        public long? MianownikUlamkaOkreslajacegoWartoscUdzialu { get; set; }
        public EGB_GrupaRej? GrupaRejestrowa { get; set; }
        public EGB_PodgrupaRej? PodgrupaRej { get; set; }
        public EGB_RodzajPrawa? RodzajPrawa { get; set; }
        public DateTime? WaznoscOd { get; set; }
        /// <summary>
        /// Backed by an explicit field instead of an auto-property because the XML constructor
        /// passes that field by ref to GetDateTimeFromXml, and C# cannot pass a property by ref.
        /// </summary>
        public NilReason? WaznoscOd_nilReason
        {
            get
            {
                return this.waznoscOdNilReason;
            }
            set
            {
                this.waznoscOdNilReason = value;
            }
        }
        public DateTime? WaznoscDo { get; set; }
        /// <summary>
        /// Uses the same by-ref backing field arrangement as WaznoscOd_nilReason.
        /// </summary>
        public NilReason? WaznoscDo_nilReason
        {
            get
            {
                return this.waznoscDoNilReason;
            }
            set
            {
                this.waznoscDoNilReason = value;
            }
        }
        /// <summary>
        /// Required by CheckConstraints together with PrzedmiotUdzialuWlasnosci; the XML
        /// constructor builds both as full objects from nested content, not as Relation entries.
        /// </summary>
        public EGB_Podmiot PodmiotUdzialuWlasnosci { get; set; }
        public EGB_JednostkaRejestrowa PrzedmiotUdzialuWlasnosci { get; set; }
        /// <summary>
        /// Only the explicit-value constructor sets this object. The XML constructor leaves it null
        /// and records the link in UdzialWNieruchomosciWspolnej_relation, which only migrate-mode
        /// ToXml reads.
        /// </summary>
        public EGB_UdzialWlasnosci UdzialWNieruchomosciWspolnej { get; set; }
        public NilReason? UdzialWNieruchomosciWspolnej_nilReason { get; set; }
        /// <summary>
        /// Filled only by the XML constructor. Migrate-mode ToXml copies its Href and falls back to
        /// its NilReason when it has no Id.
        /// </summary>
        public Relation UdzialWNieruchomosciWspolnej_relation { get; set; }
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST UdzialZwiazany { get; set; }
        public NilReason? UdzialZwiazany_nilReason { get; set; }
        public Relation UdzialZwiazany_relation { get; set; }
        /// <summary>
        /// The setter replaces null with an empty list, so normal-mode ToXml always has a list to
        /// iterate. The relation list setters below have no such guard, which is why CheckRelations
        /// and ToXml test those lists for null.
        /// </summary>
        public List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> UdzialGospNierSPLubJST
        {
            get
            {
                return this.udzialGospNierSPLubJST;
            }
            set
            {
                if (value == null)
                    value = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
                this.udzialGospNierSPLubJST = value;
            }
        }
        /// <summary>
        /// Holds one Relation per UdzialGospNierSPLubJST element read from XML, in document order.
        /// </summary>
        public List<Relation> UdzialGospNierSPLubJST_relation
        {
            get
            {
                return this.udzialGospNierSPLubJSTRelation;
            }
            set
            {
                this.udzialGospNierSPLubJSTRelation = value;
            }
        }
        public List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> UdzialWeWladaniuGruntem
        {
            get
            {
                return this.udzialWeWladaniuGruntem;
            }
            set
            {
                if (value == null)
                    value = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
                this.udzialWeWladaniuGruntem = value;
            }
        }
        public List<Relation> UdzialWeWladaniuGruntem_relation
        {
            get
            {
                return this.udzialWeWladaniuGruntemRelation;
            }
            set
            {
                this.udzialWeWladaniuGruntemRelation = value;
            }
        }
        private NilReason? waznoscOdNilReason;
        private NilReason? waznoscDoNilReason;
        /// <summary>
        /// These initializers guarantee that all four lists exist before either constructor body
        /// runs. The XML constructor depends on this because it only calls Add on the relation
        /// lists.
        /// </summary>
        private List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> udzialGospNierSPLubJST = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();
        private List<Relation> udzialGospNierSPLubJSTRelation = new List<Relation>();
        private List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> udzialWeWladaniuGruntem = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();
        private List<Relation> udzialWeWladaniuGruntemRelation = new List<Relation>();

        /// <summary>
        /// Passes the identity and lifecycle arguments to the base constructor in the base's own
        /// order, then stores the rest. Relation properties stay null or empty, so migrate-mode
        /// ToXml writes nil elements for the single references and nothing for the lists on objects
        /// built here.
        /// </summary>
        public EGB_UdzialWlasnosci(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            long? licznikUlamkaOkreslajacegoWartoscUdzialu,
            long? mianownikUlamkaOkreslajacegoWartoscUdzialu,
            EGB_GrupaRej? grupaRejestrowa,
            EGB_PodgrupaRej? podgrupaRej,
            EGB_RodzajPrawa? rodzajPrawa,
            EGB_Podmiot podmiotUdzialuWlasnosci,
            EGB_JednostkaRejestrowa przedmiotUdzialuWlasnosci,
            EGB_UdzialWlasnosci udzialWNieruchomosciWspolnej,
            NilReason? udzialWNieruchomosciWspolnej_nilReason,
            EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialZwiazany, 
            NilReason? udzialZwiazany_nilReason,
            List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST> udzialWeWladaniuGruntem = null,
            List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST> udzialGospNierSPLubJST = null,
            DateTime? waznoscOd = null,
            NilReason? waznoscOd_nilReason = null,
            DateTime? waznoscDo = null,
            NilReason? waznoscDo_nilReason = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<BT_Dokument> dokument2 = null
            ) :
            base(
                gmlId,
                identifier,
                idIIP,
                startObiekt,
                startWersjaObiekt,
                koniecObiekt,
                koniecWersjaObiekt,
                podstawaPrawnaUtworzeniaWersjiObiektu,
                podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                podstawaPrawnaUsunieciaObiektu,
                dokument2
            )
        {
            this.GrupaRejestrowa = grupaRejestrowa;
            this.LicznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
            this.MianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            this.PodgrupaRej = podgrupaRej;
            this.RodzajPrawa = rodzajPrawa;
            this.PodmiotUdzialuWlasnosci = podmiotUdzialuWlasnosci;
            this.PrzedmiotUdzialuWlasnosci = przedmiotUdzialuWlasnosci;
            this.UdzialWNieruchomosciWspolnej_nilReason = udzialWNieruchomosciWspolnej_nilReason;
            this.UdzialWNieruchomosciWspolnej = udzialWNieruchomosciWspolnej;
            this.UdzialZwiazany_nilReason = udzialZwiazany_nilReason;
            this.UdzialZwiazany = udzialZwiazany;

            // A null list argument becomes a fresh empty list, matching the property setters. The
            // assignment writes the fields directly.
            if (udzialWeWladaniuGruntem != null)
                this.udzialWeWladaniuGruntem = udzialWeWladaniuGruntem;
            else
                this.udzialWeWladaniuGruntem = new List<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>();

            if (udzialGospNierSPLubJST != null)
                this.udzialGospNierSPLubJST = udzialGospNierSPLubJST;
            else
                this.udzialGospNierSPLubJST = new List<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>();

            // Nil reasons and dates are stored independently. CheckConstraints accepts either one
            // being present.
            this.WaznoscOd_nilReason = waznoscOd_nilReason;
            this.WaznoscOd = waznoscOd;
            this.WaznoscDo_nilReason = waznoscDo_nilReason;
            this.WaznoscDo = waznoscDo;

        }

        /// <summary>
        /// The base constructor handles the shared elements. Every child element is then dispatched
        /// by its name, and each helper records its problems in bledy instead of aborting the loop.
        /// </summary>
        public EGB_UdzialWlasnosci(XmlElement xmlElement) : base(xmlElement)
        {
            // One scratch nil reason shared by the numerator, denominator and enum reads. Whatever
            // the helpers write to it is not kept on the object, unlike the two validity dates,
            // which write into their own backing fields.
            NilReason? nilReason = null;
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.Name)
                {
                    // Elements already read by the base constructor break here on purpose. Without
                    // these cases they would fall through to the unknown-element error.
                    case NazewnictwoKrotkieEGiB.Identifier:
                    case NazewnictwoKrotkieEGiB.IdIIP:
                    case NazewnictwoKrotkieEGiB.StartObiekt:
                    case NazewnictwoKrotkieEGiB.StartWersjaObiekt:
                    case NazewnictwoKrotkieEGiB.KoniecObiekt:
                    case NazewnictwoKrotkieEGiB.KoniecWersjaObiekt:
                    case NazewnictwoKrotkieEGiB.PodstawaPrawnaUtworzeniaWersjiObiektu:
                    case NazewnictwoKrotkieEGiB.PodstawaPrawnaUsunieciaObiektu:
                    case NazewnictwoKrotkieEGiB.Dokument2:
                        break;
                    case NazewnictwoKrotkieEGiB.LicznikUlamkaOkreslajacegoWartoscUdzialu:
                        this.LicznikUlamkaOkreslajacegoWartoscUdzialu = node.GetLongFromXml(ref nilReason, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.MianownikUlamkaOkreslajacegoWartoscUdzialu:
                        this.MianownikUlamkaOkreslajacegoWartoscUdzialu = node.GetLongFromXml(ref nilReason, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.GrupaRejestrowa:
                        // Group and subgroup are resolved through GetEnumByValueFromXml, which
                        // also receives a catalog code, this object and the element name.
                        // RodzajPrawa uses the plain GetEnumFromXml and is cast to the nullable
                        // enum.
                        this.GrupaRejestrowa = node.GetEnumByValueFromXml<EGB_GrupaRej>(ref nilReason, ref bledy, 46000, this, NazewnictwoKrotkieEGiB.GrupaRejestrowa);
                        break;
                    case NazewnictwoKrotkieEGiB.PodgrupaRej:
                        this.PodgrupaRej = node.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref nilReason, ref bledy, 46001, this, NazewnictwoKrotkieEGiB.PodgrupaRej);
                        break;
                    case NazewnictwoKrotkieEGiB.RodzajPrawa:
                        this.RodzajPrawa = (EGB_RodzajPrawa?)node.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.WaznoscOd:
                        // Writes the nil reason straight into the backing field, so a nil date
                        // from the XML keeps its reason on WaznoscOd_nilReason.
                        this.WaznoscOd = node.GetDateTimeFromXml(ref this.waznoscOdNilReason, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.WaznoscDo:
                        this.WaznoscDo = node.GetDateTimeFromXml(ref this.waznoscDoNilReason, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.PodmiotUdzialuWlasnosci:
                        // Subject and registry unit are parsed into full objects, each reporting
                        // into the same bledy list.
                        this.PodmiotUdzialuWlasnosci = new EGB_Podmiot(node, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.PrzedmiotUdzialuWlasnosci:
                        this.PrzedmiotUdzialuWlasnosci = new EGB_JednostkaRejestrowa(node, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.UdzialWNieruchomosciWspolnej:
                        // A single reference is kept only as a Relation, so
                        // UdzialWNieruchomosciWspolnej and UdzialZwiazany stay null on objects
                        // read from XML.
                        this.UdzialWNieruchomosciWspolnej_relation = new Relation(node, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.UdzialZwiazany:
                        this.UdzialZwiazany_relation = new Relation(node, ref bledy);
                        break;
                    case NazewnictwoKrotkieEGiB.UdzialWeWladaniuGruntem:
                        // Each repeated element appends one Relation. Several elements with this
                        // name therefore all survive, in document order.
                        this.UdzialWeWladaniuGruntem_relation.Add(new Relation(node,ref bledy));
                        break;
                    case NazewnictwoKrotkieEGiB.UdzialGospNierSPLubJST:
                        this.UdzialGospNierSPLubJST_relation.Add(new Relation(node, ref bledy));
                        break;
                    default:
                        // Any other child name is recorded as catalog error 46011 with the
                        // offending element name, and parsing continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(46011), this, NazewnictwoKrotkieEGiB.UdzialWlasnosci, node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call, ordered as base errors, then relation errors, then the
        /// attribute checks in the sequence below. The xml flag only reaches the base and relation
        /// checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var blad = new List<Blad>();
            blad.AddRange(base.CheckConstraints(xml));
            CheckRelations(xml, blad);

            AtrybutyLiczOblicz(blad);
            AtrybutyMian(blad);
            AtrybutyRodzPrawa(blad);
            AtrybutyPodUdzWla(blad);
            AtrybutyPrzedUdzWla(blad);
            AtrybutyWazOd(blad);
            AtrybutyWazDo(blad);
            AtrybutyLicznOlicz(blad);
            AtrybutyMianOliczU(blad);

            return blad;
        }
        /// <summary>
        /// Presence check only; a negative value is handled later by AtrybutyLicznOlicz.
        /// </summary>
        void AtrybutyLiczOblicz(List<Blad> blad)
        {
            if (!this.LicznikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46002), this, NazewnictwoKrotkieEGiB.LicznikUlamkaOkreslajacegoWartoscUdzialu, NazewnictwoKrotkieEGiB.Typ));
            }
        }
        void AtrybutyMian(List<Blad> blad)
        {
            if (!this.MianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46003), this, NazewnictwoKrotkieEGiB.MianownikUlamkaOkreslajacegoWartoscUdzialu, NazewnictwoKrotkieEGiB.Typ));
            }
        }
        /// <summary>
        /// Only RodzajPrawa is required among the enums; group and subgroup may be absent without
        /// error.
        /// </summary>
        void AtrybutyRodzPrawa(List<Blad> blad)
        {
            if (!this.RodzajPrawa.HasValue)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46004), this, NazewnictwoKrotkieEGiB.RodzajPrawa, NazewnictwoKrotkieEGiB.Typ));
            }
        }
        void AtrybutyPodUdzWla(List<Blad> blad)
        {
            if (this.PodmiotUdzialuWlasnosci == null)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46005), this, NazewnictwoKrotkieEGiB.PodmiotUdzialuWlasnosci, NazewnictwoKrotkieEGiB.Typ));
            }
        }
        void AtrybutyPrzedUdzWla(List<Blad> blad)
        {
            if (this.PrzedmiotUdzialuWlasnosci == null)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46006), this, NazewnictwoKrotkieEGiB.PrzedmiotUdzialuWlasnosci, NazewnictwoKrotkieEGiB.Typ));
            }
        }
        /// <summary>
        /// Either a date or a nil reason satisfies this check. For example, WaznoscOd null with a
        /// nil reason set adds nothing, while both null adds 46007.
        /// </summary>
        void AtrybutyWazOd(List<Blad> blad)
        {
            if (!this.WaznoscOd.HasValue && !this.WaznoscOd_nilReason.HasValue)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46007), this, NazewnictwoKrotkieEGiB.WaznoscOd, NazewnictwoKrotkieEGiB.Wartosc));
            }
        }
        void AtrybutyWazDo(List<Blad> blad)
        {
            if (!this.WaznoscDo.HasValue && !this.WaznoscDo_nilReason.HasValue)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46008), this, NazewnictwoKrotkieEGiB.WaznoscDo, NazewnictwoKrotkieEGiB.Wartosc));
            }
        }
        /// <summary>
        /// The lifted comparison null &lt; 0 is false, so a missing numerator yields only 46002
        /// from AtrybutyLiczOblicz, -1 yields only 46009, and zero passes.
        /// </summary>
        void AtrybutyLicznOlicz(List<Blad> blad)
        {
            if (this.LicznikUlamkaOkreslajacegoWartoscUdzialu < 0)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46009), this, NazewnictwoKrotkieEGiB.LicznikUlamkaOkreslajacegoWartoscUdzialu, this.LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
            }
        }
        /// <summary>
        /// Zero is rejected along with negatives, so 0 yields 46010. Because null &lt;= 0 is false,
        /// a missing denominator reports only 46003.
        /// </summary>
        void AtrybutyMianOliczU(List<Blad> blad)
        {
            if (this.MianownikUlamkaOkreslajacegoWartoscUdzialu <= 0)
            {
                blad.Add(new Blad(KatalogBledow.BladKatalogowy(46010), this, NazewnictwoKrotkieEGiB.MianownikUlamkaOkreslajacegoWartoscUdzialu, this.MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
            }
        }
        /// <summary>
        /// Only Relation entries are validated here; links held as objects by the explicit-value
        /// constructor are not visited. The null tests cover relation lists that were set to null
        /// through their unguarded setters.
        /// </summary>
        void CheckRelations(bool xml, List<Blad> bledy)
        {
            if (this.UdzialWNieruchomosciWspolnej_relation != null)
            {
                bledy.AddRange(this.UdzialWNieruchomosciWspolnej_relation.CheckConstraints(xml));
            }
            if (this.UdzialZwiazany_relation != null)
            {
                bledy.AddRange(this.UdzialZwiazany_relation.CheckConstraints(xml));
            }
            if ( this.UdzialGospNierSPLubJST_relation != null)
            {
                foreach (var item in this.UdzialGospNierSPLubJST_relation)
                {
                    bledy.AddRange(item.CheckConstraints(xml));
                }
            }
            if (this.UdzialWeWladaniuGruntem_relation != null)
            {
                foreach (var item in this.UdzialWeWladaniuGruntem_relation)
                {
                    bledy.AddRange(item.CheckConstraints(xml));
                }
            }
        }

        /// <summary>
        /// Builds on the element produced by the base class, so that element must contain a
        /// UdzialWlasnosci node. migrateMode chooses whether references come from linked objects or
        /// from stored Relation entries.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element named UdzialWlasnosci from the base output, then continues
            // on the node returned by RenameNode with JPT_NameSpace2. All appends below go to that
            // returned node.
            XmlElement xmlNode = (XmlElement)xml.GetElementsByTagName(NazewnictwoKrotkieEGiB.UdzialWlasnosci)[0];
            xmlNode = xmlNode.RenameNode(NazewnictwoKrotkieEGiB.UdzialWlasnosci, Konfiguracja.JPT_NameSpace2);
            // Append order fixes element order in the output: kind of right, numerator,
            // denominator, optional group and subgroup, validity dates, then the references.
            xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.RodzajPrawa, this.RodzajPrawa);
            xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.LicznikUlamkaOkreslajacegoWartoscUdzialu, this.LicznikUlamkaOkreslajacegoWartoscUdzialu);
            xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.MianownikUlamkaOkreslajacegoWartoscUdzialu, this.MianownikUlamkaOkreslajacegoWartoscUdzialu);

            // Group and subgroup are left out entirely when unset; otherwise their value is
            // written through Dictionaries.GetValue.
            if (this.GrupaRejestrowa.HasValue)
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.GrupaRejestrowa, Dictionaries.GetValue(this.GrupaRejestrowa));
            if (this.PodgrupaRej.HasValue)
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.PodgrupaRej, Dictionaries.GetValue(this.PodgrupaRej));

            // Dates are formatted through Krotka and carry their nil reason, so a missing date can
            // still be written together with its reason.
            xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.WaznoscOd, this.WaznoscOd.Krotka(), null, null, null, null, this.WaznoscOd_nilReason);
            xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.WaznoscDo, this.WaznoscDo.Krotka(), null, null, null, null, this.WaznoscDo_nilReason);

            if (migrateMode == false)
            {
                #region normalne
                // Normal mode builds a local href from the linked object's Id; for example, Id abc
                // gives #abc. Without a linked object it writes a nil element with the stored nil
                // reason and removes any Href attribute from it.
                if (this.UdzialWNieruchomosciWspolnej != null)
                {
                    xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWNieruchomosciWspolnej, null, Konfiguracja.JPT_Href, "#" + this.UdzialWNieruchomosciWspolnej.Id);
                }
                else
                {
                    XmlElement xmlElement = xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWNieruchomosciWspolnej, null, null, null, null, null, this.UdzialWNieruchomosciWspolnej_nilReason);
                    xmlElement.Attributes.Remove(xmlElement.Attributes[NazewnictwoKrotkieEGiB.Href]);
                }
                // Subject and unit are passed to AppendXmlElement as whole objects; migrate mode
                // makes the same calls with keepId: true added.
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.PrzedmiotUdzialuWlasnosci, this.PrzedmiotUdzialuWlasnosci);
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.PodmiotUdzialuWlasnosci, this.PodmiotUdzialuWlasnosci);
                if (this.UdzialZwiazany != null)
                {
                    xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialZwiazany, null, Konfiguracja.JPT_Href, "#" + this.UdzialZwiazany.Id);
                }
                else
                {
                    XmlElement xmlElement = xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialZwiazany, null, null, null, null, null, this.UdzialZwiazany_nilReason);
                    xmlElement.Attributes.Remove(xmlElement.Attributes[NazewnictwoKrotkieEGiB.Href]);
                }
                // One href element per linked object, in list order. An empty list writes nothing.
                if (this.UdzialWeWladaniuGruntem != null)
                {
                    foreach (var item in this.udzialWeWladaniuGruntem)
                    {
                        xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWeWladaniuGruntem, null, Konfiguracja.JPT_Href, "#" + item.Id);
                    }
                }
                if (this.UdzialGospNierSPLubJST != null)
                {
                    foreach (var item in this.udzialGospNierSPLubJST)
                    {
                        xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialGospNierSPLubJST, null, Konfiguracja.JPT_Href, "#" + item.Id);
                    }
                }
                #endregion
            }
            else
            {
                // Migrate mode copies the Href of the Relation read from XML unchanged. A relation
                // that is absent or has an empty Id is written as a nil element carrying that
                // relation's own nil reason, if there is one.
                if (this.UdzialWNieruchomosciWspolnej_relation != null && !string.IsNullOrEmpty(this.UdzialWNieruchomosciWspolnej_relation.Id))
                {
                    xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWNieruchomosciWspolnej, null, Konfiguracja.JPT_Href, this.UdzialWNieruchomosciWspolnej_relation.Href);
                }
                else
                {
                    XmlElement xmlElement = xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWNieruchomosciWspolnej, null, null, null, null, null, this.UdzialWNieruchomosciWspolnej_relation != null ? this.UdzialWNieruchomosciWspolnej_relation.NilReason : null);
                    xmlElement.Attributes.Remove(xmlElement.Attributes[NazewnictwoKrotkieEGiB.Href]);
                }
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.PrzedmiotUdzialuWlasnosci, this.PrzedmiotUdzialuWlasnosci, keepId: true);
                xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.PodmiotUdzialuWlasnosci, this.PodmiotUdzialuWlasnosci, keepId: true);
                // Follows the same Id test and nil fallback as UdzialWNieruchomosciWspolnej above.
                if (this.UdzialZwiazany_relation != null && !string.IsNullOrEmpty(this.UdzialZwiazany_relation.Id))
                {
                    xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialZwiazany, null, Konfiguracja.JPT_Href, this.UdzialZwiazany_relation.Href);
                }
                else
                {
                    XmlElement xmlElement = xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialZwiazany, null, null, null, null, null, this.UdzialZwiazany_relation != null ? this.UdzialZwiazany_relation.NilReason : null);

                    xmlElement.Attributes.Remove(xmlElement.Attributes[NazewnictwoKrotkieEGiB.Href]);
                }

                // Each stored relation writes one element with its Href, in list order.
                if (this.UdzialWeWladaniuGruntem_relation != null)
                {
                    foreach (var item in this.udzialWeWladaniuGruntemRelation)
                    {
                        xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialWeWladaniuGruntem, null, Konfiguracja.JPT_Href, item.Href);
                    }
                }
                if (this.UdzialGospNierSPLubJST_relation != null)
                {
                    foreach (var item in this.udzialGospNierSPLubJSTRelation)
                    {
                        xmlNode.AppendXmlElement(NazewnictwoKrotkieEGiB.UdzialGospNierSPLubJST, null, Konfiguracja.JPT_Href, item.Href);
                    }
                }
            }
            return xml;
        }

 
        /// <summary>
        /// Returns Typ, then the numerator, the separator and the denominator; for example, 1 and 4
        /// give Typ followed by 1, the separator and 4. A missing numerator leaves Typ, the
        /// separator and 4, and with both missing the result is Typ alone.
        /// </summary>
        public override string ToString()
        {
            string str = NazewnictwoKrotkieEGiB.Typ;
            if (this.LicznikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
                str += this.LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            if (this.MianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
                str = str + NazewnictwoKrotkieEGiB.UdzialWlasnosciOddzielnik + this.MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();

            return str;
        }
    }

}
