/*
 * Wraps up to three registration units (Jrg, Jrb, Jrl) behind the shared GML object interfaces, so
 * callers can treat them as one object. Every shared property reads from or writes to the first
 * unit that is set, in the order Jrg, Jrb, Jrl. The XML constructor fills only the three Relation
 * fields, never the unit objects, so an instance read from XML reports null for Id and the other
 * forwarded values until units are assigned. ToXml writes references to the units, built from
 * their Ids in normal mode or from the stored Relation hrefs in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    public class EGB_JednostkaRejestrowa : IToXml, GML.IObiektWersjonowany, GML.IReferencyjnyObiektPrzestrzenny, GML.IObiektPrzestrzenny
    {
        /// <summary>
        /// Each unit kind is held in two independent forms: the resolved object and the Relation
        /// read from XML. Nothing here keeps the two in step.
        /// </summary>
        private EGB_JednostkaRejestrowaGruntow _jrg;
        private Relation _jrgRelation;

        public EGB_JednostkaRejestrowaGruntow Jrg
        {

            get
            {
                return _jrg;
            }
            set
            {
                _jrg = value;
            }
        }

        public Relation Jrg_relation
        {
            get
            {
                return _jrgRelation;
            }
            set
            {
                _jrgRelation = value;
            }
        }


        private EGB_JednostkaRejestrowaBudynkow _jrb;
        private Relation _jrbRelation;

        public EGB_JednostkaRejestrowaBudynkow Jrb
        {
            get
            {
                return _jrb;
            }
            set
            {
                _jrb = value;
            }
        }

        public Relation Jrb_relation
        {
            get
            {
                return _jrbRelation;
            }
            set
            {
                _jrbRelation = value;
            }
        }


        private EGB_JednostkaRejestrowaLokali _jrl;
        private Relation _jrlRelation;

        public EGB_JednostkaRejestrowaLokali Jrl
        {
            get
            {
                return _jrl;
            }
            set
            {
                _jrl = value;
            }
        }

        public Relation Jrl_relation
        {
            get
            {
                return _jrlRelation;
            }
            set
            {
                _jrlRelation = value;
            }
        }

        /// <summary>
        /// Collects the errors found by the XML constructor; the same errors are also copied into
        /// the caller's list at the end of that constructor.
        /// </summary>
        private List<Blad> _bledy = new List<Blad>();
        public List<Blad> Bledy
        {
            get { return _bledy; }
        }

        /// <summary>
        /// Several units may be set at once, but only the first non-null one in the order Jrg, Jrb,
        /// Jrl supplies the value. For example, with both Jrg and Jrl set, Jrg's Id is returned.
        /// With no unit set the result is null.
        /// </summary>
        public string Id
        {
            get
            {
                string id = null;
                if (_jrg != null) id = _jrg.Id;
                else if (_jrb != null) id = _jrb.Id;
                else if (_jrl != null) id = _jrl.Id;

                return id;
            }
        }

        public GML.Identifier Identifier
        {
            get
            {
                GML.Identifier i = null;
                if (_jrg != null) i = _jrg.Identifier;
                else if (_jrb != null) i = _jrb.Identifier;
                else if (_jrl != null) i = _jrl.Identifier;

                return i;
            }
            // The value goes only to the first non-null unit; if no unit is set, the assignment
            // has no effect and a later read still returns null.
            set
            {
                if (_jrg != null) _jrg.Identifier = value;
                else if (_jrb != null) _jrb.Identifier = value;
                else if (_jrl != null) _jrl.Identifier = value;
            }
        }

        /// <summary>
        /// Uses the same Jrg, Jrb, Jrl precedence as Id, so reading and then writing back through
        /// this property always touches the same unit.
        /// </summary>
        public List<ModelPodstawowy.BT_ZbiorDanychPrzestrzennych> Zbior
        {
            get
            {
                List<ModelPodstawowy.BT_ZbiorDanychPrzestrzennych> zbior = null;
                if (_jrg != null) zbior = _jrg.Zbior;
                else if (_jrb != null) zbior = _jrb.Zbior;
                else if (_jrl != null) zbior = _jrl.Zbior;

                return zbior;
            }
            set
            {
                if (_jrg != null) _jrg.Zbior = value;
                else if (_jrb != null) _jrb.Zbior = value;
                else if (_jrl != null) _jrl.Zbior = value;
            }
        }

        public List<Relation> Zbior_relation
        {
            get
            {
                List<Relation> zbiorRelation = null;
                if (_jrg != null) zbiorRelation = _jrg.Zbior_relation;
                else if (_jrb != null) zbiorRelation = _jrb.Zbior_relation;
                else if (_jrl != null) zbiorRelation = _jrl.Zbior_relation;

                return zbiorRelation;
            }
            set
            {
                if (_jrg != null) _jrg.Zbior_relation = value;
                else if (_jrb != null) _jrb.Zbior_relation = value;
                else if (_jrl != null) _jrl.Zbior_relation = value;
            }
        }

        public ModelPodstawowy.BT_Identyfikator IdIIP
        {
            get
            {
                ModelPodstawowy.BT_Identyfikator idIIP = null;
                if (_jrg != null) idIIP = _jrg.IdIIP;
                else if (_jrb != null) idIIP = _jrb.IdIIP;
                else if (_jrl != null) idIIP = _jrl.IdIIP;

                return idIIP;
            }
            set
            {
                if (_jrg != null) _jrg.IdIIP = value;
                else if (_jrb != null) _jrb.IdIIP = value;
                else if (_jrl != null) _jrl.IdIIP = value;
            }
        }

        public ModelPodstawowy.BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                ModelPodstawowy.BT_CyklZyciaInfo cyklZycia = null;
                if (_jrg != null) cyklZycia = _jrg.CyklZycia;
                else if (_jrb != null) cyklZycia = _jrb.CyklZycia;
                else if (_jrl != null) cyklZycia = _jrl.CyklZycia;

                return cyklZycia;
            }
            set
            {
                if (_jrg != null) _jrg.CyklZycia = value;
                else if (_jrb != null) _jrb.CyklZycia = value;
                else if (_jrl != null) _jrl.CyklZycia = value;
            }
        }

        /// <summary>
        /// StartObiekt and KoniecObiekt are nullable, so null means either that no unit is set or
        /// that the chosen unit has no date.
        /// </summary>
        public DateTime? StartObiekt
        {
            get
            {
                DateTime? startObiekt = null;
                if (_jrg != null) startObiekt = _jrg.StartObiekt;
                else if (_jrb != null) startObiekt = _jrb.StartObiekt;
                else if (_jrl != null) startObiekt = _jrl.StartObiekt;

                return startObiekt;
            }
            set
            {
                if (_jrg != null) _jrg.StartObiekt = value;
                else if (_jrb != null) _jrb.StartObiekt = value;
                else if (_jrl != null) _jrl.StartObiekt = value;
            }
        }

        public DateTime? KoniecObiekt
        {
            get
            {
                DateTime? koniecObiekt = null;
                if (_jrg != null) koniecObiekt = _jrg.KoniecObiekt;
                else if (_jrb != null) koniecObiekt = _jrb.KoniecObiekt;
                else if (_jrl != null) koniecObiekt = _jrl.KoniecObiekt;

                return koniecObiekt;
            }
            set
            {
                if (_jrg != null) _jrg.KoniecObiekt = value;
                else if (_jrb != null) _jrb.KoniecObiekt = value;
                else if (_jrl != null) _jrl.KoniecObiekt = value;
            }
        }

        /// <summary>
        /// Falls back to false when no unit is set, so an empty wrapper counts as not archival.
        /// </summary>
        public bool Archiwalny
        {
            get
            {
                bool archiwalny = false;
                if (_jrg != null) archiwalny = _jrg.Archiwalny;
                else if (_jrb != null) archiwalny = _jrb.Archiwalny;
                else if (_jrl != null) archiwalny = _jrl.Archiwalny;
                return archiwalny;
            }
        }

        /// <summary>
        /// Any combination of units may be passed, including none; the Relation fields are left
        /// null by this constructor and the three single-unit overloads below.
        /// </summary>
        public EGB_JednostkaRejestrowa(EGB_JednostkaRejestrowaGruntow jrg = null, EGB_JednostkaRejestrowaBudynkow jrb = null, EGB_JednostkaRejestrowaLokali jrl = null)
        {
            _jrg = jrg;
            _jrb = jrb;
            _jrl = jrl;
        }

        public EGB_JednostkaRejestrowa(EGB_JednostkaRejestrowaGruntow jrg)
        {
            _jrg = jrg;
        }

        public EGB_JednostkaRejestrowa(EGB_JednostkaRejestrowaBudynkow jrb)
        {
            _jrb = jrb;
        }

        public EGB_JednostkaRejestrowa(EGB_JednostkaRejestrowaLokali jrl)
        {
            _jrl = jrl;
        }

        /// <summary>
        /// Scans two levels: each child element of xmlElement, then each element inside that child.
        /// The grandchild's name picks the Relation field it fills. If the same kind appears twice,
        /// the later Relation overwrites the earlier one.
        /// </summary>
        public EGB_JednostkaRejestrowa(XmlElement xmlElement, ref List<Blad> bledy)
        {
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                foreach (XmlElement childNode2 in childNode.ChildNodes.OfType<XmlElement>())
                {
                    switch (childNode2.Name)
                    {
                        case Tekst.EGB_JednostkaRejestrowaGruntow:
                            _jrgRelation = new Relation(childNode2, ref _bledy);
                            break;
                        case Tekst.EGB_JednostkaRejestrowaBudynkow:
                            _jrbRelation = new Relation(childNode2, ref _bledy);
                            break;
                        case Tekst.EGB_JednostkaRejestrowaLokali:
                            _jrlRelation = new Relation(childNode2, ref _bledy);
                            break;
                        default:
                            // Any other grandchild name is logged as catalogue error 10026 with
                            // the offending element name; parsing continues.
                            Blad blad3 = new Blad(KatalogBledow.BladKatalogowy(10026), this, Tekst.PoleJRSkladowa, childNode2.Name);
                            _bledy.Add(blad3);
                            break;
                    }
                }
            }
            // Errors are handed to the caller only after the whole element has been scanned, so
            // the caller's list receives them in document order.
            bledy.AddRange(_bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            return bledy;
        }

        /// <summary>
        /// Builds the wrapper element and adds one child reference per unit present. Unlike the
        /// getters, it writes all the units that are set, not just the first.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement jednostkaRejestrowa = xmlDocument.CreateElement(Tekst.prefixBT, Tekst.EGB_JednostkaRejestrowa, Tekst.gml);
            if (!migrateMode)
            {
                // In normal mode the reference is Tekst.hash followed by the unit's Id. For
                // example, a Jrg with Id "X" gives an href of Tekst.hash + "X".
                if (_jrg != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaGruntow, null, Tekst.hreff, Tekst.hash + _jrg.Id);

                if (_jrb != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaBudynkow, null, Tekst.hreff, Tekst.hash + _jrb.Id);

                if (_jrl != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaLokali, null, Tekst.hreff, Tekst.hash + _jrl.Id);
            }
            else
            {
                // In migrate mode the Href read from XML is written unchanged, with no Tekst.hash
                // prefix, and the unit objects are ignored.
                if (_jrgRelation != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaGruntow, null, Tekst.hreff, _jrgRelation.Href);

                if (_jrbRelation != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaBudynkow, null, Tekst.hreff, _jrbRelation.Href);

                if (_jrlRelation != null) jednostkaRejestrowa.AppendXmlElement(Tekst.EGB_JednostkaRejestrowaLokali, null, Tekst.hreff, _jrlRelation.Href);
            }


            return jednostkaRejestrowa;
        }

        /// <summary>
        /// Appends the first set unit's text directly after the class label, with no separator.
        /// With no unit set, only the label is returned.
        /// </summary>
        public override string ToString()
        {
            string display = Tekst.EGB_JednostkaRejestrowa;
            if (Jrg != null)
            {
                display += Jrg.ToString();
            }
            else if (Jrb != null)
            {
                display += Jrb.ToString();
            }
            else if (Jrl != null)
            {
                display += Jrl.ToString();
            }
            return display;
        }
    }
}
