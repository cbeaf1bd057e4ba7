/*
 * Represents a classification contour as an area object. It is built either from explicit values
 * or by parsing the children of a GML XmlElement, checked against a set of rules, and written back
 * to XML. The XML constructor fills the fields and the inherited bledy list, and it stores the
 * precinct only as a Relation. The value constructor stores an EGB_ObrebEwidencyjny object
 * instead. CheckConstraints and ToXml choose between these two forms through their xml and
 * migrateMode flags. CheckConstraints gathers errors from the base class, the nested objects,
 * per-field presence tests and an ozu/ozk compatibility rule into one new list.
 */
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Powierzchniowy obiekt przestrzenny, pogrupowany w jeden zbiór (warstwę informacyjną) obiektów klasy EGB_KonturKlasyfikacyjny.
    /// </summary>
    public class EGB_KonturKlasyfikacyjny : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// When read from XML this is either a Surface or a Polygon; null means there is no
        /// geometry, and Check_geometria reports it as 33003.
        /// </summary>
        private GM_Surface geometria;
        /// <summary>
        /// A null id gives 33004 in Check_idKonturu, and an empty string is handled separately by
        /// Check_idKonturuPusty.
        /// </summary>
        private string idKonturu;
        /// <summary>
        /// These are nullable enums where null means the value was not given; Check_ozu reports it
        /// as 33006 and Check_ozk as 33005.
        /// </summary>
        private EGB_OZU? ozu;
        private EGB_OZK? ozk;
        /// <summary>
        /// The soil type and its nil reason work as a pair: the value may be missing when a nil
        /// reason is set, as Check_oznaczenieTypuGleby shows.
        /// </summary>
        private EGB_OznaczenieTypuGleby oznaczenieTypuGleby;
        private NilReason? oznaczenieTypuGleby_nilReason;
        /// <summary>
        /// The precinct is held in two forms. The object reference is set by the value constructor
        /// and used outside xml checks and migrate mode. The Relation is read by the XML
        /// constructor and used by xml checks and migrate-mode output.
        /// </summary>
        private EGB_ObrebEwidencyjny lokalizacjaKonturu;
        private Relation lokalizacjaKonturu_relation;

        /// <summary>
        /// Geometria obiektu.
        /// </summary>
        public GeometryCollection Geom
        {
            // A new collection is built on each read, holding the single surface, or nothing when
            // geometria is null.
            get { return this.geometria != null ? new GeometryCollection { this.geometria } : new GeometryCollection(); }
        }

        /// <summary>
        /// Krótki opis obiektu.
        /// </summary>
        public string Label
        {
            get
            {
                // The label comes from the class mark ozk alone, turned into text by
                // Dictionaries.GetValue.
                return Dictionaries.GetValue(this.ozk);
            }
        }

        /// <summary>
        /// Amorficzny identyfikator obiektu związany z kartoteką.
        /// </summary>
        public string IdKonturu
        {
            get { return this.idKonturu; }
            set { this.idKonturu = value; }
        }

        /// <summary>
        /// Obręb, na którego obszarze prowadzona jest ewidencja obiektu.
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaKonturu
        {
            get { return this.lokalizacjaKonturu; }
            set { this.lokalizacjaKonturu = value; }
        }

        /// <summary>
        /// Obręb, na którego obszarze prowadzona jest ewidencja obiektu.
        /// </summary>
        public Relation LokalizacjaKonturu_relation
        {
            get { return this.lokalizacjaKonturu_relation; }
            set { this.lokalizacjaKonturu_relation = value; }
        }

        /// <summary>
        /// Powierzchnia kontaura klasyfikacyjnego
        /// </summary>
        public GM_Surface Geometria
        {
            get { return this.geometria; }
            set { this.geometria = value; }
        }

        /// <summary>
        /// Obszar o jednolitych warunkach agronomicznych.
        /// </summary>
        public EGB_OZU? Ozu
        {
            get { return this.ozu; }
            set { this.ozu = value; }
        }

        /// <summary>
        /// Oznaczenie klasy użytku gruntowego: I,II,IIIa,IIIb,IVa,IVb,V,VI oraz VIz.
        /// </summary>
        public EGB_OZK? Ozk
        {
            get { return this.ozk; }
            set { this.ozk = value; }
        }

        /// <summary>
        /// Literowo cyfrowe oznaczenie klas gleboznawczych, stosowane dla gleb i gruntów pochodzenia mineralnego.
        /// </summary>
        public EGB_OznaczenieTypuGleby OznaczenieTypuGleby
        {
            get { return this.oznaczenieTypuGleby; }
            set { this.oznaczenieTypuGleby = value; }
        }

        /// <summary>
        /// Oznacza pusta wartość dla element OznaczenieTypuGleby
        /// </summary>
        public NilReason? OznaczenieTypuGleby_nilReason
        {
            get { return this.oznaczenieTypuGleby_nilReason; }
            set { this.oznaczenieTypuGleby_nilReason = value; }
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        public EGB_KonturKlasyfikacyjny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GM_Surface geometria, string idKonturu, EGB_ObrebEwidencyjny lokalizacjaKonturu, EGB_OZU? ozu, EGB_OZK? ozk, EGB_OznaczenieTypuGleby oznaczenieTypuGleby, NilReason? oznaczenieTypuGleby_nilReason, Change podstawaPrawnaUtworzeniaWersjiObiektu = default(Change), NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = default(NilReason?), Change podstawaPrawnaUsunieciaObiektu = default(Change), DateTime? koniecObiekt = default(DateTime?), DateTime? koniecWersjaObiekt = default(DateTime?), List<BT_Dokument> dokument2 = default(List<BT_Dokument>))
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Only the contour fields are set here and lokalizacjaKonturu_relation stays null, so
            // checking an object built this way with xml set to true reports 33007.
            this.geometria = geometria;
            this.idKonturu = idKonturu;
            this.lokalizacjaKonturu = lokalizacjaKonturu;
            this.ozu = ozu;
            this.ozk = ozk;
            this.oznaczenieTypuGleby_nilReason = oznaczenieTypuGleby_nilReason;
            this.oznaczenieTypuGleby = oznaczenieTypuGleby;
        }
        /// <summary>
        /// Konstruktor klasy EGB_KonturKlasyfikacyjny
        /// </summary>
        public EGB_KonturKlasyfikacyjny(XmlElement xmlElement)
            : base(xmlElement)
        {
            // This is a scratch ref slot for the helper parsers' nil-reason output; it is shared
            // by all calls below and its value is not read afterwards.
            NilReason? bNull = null;

            // Each child element is matched on its full prefixed name, and parse problems are
            // added to the inherited bledy list.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch(element.Name)
                {
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_idKonturu:
                        this.idKonturu = ExtensionMethods.GetStringFromXml(element, ref bNull, ref this.bledy);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_lokalizacjaKonturu:
                        // Only the reference is kept and lokalizacjaKonturu stays null, so outside
                        // migrate mode ToXml writes an empty lokalizacjaKonturu element unless the
                        // object reference is set later.
                        this.lokalizacjaKonturu_relation = new Relation(element, ref this.bledy);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_geometria:
                        // Every element child of geometria is examined. If there are several
                        // Surface or Polygon children, the last one parsed replaces the earlier
                        // ones, and any other child name is logged as 33000.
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
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33000), this, ExtensionMethods.N_geometria, gm_Object.Name));
                                    break;
                            }
                        }
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_ozu:
                        // The error code and field name are passed so the enum parser can report a
                        // value it cannot map; ozu uses 33001 and ozk below uses 33002.
                        this.ozu = ExtensionMethods.GetEnumByValueFromXml<EGB_OZU>(element, ref bNull, ref this.bledy, 33001, this, ExtensionMethods.N_ozu);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_ozk:
                        this.ozk = ExtensionMethods.GetEnumByValueFromXml<EGB_OZK>(element, ref bNull, ref this.bledy, 33002, this, ExtensionMethods.N_ozk);
                        break;
                    case ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_oznaczenieTypuGleby:
                        // The soil-type parser receives the nil-reason field by ref, so an
                        // explicitly nil element fills oznaczenieTypuGleby_nilReason instead of
                        // the shared bNull.
                        this.oznaczenieTypuGleby = new EGB_OznaczenieTypuGleby(element, ref this.oznaczenieTypuGleby_nilReason, ref this.bledy);
                        break;
                    default:
                        // Any child not matched above is logged as 33019, including one whose
                        // local name is known but whose prefix differs.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33019), this, ExtensionMethods.N_metadata2, element.Name));
                        break;
                }
            }
        }
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            #region CheckConstraints
            // A new list is built on each call, so repeated calls do not pile up entries. Entries
            // appear in call order: base errors, then nested-object errors, field checks and the
            // ozu/ozk rule last.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            this.CheckGeometryAtributeConstraint(xml, bledy);
            this.Check_lokalizacjaKonturu(xml, bledy);
            this.Check_geometria(bledy);
            this.Check_idKonturu(bledy);
            this.Check_ozk(bledy);
            this.Check_ozu(bledy);
            this.Check_oznaczenieTypuGleby(bledy);
            this.Check_idKonturuPusty(bledy);
            this.CheckRestrictionConstraints(bledy);
            return bledy;
            #endregion
        }

        private void CheckRestrictionConstraints(List<Blad> bledy)
        {
            switch (this.ozu)
            {
                case EGB_OZU.gruntOrny:
                    // A null ozk fails every comparison, so it is reported here as well as by
                    // Check_ozk.
                    if (this.ozk != EGB_OZK.I &&
                        this.ozk != EGB_OZK.II &&
                        this.ozk != EGB_OZK.IIIa &&
                        this.ozk != EGB_OZK.IIIb &&
                        this.ozk != EGB_OZK.IVa &&
                        this.ozk != EGB_OZK.IVb &&
                        this.ozk != EGB_OZK.V &&
                        this.ozk != EGB_OZK.VI &&
                        this.ozk != EGB_OZK.VIz
                        )
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33012), this, ExtensionMethods.N_ozk, this.ozk.ToString()));
                    }
                    break;
                case EGB_OZU.lesny:
                case EGB_OZU.sadIOgrPrzyd:
                case EGB_OZU.nieuzytek:
                case EGB_OZU.grOrnPodStaw:
                    if (this.ozk != EGB_OZK.I &&
                        this.ozk != EGB_OZK.II &&
                        this.ozk != EGB_OZK.III &&
                        this.ozk != EGB_OZK.IV &&
                        this.ozk != EGB_OZK.V &&
                        this.ozk != EGB_OZK.VI
                        )
                    {
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33011), this, ExtensionMethods.N_ozk, this.ozk.ToString()));
                    }
                    break;
                default:
                    break;
            }
        }

        private void Check_idKonturuPusty(List<Blad> bledy)
        {
            // A null id is left to Check_idKonturu; here only an id that is present but empty
            // counts.
            if (this.idKonturu != null && this.idKonturu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33009), this, ExtensionMethods.N_idKonturu, StringTable.CachedString51()));
            }
            if (this.idKonturu != null && this.idKonturu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33010), this, ExtensionMethods.N_idKonturu, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_lokalizacjaKonturu(bool xml, List<Blad> bledy)
        {
            // In xml mode the parsed Relation is required, otherwise the object reference is; both
            // cases use code 33007 but name different fields.
            if(xml)
            {
                if(this.lokalizacjaKonturu_relation == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33007), this, ExtensionMethods.N_lokalizacjaKonturu_relation, ExtensionMethods.BrakTekst));
                }
            }
            else
            {
                if(this.lokalizacjaKonturu == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33007), this, ExtensionMethods.N_lokalizacjaKonturu, ExtensionMethods.BrakTekst));
                }
            }
        }

        private void Check_oznaczenieTypuGleby(List<Blad> bledy)
        {
            // A missing value is accepted when a nil reason accompanies it; 33008 is added only
            // when both are missing.
            if (this.oznaczenieTypuGleby == null && this.oznaczenieTypuGleby_nilReason == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33008), this, ExtensionMethods.N_oznaczenieTypuGleby, StringTable.CachedString51()));
            }
        }

        private void Check_ozu(List<Blad> bledy)
        {
            if(this.ozu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33006), this, ExtensionMethods.N_ozu, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_ozk(List<Blad> bledy)
        {
            if (this.ozk == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33005), this, ExtensionMethods.N_ozk, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_idKonturu(List<Blad> bledy)
        {
            if (this.idKonturu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33004), this, ExtensionMethods.N_idKonturu, ExtensionMethods.BrakTekst));
            }
        }

        private void Check_geometria(List<Blad> bledy)
        {
            if (this.geometria == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33003), this, ExtensionMethods.N_geometria, ExtensionMethods.BrakTekst));
            }
        }

        private void CheckGeometryAtributeConstraint(bool xml, List<Blad> bledy)
        {
            // Nested objects run their own checks with the same xml flag and their errors are
            // added here. Null members are skipped and left to the presence checks.
            if(this.geometria != null) bledy.AddRange(this.geometria.CheckConstraints(xml));
            if (this.oznaczenieTypuGleby != null) bledy.AddRange(this.oznaczenieTypuGleby.CheckConstraints(xml));
            if (this.lokalizacjaKonturu_relation != null) bledy.AddRange(this.lokalizacjaKonturu_relation.CheckConstraints(xml));
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base class builds the common part. The contour element is the first descendant
            // with the class tag name; it is renamed into the contour namespace, and the node
            // returned by RenameNode is used from here on.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            XmlElement eGB_KonturKlasyfikacyjny = (XmlElement)xmlElement.GetElementsByTagName(ExtensionMethods.N_EGB_KonturKlasyfikacyjny)[0];
            eGB_KonturKlasyfikacyjny = eGB_KonturKlasyfikacyjny.RenameNode(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_konturKlasyfikacyjny, ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny);

            // Children are appended in a fixed order: geometria, idKonturu, ozu, ozk,
            // oznaczenieTypuGleby, then lokalizacjaKonturu. Moving a line changes the element
            // order in the output.
            eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_geometria, this.geometria);
            // When there is no geometry, a properties nilReason attribute found on the contour
            // element is removed.
            if (this.geometria == null && eGB_KonturKlasyfikacyjny.Attributes[ExtensionMethods.N_properties_nilReason] != null) eGB_KonturKlasyfikacyjny.Attributes.Remove(eGB_KonturKlasyfikacyjny.Attributes[ExtensionMethods.N_properties_nilReason]);
            eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_idKonturu, this.idKonturu);
            // Enum values are written through Dictionaries.GetValue, the same mapping Label uses
            // for ozk.
            eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_ozu, Dictionaries.GetValue(this.ozu));
            eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_ozk, Dictionaries.GetValue(this.ozk));
            // The soil type is written together with its nil reason, which is the pair
            // Check_oznaczenieTypuGleby accepts.
            eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_oznaczenieTypuGleby, this.oznaczenieTypuGleby, null, null, null, null, this.oznaczenieTypuGleby_nilReason);

            // Outside migrate mode the href is built from ObrebPrefix plus the Id of the precinct
            // object. In migrate mode the Href read from the source XML is copied as is. If the
            // chosen source is null, an element with no href is written.
            if (!migrateMode)
            {
                if (this.lokalizacjaKonturu != null)
                    eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_lokalizacjaKonturu, null, ExtensionMethods.href, ExtensionMethods.ObrebPrefix + this.lokalizacjaKonturu.Id);
                else
                    eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_lokalizacjaKonturu);
            }
            else
            {
                if (this.lokalizacjaKonturu_relation != null)
                    eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_lokalizacjaKonturu, null, ExtensionMethods.href, this.lokalizacjaKonturu_relation.Href);
                else eGB_KonturKlasyfikacyjny.AppendXmlElement(ExtensionMethods.N_NS_EGB_KonturKlasyfikacyjny + ":" + ExtensionMethods.N_lokalizacjaKonturu);
            }

            // The outer element built by the base class is returned, with the renamed contour
            // element inside it.
            return xmlElement;
        }

        public override string ToString()
        {
            // The result starts from BrakTekst and appends the text of ozu and then ozk with no
            // separator, skipping whichever is null.
            string returned = ExtensionMethods.BrakTekst;

            if(Ozu != null) returned += Dictionaries.GetValue(Ozu);
            if (Ozk != null) returned += Dictionaries.GetValue(Ozk);

            return returned;
        }
    }
}
