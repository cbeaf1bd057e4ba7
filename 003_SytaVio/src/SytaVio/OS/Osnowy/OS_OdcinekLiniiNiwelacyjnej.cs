/*
 * Holds one levelling-line segment: its number, start and end point numbers, height difference,
 * length and three correction values, plus links to up to two height-control points and one
 * levelling line. There are two ways to build it. The value constructor fills the object links,
 * and the XmlElement constructor fills only the Relation fields. The XML constructor reads child
 * elements by name and records problems in bledy. CheckConstraints checks the relations, then the
 * required attributes, then that the three Distance values are in metres. ToXml writes the values
 * in a fixed order and takes the links from the objects or, in migrate mode, from the relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using Hashing;

namespace SytaVio.OS.Osnowy
{
    public sealed class OS_OdcinekLiniiNiwelacyjnej : FeatureMember, IConstrainedXmlObject    //-V3073
    {
        #region Properties

        #region Properties XML

        private string _numerOdcinka;
        /// <summary>
        /// Numer odcinka
        /// </summary>
        public string NumerOdcinka
        {
            get { return _numerOdcinka; }
            set { _numerOdcinka = value; }
        }
        private string _numPocz;
        /// <summary>
        /// Numer początku
        /// </summary>
        public string NumPocz
        {
            get { return _numPocz; }
            set { _numPocz = value; }
        }
        private string _numKoniec;
        /// <summary>
        /// Numer końca
        /// </summary>
        public string NumKoniec
        {
            get { return _numKoniec; }
            set { _numKoniec = value; }
        }
        private Distance _deltaH;
        /// <summary>
        /// Delta H
        /// </summary>
        public Distance DeltaH
        {
            get { return _deltaH; }
            set { _deltaH = value; }
        }
        private double? _diffPW;
        /// <summary>
        /// Różnica poziomów wynikowa
        /// </summary>
        public double? DiffPW
        {
            get { return _diffPW; }
            set { _diffPW = value; }
        }
        private Distance _dlugosc;
        /// <summary>
        /// Długość
        /// </summary>
        public Distance Dlugosc
        {
            get { return _dlugosc; }
            set { _dlugosc = value; }
        }
        private double? _poprNorm1;
        /// <summary>
        /// Poprawka normalna wzgl. P
        /// </summary>
        public double? PoprNorm1
        {
            get { return _poprNorm1; }
            set { _poprNorm1 = value; }
        }
        private double? _poprNorm2;
        /// <summary>
        /// Poprawka normalna wzgl. K
        /// </summary>
        public double? PoprNorm2
        {
            get { return _poprNorm2; }
            set { _poprNorm2 = value; }
        }
        private Distance _wyrPopr;
        /// <summary>
        /// Wartość poprawki
        /// </summary>
        public Distance WyrPopr
        {
            get { return _wyrPopr; }
            set { _wyrPopr = value; }
        }

        /// <summary>
        /// Href obiektu
        /// </summary>
        public override string Href { get { return DefinitionNames.XlinkPrefix + this.gmlId; } }
        /// <summary>
        /// Id obiektu
        /// </summary>
        public override string Id { get { return gmlId; } }

        #endregion

        #region Properties Association

        // <OsnowyOperat::OdcinekLiniiNiwelacyjnej.pktOsnWys1>
        // <multiplicity.begin>
        // [0..2]
        // <multiplicity.end>
        private List<OS_PunktOsnowyWysokosciowej> _pktOsnWys1;
        /// <summary>
        /// This field has no initializer, so it stays null on instances read from XML. The value
        /// constructor turns a null argument into an empty list.
        /// </summary>
        public List<OS_PunktOsnowyWysokosciowej> PktOsnWys1
        {
            get { return _pktOsnWys1; }
            set { _pktOsnWys1 = value; }
        }

        /// <summary>
        /// The list is created up front so that the XML constructor can Add one Relation for each
        /// PktOsnWys1 element without a null check.
        /// </summary>
        private List<Relation> _pktOsnWys1_relation = new List<Relation>();
        /// <summary>
        /// Odwołanie
        /// </summary>
        public List<Relation> PktOsnWys1_relation
        {
            get { return _pktOsnWys1_relation; }
            set { _pktOsnWys1_relation = value; }
        }
        //</OsnowyOperat::OdcinekLiniiNiwelacyjnej.pktOsnWys1>

        // <OsnowyOperat::OdcinekLiniiNiwelacyjnej.liniaNiw>
        // <multiplicity.begin>
        // [0..1]
        // <multiplicity.end>
        private OS_LiniaNiwelacyjna _liniaNiw;
        public OS_LiniaNiwelacyjna LiniaNiw
        {
            get { return _liniaNiw; }
            set { _liniaNiw = value; }
        }

        /// <summary>
        /// Stays null unless a LiniaNiw child element is read, or unless the setter is used. In
        /// that case migrate-mode ToXml writes an empty LiniaNiw element.
        /// </summary>
        private Relation _liniaNiw_relation;
        /// <summary>
        /// Odwołanie
        /// </summary>
        public Relation LiniaNiw_relation
        {
            get { return _liniaNiw_relation; }
            set { _liniaNiw_relation = value; }
        }
        //</OsnowyOperat::OdcinekLiniiNiwelacyjnej.liniaNiw>

        #endregion

        #endregion

        #region Constructors

        public OS_OdcinekLiniiNiwelacyjnej(
            string gmlId,
            string numerOdcinka,
            string numPocz,
            string numKoniec,
            Distance deltaH,
            double? diffPW,
            Distance dlugosc,
            double? poprNorm1,
            double? poprNorm2,
            Distance wyrPopr,
            List<OS_PunktOsnowyWysokosciowej> PktOsnWys1,
            OS_LiniaNiwelacyjna liniaNiw)
            : base(gmlId)
        {
            // The values are stored without any checks. A missing required value is reported only
            // later, by CheckConstraints.
            this._numerOdcinka = numerOdcinka;
            this._numPocz = numPocz;
            this._numKoniec = numKoniec;
            this._deltaH = deltaH;
            this._diffPW = diffPW;
            this._dlugosc = dlugosc;
            this._poprNorm1 = poprNorm1;
            this._poprNorm2 = poprNorm2;
            this._wyrPopr = wyrPopr;
            // A null argument becomes an empty list. ToXml then writes two empty PktOsnWys1
            // placeholders instead of links.
            this._pktOsnWys1 = PktOsnWys1 ?? new List<OS_PunktOsnowyWysokosciowej>();
            // The relation fields are left untouched. A migrate-mode ToXml on an object built this
            // way finds an empty PktOsnWys1_relation list and a null LiniaNiw_relation, so it
            // writes empty placeholders.
            this._liniaNiw = liniaNiw;

        }

        /// <summary>
        /// Builds the segment from an XML element. The base constructor runs first. Each element
        /// child is then matched by its qualified Name, prefix included.
        /// </summary>
        public OS_OdcinekLiniiNiwelacyjnej(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One nil-reason variable is passed by ref to every reader. Whatever one child's
            // reader leaves in it is seen by the readers of the children after it.
            Nullable<NilReason> nilReasonInContext = null;

            // OfType skips text, comment and whitespace nodes, so only element children reach the
            // switch.
            foreach (XmlElement xChild in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xChild.Name)
                {
                    // Elements with this name are skipped without setting a value or recording an
                    // error.
                    case DefinitionNames.IgnoredElementName:
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumerOdcinkaName:
                        // If a child name repeats, the later element overwrites the earlier value.
                        // This holds for every single-valued case below.
                        this.NumerOdcinka = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumPoczName:
                        this.NumPocz = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumKoniecName:
                        this.NumKoniec = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DeltaHName:
                        // Distance reads its own number and unit of measure from the child. The
                        // unit is checked later by _Uom_DeltaH_umCheck.
                        this.DeltaH = new Distance(xChild, ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DiffPWName:
                        this.DiffPW = xChild.GetDoubleFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DlugoscName:
                        this.Dlugosc = new Distance(xChild, ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm1Name:
                        this.PoprNorm1 = xChild.GetDoubleFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm2Name:
                        this.PoprNorm2 = xChild.GetDoubleFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.WyrPoprName:
                        this.WyrPopr = new Distance(xChild, ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name:
                        // Every occurrence adds a Relation. The [0..2] multiplicity is not
                        // enforced here, so three elements give three relations.
                        this._pktOsnWys1_relation.Add(new Relation(xChild, ref bledy));
                        break;
                    case OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.LiniaNiwName:
                        // Only the last LiniaNiw element is kept. An earlier one is replaced.
                        this._liniaNiw_relation = new Relation(xChild, ref bledy);
                        break;
                    // An unknown child does not stop parsing. The AttributesPrefix element is
                    // skipped. Any other name is recorded as catalog error 502000 together with
                    // the element name, and the loop goes on to the next child.
                    default:
                        if (xChild.Name == DefinitionNames.AttributesPrefix) //możliwe sparsowanie obiektu z archiwum
                            break;
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(502000), this, DefinitionNames.StopBlStrIliG, xChild.Name));
                            break;
                }
            }
        }

        #endregion

        #region public methods

        #region CheckConstraints
        /// <summary>
        /// Collects every violation into one new list. Base errors come first, then relation
        /// errors, then the nine required-attribute checks, then the three unit checks. The
        /// helpers' return values are ignored here because each helper appends to errors itself.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var errors = new List<Blad>();
            // The xml flag goes unchanged to the base check and to each Relation check.
            errors.AddRange(base.CheckConstraints(xml));
            //1<<metoda>>
            this._OdcinekLiniiNiwelacyjnej_relationCheck(errors, xml);
            //2<<atrybut obowiązkowy>>
            this._NumerOdcinka_attrCheck(errors);
            //3<<atrybut obowiązkowy>>
            this._NumPocz_attrCheck(errors);
            //4<<atrybut obowiązkowy>>
            this._NumKoniec_attrCheck(errors);
            //5<<atrybut obowiązkowy>>
            this._DeltaH_attrCheck(errors);
            //6<<atrybut obowiązkowy>>
            this._DiffPW_attrCheck(errors);
            //7<<atrybut obowiązkowy>>
            this._Dlugosc_attrCheck(errors);
            //8<<atrybut obowiązkowy>>
            this._PoprNorm1_attrCheck(errors);
            //9<<atrybut obowiązkowy>>
            this._PoprNorm2_attrCheck(errors);
            //10<<atrybut obowiązkowy>>
            this._WyrPopr_attrCheck(errors);
            //11<<metoda>>
            this._Uom_DeltaH_umCheck(errors);
            //12<<metoda>>
            this._Uom_Dlugosc_umCheck(errors);
            //13<<metoda>>
            this._Uom_WyrPopr_umCheck(errors);

            // An empty list means no check found a problem.
            return errors;
        }

        #region CheckConstraints helper methods
        /// <summary>
        /// <<metoda>>
        /// Sprawdza ograniczenia protypu OS_OdcinekLiniiNiwelacyjnej.
        /// </summary>
        private List<Blad> _OdcinekLiniiNiwelacyjnej_relationCheck(List<Blad> errors = null, bool xml = false)
        {
            // Errors first go into a local list. The method can then both return them and, when
            // errors is not null, append them to the caller's list.
            List<Blad> listBlad = new List<Blad>();
            // Both the null case and the empty case skip the loop.
            if (this._pktOsnWys1_relation != null && this._pktOsnWys1_relation.Count() != 0)
            {
                foreach (Relation relacja in this._pktOsnWys1_relation)
                    listBlad.AddRange(relacja.CheckConstraints(xml));
            }
            // A null LiniaNiw_relation adds no error here. Its absence is allowed by the [0..1]
            // multiplicity.
            if (this._liniaNiw_relation != null)
                listBlad.AddRange(this._liniaNiw_relation.CheckConstraints(xml));
            // The null-conditional lets a caller pass no list and use only the returned errors.
            errors?.AddRange(listBlad);
            return listBlad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu NumerOdcinka. 
        /// </summary> 
        private Blad _NumerOdcinka_attrCheck(List<Blad> errors)
        {
            // Each required-attribute check follows the same pattern. It returns null when the
            // value is present. Otherwise it creates one Blad with its own catalog code, the
            // element name and DefinitionNames.StopBlS, and appends it when errors is given. An
            // empty string counts as present, because only null is tested.
            Blad blad = null;
            if (this._numerOdcinka == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502001), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumerOdcinkaName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu NumPocz. 
        /// </summary> 
        private Blad _NumPocz_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._numPocz == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502002), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumPoczName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu NumKoniec. 
        /// </summary> 
        private Blad _NumKoniec_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._numKoniec == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502003), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumKoniecName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu DeltaH. 
        /// </summary> 
        private Blad _DeltaH_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            // For a Distance, only a missing object is tested here. Its unit is tested separately.
            if (this._deltaH == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502004), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DeltaHName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu DiffPW. 
        /// </summary> 
        private Blad _DiffPW_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            // DiffPW is a double?, so this fires only when no value was stored. A value of 0
            // passes.
            if (this._diffPW == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502005), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DiffPWName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu Dlugosc. 
        /// </summary> 
        private Blad _Dlugosc_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._dlugosc == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502006), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DlugoscName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu PoprNorm1. 
        /// </summary> 
        private Blad _PoprNorm1_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._poprNorm1 == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502007), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm1Name, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu PoprNorm2. 
        /// </summary> 
        private Blad _PoprNorm2_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._poprNorm2 == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502008), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm2Name, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary> 
        /// Sprawdza obowiązkowość atrybutu WyrPopr. 
        /// </summary> 
        private Blad _WyrPopr_attrCheck(List<Blad> errors)
        {
            Blad blad = null;
            if (this._wyrPopr == null)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502009), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.WyrPoprName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary>
        /// <<metoda>>
        /// Sprawdza ograniczenia protypu Distance.
        /// </summary>
        private Blad _Uom_DeltaH_umCheck(List<Blad> errors)
        {
            Blad blad = null;
            // The null guard keeps a missing DeltaH from being reported twice. A null DeltaH gives
            // only 502004. A DeltaH whose Uom is anything other than UOM.m gives only 502010.
            if (this._deltaH != null && this._deltaH.Uom != UOM.m)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502010), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DeltaHName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary>
        /// <<metoda>>
        /// Sprawdza ograniczenia protypu Distance.
        /// </summary>
        private Blad _Uom_Dlugosc_umCheck(List<Blad> errors)
        {
            Blad blad = null;
            // The check for Dlugosc works the same way. Null gives 502006 only, and a unit that is
            // not metres gives 502011.
            if (this._dlugosc != null && this._dlugosc.Uom != UOM.m)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502011), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DlugoscName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        /// <summary>
        /// <<metoda>>
        /// Sprawdza ograniczenia protypu Distance.
        /// </summary>
        private Blad _Uom_WyrPopr_umCheck(List<Blad> errors)
        {
            Blad blad = null;
            // The check for WyrPopr works the same way. Null gives 502009 only, and a unit that is
            // not metres gives 502012.
            if (this._wyrPopr != null && this._wyrPopr.Uom != UOM.m)
            { blad = new Blad(KatalogBledow.BladKatalogowy(502012), this, OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.WyrPoprName, DefinitionNames.StopBlS); errors?.Add(blad); }
            return blad;
        }

        #endregion
        #endregion

        #region ToXml
        /// <summary>
        /// Serializes the segment into the feature-member element built by the base class. The
        /// child elements appear in the order of the Append calls below.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xFeatureMember = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with the tag DefinitionNames.ODcinekNazwaKlasy inside the
            // base output. The [0] index assumes the base wrote one.
            XmlElement xOdcinekLiniiNiwelacyjnej = (XmlElement)xFeatureMember.GetElementsByTagName(DefinitionNames.ODcinekNazwaKlasy)[0];
            // The result of RenameNode is reassigned, so all later appends go to the element it
            // returns.
            xOdcinekLiniiNiwelacyjnej = xOdcinekLiniiNiwelacyjnej.RenameNode(DefinitionNames.PrefixOperatNames + OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.ClassName, DefinitionNames.PrefixOperatNames + DefinitionNames.OperatNsName);
            // A null value is still passed to AppendXmlElement. How nulls are written depends on
            // that helper.
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumerOdcinkaName, this.NumerOdcinka);
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumPoczName, this.NumPocz);
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.NumKoniecName, this.NumKoniec);
            // The unit is written as an attribute. When DeltaH is null, the null-conditional
            // yields a null UOM?, and its ToString() returns an empty string instead of throwing.
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DeltaHName, this.DeltaH, OperatNames.UomName, (this.DeltaH?.Uom).ToString());
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DiffPWName, this.DiffPW);
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.DlugoscName, this.Dlugosc, OperatNames.UomName, (this.Dlugosc?.Uom).ToString());
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm1Name, this.PoprNorm1);
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PoprNorm2Name, this.PoprNorm2);
            xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.WyrPoprName, this.WyrPopr, OperatNames.UomName, (this.WyrPopr?.Uom).ToString());
            // Normal mode takes links from the loaded objects. Migrate mode takes them from the
            // Relation objects read from XML.
            if (!migrateMode)
            {
                // Writes one PktOsnWys1 element for each point, with the point's own Href as the
                // link.
                if (this._pktOsnWys1 != null && this._pktOsnWys1.Count > 0)
                {
                    foreach (OS_PunktOsnowyWysokosciowej obiekt in this._pktOsnWys1)
                    {
                        xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null, DefinitionNames.HrefName, obiekt.Href);
                    }
                }
                else
                {
                    // With no points, exactly two empty PktOsnWys1 elements are written. An
                    // instance read from XML lands here unless PktOsnWys1 was assigned afterwards.
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null);
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null);
                }
                if (this._liniaNiw != null)
                {
                    // Here the href is built from XlinkPrefix plus the line's Id, not from its
                    // Href property.
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.LiniaNiwName, null, DefinitionNames.HrefName, DefinitionNames.XlinkPrefix + this._liniaNiw.Id);
                }
                else
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.LiniaNiwName, null);
            }
            else
            {
                // Relations are written in the order they were read, one element per Relation.
                if (this._pktOsnWys1_relation != null && this._pktOsnWys1_relation.Count > 0)
                {
                    foreach (Relation obiekt in this._pktOsnWys1_relation)
                    {
                        xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null, DefinitionNames.HrefName, obiekt.Href);
                    }
                }
                else
                {
                    // An empty relation list gives the same two empty placeholders as normal mode.
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null);
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.PktOsnWys1Name, null);
                }
                if (this._liniaNiw_relation != null)
                {
                    // The relation's Href is written as read, with no prefix added.
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.LiniaNiwName, null, DefinitionNames.HrefName, this._liniaNiw_relation.Href);
                }
                else
                    xOdcinekLiniiNiwelacyjnej.AppendXmlElement(OsnowyOperatNames.OdcinekLiniiNiwelacyjnejNames.LiniaNiwName, null);
            }

            // The feature-member wrapper is returned, not the renamed inner element.
            return xFeatureMember;
        }
        #endregion
        #endregion
    }
}
