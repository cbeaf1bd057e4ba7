/*
 * Models a registration unit that extends the common object base with an identifier, a location
 * and a list of linked Jrg units. Each link is stored in two forms: as resolved objects, set
 * through the migrator constructor or the properties, and as Relation references, filled by the
 * XML constructor. CheckConstraints and ToXml choose between these forms through their xml and
 * migrateMode flags. Objects parsed from XML should therefore be checked with xml true and written
 * with migrateMode true, or their links will look empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// 3.4.5 Klasa EGB_JednostkaRejestrowaBudynkow klasa typu cechowego
    /// Tabela 14. Atrybuty klasy EGB_JednostkaRejestrowaBudynków typu cechowego
    /// Tabela 14. Role asocjacji klasy EGB_JednostkaRejestrowaBudynków typu cechowego
    /// </summary>
    public class EGB_JednostkaRejestrowaBudynkow : EGiB.OgolnyObiekt.EGB_OgolnyObiekt
    {
        #region Attributes
        /// <summary>
        /// The identifier has three states, each with its own check: null gives error 30000, the
        /// empty string gives error 30003, and any other text passes.
        /// </summary>
        string _idJednostkiRejestrowej;
        DanePrzedmiotowe.EGB_ObrebEwidencyjny _lokalizacjaJrb;
        #endregion
        #region Association Roles
        /// <summary>
        /// Location and linked units are each held twice, as objects and as Relations. The two
        /// forms are filled by different constructors and are never synchronised here.
        /// </summary>
        Relation _lokalizacjaJrbRelation;
        List<EGB_JednostkaRejestrowaGruntow> _jrgZwiazanaZJrb = new List<EGB_JednostkaRejestrowaGruntow>();
        List<Relation> _jrgZwiazanaZJrbRelation = new List<Relation>();
        #endregion

        #region ATT
        /// <summary>
        /// 3.4.5.1 Atrybut idJednostkiRejestrowej
        /// </summary>
        public string IdJednostkiRejestrowej { get => _idJednostkiRejestrowej; set => _idJednostkiRejestrowej = value; }

        /// <summary>
        /// 3.4.5.2 Atrybut lokalizacjaJrb
        /// </summary>
        public DanePrzedmiotowe.EGB_ObrebEwidencyjny LokalizacjaJRB { get => _lokalizacjaJrb; set => _lokalizacjaJrb = value; }

        #endregion
        #region ApplicationRole

        public Relation LokalizacjaJRB_relation { get => _lokalizacjaJrbRelation; set => _lokalizacjaJrbRelation = value; }

        /// <summary>
        /// 3.4.5.3 Rola asocjacji jrgZwiazanaZJrb
        /// </summary>
        public List<EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRB
        {
            get => _jrgZwiazanaZJrb;
            set
            {
                // Null is replaced by an empty list, so the Count check and the foreach in ToXml
                // never meet a null object list set through this property.
                if (value == null) value = new List<EGB_JednostkaRejestrowaGruntow>();
                _jrgZwiazanaZJrb = value;
            }
        }

        public List<Relation> JRGZwiazanaZJRb_relation { get => _jrgZwiazanaZJrbRelation; set => _jrgZwiazanaZJrbRelation = value; }



        #endregion
        #region Constructors


        // Constructor for migrator
        public EGB_JednostkaRejestrowaBudynkow(string gmlId,
            GML.Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string idJednostkiRejestrowej,
            DanePrzedmiotowe.EGB_ObrebEwidencyjny lokalizacjaJrb,
            List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrb,
            DateTime? koniecObiekt = null, 
            DateTime? koniecWersjaObiekt = null, 
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, 
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<ModelPodstawowy.BT_Dokument> dokument2 = null) :
            
            base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            _idJednostkiRejestrowej = idJednostkiRejestrowej;
            _lokalizacjaJrb = lokalizacjaJrb;
            // The same null-to-empty rule as the property setter, keeping the object list non-null
            // after this constructor too.
            if (jrgZwiazanaZJrb != null)
            {
                _jrgZwiazanaZJrb = jrgZwiazanaZJrb;
            }
            else
            {
                _jrgZwiazanaZJrb = new List<EGB_JednostkaRejestrowaGruntow>();
            }
        }

        /// <summary>
        /// The base constructor receives the whole element first. Names handled in the leading
        /// cases are accepted here without action, so they do not trigger the unknown-attribute
        /// error. One NilReason variable is passed by ref to every string read.
        /// </summary>
        public EGB_JednostkaRejestrowaBudynkow(XmlElement xmlElement) : base(xmlElement)
        {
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
                    case Tekst.lokalizacjaJrb:
                        // Only the Relation is stored; _lokalizacjaJrb stays null. A later
                        // CheckConstraints(false) on a parsed object therefore reports a missing
                        // location.
                        _lokalizacjaJrbRelation = new Relation(childNode, ref bledy);
                        break;
                    case Tekst.jrgZwiazanaZJrb:
                        // Each jrgZwiazanaZJrb element adds a Relation, so repeated elements
                        // accumulate. A repeated lokalizacjaJrb element, by contrast, overwrites
                        // the earlier one.
                        _jrgZwiazanaZJrbRelation.Add(new Relation(childNode, ref bledy));
                        break;
                    default:
                        // An unrecognised child element gives catalogue error 30004, tagged with
                        // its name; the remaining children are still read.
                        Blad blad3 = new Blad(KatalogBledow.BladKatalogowy(30004), this, Tekst.PoleAtrybut, childNode.Name);
                        bledy.Add(blad3);
                        break;
                }
            }
        }
        #endregion

        #region Other functions
        /// <summary>
        /// Errors are listed in call order: base, link Relations, declared id, mandatory links,
        /// empty id. For example, an object built with a null id, no location, no units and xml
        /// false yields 30000, 30001 and 30002, in that order, after any base errors.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckText(xml, bledy);
            CheckDeclared(bledy);
            CheckMandatory(xml, bledy);
            CheckText(bledy);
            return bledy;
        }
        /// <summary>
        /// Only the empty string is reported here. Null is left to CheckDeclared, so a single
        /// identifier never produces both 30000 and 30003.
        /// </summary>
        private void CheckText(List<Blad> bledy)
        {
            if (_idJednostkiRejestrowej != null)
            {
                if (_idJednostkiRejestrowej == string.Empty)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(30003), this, Tekst.WartoscPustego, Tekst.EGB_JednostkaRejestrowaBudynkow);
                    bledy.Add(blad);
                }
            }
        }
        private void CheckDeclared(List<Blad> bledy)
        {
            if (_idJednostkiRejestrowej == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(30000), this, Tekst.WartoscObowiazkowa, Tekst.EGB_JednostkaRejestrowaBudynkow);
                bledy.Add(blad);
            }
        }


        /// <summary>
        /// The xml flag picks which form is checked: the Relations read from XML, or the resolved
        /// objects. The error codes are the same in both branches, but the field label attached
        /// differs.
        /// </summary>
        private void CheckMandatory(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (_lokalizacjaJrbRelation == null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(30001), this, Tekst.lokalizacjaJrb, Tekst.EGB_JednostkaRejestrowaBudynkow);
                    bledy.Add(blad);
                }
                if (_jrgZwiazanaZJrbRelation.Count == 0)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(30002), this, Tekst.jrgZwiazanaZJrb, Tekst.EGB_JednostkaRejestrowaBudynkow);
                    bledy.Add(blad);
                }

            }
            else
            {
                if(_lokalizacjaJrb == null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(30001), this, Tekst.aaMiejsceOpisu, Tekst.EGB_JednostkaRejestrowaBudynkow);
                    bledy.Add(blad);
                }
                if (_jrgZwiazanaZJrb.Count == 0)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(30002), this, Tekst.BT_SKJadowa, Tekst.EGB_JednostkaRejestrowaBudynkow);
                    bledy.Add(blad);
                }
            }
        }

        /// <summary>
        /// Passes the xml flag on to each stored Relation's own CheckConstraints and merges
        /// whatever they report.
        /// </summary>
        void CheckText(bool xml, List<Blad> bledy)
        {
            if (_lokalizacjaJrbRelation != null)
            {
                bledy.AddRange(_lokalizacjaJrbRelation.CheckConstraints(xml));
            }
            if (_jrgZwiazanaZJrbRelation != null)
            {
                foreach (var i in _jrgZwiazanaZJrbRelation)
                {
                    bledy.AddRange(i.CheckConstraints(xml));
                }
            }
        }
        #endregion

        #region ToXmlFunction

        /// <summary>
        /// Builds on the base output: the first EGB_OgolnyObiekt element found is renamed to this
        /// class name in the gml namespace. All later appends go to the node returned by
        /// RenameNode. Child order is identifier, then all jrgZwiazanaZJrb entries, then
        /// lokalizacjaJrb.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);

            XmlElement child = (XmlElement)xml.GetElementsByTagName(Tekst.EGB_OgolnyObiekt)[0];
            child = child.RenameNode(Tekst.EGB_JednostkaRejestrowaBudynkow, Tekst.gml);
            child.AppendXmlElement(Tekst.idJednostkiRejestrowej, _idJednostkiRejestrowej);

            if (!migrateMode)
            {
                // Each linked unit becomes one reference of Tekst.hash plus its Id. With no units,
                // a single element without an href is written, so the element is always present.
                if (_jrgZwiazanaZJrb != null && _jrgZwiazanaZJrb.Count > 0)
                {
                    foreach (EGB_JednostkaRejestrowaGruntow jrg in _jrgZwiazanaZJrb)
                    {
                        child.AppendXmlElement(Tekst.jrgZwiazanaZJrb, null, Tekst.hreff, Tekst.hash + jrg.Id);
                    }
                }
                else
                {
                    child.AppendXmlElement(Tekst.jrgZwiazanaZJrb, null, null, null);
                }

                if (_lokalizacjaJrb != null)
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrb, null, Tekst.hreff, Tekst.hash + _lokalizacjaJrb.Id);
                }
                else
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrb, null, null, null);
                }
            }
            else
            {
                // Migrate mode copies the stored Relation hrefs unchanged, and the object list is
                // ignored.
                if (_jrgZwiazanaZJrbRelation != null && _jrgZwiazanaZJrbRelation.Count > 0)
                {
                    foreach (Relation jrg in _jrgZwiazanaZJrbRelation)
                    {
                        child.AppendXmlElement(Tekst.jrgZwiazanaZJrb, null, Tekst.hreff, jrg.Href);
                    }
                }
                else
                {
                    child.AppendXmlElement(Tekst.jrgZwiazanaZJrb, null, null, null);
                }

                if (_lokalizacjaJrbRelation != null)
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrb, null, Tekst.hreff, _lokalizacjaJrbRelation.Href);
                }
                else
                {
                    child.AppendXmlElement(Tekst.lokalizacjaJrb, null, null, null);
                }
            }


            return xml;
        }
        #endregion
        #region ToString
        /// <summary>
        /// Returns the bare identifier, which may be null. That value is what the wrapper's
        /// ToString appends.
        /// </summary>
        public override string ToString()
        {
            return IdJednostkiRejestrowej;
        }
        #endregion
    }
}
