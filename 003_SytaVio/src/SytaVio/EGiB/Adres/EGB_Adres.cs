/*
 * Holds one address: an optional point geometry and a set of string attributes, several of which
 * can carry a NilReason in place of a value. An object is built either from constructor arguments
 * or from the element children of an XmlElement, and problems found while reading are added to
 * bledy. ToXml writes the object back by extending the element produced by base.ToXml.
 * CheckConstraints collects errors from the base class, from the point, and from the checks in
 * this file: required values, non-empty values, the rule that ulica and terytUlicy appear
 * together, and rules imposed by the objects in incomingRelations. Geom exposes the point as a
 * geometry collection for IGeom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;


namespace SytaVio.EGiB.Adres
{
    /// <summary>
    /// Class to represent the object EGB_Adres
    /// </summary>

    public class EGB_Adres : EGB_OgolnyObiekt, IGeom
    {
        #region Fields

        /// <summary>
        /// Optional point location. When it is null, Geom returns an empty collection and ToXml
        /// writes no geometria element.
        /// </summary>
        private Point _geometria;
        private String _gmina;
        private String _kodPocztowy;
        /// <summary>
        /// Each *_nilReason field pairs with the string field above it. ToXml writes that element
        /// when either the value or the nil reason is set. Strings without such a partner (gmina,
        /// kraj, nazwaWlasna, powiat, wojewodztwo) are written only when they are not null.
        /// </summary>
        private NilReason? _kodPocztowy_nilReason;
        private String _kraj;
        private String _miejscowosc;
        private NilReason? _miejscowosc_nilReason;
        private String _nazwaWlasna;
        private String _nrLokalu;
        private NilReason? _nrLokalu_nilReason;
        private String _numerPorzadkowy;
        private NilReason? _numerPorzadkowy_nilReason;
        private String _powiat;
        private String _terytMiejscowosci;
        private NilReason? _terytMiejscowosci_nilReason;
        private String _terytUlicy;
        private NilReason? _terytUlicy_nilReason;
        private String _ulica;
        private NilReason? _ulica_nilReason;
        private String _wojewodztwo;

        #endregion

        #region Properties

        /// <summary>
        /// Geometry collection of the object
        /// </summary>

        public GeometryCollection Geom
        {
            // A new collection is built on every read, so adding to the result never changes
            // _geometria. The collection holds zero items when no point is set and exactly one
            // item otherwise.
            get
            {
                if (_geometria == null)
                {
                    return new GeometryCollection();
                }
                else
                {
                    return new GeometryCollection() { _geometria };
                }
            }
        }

        /// <summary>
        /// Geometry property of value type GM_Point
        /// </summary>
        public Point Geometria
        {
            get
            {
                return _geometria;
            }
            set
            {
                _geometria = value;
            }
        }

        /// <summary>
        /// Returns _numerPorzadkowy as the label, so the label is null when that value is absent,
        /// even if ulica or miejscowosc is known.
        /// </summary>
        public String Label
        {
            get { return _numerPorzadkowy; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Gmina
        {
            get { return _gmina; }
            set { _gmina = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String KodPocztowy
        {
            get { return _kodPocztowy; }
            set { _kodPocztowy = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? KodPocztowy_nilReason
        {
            get { return _kodPocztowy_nilReason; }
            set { _kodPocztowy_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Kraj
        {
            get { return _kraj; }
            set { _kraj = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Miejscowosc
        {
            get { return _miejscowosc; }
            set { _miejscowosc = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? Miejscowosc_nilReason
        {
            get { return _miejscowosc_nilReason; }
            set { _miejscowosc_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String NazwaWlasna
        {
            get { return _nazwaWlasna; }
            set { _nazwaWlasna = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String NrLokalu
        {
            get { return _nrLokalu; }
            set { _nrLokalu = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? NrLokalu_nilReason
        {
            get { return _nrLokalu_nilReason; }
            set { _nrLokalu_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String NumerPorzadkowy
        {
            get { return _numerPorzadkowy; }
            set { _numerPorzadkowy = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? NumerPorzadkowy_nilReason
        {
            get { return _numerPorzadkowy_nilReason; }
            set { _numerPorzadkowy_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Powiat
        {
            get { return _powiat; }
            set { _powiat = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String TerytMiejscowosci
        {
            get { return _terytMiejscowosci; }
            set { _terytMiejscowosci = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? TerytMiejscowosci_nilReason
        {
            get { return _terytMiejscowosci_nilReason; }
            set { _terytMiejscowosci_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String TerytUlicy
        {
            get { return _terytUlicy; }
            set { _terytUlicy = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? TerytUlicy_nilReason
        {
            get { return _terytUlicy_nilReason; }
            set { _terytUlicy_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Ulica
        {
            get { return _ulica; }
            set { _ulica = value; }
        }

        /// <summary>
        /// Optinal feature of NilReasons allowed
        /// </summary>
        public NilReason? Ulica_nilReason
        {
            get { return _ulica_nilReason; }
            set { _ulica_nilReason = value; }
        }

        /// <summary>
        /// Property of data type String
        /// </summary>
        public String Wojewodztwo
        {
            get { return _wojewodztwo; }
            set { _wojewodztwo = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for new object
        /// </summary>
        public EGB_Adres(String gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, String miejscowosc, NilReason? miejscowosc_nilReason, String terytMiejscowosci, NilReason? terytMiejscowosci_nilReason, Point geometria = null, String gmina = null, String kodPocztowy = null, NilReason? kodPocztowy_nilReason = null, String kraj = null, String nazwaWlasna = null, String nrLokalu = null, NilReason? nrLokalu_nilReason = null, String numerPorzadkowy = null, NilReason? numerPorzadkowy_nilReason = null, String powiat = null, String terytUlicy = null, NilReason? terytUlicy_nilReason = null, String ulica = null, NilReason? ulica_nilReason = null, String wojewodztwo = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Every argument is stored as given, with no checks. miejscowosc and terytMiejscowosci
            // are positional because CheckConstraint_16 and _17 require each of them or its nil
            // reason. Empty strings and the other rules are reported only later, by
            // CheckConstraints.
            _geometria = geometria;
            _gmina = gmina;
            _kodPocztowy = kodPocztowy;
            _kodPocztowy_nilReason = kodPocztowy_nilReason;
            _kraj = kraj;
            _miejscowosc = miejscowosc;
            _miejscowosc_nilReason = miejscowosc_nilReason;
            _nazwaWlasna = nazwaWlasna;
            _nrLokalu = nrLokalu;
            _nrLokalu_nilReason = nrLokalu_nilReason;
            _numerPorzadkowy = numerPorzadkowy;
            _numerPorzadkowy_nilReason = numerPorzadkowy_nilReason;
            _powiat = powiat;
            _terytMiejscowosci = terytMiejscowosci;
            _terytMiejscowosci_nilReason = terytMiejscowosci_nilReason;
            _terytUlicy = terytUlicy;
            _terytUlicy_nilReason = terytUlicy_nilReason;
            _ulica = ulica;
            _ulica_nilReason = ulica_nilReason;
            _wojewodztwo = wojewodztwo;
        }

        /// <summary>
        /// Constructor for a new object build upon XmlElement
        /// </summary>
        public EGB_Adres(XmlElement xmlElement) : base(xmlElement)
        {
            // Collects nil reasons for geometria and for the attributes that have no *_nilReason
            // field of their own. These reads all share this local, and it is never read
            // afterwards, so those nil reasons are not kept on the object.
            NilReason? nilReason = null;

            // OfType skips text, comment and whitespace nodes, so only element children reach the
            // switch. The base constructor has already been given the same element.
            IEnumerable<XmlElement> childNodes = xmlElement.ChildNodes.OfType<XmlElement>();

            foreach (XmlElement childNode in childNodes)
            {
                // Matching uses the qualified Name including its prefix, so a child written with a
                // different prefix falls to the default branch. Children may come in any order,
                // and a repeated child overwrites the earlier value.
                switch (childNode.Name)
                {
                    case "ona.:EGB_Adres.ona.:geometria":
                        // Every element child of geometria is examined. Each gml:Point replaces
                        // _geometria, so when there are two points the last one wins. Any other
                        // child is reported as error 21000 with its name.
                        foreach (XmlElement geometriaChild in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            if (geometriaChild.Name == "gml:Point")
                            {
                                _geometria = new Point(geometriaChild, ref nilReason, ref bledy, true, true, true);
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21000), this, "EGB_Adres.ona.:geometria", geometriaChild.Name));
                            }
                        }
                        break;
                    case "ona.:EGB_Adres.ona.:gmina":
                        _gmina = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:kodPocztowy":
                        // Attributes that have their own nil-reason field pass that field by ref,
                        // so whatever nil reason the reader reports is stored on the object.
                        _kodPocztowy = childNode.GetStringFromXml(ref _kodPocztowy_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:kraj":
                        _kraj = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:miejscowosc":
                        _miejscowosc = childNode.GetStringFromXml(ref _miejscowosc_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:terytMiejscowosci":
                        _terytMiejscowosci = childNode.GetStringFromXml(ref _terytMiejscowosci_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:nazwaWlasna":
                        _nazwaWlasna = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:nrLokalu":
                        _nrLokalu = childNode.GetStringFromXml(ref _nrLokalu_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:numerPorzadkowy":
                        _numerPorzadkowy = childNode.GetStringFromXml(ref _numerPorzadkowy_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:powiat":
                        _powiat = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:terytUlicy":
                        _terytUlicy = childNode.GetStringFromXml(ref _terytUlicy_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:ulica":
                        _ulica = childNode.GetStringFromXml(ref _ulica_nilReason, ref bledy);
                        break;
                    case "ona.:EGB_Adres.ona.:wojewodztwo":
                        _wojewodztwo = childNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    default:
                        // An unknown child is logged as error 21020 unless its name is in the
                        // IsSkippedElement list. Reading continues either way, so one bad child
                        // does not stop the remaining children from loading.
                        if (!IsSkippedElement(childNode.Name))
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21020), this, "EGB_Adres.ona.:*", childNode.Name));
                        }
                        break;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Elementy pomijane przy wczytywaniu adresu
        /// </summary>
        private static bool IsSkippedElement(string name)
        {
            // Compares the name exactly and case-sensitively against nine names from StringTable.
            // A true result only suppresses error 21020 in the XML constructor, and the skipped
            // element's content is not read.
            return name == StringTable.Hj()
                || name == StringTable.iT()
                || name == StringTable.JY()
                || name == StringTable.Jy()
                || name == StringTable.JZ()
                || name == StringTable.Jz()
                || name == StringTable.KR()
                || name == StringTable.Kr()
                || name == StringTable.KS();
        }

        /// <summary>
        /// Sprawdza ograniczenia dla obiektu z uwzględnieniem obiektów które wskazują na dany obiekt
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Base-class errors come first, followed by the point's own checks when a point is
            // set. The xml flag reaches only these two calls, not the checks below.
            bledy.AddRange(base.CheckConstraints(xml));

            if (_geometria != null)
            {
                bledy.AddRange(_geometria.CheckConstraints(xml));
            }

            // This order sets the order of errors in the result: the required-value checks 16 and
            // 17 first, then the empty-string checks 1 to 11 and 13, then the street pair 14 and
            // 15, and last the incomingRelations rules in 12. The return values are ignored
            // because each check adds its own error to bledy.
            CheckConstraint_16(bledy);
            CheckConstraint_17(bledy);
            CheckConstraint_1(bledy);
            CheckConstraint_2(bledy);
            CheckConstraint_3(bledy);
            CheckConstraint_4(bledy);
            CheckConstraint_5(bledy);
            CheckConstraint_6(bledy);
            CheckConstraint_7(bledy);
            CheckConstraint_8(bledy);
            CheckConstraint_9(bledy);
            CheckConstraint_10(bledy);
            CheckConstraint_11(bledy);
            CheckConstraint_13(bledy);
            CheckConstraint_14(bledy);
            CheckConstraint_15(bledy);
            CheckConstraint_12(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - jeżeli atrybut 'ulica' nie występuje, atrybut 'terytUlicy' również nie może wystąpić.
        /// </summary>
        private Blad CheckConstraint_15(List<Blad> bledy)
        {
            // Both null and "" count as missing here, unlike checks 1 to 11, which flag only "".
            // Example: ulica "" with terytUlicy "1234" raises 21016 here and 21013 in
            // CheckConstraint_11, while CheckConstraint_14 stays silent.
            Blad blad = null;

            if (_ulica == null || _ulica == string.Empty)
            {
                if (_terytUlicy != null && _terytUlicy != string.Empty)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(21016), this, "ona.:EGB_Adres.ona.:dodatkowyOpisMiejsca", StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - jeżeli występuje atrybut 'ulica', musi wystąpić atrybut 'terytUlicy'.
        /// </summary>
        private Blad CheckConstraint_14(List<Blad> bledy)
        {
            // Mirrors CheckConstraint_15. A non-empty ulica without a non-empty terytUlicy raises
            // 21015. Together the two checks require both values or neither, and at most one of
            // them fires for a given object.
            Blad blad = null;

            if (_ulica != null && _ulica != string.Empty)
            {
                if (_terytUlicy == null || _terytUlicy == string.Empty)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(21015), this, "ona.:EGB_Adres.ona.:dodatkowyOpisMiejsca", StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczeń wynikających z obiektów wskazujących na adres - kraj, numer lokalu, kod pocztowy i numer porządkowy.
        /// </summary>
        private List<Blad> CheckConstraint_12(List<Blad> bledy = null)
        {
            // Errors are gathered in a fresh list and then appended to bledy, so the caller sees
            // them both in bledy and in the return value.
            List<Blad> bladOut = new List<Blad>();

            // Each pointing object is checked separately, so every rule can fire once per object.
            // For example, an address referenced by two EGB_OsobaFizyczna objects with no
            // kodPocztowy gets two 21019 errors, each ending with that object's GmlId.
            foreach (FeatureMember relation in incomingRelations)
            {
                // Kraj is required when the pointing object is an EGB_OsobaFizyczna,
                // EGB_Instytucja or EGB_Malzenstwo whose Status is one of the four listed values.
                // The type test before each cast means the cast is only reached for a matching
                // type. An empty kraj here counts as missing, just as null does.
                if ((relation is EGB_OsobaFizyczna && (((EGB_OsobaFizyczna)relation).Status == EGB_StatusPodmiotuEwid.osobaFizycznaBezObywatelstwaPolskiego) || (relation is EGB_Instytucja && ((EGB_Instytucja)relation).Status == EGB_StatusPodmiotuEwid.spolkaHandlowaBedacaCudzoziemcem) || (relation is EGB_Instytucja && ((EGB_Instytucja)relation).Status == EGB_StatusPodmiotuEwid.osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem) || (relation is EGB_Malzenstwo && ((EGB_Malzenstwo)relation).Status == EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec)) && (_kraj == null || _kraj == string.Empty))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(21017), this, "reg.:adres", StringTable.CachedString50());

                    // The GmlId of the pointing object is appended so the error can be traced to
                    // the object that demands the attribute.
                    blad.SzczegolyBledu += ", identyfikator obiektu wskazuj≥cego na EGB_Adres: " + relation.GmlId;

                    bladOut.Add(blad);
                }
                // Any EGB_LokalSamodzielny pointing at this address requires nrLokalu, regardless
                // of other values.
                if (relation is EGB_LokalSamodzielny && (_nrLokalu == null || _nrLokalu == string.Empty))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(21018), this, "reg.:adres", StringTable.CachedString50());

                    blad.SzczegolyBledu += ", identyfikator obiektu wskazuj≥cego na EGB_Adres: " + relation.GmlId;

                    bladOut.Add(blad);
                }

                // EGB_OsobaFizyczna and EGB_Instytucja objects require kodPocztowy whatever their
                // Status, so the same object may also raise 21017 above.
                if ((relation is EGB_OsobaFizyczna || relation is EGB_Instytucja) && (_kodPocztowy == null || _kodPocztowy == string.Empty))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(21019), this, "reg.:adres", StringTable.CachedString50());

                    blad.SzczegolyBledu += ", identyfikator obiektu wskazuj≥cego na EGB_Adres: " + relation.GmlId;

                    bladOut.Add(blad);
                }

                // numerPorzadkowy is required by all three pointing types. A single object can
                // therefore raise this error alongside 21018 or 21019.
                if ((relation is EGB_OsobaFizyczna || relation is EGB_Instytucja || relation is EGB_LokalSamodzielny) && (_numerPorzadkowy == null || _numerPorzadkowy == string.Empty))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(21021), this, "reg.:adres", StringTable.CachedString50());

                    blad.SzczegolyBledu += ", identyfikator obiektu wskazuj≥cego na EGB_Adres: " + relation.GmlId;

                    bladOut.Add(blad);
                }
            }

            bledy.AddRange(bladOut);

            return bladOut;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'ulica', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_11(List<Blad> bledy)
        {
            Blad blad = null;

            // Only the empty string fails. Null means the attribute is absent and passes, and
            // whitespace such as " " also passes. Checks 1 to 10 and 13 follow the same pattern.
            if (_ulica != null && _ulica == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21013), this, "ona.:EGB_Adres.ona.:dodatkowyOpisMiejsca", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'terytUlicy', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_10(List<Blad> bledy)
        {
            Blad blad = null;

            // Reported under the dodatkowyOpisMiejsca path, the same path the street checks 11, 14
            // and 15 use.
            if (_terytUlicy != null && _terytUlicy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21012), this, "ona.:EGB_Adres.ona.:dodatkowyOpisMiejsca", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'terytMiejscowosci', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_9(List<Blad> bledy)
        {
            Blad blad = null;

            // An empty terytMiejscowosci passes CheckConstraint_17, which tests only for null, so
            // it is caught here as 21011 instead.
            if (_terytMiejscowosci != null && _terytMiejscowosci == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21011), this, "ona.:EGB_Adres.ona.:terytMiejscowosci", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'powiat', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_8(List<Blad> bledy)
        {
            Blad blad = null;

            // Each single-attribute check both adds its Blad to bledy and returns it. A caller
            // that passes null therefore still gets the result.
            if (_powiat != null && _powiat == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21010), this, "ona.:EGB_Adres.ona.:powiat", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'numerPorzadkowy', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_7(List<Blad> bledy)
        {
            Blad blad = null;

            // Reported under reg.:adres, the path used by the incomingRelations rules, rather than
            // under the attribute's own element name.
            if (_numerPorzadkowy != null && _numerPorzadkowy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21009), this, "reg.:adres", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'nrLokalu', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_6(List<Blad> bledy)
        {
            Blad blad = null;

            // Reported under the numerPorzadkowyLokalu path, not under nrLokalu.
            if (_nrLokalu != null && _nrLokalu == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21008), this, "ona.:EGB_Adres.ona.:numerPorzadkowyLokalu", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'nazwaWlasna', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_5(List<Blad> bledy)
        {
            Blad blad = null;

            if (_nazwaWlasna != null && _nazwaWlasna == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21007), this, "ona.:EGB_Adres.ona.:nazwaWlasna", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'miejscowosc', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_4(List<Blad> bledy)
        {
            Blad blad = null;

            // An empty miejscowosc passes CheckConstraint_16, which tests only for null, so it is
            // reported here as 21006.
            if (_miejscowosc != null && _miejscowosc == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21006), this, "ona.:EGB_Adres.ona.:miejscowosc", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'kraj', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_3(List<Blad> bledy)
        {
            Blad blad = null;

            // An empty kraj fails here as 21005. If a pointing object needs a country, it also
            // fails in CheckConstraint_12 as 21017.
            if (_kraj != null && _kraj == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21005), this, "ona.:EGB_Adres.ona.:kraj", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'kodPocztowy', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_2(List<Blad> bledy)
        {
            Blad blad = null;

            // An empty kodPocztowy fails here as 21004. If an EGB_OsobaFizyczna or EGB_Instytucja
            // points here, it also fails as 21019.
            if (_kodPocztowy != null && _kodPocztowy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21004), this, "ona.:EGB_Adres.ona.:kodPocztowy", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'gmina', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_1(List<Blad> bledy)
        {
            Blad blad = null;

            if (_gmina != null && _gmina == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21003), this, "ona.:EGB_Adres.ona.:gmina", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia - atrybut 'wojewodztwo', jeżeli występuje, nie może być pusty.
        /// </summary>
        private Blad CheckConstraint_13(List<Blad> bledy = null)
        {
            Blad blad = null;

            // Unlike checks 1 to 11, bledy defaults to null here, so this method can be called on
            // its own just for its return value.
            if (_wojewodztwo != null && _wojewodztwo == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21014), this, "ona.:EGB_Adres.ona.:wojewodztwo", StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia krotności - musi wystąpić 'miejscowosc' lub 'miejscowosc_nilReason'
        /// </summary>
        private Blad CheckConstraint_16(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Either a value or a nil reason satisfies this check. A null value with a nil reason
            // set passes, and so does an empty string, which CheckConstraint_4 reports instead.
            // The message comes from CachedString51, not the CachedString50 used by the
            // empty-value checks.
            if (_miejscowosc == null && !_miejscowosc_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21001), this, "ona.:EGB_Adres.ona.:miejscowosc", StringTable.CachedString51());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Sprawdzanie ograniczenia krotności - musi wystąpić 'terytMiejscowosci' lub 'terytMiejscowosci_nilReason'
        /// </summary>
        private Blad CheckConstraint_17(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Applies the same rule to terytMiejscowosci. Because 16 and 17 run first in
            // CheckConstraints, missing required values lead the error list.
            if (_terytMiejscowosci == null && !_terytMiejscowosci_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21002), this, "ona.:EGB_Adres.ona.:terytMiejscowosci", StringTable.CachedString51());
                bledy?.Add(blad);
            }
            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base class builds the outer element. The first descendant named ona.:EGB_Adres
            // is then looked up, so base.ToXml must already have created that element.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            XmlElement root = (XmlElement)xmlElement.GetElementsByTagName("ona.:EGB_Adres")[0];

            // The node is renamed into the ada namespace. All later children are appended to the
            // node returned by RenameNode.
            root = root.RenameNode("ada:EGB_Adres", "http://www.isok.gov.pl/ada");

            // Children are written in this fixed sequence. The XML constructor accepts them in any
            // order, so this order shapes only the written document.
            if (_geometria != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:geometria", _geometria);
            }

            if (_kraj != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:kraj", _kraj);
            }

            if (_wojewodztwo != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:wojewodztwo", _wojewodztwo);
            }

            if (_powiat != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:powiat", _powiat);
            }

            if (_gmina != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:gmina", _gmina);
            }

            if (_nazwaWlasna != null)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:nazwaWlasna", _nazwaWlasna);
            }

            // The element is written when either the value or the nil reason is set. When both are
            // null, the element is left out entirely.
            if (_kodPocztowy != null || _kodPocztowy_nilReason.HasValue)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:kodPocztowy", _kodPocztowy, null, null, null, null, _kodPocztowy_nilReason);
            }

            // miejscowosc and terytMiejscowosci are written unconditionally, because
            // CheckConstraint_16 and _17 require a value or a nil reason for each.
            root.AppendXmlElement("ona.:EGB_Adres.ona.:miejscowosc", _miejscowosc, null, null, null, null, _miejscowosc_nilReason);

            if (_nrLokalu != null || _nrLokalu_nilReason.HasValue)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:nrLokalu", _nrLokalu, null, null, null, null, _nrLokalu_nilReason);
            }

            if (_numerPorzadkowy != null || _numerPorzadkowy_nilReason.HasValue)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:numerPorzadkowy", _numerPorzadkowy, null, null, null, null, _numerPorzadkowy_nilReason);
            }

            root.AppendXmlElement("ona.:EGB_Adres.ona.:terytMiejscowosci", _terytMiejscowosci, null, null, null, null, _terytMiejscowosci_nilReason);

            if (_terytUlicy != null || _terytUlicy_nilReason.HasValue)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:terytUlicy", _terytUlicy, null, null, null, null, _terytUlicy_nilReason);
            }

            if (_ulica != null || _ulica_nilReason.HasValue)
            {
                root.AppendXmlElement("ona.:EGB_Adres.ona.:ulica", _ulica, null, null, null, null, _ulica_nilReason);
            }

            // Returns the element from base.ToXml, not the renamed root.
            return xmlElement;
        }

        /// <summary>
        /// Metoda ToString
        /// </summary>
        public override string ToString()
        {
            // Joins the parts that are neither null nor empty. For Ulica "Lipowa", NumerPorzadkowy
            // "5", NrLokalu "3", KodPocztowy "00-001" and Miejscowosc "Miasto", the result is
            // "Lipowa 5/3 00-001 Miasto". Without Ulica the result starts with a space, " 5/3 …".
            // Without NumerPorzadkowy the result reads "Lipowa/3 …". With every part missing the
            // result is "".
            string st = string.Empty;

            if (!string.IsNullOrEmpty(Ulica))
            {
                st = Ulica;
            }

            if (!string.IsNullOrEmpty(NumerPorzadkowy))
            {
                st += " " + NumerPorzadkowy;
            }

            if (!string.IsNullOrEmpty(NrLokalu))
            {
                st += "/" + NrLokalu;
            }

            if (!string.IsNullOrEmpty(KodPocztowy))
            {
                st += " " + KodPocztowy;
            }

            if (!string.IsNullOrEmpty(Miejscowosc))
            {
                st += " " + Miejscowosc;
            }

            return st;
        }

        #endregion
    }
}
