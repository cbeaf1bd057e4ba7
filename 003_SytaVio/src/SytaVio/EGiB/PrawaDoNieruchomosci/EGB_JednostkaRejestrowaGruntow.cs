/*
 * Models a registration unit that extends the common object base with an identifier, a nullable
 * enum attribute and a location link. The location is kept both as an object and as a Relation
 * read from XML, and the xml and migrateMode flags choose which form is checked or written.
 * CheckConstraints merges the base errors with this class's checks, in a fixed order. ToXml
 * renames the base element and appends this class's fields after the base content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// 3.4.3 Klasa EGB_JednostkaRejestrowaGruntow klasa typu cechowego
    /// Tabela 10. Atrybuty klasy EGB_JednostkaRejestrowaGruntow typu cechowego
    /// Tabela 11. Role asocjacji klasy EGB_JednostkaRejestrowaGruntow typu cechowego
    /// </summary>
    public class EGB_JednostkaRejestrowaGruntow : EGiB.OgolnyObiekt.EGB_OgolnyObiekt
    {

        #region Attributes
        /// <summary>
        /// Null and empty are told apart: null gives error 29000 and the empty string gives error
        /// 29003.
        /// </summary>
        string _idJednostkiRejestrowej;
        /// <summary>
        /// Nullable, so a missing value is seen by CheckObowiazkowe as HasValue false. That check
        /// reports error 29001 whatever the xml flag is.
        /// </summary>
        PodstawaPrawna.EGB_WyroznienieGospodarstwRolnychLesnych? _wyroznienieGospodarstwRolnychLesnych;
        DanePrzedmiotowe.EGB_ObrebEwidencyjny _lokalizacjaJrg;
        Relation _lokalizacjaJrgRelation;
        #endregion

        #region ATT
        /// <summary>
        /// 3.4.3.1 Atrybut idJednostkiRejestrowej
        /// </summary>
        public string IdJednostkiRejestrowej { get => _idJednostkiRejestrowej; set => _idJednostkiRejestrowej = value; }

        /// <summary>
        /// 3.4.3.2 Atrybut wyroznienieGospodarstwRolnychLesnych
        /// </summary>
        public PodstawaPrawna.EGB_WyroznienieGospodarstwRolnychLesnych? WyroznienieGospodarstwRolnychLesnych
        {
            get => _wyroznienieGospodarstwRolnychLesnych;
            set => _wyroznienieGospodarstwRolnychLesnych = value;
        }

        /// <summary>
        /// 3.4.3.3 Atrybut lokalizacjaJrg
        /// </summary>
        public DanePrzedmiotowe.EGB_ObrebEwidencyjny LokalizacjaJRG { get => _lokalizacjaJrg; set => _lokalizacjaJrg = value; }
        #endregion
        #region ApplicationRole

        /// <summary>
        /// 3.4.3.4 Asocjacjia lokalizacjaJrg
        /// </summary>
        public Relation LokalizacjaJRG_relation { get => _lokalizacjaJrgRelation; set => _lokalizacjaJrgRelation = value; }
        #endregion
        #region Constructors
        // Constructor for migrator
        public EGB_JednostkaRejestrowaGruntow(string gmlId,
            GML.Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string idJednostkiRejestrowej,
            PodstawaPrawna.EGB_WyroznienieGospodarstwRolnychLesnych? wyroznienieGospodarstwRolnychLesnych,
            DanePrzedmiotowe.EGB_ObrebEwidencyjny lokalizacjaJrg,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null, 
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, 
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<ModelPodstawowy.BT_Dokument> dokument2 = null) :

            base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            _idJednostkiRejestrowej = idJednostkiRejestrowej;
            _wyroznienieGospodarstwRolnychLesnych = wyroznienieGospodarstwRolnychLesnych;
            _lokalizacjaJrg = lokalizacjaJrg;


        }

        public EGB_JednostkaRejestrowaGruntow(XmlElement xmlElement) : base(xmlElement)
        {

            // The leading cases are accepted here without action, so they escape the
            // unknown-attribute error. The same NilReason variable is shared by ref between the
            // string read and the enum read.
            NilReason? nl = null;
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.Name)
                {
                    case Tekst.timePosition:
                        break;
                    case Tekst.beginLifespanVersion:
                        break;
                    case Tekst.identifier:
                        break;
                    case Tekst.idIIP:
                        break;
                    case Tekst.startObiekt:
                        break;
                    case Tekst.koniecObiekt:
                        break;
                    case Tekst.podstawaPrawnaUtworzeniaWersjiObiektu:
                        break;
                    case Tekst.podstawaPrawnaUsunieciaObiektu:
                        break;
                    case Tekst.dokument2:
                        break;
                    case Tekst.idJednostkiRejestrowej:
                        _idJednostkiRejestrowej = childNode.GetStringFromXml(ref nl, ref bledy);
                        break;
                    case Tekst.lokalizacjaJrg:
                        // Only the Relation is filled, so a parsed object must be validated with
                        // xml true, or its location counts as missing.
                        _lokalizacjaJrgRelation = new Relation(childNode, ref bledy);
                        break;
                    case Tekst.wyroznienieGospodarstwRolnychLesnych:
                        // The parsed value is cast to the nullable enum; if several such elements
                        // appear, the last one read wins.
                        _wyroznienieGospodarstwRolnychLesnych = (PodstawaPrawna.EGB_WyroznienieGospodarstwRolnychLesnych?)childNode.GetEnumFromXml(ref nl, ref bledy);
                        break;
                    default:
                        // An unknown child element gives catalogue error 29004, tagged with its
                        // name, and parsing continues.
                        Blad blad3 = new Blad(KatalogBledow.BladKatalogowy(29004), this, Tekst.PoleAtrybut, childNode.Name);
                        bledy.Add(blad3);
                        break;
                }
            }
        }
        #endregion
        #region Other functions
        /// <summary>
        /// Errors follow call order: base, location Relation, null id (29000), missing enum
        /// (29001), missing location (29002), empty id (29003). For example, a parsed object with
        /// no children and xml true reports 29000, 29001 and 29002 after any base errors.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckTekst(xml, bledy);
            CheckWyznaczone(bledy);
            CheckObowiazkowe(bledy);
            CheckWyznaczone(xml, bledy);
            CheckTekst(bledy);
            return bledy;
        }
        /// <summary>
        /// Reports only the empty string; null is left to CheckWyznaczone(bledy), so the two checks
        /// never both fire for one identifier.
        /// </summary>
        private void CheckTekst(List<Blad> bledy)
        {
            if (_idJednostkiRejestrowej != null)
            {
                if (_idJednostkiRejestrowej == string.Empty)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(29003), this, Tekst.WartoscPustego, Tekst.EGB_JednostkaRejestrowaGruntow);
                    bledy.Add(blad);
                }
            }
        }
        private void CheckObowiazkowe(List<Blad> bledy)
        {
            if (!_wyroznienieGospodarstwRolnychLesnych.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(29001), this, Tekst.WartoscObowiazkowa, Tekst.EGB_JednostkaRejestrowaGruntow);
                bledy.Add(blad);
            }
        }
        private void CheckWyznaczone(List<Blad> bledy)
        {
            if (_idJednostkiRejestrowej == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(29000), this, Tekst.WartoscObowiazkowa, Tekst.EGB_JednostkaRejestrowaGruntow);
                bledy.Add(blad);
            }
        }
        void CheckTekst(bool xml, List<Blad> bledy)
        {
            if (_lokalizacjaJrgRelation != null)
            {
                bledy.AddRange(_lokalizacjaJrgRelation.CheckConstraints(xml));
            }
        }

        /// <summary>
        /// With xml true only the Relation is tested, otherwise only the object. The code 29002 is
        /// the same in both branches, but the field label differs.
        /// </summary>
        void CheckWyznaczone(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (_lokalizacjaJrgRelation == null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(29002), this, Tekst.lokalizacjaJrg, Tekst.EGB_JednostkaRejestrowaGruntow);
                    bledy.Add(blad);
                }
            }
            else
            {
                if (_lokalizacjaJrg == null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(29002), this, Tekst.aaMiejsceOpisu, Tekst.EGB_JednostkaRejestrowaGruntow);
                    bledy.Add(blad);
                }
            }
        }
        #endregion
        #region ToXmlFunction
        /// <summary>
        /// The first EGB_OgolnyObiekt element from the base output is renamed to this class in the
        /// gml namespace. The identifier, the enum and the location are then appended to it, in
        /// that order.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);

            XmlElement child = (XmlElement)xml.GetElementsByTagName(Tekst.EGB_OgolnyObiekt)[0];
            child = child.RenameNode(Tekst.EGB_JednostkaRejestrowaGruntow, Tekst.gml);
            child.AppendXmlElement(Tekst.idJednostkiRejestrowej, _idJednostkiRejestrowej);
            // The enum element is created from the nullable value, then its text is replaced with
            // the enum's underlying integer whenever a value is present. For example, a member
            // whose underlying value is 2 is written as "2".
            var xml2 = child.AppendXmlElement(Tekst.wyroznienieGospodarstwRolnychLesnych, _wyroznienieGospodarstwRolnychLesnych);
            if (_wyroznienieGospodarstwRolnychLesnych.HasValue)
            {
                xml2.InnerText = ((int)_wyroznienieGospodarstwRolnychLesnych).ToString();
            }
            if (!migrateMode)
            {
                if (_lokalizacjaJrg != null)
                {
                    // In normal mode the href is taken from the location object's own Href
                    // property, not built from Tekst.hash plus an Id. Without a location, an
                    // element with no href is still written.
                    child.AppendXmlElement(Tekst.lokalizacjaJrg, null, Tekst.hreff, _lokalizacjaJrg.Href);
                }
                else
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrg, null, null, null);
                }
            }
            else
            {
                if (_lokalizacjaJrgRelation != null)
                {
                    // Migrate mode writes the stored Relation href unchanged, and the location
                    // object is ignored.
                    child.AppendXmlElement(Tekst.lokalizacjaJrg, null, Tekst.hreff, _lokalizacjaJrgRelation.Href);
                }
                else
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrg, null, null, null);
                }
            }
            return xml;
        }
        #endregion
        #region ToString
        /// <summary>
        /// Returns the bare identifier, which may be null. That value is what the wrapper's
        /// ToString appends to its label.
        /// </summary>
        public override string ToString()
        {
            return IdJednostkiRejestrowej;
        }
        #endregion
    }
}
