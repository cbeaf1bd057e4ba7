/*
 * Represents a land-use contour as an area object holding a geometry, an id, a land-use kind ofu
 * and a precinct link. It is built either from explicit values or by parsing the children of a GML
 * XmlElement. The XML path keeps the precinct only as a Relation and records parse problems in the
 * inherited bledy list, while the value constructor keeps an EGB_ObrebEwidencyjny object.
 * CheckConstraints collects base, nested-object and per-field errors into a new list. ToXml
 * extends the base element with the geometry, id, ofu and a precinct href whose source depends on
 * migrateMode.
 */
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Powierzchniowy obiekt przestrzenny, pogrupowany w jeden zbiór (warstwę informacyjną) obiektów klasy EGB_konturUżytkuGruntowego.
    /// </summary>
    public class EGB_KonturUzytkuGruntowego : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// When parsed this is a Surface or a Polygon; null is reported as 34002.
        /// </summary>
        private GM_Surface geometria;
        /// <summary>
        /// A null id is reported as 34003 and an empty string as 34006, by separate checks.
        /// </summary>
        private string idUzytku;
        /// <summary>
        /// Null means no land-use kind was given, and Check_ofu reports it as 34004.
        /// </summary>
        private EGB_OFU? ofu;
        /// <summary>
        /// The precinct link has two forms. The object comes from the value constructor and is used
        /// outside xml checks and migrate mode. The Relation comes from the XML constructor and is
        /// used by xml checks and migrate-mode output.
        /// </summary>
        private EGB_ObrebEwidencyjny lokalizacjaUzytku;
        private Relation lokalizacjaUzytku_relation;

        /// <summary>
        /// Geometria obiektu.
        /// </summary>
        public GeometryCollection Geom
        {
            // A new collection is built on each read, with one surface or none.
            get { return this.geometria != null ? new GeometryCollection { this.geometria } : new GeometryCollection(); }
        }

        /// <summary>
        /// Krótki opis obiektu.
        /// </summary>
        public string Label
        {
            get
            {
                // The label is the dictionary text of ofu alone.
                return Dictionaries.GetValue(this.ofu);
            }
        }

        /// <summary>
        /// Amorficzny identyfikator obiektu związany z kartoteką.
        /// </summary>
        public string IdUzytku
        {
            get { return this.idUzytku; }
            set { this.idUzytku = value; }
        }

        /// <summary>
        /// Obręb, na którego obszarze prowadzona jest ewidencja obiektu.
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaUzytku
        {
            get { return this.lokalizacjaUzytku; }
            set { this.lokalizacjaUzytku = value; }
        }

        /// <summary>
        /// Obręb, na którego obszarze prowadzona jest ewidencja obiektu.
        /// </summary>
        public Relation LokalizacjaUzytku_relation
        {
            get { return this.lokalizacjaUzytku_relation; }
            set { this.lokalizacjaUzytku_relation = value; }
        }
        
        /// <summary>
        /// Powierzchnia konturu użytku gruntowego
        /// </summary>
        public GM_Surface Geometria
        {
            get { return this.geometria; }
            set { this.geometria = value; }
        }

        /// <summary>
        /// Oznaczenie rodzaju faktycznego użytku: B-bagna, LS-lasy i tereny zadrzewione i zakrzewione, N-nieużytki, P-pastwiska trwałe, R-grunty orne, S-sady, Ł-łąki trwałe, Bieżące użytki: Ws-stawy hodowlane, W-rowy, Wm-grunty pod morskimi wodami wewnętrznymi i morzem terytorialnym i Wp-pozostałe wody.
        /// </summary>
        public EGB_OFU? Ofu
        {
            get { return this.ofu; }
            set { this.ofu = value; }
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        public EGB_KonturUzytkuGruntowego(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GM_Surface geometria, string idUzytku, EGB_ObrebEwidencyjny lokalizacjaUzytku, EGB_OFU? ofu, Change podstawaPrawnaUtworzeniaWersjiObiektu = default(Change), NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = default(NilReason?), Change podstawaPrawnaUsunieciaObiektu = default(Change), DateTime? koniecObiekt = default(DateTime?), DateTime? koniecWersjaObiekt = default(DateTime?), List<BT_Dokument> dokument2 = default(List<BT_Dokument>))
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // lokalizacjaUzytku_relation stays null here, so checking with xml set to true reports
            // 34005 for an object built this way.
            this.geometria = geometria;
            this.idUzytku = idUzytku;
            this.lokalizacjaUzytku = lokalizacjaUzytku;
            this.ofu = ofu;
        }

        /// <summary>
        /// Konstruktor klasy EGB_KonturUzytkuGruntowego
        /// </summary>
        public EGB_KonturUzytkuGruntowego(XmlElement xmlElement)
            : base(xmlElement)
        {
            // This is a scratch ref slot for the parsers' nil reason; its value is not read later.
            NilReason? bNull = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.Name)
                {
                    case ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_idUzytku:
                        this.idUzytku = ExtensionMethods.GetStringFromXml(element, ref bNull, ref this.bledy);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_lokalizacjaUzytku:
                        // Only the relation is kept, so outside migrate mode ToXml writes an empty
                        // lokalizacjaUzytku element unless LokalizacjaUzytku is set afterwards.
                        this.lokalizacjaUzytku_relation = new Relation(element, ref this.bledy);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_geometria:
                        // Each Surface or Polygon child replaces the previous one, so the last one
                        // wins; other child names are logged as 34000.
                        foreach (XmlElement gm_Object in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (gm_Object.Name)
                            {
                                case ExtensionMethods.N_NS_GML + ":" + ExtensionMethods.N_Surface:
                                    this.geometria = new Surface(gm_Object, ref bNull, ref this.bledy, true, true, true);
                                    break;
                                case ExtensionMethods.N_NS_GML + ":" + ExtensionMethods.N_Polygon:
                                    this.geometria = new Polygon(gm_Object, ref bNull, ref this.bledy, true, true, true);
                                    break;
                                default:
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34000), this, ExtensionMethods.N_geometria, gm_Object.Name));
                                    break;
                            }
                        }
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_ofu:
                        // Code 34001 and the field name are passed to the enum parser for its
                        // error report.
                        this.ofu = ExtensionMethods.GetEnumByValueFromXml<EGB_OFU>(element, ref bNull, ref this.bledy, 34001, this, ExtensionMethods.N_ofu);
                        break;
                    default:
                        // Unmatched child names are logged as 34007, including a known local name
                        // under a different prefix.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34007), this, ExtensionMethods.N_metadata3, element.Name));
                        break;
                }
            }
        }
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            #region CheckConstraints
            // A new list is built on each call. Entries follow the call order below, with base
            // errors first and the precinct and empty-id checks last.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            this.CheckGeometryAtributeConstraint(xml, bledy);
            this.Check_geometria(bledy);
            this.Check_idUzytku(bledy);
            this.Check_ofu(bledy);
            this.Check_lokalizacjaUzytku(xml, bledy);
            this.Check_idUzytkuPusty(bledy);
            return bledy;
            #endregion
        }

        private void Check_idUzytkuPusty(List<Blad> bledy)
        {
            // A null id is left to Check_idUzytku; only an id that is present but empty gives
            // 34006.
            if (this.idUzytku != null && this.idUzytku == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34006), this, ExtensionMethods.N_idUzytku, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_lokalizacjaUzytku(bool xml, List<Blad> bledy)
        {
            // xml mode needs the parsed Relation, otherwise the object reference is needed; both
            // report 34005 under different field names.
            if (xml)
            {
                if (this.lokalizacjaUzytku_relation == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34005), this, ExtensionMethods.N_lokalizacjaUzytku_relation, ExtensionMethods.BrakTekst));
                }
            }
            else
            {
                if (this.lokalizacjaUzytku == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34005), this, ExtensionMethods.N_lokalizacjaUzytku, ExtensionMethods.BrakTekst));
                }
            }
        }

        private void CheckGeometryAtributeConstraint(bool xml, List<Blad> bledy)
        {
            // The nested geometry and relation run their own checks with the same xml flag. Null
            // members are skipped here and covered by Check_geometria or Check_lokalizacjaUzytku.
            if (this.geometria != null) bledy.AddRange(this.geometria.CheckConstraints(xml));
            if (this.lokalizacjaUzytku_relation != null) bledy.AddRange(this.lokalizacjaUzytku_relation.CheckConstraints(xml));
        }

        private void Check_ofu(List<Blad> bledy)
        {
            if (this.ofu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34004), this, ExtensionMethods.N_ofu, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_idUzytku(List<Blad> bledy)
        {
            if(this.idUzytku == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34003), this, ExtensionMethods.N_idUzytku, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_geometria(List<Blad> bledy)
        {
            if (this.geometria == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34002), this, ExtensionMethods.N_geometria, ExtensionMethods.BrakTekst));
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is built first. The first descendant tagged with the class name is
            // renamed into the land-use namespace, and the node returned by RenameNode is used
            // afterwards.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            XmlElement eGB_KonturUzytkuGruntowego = (XmlElement)xmlElement.GetElementsByTagName(ExtensionMethods.N_EGB_KonturUzytkuGruntowego)[0];
            eGB_KonturUzytkuGruntowego = eGB_KonturUzytkuGruntowego.RenameNode(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_konturUzytkuGruntowego, ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego);

            // Children are appended in the order geometria, idUzytku, ofu, lokalizacjaUzytku;
            // reordering these calls changes the output order.
            eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_geometria, this.geometria);
            // When there is no geometry, a properties nilReason attribute on the contour element
            // is removed.
            if (this.geometria == null && eGB_KonturUzytkuGruntowego.Attributes[ExtensionMethods.N_properties_nilReason] != null) eGB_KonturUzytkuGruntowego.Attributes.Remove(eGB_KonturUzytkuGruntowego.Attributes[ExtensionMethods.N_properties_nilReason]);
            eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_idUzytku, this.idUzytku);
            // ofu is written as the text Dictionaries.GetValue gives for it, the same mapping
            // Label uses.
            eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_ofu, Dictionaries.GetValue(this.ofu));
            // Outside migrate mode the href is ObrebPrefix plus the Id of the precinct object; in
            // migrate mode the parsed Relation's Href is copied. A missing source gives an element
            // with no href.
            if (!migrateMode)
            {
                if (this.lokalizacjaUzytku != null)
                    eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_lokalizacjaUzytku, null, ExtensionMethods.href, ExtensionMethods.ObrebPrefix + this.lokalizacjaUzytku.Id);
                else
                    eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_lokalizacjaUzytku);
            }
            else
            {
                if (this.lokalizacjaUzytku_relation != null)
                    eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_lokalizacjaUzytku, null, ExtensionMethods.href, this.lokalizacjaUzytku_relation.Href);
                else eGB_KonturUzytkuGruntowego.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturUzytkuGruntowego + ":" + ExtensionMethods.N_lokalizacjaUzytku);
            }

            // Returns the outer element built by the base class, which contains the renamed
            // contour.
            return xmlElement;
        }

        public override string ToString()
        {
            // The result is BrakTekst followed by the text of ofu when ofu is set.
            string returned = ExtensionMethods.BrakTekst;

            if (Ofu != null) returned += Dictionaries.GetValue(Ofu);

            return returned;
        }
    }
}
