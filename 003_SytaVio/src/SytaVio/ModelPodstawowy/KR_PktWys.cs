/*
 * Describes an elevation point feature with a position, a label, a point kind and references to
 * the objects it represents. The XML constructor fills these from child elements and reports
 * unknown names and nested reading errors into the list it is given. CheckConstraints merges into
 * one new list the base feature checks, the checks of each reference and of the label, and the
 * required-field checks. ToXml writes the fields back under the element names the constructor
 * reads, and Geom exposes the position as a point.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Hashing;
using Schema;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    ///     Profil cech GML obiektu punktowego o nazwie KR_PktWys
    /// </summary>
    public class KR_PktWys : FeatureMember, IGeom, IToXml, IHref
    {
        #region Fields

        private DirectPosition polozenie;
        private KR_Etykieta etykieta;
        private KR_RodzajPktu? rodzajPkt;

        #endregion

        #region Properties

        /// <summary>
        /// Metoda zwracajaca geometrie obiektu w samodzielnie
        /// zdefiniowanych typach
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on each read. It holds one point when polozenie is set
                // and is empty otherwise, so changes made to it do not alter the feature.
                GeometryCollection geom = new GeometryCollection();
                if (polozenie != null)
                {
                    geom.Add(new Point(new Pos(polozenie)));
                }
                return geom;
            }
        }

        /// <summary>
        /// The label is the feature's Id, which is the gmlId inherited from FeatureMember. Href
        /// puts a fixed prefix before that same value.
        /// </summary>
        public string Label
        {
            get => Id;
        }

        public override string Id
        {
            get => gmlId;
        }

        public override string Href
        {
            get => StringTable.CachedString359() + Id;
        }

        public DirectPosition Polozenie {get => polozenie; set => polozenie = value;}
        public KR_Etykieta Etykieta {get => etykieta; set => etykieta = value;}
        public KR_RodzajPktu? RodzajPkt {get => rodzajPkt; set => rodzajPkt = value;}

        public List<BT_ReferencjaDoObiektu> ObiektPrzedstawiany2 { get => obiektPrzedstawiany2; set => obiektPrzedstawiany2 = value; }

        /// <summary>
        /// Starts as an empty list so the XML constructor can add to it directly.
        /// </summary>
        private List<BT_ReferencjaDoObiektu> obiektPrzedstawiany2 = new List<BT_ReferencjaDoObiektu>();

        #endregion

        #region Methods
        /// <summary>
        /// Konstruktor parametryczny tworzacy obiekt na podstawie obiektu i polozenia obiektu
        /// </summary>
        /// <param name="polozenie">Pole geometryczne obiektu</param>
        public KR_PktWys(DirectPosition polozenie, KR_Etykieta etykieta, KR_RodzajPktu? rodzajPkt, List<BT_ReferencjaDoObiektu> obiektPrzedstawiany2=null)
        {
            this.polozenie = polozenie;
            this.etykieta = etykieta;
            this.rodzajPkt = rodzajPkt;
            // A null argument leaves the initializer's empty list in place.
            if (obiektPrzedstawiany2 != null)
            {
                this.obiektPrzedstawiany2 = obiektPrzedstawiany2;
            }
            else
            {
                obiektPrzedstawiany2 = new List<BT_ReferencjaDoObiektu>();
            }
        }

        /// <summary>
        /// Konstruktor tworzacy obiekt na podstawie istniejącego obiektu XML 
        /// </summary>
        /// <param name="xmlElement">istniejąca reprezentacja GML</param>
        public KR_PktWys(XmlElement xmlElement, List<Blad> bledy = null)
        {
            // Without a caller list, errors go to a local list that is not stored anywhere. The
            // caller sees them only when it passes a list in.
            if (bledy == null)
            {
                bledy = new List<Blad>();
            }
            NilReason? nilReason = null;
            // Children are matched by name, and each single-valued field takes the last matching
            // element. Unknown names add error 10172.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == StringTable.CachedString793())
                {
                    // The point kind is read with catalog number 10170 and the field name, both
                    // handed to the helper together with the error list.
                    rodzajPkt = element.GetEnumByValueFromXml<KR_RodzajPktu>(ref nilReason, ref bledy, 10170, this,
                        StringTable.CachedString795());
                }
                else if (element.Name == StringTable.CachedString794())
                {
                    // Each wrapper element may hold several references, and each matching child
                    // becomes one BT_ReferencjaDoObiektu. Other names add error 10171.
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (child.Name == StringTable.CachedString776())
                        {
                            obiektPrzedstawiany2.Add(new BT_ReferencjaDoObiektu(child, ref bledy));
                        }
                        else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10171), this, StringTable.CachedString796(), child.Name)); }
                    }
                }
                else if (element.Name == StringTable.CachedString770())
                {
                    foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (child.Name == StringTable.CachedString773())
                        {
                            etykieta = new KR_Etykieta(child, ref bledy);
                        }
                        else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10173), this, StringTable.CachedString785(), child.Name)); }
                    }
                }
                else if (element.Name == StringTable.CachedString500())
                {
                    // The position is read from the element itself, not from its children.
                    polozenie = new DirectPosition(element, ref bledy);
                }
                else { bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10172), this, StringTable.CachedString797(), element.Name)); }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Base checks come first, then those of each reference, then those of the label, and
            // finally the missing-field errors. For example, with no position and no label but a
            // point kind set, the list ends with 10174 and then 10175.
            bledy.AddRange(base.CheckConstraints(xml));
            if(obiektPrzedstawiany2 != null)
            {
                foreach (BT_ReferencjaDoObiektu blad in obiektPrzedstawiany2)
                {
                    bledy.AddRange(blad.CheckConstraints(xml));
                }
            }
            if(etykieta != null)
            {
                bledy.AddRange(etykieta.CheckConstraints(xml));
            }

            if(polozenie == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10174), this, StringTable.CachedString502(), StringTable.CachedString50()));
            }
            if(etykieta == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10175), this, StringTable.CachedString785(), StringTable.CachedString50()));
            }
            if(rodzajPkt == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10176), this, StringTable.CachedString795(), StringTable.CachedString50()));
            }
            return bledy;
        }

        /// <summary>
        /// Metoda tworzaca obiekt XmlElement reprezentujacy grupe pol geometrycznych obiektu
        /// według dokumentu XML Schema
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w kontekscie ktorego ma zostac utworzony element</param>
        /// <returns>Element XML reprezentujący rodzaj obiektu KR_PktWys</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Position, label and kind are appended whether or not they are set. Each reference
            // gets its own wrapper element, which the XML constructor reads back because it loops
            // over every wrapper and every child.
            XmlElement xmlKpksp = xmlDocument.CreateElement(StringTable.CachedString36(), StringTable.CachedString778(), StringTable.CachedString3());
            xmlKpksp.AppendXmlElement(StringTable.CachedString500(), polozenie);
            xmlKpksp.AppendXmlElement(StringTable.CachedString770(), etykieta);
            xmlKpksp.AppendXmlElement(StringTable.CachedString793(), rodzajPkt);
            if(obiektPrzedstawiany2 != null)
            {
                foreach(BT_ReferencjaDoObiektu  element in obiektPrzedstawiany2)
                {
                    xmlKpksp.AppendXmlElement(StringTable.CachedString794(), element);
                }
            }
            return xmlKpksp;
        }
        #endregion
    }
}
