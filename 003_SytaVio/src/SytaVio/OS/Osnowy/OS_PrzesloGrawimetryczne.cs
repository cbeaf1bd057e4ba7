/*
 * Holds one gravimetric span: its identifier, start and end point numbers, the gravity difference
 * and its mean error, plus links to its gravimetric control points. The value constructor fills
 * the point objects, and the XmlElement constructor fills only the point Relation list. ToXml
 * writes the values and then the links. In normal mode the links come from the objects, and in
 * migrate mode from the relations. CheckConstraints adds no checks of its own beyond the base
 * class, so missing values and the link count are not reported here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using Hashing;

namespace SytaVio.OS.Osnowy
{
    public sealed class OS_PrzesloGrawimetryczne : FeatureMember, IConstrainedXmlObject   //-V3073
    {
        #region Properties

        #region Properties XML
        private string _idPrzesla;
        /// <summary>
        /// Identyfikator przęsła
        /// </summary>
        public string IdPrzesla
        {
            get { return _idPrzesla; }
            set { _idPrzesla = value; }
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
        private double? _deltaG;
        /// <summary>
        /// Różnica wartości siły ciężkości
        /// </summary>
        public double? DeltaG
        {
            get { return _deltaG; }
            set { _deltaG = value; }
        }
        private double? _mDeltaG;
        /// <summary>
        /// Błąd średni różnicy DeltaG
        /// </summary>
        public double? MDeltaG
        {
            get { return _mDeltaG; }
            set { _mDeltaG = value; }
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

        // <OsnowyOperat::PrzesloGrawimetryczne.pktOsnowyGraw>
        // <multiplicity.begin>
        // [2..*]
        // <multiplicity.end>
        private List<OS_PunktOsnowyGrawimetrycznej> _pktOsnowyGraw = new List<OS_PunktOsnowyGrawimetrycznej>();
        /// <summary>
        /// The list starts empty, so normal-mode ToXml works even on an instance read from XML.
        /// With no points there, it writes the two empty placeholders.
        /// </summary>
        public List<OS_PunktOsnowyGrawimetrycznej> PktOsnowyGraw
        {
            get { return _pktOsnowyGraw; }
            set { _pktOsnowyGraw = value; }
        }

        /// <summary>
        /// Created up front so that the XML constructor can append one Relation for each
        /// PktOsnowyGraw element.
        /// </summary>
        private List<Relation> _pktOsnowyGraw_relation = new List<Relation>();
        /// <summary>
        /// Odwołanie
        /// </summary>
        public List<Relation> PktOsnowyGraw_relation
        {
            get { return _pktOsnowyGraw_relation; }
            set { _pktOsnowyGraw_relation = value; }
        }
        //</OsnowyOperat::PrzesloGrawimetryczne.pktOsnowyGraw>

        #endregion

        #endregion

        #region Constructors

        public OS_PrzesloGrawimetryczne(
            string gmlId,
            string idPrzesla,
            string numPocz,
            string numKoniec,
            double? deltaG,
            double? mDeltaG,
            List<OS_PunktOsnowyGrawimetrycznej> pktOsnowyGraw)
            : base(gmlId)
        {
            this._idPrzesla = idPrzesla;
            this._numPocz = numPocz;
            this._numKoniec = numKoniec;
            this._deltaG = deltaG;
            this._mDeltaG = mDeltaG;
            // A null argument becomes an empty list. The relation list keeps its empty initial
            // value.
            this._pktOsnowyGraw = pktOsnowyGraw ?? new List<OS_PunktOsnowyGrawimetrycznej>();
        }

        /// <summary>
        /// Reads element children by qualified name after the base constructor has run. A repeated
        /// single-valued element overwrites the earlier value.
        /// </summary>
        public OS_PrzesloGrawimetryczne(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Shared by ref across all children, so whatever a reader leaves in it carries over to
            // the next reader.
            Nullable<NilReason> nilReasonInContext = null;

            foreach (XmlElement xChild in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xChild.Name)
                {
                    case DefinitionNames.IgnoredElementName:
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.IdPrzeslaName:
                        this.IdPrzesla = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.NumPoczName:
                        this.NumPocz = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.NumKoniecName:
                        this.NumKoniec = xChild.GetStringFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.DeltaGName:
                        this.DeltaG = xChild.GetDoubleFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.MDeltaGName:
                        this.MDeltaG = xChild.GetDoubleFromXml(ref nilReasonInContext, ref bledy);
                        break;
                    case OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName:
                        // Each occurrence adds a Relation. The [2..*] lower bound is not checked
                        // here, so zero or one link is accepted.
                        this._pktOsnowyGraw_relation.Add(new Relation(xChild, ref bledy));
                        break;
                    // Unknown elements are skipped without recording an error, and so are
                    // IgnoredElementName elements.
                    default:
                        break;
                }
            }
        }

        #endregion

        #region public methods

        #region CheckConstraints
        /// <summary>
        /// Returns only the base-class errors. No required-attribute, relation or multiplicity
        /// check is run for this class.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));

            return errors;
        }

        #endregion

        #region ToXml
        /// <summary>
        /// Serializes the span into the base feature-member element. The five values go first, then
        /// the point links.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xFeatureMember = base.ToXml(xmlDocument, migrateMode);
            // Like the segment class, this looks up the first element tagged
            // DefinitionNames.ODcinekNazwaKlasy and renames it to this class's name in the operat
            // namespace.
            XmlElement xPrzesloGrawimetryczne = (XmlElement)xFeatureMember.GetElementsByTagName(DefinitionNames.ODcinekNazwaKlasy)[0];
            xPrzesloGrawimetryczne = xPrzesloGrawimetryczne.RenameNode(DefinitionNames.PrefixOperatNames + OsnowyOperatNames.PrzesloGrawimetryczneNames.ClassName, DefinitionNames.PrefixOperatNames + DefinitionNames.OperatNsName);
            xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.IdPrzeslaName, this.IdPrzesla);
            xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.NumPoczName, this.NumPocz);
            xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.NumKoniecName, this.NumKoniec);
            // DeltaG and MDeltaG are nullable and are passed as they are, including null.
            xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.DeltaGName, this.DeltaG);
            xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.MDeltaGName, this.MDeltaG);
            // Normal mode links the point objects through their Href. Migrate mode links the
            // Relation objects read from XML.
            if (!migrateMode)
            {
                if (this._pktOsnowyGraw != null && this._pktOsnowyGraw.Count > 0)
                {
                    foreach (OS_PunktOsnowyGrawimetrycznej obiekt in this._pktOsnowyGraw)
                    {
                        xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null, DefinitionNames.HrefName, obiekt.Href);
                    }
                }
                else
                {
                    // With no points, two empty PktOsnowyGraw elements are written, matching the
                    // [2..*] minimum in count only.
                    xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null);
                    xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null);
                }
            }
            else
            {
                // Relations are written in the order they were read.
                if (this._pktOsnowyGraw_relation != null && this._pktOsnowyGraw_relation.Count > 0)
                {
                    foreach (Relation obiekt in this._pktOsnowyGraw_relation)
                    {
                        xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null, DefinitionNames.HrefName, obiekt.Href);
                    }
                }
                else
                {
                    // An empty relation list also gives two empty placeholders.
                    xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null);
                    xPrzesloGrawimetryczne.AppendXmlElement(OsnowyOperatNames.PrzesloGrawimetryczneNames.PktOsnowyGrawName, null);
                }
            }
            // The outer feature-member element is returned, with the renamed span element inside
            // it.
            return xFeatureMember;
        }
        #endregion
        #endregion
    }
}
