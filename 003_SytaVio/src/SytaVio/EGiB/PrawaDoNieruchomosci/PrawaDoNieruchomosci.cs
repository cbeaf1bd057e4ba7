/*
 * Defines two XML-backed entities. The first holds a register id, a share in common property as
 * numerator and denominator, and links to one precinct, to land units and to buildings. Each link
 * is stored twice: as object references, filled by the value constructor, and as Relation entries,
 * filled by the XmlElement constructor. CheckConstraints uses its xml flag and ToXml uses its
 * migrateMode flag to choose which of the two forms they read. EGB_Podmiot wraps up to four
 * alternative members and forwards each shared property to the first non-null one, in a fixed
 * order.
 */
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using Schema;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// An entity whose links live in paired fields: an object form (_lokalizacjaJrl,
    /// _jrgZwiazanaZJrl, _nieruchomoscWspolnaDlaLokalu) and a Relation form with the _relation
    /// suffix. Neither constructor fills both forms, so callers must pass xml=true to
    /// CheckConstraints and migrateMode=true to ToXml when the object came from XML and its links
    /// were never resolved.
    /// </summary>
    public class EGB_JednostkaRejestrowaLokali : EGB_OgolnyObiekt
    {
        #region Deklaracje

        /// <summary>
        /// Validation treats null and an empty string as two distinct errors: 31000 for null and
        /// 31006 for an empty string.
        /// </summary>
        string _idJednostkiRejestrowej;
        /// <summary>
        /// The numerator and denominator are nullable so that a missing value is reported by its
        /// own check rather than read as zero. For example, a share of 25/1000 stores 25 here and
        /// 1000 in the denominator.
        /// </summary>
        long? _licznikUdzialuWNieruchomosciWspolnej;
        long? _mianownikUdzialuWNieruchomosciWspolnej;
        /// <summary>
        /// Single precinct link in object form; its Relation twin on the next line is filled only
        /// when parsing XML.
        /// </summary>
        EGB_ObrebEwidencyjny _lokalizacjaJrl;
        Relation _lokalizacjaJrl_relation;
        /// <summary>
        /// Starts as an empty list so that Count can be read in SprawdzKrotnosc and ToXml without a
        /// null check on a freshly built object.
        /// </summary>
        List<EGB_JednostkaRejestrowaGruntow> _jrgZwiazanaZJrl = new List<EGB_JednostkaRejestrowaGruntow>();
        /// <summary>
        /// Each matching XML child element adds one entry here. This list has no null guard in its
        /// setter, unlike the object list.
        /// </summary>
        List<Relation> _jrgZwiazanaZJrl_relation = new List<Relation>();
        List<EGB_Budynek> _nieruchomoscWspolnaDlaLokalu = new List<EGB_Budynek>();
        List<Relation> _nieruchomoscWspolnaDlaLokalu_relation = new List<Relation>();
        #endregion

        #region Metody GET/SET
        public string IdJednostkiRejestrowej { get => _idJednostkiRejestrowej; set => _idJednostkiRejestrowej = value; }
        public long? LicznikUdzialuWNieruchomosciWspolnej { get => _licznikUdzialuWNieruchomosciWspolnej; set => _licznikUdzialuWNieruchomosciWspolnej = value; }
        public long? MianownikUdzialuWNieruchomosciWspolnej { get => _mianownikUdzialuWNieruchomosciWspolnej; set => _mianownikUdzialuWNieruchomosciWspolnej = value; }
        public EGB_ObrebEwidencyjny LokalizacjaJRL { get => _lokalizacjaJrl; set => _lokalizacjaJrl = value; }
        public Relation LokalizacjaJRL_relation { get => _lokalizacjaJrl_relation; set => _lokalizacjaJrl_relation = value; }
        /// <summary>
        /// The setter swaps null for a new empty list, keeping the object list non-null after
        /// assignment. The matching _relation setter has no such guard.
        /// </summary>
        public List<EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRL { get => _jrgZwiazanaZJrl; set { if (value == null) { value = new List<EGB_JednostkaRejestrowaGruntow>(); } _jrgZwiazanaZJrl = value; } }
        public List<Relation> JRGZwiazanaZJRL_relation { get => _jrgZwiazanaZJrl_relation; set => _jrgZwiazanaZJrl_relation = value; }
        /// <summary>
        /// Same null-to-empty coercion as JRGZwiazanaZJRL.
        /// </summary>
        public List<EGB_Budynek> NieruchomoscWspolnaDlaLokalu { get => _nieruchomoscWspolnaDlaLokalu; set { if (value == null) { value = new List<EGB_Budynek>(); } _nieruchomoscWspolnaDlaLokalu = value; } }
        public List<Relation> NieruchomoscWspolnaDlaLokalu_relation { get => _nieruchomoscWspolnaDlaLokalu_relation; set => _nieruchomoscWspolnaDlaLokalu_relation = value; }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Value constructor: it fills the object-form links only and leaves every Relation field
        /// at its default. The lifecycle and legal-basis arguments go to the base constructor
        /// unchanged.
        /// </summary>
        public EGB_JednostkaRejestrowaLokali(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt, DateTime? startWersjaObiekt, string idJednostkiRejestrowej, long? licznikUdzialuWNieruchomosciWspolnej,
            long? mianownikUdzialuWNieruchomosciWspolnej, EGB_ObrebEwidencyjny lokalizacjaJrl, List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrl,
            List<EGB_Budynek> nieruchomoscWspolnaDlaLokalu, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this._idJednostkiRejestrowej = idJednostkiRejestrowej;
            this._licznikUdzialuWNieruchomosciWspolnej = licznikUdzialuWNieruchomosciWspolnej;
            this._mianownikUdzialuWNieruchomosciWspolnej = mianownikUdzialuWNieruchomosciWspolnej;
            this._lokalizacjaJrl = lokalizacjaJrl;
            // A null list argument becomes an empty list, so the object-form lists are never null
            // right after this constructor.
            if (jrgZwiazanaZJrl != null)
            {
                this._jrgZwiazanaZJrl = jrgZwiazanaZJrl;
            }
            else
            {
                this._jrgZwiazanaZJrl = new List<EGB_JednostkaRejestrowaGruntow>();
            }

            // Same null handling for the building list.
            if (nieruchomoscWspolnaDlaLokalu != null) { this._nieruchomoscWspolnaDlaLokalu = nieruchomoscWspolnaDlaLokalu; }
            else this._nieruchomoscWspolnaDlaLokalu = new List<EGB_Budynek>();

        }
        /// <summary>
        /// Konstruktor bazujący na dokumencie XML
        /// </summary>
        /// <param name="xmlElement">Element obiektu, z którego tworzymy ten obiekt</param>
        public EGB_JednostkaRejestrowaLokali(XmlElement xmlElement)
            : base(xmlElement)
        {
            // A single nil-reason slot is passed by ref to all three value readers below, so each
            // read can overwrite what the previous one left there.
            NilReason? idJednostkiRejestrowej_nilReason = null;

            // Only element children are visited. Text and comment nodes are ignored, and the
            // element order in the input does not matter.
            foreach (var obiektChildNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = obiektChildNode.Name;
                // Children with these names are skipped without raising an error. Every other name
                // must match one of the branches below, or it is recorded as an error.
                if (name == StringTable.Hj() || name == StringTable.iT() || name == StringTable.JY() || name == StringTable.Jy()
                    || name == StringTable.JZ() || name == StringTable.Jz() || name == StringTable.KR() || name == StringTable.Kr()
                    || name == StringTable.KS())
                {
                    continue;
                }
                if (name == StringTable.MO())
                {
                    // Reads the register id as text. Parse problems go into bledy, not out as
                    // exceptions, on the same path as the other readers.
                    this._idJednostkiRejestrowej = obiektChildNode.GetStringFromXml(ref idJednostkiRejestrowej_nilReason, ref bledy);
                }
                else if (name == StringTable.Mv())
                {
                    // Numerator parsed as long; a failed parse is recorded in bledy by the reader.
                    this._licznikUdzialuWNieruchomosciWspolnej = obiektChildNode.GetLongFromXml(ref idJednostkiRejestrowej_nilReason, ref bledy);
                }
                else if (name == StringTable.MW())
                {
                    // The denominator is parsed the same way as the numerator.
                    this._mianownikUdzialuWNieruchomosciWspolnej = obiektChildNode.GetLongFromXml(ref idJednostkiRejestrowej_nilReason, ref bledy);
                }
                else if (name == StringTable.Mw())
                {
                    // Only one precinct link is kept. If the element appears twice, the later one
                    // overwrites the earlier.
                    this._lokalizacjaJrl_relation = new Relation(obiektChildNode, ref bledy);
                }
                else if (name == StringTable.MX())
                {
                    // Repeated elements accumulate, so three such children produce three
                    // relations.
                    this._jrgZwiazanaZJrl_relation.Add(new Relation(obiektChildNode, ref bledy));
                }
                else if (name == StringTable.Mx())
                {
                    // Building links accumulate the same way as land-unit links.
                    this._nieruchomoscWspolnaDlaLokalu_relation.Add(new Relation(obiektChildNode, ref bledy));
                }
                else
                {
                    // Any unrecognised child adds error 31007, carrying the element name. Parsing
                    // continues, so one bad child does not stop the rest from being read.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31007), this, StringTable.MY(), obiektChildNode.Name));
                }
            }
        }
        #endregion

        #region Metody sprawdzające poprawność danych
        /// <summary>
        /// Sprawdza czy wszystkie właściwości spełniają ograniczenia (krotność i wartości)
        /// </summary>
        /// <param name="xml">czy ma byc sprawdzany pod katem relacji xlinka (domyslnie false, np. przy walidacji obiektu po stronie klienta wfs)</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors come out in a fixed order: base checks first, then nested relation checks,
            // then this class's own checks in call order.
            List<Blad> lb = new List<Blad>();
            lb.AddRange(base.CheckConstraints(xml));
            SprawdzRelacje(xml, lb);
            SprawdzGML_IdObiektu(lb);
            SprawdzLicznikUdzialuWNieruchomosciWspolnej(lb);
            SprawdzMianownikUdzialuWNieruchomosciWspolnej(lb);
            SprawdzKrotnosc(xml, lb);
            SprawdzIdJednostkiRejestrowej(lb);
            SprawdzLicznikNieujemny(lb);
            SprawdzMianownikWiekszyOdZera(lb);
            return lb;
        }

        /// <summary>
        /// The lifted comparison returns false for null, so a missing numerator raises no error
        /// here; SprawdzLicznikUdzialuWNieruchomosciWspolnej reports it instead. A value of -1
        /// yields error 31000, while 0 passes.
        /// </summary>
        void SprawdzLicznikNieujemny(List<Blad> lb)
        {
            if (_licznikUdzialuWNieruchomosciWspolnej < 0)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, StringTable.MZ(), _licznikUdzialuWNieruchomosciWspolnej.ToString()));
            }
        }
        /// <summary>
        /// Zero and negative values fail; for example, 0 or -5 yields error 31000. Null compares
        /// false here and is reported by SprawdzMianownikUdzialuWNieruchomosciWspolnej.
        /// </summary>
        void SprawdzMianownikWiekszyOdZera(List<Blad> lb)
        {
            if (_mianownikUdzialuWNieruchomosciWspolnej <= 0)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, StringTable.My(), _mianownikUdzialuWNieruchomosciWspolnej.ToString()));
            }
        }

        /// <summary>
        /// Fires only for an empty string. A null id is reported by SprawdzGML_IdObiektu, so a
        /// given id raises at most one of the two errors.
        /// </summary>
        void SprawdzIdJednostkiRejestrowej(List<Blad> lb)
        {
            if (_idJednostkiRejestrowej != null && _idJednostkiRejestrowej == string.Empty)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31006), this, StringTable.MQ(), StringTable.CachedString50()));
            }
        }
        /// <summary>
        /// A missing denominator yields error 31002.
        /// </summary>
        void SprawdzMianownikUdzialuWNieruchomosciWspolnej(List<Blad> lb)
        {
            if (_mianownikUdzialuWNieruchomosciWspolnej == null)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31002), this, StringTable.My(), StringTable.CachedString50()));
            }
        }

        /// <summary>
        /// A missing numerator yields error 31001.
        /// </summary>
        void SprawdzLicznikUdzialuWNieruchomosciWspolnej(List<Blad> lb)
        {
            if (_licznikUdzialuWNieruchomosciWspolnej == null)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31001), this, StringTable.MZ(), StringTable.CachedString50()));
            }
        }
        /// <summary>
        /// Despite its name, this method checks the register id field and reports null with error
        /// 31000.
        /// </summary>
        void SprawdzGML_IdObiektu(List<Blad> lb)
        {
            if (_idJednostkiRejestrowej == null)
            {
                lb.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, StringTable.MQ(), StringTable.CachedString50()));
            }
        }
        /// <summary>
        /// Cardinality check. With xml=true it inspects the Relation fields; otherwise it inspects
        /// the object fields. Only the land-unit link needs at least one entry (error 31005). The
        /// precinct and building checks look only for null (errors 31003 and 31004), so an empty
        /// building list passes.
        /// </summary>
        void SprawdzKrotnosc(bool xml, List<Blad> lb)
        {
            if (xml == true)
            {
                // On a parsed object, this fails whenever the XML carried no precinct element.
                if (_lokalizacjaJrl_relation == null)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31003), this, StringTable.Mz(), StringTable.CachedString50()));
                }

                if (_nieruchomoscWspolnaDlaLokalu_relation == null)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31004), this, StringTable.mA(), StringTable.CachedString50()));
                }
                if (_jrgZwiazanaZJrl_relation.Count == 0)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31005), this, StringTable.ma(), StringTable.CachedString50()));
                }
            }
            else
            {
                // On an object built from XML, this branch reports 31003 and 31005, because the
                // XML constructor never fills the object-form links.
                if (_lokalizacjaJrl == null)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31003), this, StringTable.mB(), StringTable.CachedString50()));
                }
                if (_nieruchomoscWspolnaDlaLokalu == null)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31004), this, StringTable.mb(), StringTable.CachedString50()));
                }
                // An empty land-unit list, including the one substituted for a null constructor
                // argument, yields error 31005.
                if (_jrgZwiazanaZJrl.Count == 0)
                {
                    lb.Add(new Blad(KatalogBledow.BladKatalogowy(31005), this, StringTable.mC(), StringTable.CachedString50()));
                }
            }
        }
        /// <summary>
        /// Delegates to each Relation's own CheckConstraints with the same xml flag and appends
        /// their errors. The null guards cover lists or relations assigned null through the public
        /// setters.
        /// </summary>
        void SprawdzRelacje(bool xml, List<Blad> lb)
        {
            if (_lokalizacjaJrl_relation != null)
            {
                lb.AddRange(_lokalizacjaJrl_relation.CheckConstraints(xml));
            }
            if (_jrgZwiazanaZJrl_relation != null)
            {
                foreach (Relation r in _jrgZwiazanaZJrl_relation)
                {
                    lb.AddRange(r.CheckConstraints(xml));
                }
            }
            if (_nieruchomoscWspolnaDlaLokalu_relation != null)
            {
                foreach (Relation r in _nieruchomoscWspolnaDlaLokalu_relation)
                {
                    lb.AddRange(r.CheckConstraints(xml));
                }
            }
        }
        #endregion

        #region Generowanie XML
        /// <summary>
        /// Builds the base element first, then appends this class's fields to a renamed child of
        /// it. migrateMode selects the link source: object references when false, stored Relation
        /// hrefs when true.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xe = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with that tag from the base output. RenameNode returns a new
            // node, so e is reassigned and later appends go to the renamed element, not the old
            // one.
            var e = (XmlElement)xe.GetElementsByTagName(StringTable.Kt())[0];
            e = e.RenameNode(StringTable.CachedString75(), StringTable.CachedString1());
            {
                // Elements are written in this fixed order whatever order they were read in: id,
                // numerator, denominator, land units, precinct, buildings.
                e.AppendXmlElement(StringTable.MO(), _idJednostkiRejestrowej);
                e.AppendXmlElement(StringTable.Mv(), _licznikUdzialuWNieruchomosciWspolnej);
                e.AppendXmlElement(StringTable.MW(), _mianownikUdzialuWNieruchomosciWspolnej);
                // In normal mode each href is the prefix from StringTable.Dx() followed by the
                // referenced object's Id. A land unit with Id "A1" gets that prefix plus "A1".
                if (migrateMode == false)
                {
                    // One element is written per land unit. The null check covers a list assigned
                    // through the field, since the property setter already substitutes an empty
                    // list.
                    if (_jrgZwiazanaZJrl != null && _jrgZwiazanaZJrl.Count > 0)
                    {
                        foreach (var i in _jrgZwiazanaZJrl)
                        {
                            e.AppendXmlElement(StringTable.MX(), null, StringTable.CachedString52(), StringTable.Dx() + i.Id);
                        }
                    }
                    else
                    {
                        // When there is no link, one empty element is still written, so the
                        // element is always present at least once.
                        e.AppendXmlElement(StringTable.MX());
                    }
                    // The precinct is written as a single link, or as an empty element when it is
                    // unset.
                    if (_lokalizacjaJrl != null)
                    {
                        e.AppendXmlElement(StringTable.Mw(), null, StringTable.CachedString52(), StringTable.Dx() + _lokalizacjaJrl.Id);
                    }
                    else
                    {
                        e.AppendXmlElement(StringTable.Mw());
                    }
                    if (_nieruchomoscWspolnaDlaLokalu != null && _nieruchomoscWspolnaDlaLokalu.Count > 0)
                    {
                        foreach (EGB_Budynek b in _nieruchomoscWspolnaDlaLokalu)
                        {
                            e.AppendXmlElement(StringTable.Mx(), null, StringTable.CachedString52(), StringTable.Dx() + b.Id);
                        }
                    }
                    else
                    {
                        e.AppendXmlElement(StringTable.Mx());
                    }
                }
                else
                {
                    // Migrate mode copies each stored Relation.Href verbatim. This lets an object
                    // parsed from XML, which has only Relation links, be written back without
                    // resolving them to objects.
                    if (_jrgZwiazanaZJrl_relation != null && _jrgZwiazanaZJrl_relation.Count > 0)
                    {
                        foreach (var i in _jrgZwiazanaZJrl_relation)
                        {
                            e.AppendXmlElement(StringTable.MX(), null, StringTable.CachedString52(), i.Href);
                        }
                    }
                    else
                    {
                        e.AppendXmlElement(StringTable.MX());
                    }
                    // Single precinct relation; an empty element is written when the XML had none.
                    if (_lokalizacjaJrl_relation != null)
                    {
                        e.AppendXmlElement(StringTable.Mw(), null, StringTable.CachedString52(), _lokalizacjaJrl_relation.Href);
                    }
                    else
                    {
                        e.AppendXmlElement(StringTable.Mw());
                    }
                    // Buildings follow the same pattern: one element per relation, or a single
                    // empty element.
                    if (_nieruchomoscWspolnaDlaLokalu_relation != null && _nieruchomoscWspolnaDlaLokalu_relation.Count > 0)
                    {
                        foreach (var i in _nieruchomoscWspolnaDlaLokalu_relation)
                        {
                            e.AppendXmlElement(StringTable.Mx(), null, StringTable.CachedString52(), i.Href);
                        }
                    }
                    else
                    {
                        e.AppendXmlElement(StringTable.Mx());
                    }
                }
            }
            return xe;
        }
        #endregion
        public override string ToString()
        {
            // Returns the register id alone, which may be null.
            return _idJednostkiRejestrowej;
        }
    }
    /// <summary>
    /// A wrapper over four alternative member kinds. Each forwarding property checks them in the
    /// order _instytucja3, _osobaFizyczna5, _malzenstwo4, _podmiotGrupowy1, and uses the first
    /// non-null one. If more than one member is set, the later ones are hidden from these
    /// properties, but ToXml still writes them.
    /// </summary>
    public class EGB_Podmiot : IToXml, IObiektWersjonowany, IReferencyjnyObiektPrzestrzenny, IObiektPrzestrzenny
    {
        #region Deklaracje
        EGB_OsobaFizyczna _osobaFizyczna5;
        Relation _osobaFizyczna5_relation;
        EGB_Malzenstwo _malzenstwo4;
        Relation _malzenstwo4_relation;
        EGB_PodmiotGrupowy _podmiotGrupowy1;
        Relation _podmiotGrupowy1_relation;
        EGB_Instytucja _instytucja3;
        Relation _instytucja3_relation;
        /// <summary>
        /// Collects errors from the XML constructor only; it is also exposed read-only through
        /// Bledy.
        /// </summary>
        List<Blad> _bledy = new List<Blad>();
        #endregion

        #region Get/Set
        /// <summary>
        /// Object-form member. The XML constructor fills only the Relation twin on the next line.
        /// </summary>
        public EGB_OsobaFizyczna OsobaFizyczna5 { get => _osobaFizyczna5; set => _osobaFizyczna5 = value; }
        public Relation OsobaFizyczna5_relation { get => _osobaFizyczna5_relation; set => _osobaFizyczna5_relation = value; }
        public EGB_Malzenstwo Malzenstwo4 { get => _malzenstwo4; set => _malzenstwo4 = value; }
        public Relation Malzenstwo4_relation { get => _malzenstwo4_relation; set => _malzenstwo4_relation = value; }
        public EGB_PodmiotGrupowy PodmiotGrupowy1 { get => _podmiotGrupowy1; set => _podmiotGrupowy1 = value; }
        public Relation PodmiotGrupowy1_relation { get => _podmiotGrupowy1_relation; set => _podmiotGrupowy1_relation = value; }
        public EGB_Instytucja Instytucja3 { get => _instytucja3; set => _instytucja3 = value; }
        public Relation Instytucja3_relation { get => _instytucja3_relation; set => _instytucja3_relation = value; }
        public List<Blad> Bledy => _bledy;

        /// <summary>
        /// Read-only; it returns null when no member is set.
        /// </summary>
        public EGB_StatusPodmiotuEwid? Status
        {
            get
            {
                EGB_StatusPodmiotuEwid? status = null;
                if (_instytucja3 != null) { status = _instytucja3.Status; }
                else if (_osobaFizyczna5 != null) { status = _osobaFizyczna5.Status; }
                else if (_malzenstwo4 != null) { status = _malzenstwo4.Status; }
                else if (_podmiotGrupowy1 != null) { status = _podmiotGrupowy1.Status; }
                return status;
            }
        }
        #endregion

        #region Właściwości z interfejsu ewidencji

        /// <summary>
        /// Read-only id of the first non-null member in priority order. ToXml in normal mode uses
        /// each member's own Id instead of this one.
        /// </summary>
        public string Id
        {
            get
            {
                string Id = null;
                if (_instytucja3 != null) { Id = _instytucja3.Id; }
                else if (_osobaFizyczna5 != null) { Id = _osobaFizyczna5.Id; }
                else if (_malzenstwo4 != null) { Id = _malzenstwo4.Id; }
                else if (_podmiotGrupowy1 != null) { Id = _podmiotGrupowy1.Id; }
                return Id;
            }
        }

        public Identifier Identifier
        {
            get
            {
                Identifier identifier = null;
                if (_instytucja3 != null) { identifier = _instytucja3.Identifier; }
                else if (_osobaFizyczna5 != null) { identifier = _osobaFizyczna5.Identifier; }
                else if (_malzenstwo4 != null) { identifier = _malzenstwo4.Identifier; }
                else if (_podmiotGrupowy1 != null) { identifier = _podmiotGrupowy1.Identifier; }
                return identifier;
            }

            // The setter writes to the same member the getter reads. When all four are null, the
            // assigned value is silently dropped, and a later get returns null.
            set
            {
                if (_instytucja3 != null) { _instytucja3.Identifier = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.Identifier = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.Identifier = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.Identifier = value; }
            }
        }

        /// <summary>
        /// The getter returns the member's list itself, so changes made to it through this property
        /// alter that member.
        /// </summary>
        public List<BT_ZbiorDanychPrzestrzennych> Zbior
        {
            get
            {
                List<BT_ZbiorDanychPrzestrzennych> zbior = null;
                if (_instytucja3 != null) { zbior = _instytucja3.Zbior; }
                else if (_osobaFizyczna5 != null) { zbior = _osobaFizyczna5.Zbior; }
                else if (_malzenstwo4 != null) { zbior = _malzenstwo4.Zbior; }
                else if (_podmiotGrupowy1 != null) { zbior = _podmiotGrupowy1.Zbior; }
                return zbior;
            }

            // The setter follows the same priority as the getter and does nothing when no member
            // is set.
            set
            {
                if (_instytucja3 != null) { _instytucja3.Zbior = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.Zbior = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.Zbior = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.Zbior = value; }
            }
        }

        /// <summary>
        /// Forwards the member's Relation list by the same priority rule. The result is null if no
        /// member is set.
        /// </summary>
        public List<Relation> Zbior_relation
        {
            get
            {
                List<Relation> zbior = null;
                if (_instytucja3 != null) { zbior = _instytucja3.Zbior_relation; }
                else if (_osobaFizyczna5 != null) { zbior = _osobaFizyczna5.Zbior_relation; }
                else if (_malzenstwo4 != null) { zbior = _malzenstwo4.Zbior_relation; }
                else if (_podmiotGrupowy1 != null) { zbior = _podmiotGrupowy1.Zbior_relation; }
                return zbior;
            }

            set
            {
                if (_instytucja3 != null) { _instytucja3.Zbior_relation = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.Zbior_relation = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.Zbior_relation = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.Zbior_relation = value; }
            }
        }
        /// <summary>
        /// Same forwarding rule; a set with no member present is lost.
        /// </summary>
        public BT_Identyfikator IdIIP
        {
            get
            {
                BT_Identyfikator idIIP = null;
                if (_instytucja3 != null) { idIIP = _instytucja3.IdIIP; }
                else if (_osobaFizyczna5 != null) { idIIP = _osobaFizyczna5.IdIIP; }
                else if (_malzenstwo4 != null) { idIIP = _malzenstwo4.IdIIP; }
                else if (_podmiotGrupowy1 != null) { idIIP = _podmiotGrupowy1.IdIIP; }
                return idIIP;
            }

            set
            {
                if (_instytucja3 != null) { _instytucja3.IdIIP = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.IdIIP = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.IdIIP = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.IdIIP = value; }
            }
        }

        /// <summary>
        /// Lifecycle info forwarded from the chosen member; null when none is set.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                BT_CyklZyciaInfo cyklZycia = null;
                if (_instytucja3 != null) { cyklZycia = _instytucja3.CyklZycia; }
                else if (_osobaFizyczna5 != null) { cyklZycia = _osobaFizyczna5.CyklZycia; }
                else if (_malzenstwo4 != null) { cyklZycia = _malzenstwo4.CyklZycia; }
                else if (_podmiotGrupowy1 != null) { cyklZycia = _podmiotGrupowy1.CyklZycia; }
                return cyklZycia;
            }

            set
            {
                if (_instytucja3 != null) { _instytucja3.CyklZycia = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.CyklZycia = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.CyklZycia = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.CyklZycia = value; }
            }
        }

        /// <summary>
        /// Start date forwarded by the same priority; null if no member.
        /// </summary>
        public DateTime? StartObiekt
        {
            get
            {
                DateTime? startObiekt = null;
                if (_instytucja3 != null) { startObiekt = _instytucja3.StartObiekt; }
                else if (_osobaFizyczna5 != null) { startObiekt = _osobaFizyczna5.StartObiekt; }
                else if (_malzenstwo4 != null) { startObiekt = _malzenstwo4.StartObiekt; }
                else if (_podmiotGrupowy1 != null) { startObiekt = _podmiotGrupowy1.StartObiekt; }
                return startObiekt;
            }

            set
            {
                if (_instytucja3 != null) { _instytucja3.StartObiekt = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.StartObiekt = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.StartObiekt = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.StartObiekt = value; }
            }
        }

        /// <summary>
        /// End date forwarded likewise; assignments are dropped when no member exists.
        /// </summary>
        public DateTime? KoniecObiekt
        {
            get
            {
                DateTime? koniecObiekt = null;
                if (_instytucja3 != null) { koniecObiekt = _instytucja3.KoniecObiekt; }
                else if (_osobaFizyczna5 != null) { koniecObiekt = _osobaFizyczna5.KoniecObiekt; }
                else if (_malzenstwo4 != null) { koniecObiekt = _malzenstwo4.KoniecObiekt; }
                else if (_podmiotGrupowy1 != null) { koniecObiekt = _podmiotGrupowy1.KoniecObiekt; }
                return koniecObiekt;
            }

            set
            {
                if (_instytucja3 != null) { _instytucja3.KoniecObiekt = value; }
                else if (_osobaFizyczna5 != null) { _osobaFizyczna5.KoniecObiekt = value; }
                else if (_malzenstwo4 != null) { _malzenstwo4.KoniecObiekt = value; }
                else if (_podmiotGrupowy1 != null) { _podmiotGrupowy1.KoniecObiekt = value; }
            }
        }

        /// <summary>
        /// Returns false when no member is set. Otherwise it returns the first non-null member's
        /// own flag.
        /// </summary>
        public bool Archiwalny
        {
            get
            {
                bool archiwalny = false;
                if (_instytucja3 != null) { archiwalny = _instytucja3.Archiwalny; }
                else if (_osobaFizyczna5 != null) { archiwalny = _osobaFizyczna5.Archiwalny; }
                else if (_malzenstwo4 != null) { archiwalny = _malzenstwo4.Archiwalny; }
                else if (_podmiotGrupowy1 != null) { archiwalny = _podmiotGrupowy1.Archiwalny; }
                return archiwalny;
            }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// All parameters are optional. Any combination may be passed, including none, and the
        /// Relation fields stay null.
        /// </summary>
        public EGB_Podmiot(EGB_OsobaFizyczna osobaFizyczna5 = null, EGB_Malzenstwo malzenstwo4 = null, EGB_PodmiotGrupowy podmiotGrupowy1 = null, EGB_Instytucja instytucja3 = null)
        {
            this._osobaFizyczna5 = osobaFizyczna5;
            this._malzenstwo4 = malzenstwo4;
            this._podmiotGrupowy1 = podmiotGrupowy1;
            this._instytucja3 = instytucja3;
        }
        /// <summary>
        /// Konstruktor bazujący na dokumencie XML
        /// </summary>
        /// <param name="xmlElement">Element obiektu, z którego tworzymy ten obiekt</param>
        public EGB_Podmiot(XmlElement xmlElement, ref List<Blad> bledy)
        {
            foreach (XmlElement childChildNode in xmlElement.ChildNodes.OfType<XmlElement>().SelectMany(obiektChildNode => obiektChildNode.ChildNodes.OfType<XmlElement>()))
            {
                string name = childChildNode.Name;
                // Each recognised name fills only the Relation form. A repeated name overwrites
                // the earlier relation, and an unrecognised name adds error 10027.
                if (name == StringTable.iA()) { _osobaFizyczna5_relation = new Relation(childChildNode, ref _bledy); }
                else if (name == StringTable.ia()) { _malzenstwo4_relation = new Relation(childChildNode, ref _bledy); }
                else if (name == StringTable.iB()) { _podmiotGrupowy1_relation = new Relation(childChildNode, ref _bledy); }
                else if (name == StringTable.ib()) { _instytucja3_relation = new Relation(childChildNode, ref _bledy); }
                else { _bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10027), this, StringTable.iC(), childChildNode.Name)); }
            }
            // The collected errors are copied into the caller's list and are also kept in _bledy,
            // so both the caller and Bledy see them.
            bledy.AddRange(_bledy);
        }
        #endregion

        #region Metody sprawdzające poprawność danych
        /// <summary>
        /// Sprawdza czy wszystkie właściwości spełniają ograniczenia (krotność i wartości)
        /// </summary>
        /// <param name="xml">czy ma byc sprawdzany pod katem relacji xlinka (domyslnie false, np. przy walidacji obiektu po stronie klienta wfs)</param>
        /// <returns></returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> errors = new List<Blad>();
            return errors;
        }

        #endregion

        #region Generowanie XML
        /// <summary>
        /// Creates the wrapper element using the prefix, local name and namespace overload of
        /// CreateElement. It then appends one link child per set member.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xe = xmlDocument.CreateElement(StringTable.CachedString44(), StringTable.iC(), StringTable.CachedString1());
            {
                // Normal mode writes one child for each non-null member object. Setting two
                // members therefore produces two children, even though the forwarding properties
                // expose only one.
                if (migrateMode == false)
                {
                    if (_osobaFizyczna5 != null)
                    {
                        xe.AppendXmlElement(StringTable.iA(), null, StringTable.CachedString52(), StringTable.Dx() + _osobaFizyczna5.Id);
                    }
                    if (_malzenstwo4 != null)
                    {
                        xe.AppendXmlElement(StringTable.ia(), null, StringTable.CachedString52(), StringTable.Dx() + _malzenstwo4.Id);
                    }

                    if (_podmiotGrupowy1 != null)
                    {
                        xe.AppendXmlElement(StringTable.iB(), null, StringTable.CachedString52(), StringTable.Dx() + _podmiotGrupowy1.Id);
                    }
                    if (_instytucja3 != null)
                    {
                        xe.AppendXmlElement(StringTable.ib(), null, StringTable.CachedString52(), StringTable.Dx() + _instytucja3.Id);
                    }
                }
                else
                {
                    // Migrate mode copies the stored Relation hrefs and ignores the member
                    // objects, so a wrapper parsed from XML can be written back unchanged.
                    if (_osobaFizyczna5_relation != null)
                    {
                        xe.AppendXmlElement(StringTable.iA(), null, StringTable.CachedString52(), _osobaFizyczna5_relation.Href);
                    }
                    if (_malzenstwo4_relation != null)
                    {
                        xe.AppendXmlElement(StringTable.ia(), null, StringTable.CachedString52(), _malzenstwo4_relation.Href);
                    }

                    if (_podmiotGrupowy1_relation != null)
                    {
                        xe.AppendXmlElement(StringTable.iB(), null, StringTable.CachedString52(), _podmiotGrupowy1_relation.Href);
                    }
                    if (_instytucja3_relation != null)
                    {
                        xe.AppendXmlElement(StringTable.ib(), null, StringTable.CachedString52(), _instytucja3_relation.Href);
                    }
                }
            }
            return xe;
        }
        #endregion

        /// <summary>
        /// Appends the text of one member to a starting string taken from StringTable. The order
        /// here is _instytucja3, _malzenstwo4, _osobaFizyczna5, _podmiotGrupowy1. With both
        /// _osobaFizyczna5 and _malzenstwo4 set, the text comes from _malzenstwo4 while Id comes
        /// from _osobaFizyczna5.
        /// </summary>
        public override string ToString()
        {
            string str = StringTable.CachedString50();
            if (_instytucja3 != null) { str += _instytucja3.ToString(); }
            else if (_malzenstwo4 != null) { str += _malzenstwo4.ToString(); }
            else if (_osobaFizyczna5 != null) { str += _osobaFizyczna5.ToString(); }
            else if (_podmiotGrupowy1 != null) { str += _podmiotGrupowy1.ToString(); }

            return str;
        }
    }
}
