/*
 * Models a general cartographic object: geometry, labels, rotation angle, cartographic code, scale
 * denominator, numeric parameters, remarks, layer, and references to the objects it represents,
 * kept both as a list and as a single reference. The XML constructor first lets the FeatureMember
 * base read the element. It then reads the gml id attribute, dispatches each child element by
 * name, and collects problems as Blad entries that it finally appends to the inherited bledy list.
 * CheckConstraints combines the base and child checks with rules against empty strings. ToXml
 * starts from the base element's output, renames an inner element and appends this class's fields
 * to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;
using SytaVio;
using SytaVio.GML;
using Hashing;

namespace SytaVio.ModelPodstawowy
{
    public class KR_ObiektKarto : FeatureMember, IGeom, IToXml, IHref
    {
        private GeometryCollection geom = new GeometryCollection();

        private List<KR_Etykieta> etykieta = new List<KR_Etykieta>();

        /// <summary>
        /// Holds GM_Object rather than GM_Primitive, so the XML constructor fills it through
        /// GM_Object.Create.
        /// </summary>
        private List<GM_Object> geometriaKarto = new List<GM_Object>();

        private double? katObrotu;

        private string kodKarto;

        private int? mianownikSkali;

        /// <summary>
        /// Gets one entry per parametr element, in document order. Entries may be null, and ToXml
        /// writes each entry as its own element.
        /// </summary>
        private List<double?> parametr = new List<double?>();

        private string uwagi;

        private string warstwa;

        /// <summary>
        /// The list version takes any number of references. ObiektPrzedstawiany1 holds at most one,
        /// read from a separate element.
        /// </summary>
        private List<BT_ReferencjaDoObiektu> obiektPrzedstawiany = new List<BT_ReferencjaDoObiektu>();

        private BT_ReferencjaDoObiektu obiektPrzedstawiany1;

        public override string Id => gmlId;

        public override string Href => "#" + Id;

        /// <summary>
        /// Builds a new collection on every read by copying each geometry. A null list gives an
        /// empty collection rather than null.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                GeometryCollection geometriaKarto = new GeometryCollection();
                if (this.geometriaKarto != null)
                {
                    foreach (GM_Object geom in this.geometriaKarto)
                    {
                        geometriaKarto.Add(geom);
                    }
                }

                return geometriaKarto;
            }
        }

        public string Label => Id;

        /// <summary>
        /// The setter turns null into an empty list, so reading Etykieta after any assignment never
        /// gives null.
        /// </summary>
        public List<KR_Etykieta> Etykieta { get => etykieta; set { if (value == null) { value = new List<KR_Etykieta>(); }; etykieta = value; } }

        /// <summary>
        /// Unlike the list setters around it, this one stores null as given. A null list then makes
        /// Geom empty and is skipped by CheckConstraints and ToXml.
        /// </summary>
        public List<GM_Object> GeometriaKarto
        {
            get => geometriaKarto;
            set => geometriaKarto = value;
        }

        public double? KatObrotu
        {
            get => katObrotu;
            set => katObrotu = value;
        }

        public string KodKarto
        {
            get => kodKarto;
            set => kodKarto = value;
        }

        public int? MianownikSkali
        {
            get => mianownikSkali;
            set => mianownikSkali = value;
        }

        public List<double?> Parametr
        {
            get => parametr;
            // Null is replaced with an empty list, as in the Etykieta setter.
            set { if (value == null) { value = new List<double?>(); }; parametr = value; }
        }

        public string Uwagi { get => uwagi; set => uwagi = value; }

        public string Warstwa { get => warstwa; set => warstwa = value; }

        public List<BT_ReferencjaDoObiektu> ObiektPrzedstawiany
        {
            get => obiektPrzedstawiany;
            // Null is replaced with an empty list, so the loops in CheckConstraints and ToXml
            // always have a list to walk after a set.
            set { if (value == null) { value = new List<BT_ReferencjaDoObiektu>(); }; obiektPrzedstawiany = value; }
        }

        public BT_ReferencjaDoObiektu ObiektPrzedstawiany1
        {
            get => obiektPrzedstawiany1;
            set => obiektPrzedstawiany1 = value;
        }

        /// <summary>
        /// The geometry, parameter and represented-object lists fall back to new empty lists when
        /// null. Etykieta is stored as given, so a null argument leaves it null, and
        /// CheckConstraints and ToXml then skip labels.
        /// </summary>
        public KR_ObiektKarto(
             string gmlId,
             List<KR_Etykieta> etykieta = default,
             List<GM_Object> geometriaKarto = default,
             double? katObrotu = default,
             string kodKarto = default,
             int? mianownikSkali = default,
             List<double?> parametr = default,
             string uwagi = default,
             string warstwa = default,
             List<BT_ReferencjaDoObiektu> obiektPrzedstawiany = default,
             BT_ReferencjaDoObiektu obiektPrzedstawiany1 = default)
        {
            this.GmlId = gmlId;
            this.etykieta = etykieta;
            if (geometriaKarto != default)
            {
                this.geometriaKarto = geometriaKarto;
            }
            else
            {
                this.geometriaKarto = new List<GM_Object>();
            }

            this.katObrotu = katObrotu;
            this.kodKarto = kodKarto;
            this.mianownikSkali = mianownikSkali;
            if (parametr != default)
            {
                this.parametr = parametr;
            }
            else
            {
                this.parametr = new List<double?>();
            }

            this.uwagi = uwagi;
            this.warstwa = warstwa;
            if (obiektPrzedstawiany != default)
            {
                this.obiektPrzedstawiany = obiektPrzedstawiany;
            }
            else
            {
                this.obiektPrzedstawiany = new List<BT_ReferencjaDoObiektu>();
            }

            this.obiektPrzedstawiany1 = obiektPrzedstawiany1;
        }

        /// <summary>
        /// The base constructor runs on xmlElement before any of the parsing below.
        /// </summary>
        public KR_ObiektKarto(XmlElement xmlElement, List<Blad> bledy = default(List<Blad>)) : base(xmlElement)
        {
            if (bledy == default(List<Blad>))
            {
                bledy = new List<Blad>();
            }

            NilReason? nil = null;
            // The gml id is read as an attribute, and any problem with it goes into the same bledy
            // list as the child errors.
            this.gmlId = xmlElement.GetAttributeFromXml(Names.Ns.GML.id, ref bledy);

            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = childNode.Name;
                switch (name)
                {
                    case Names.Ns.MODPOD.krObiektKarto_etykieta:
                        foreach (XmlElement etykietaElement in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            // A label must use the krKrojPisma_KR_Etykieta element name. Any other
                            // child adds error 52000 and is skipped.
                            if (etykietaElement.Name == Names.Ns.MODPOD.krKrojPisma_KR_Etykieta)
                            {
                                this.etykieta.Add(new KR_Etykieta(etykietaElement, ref bledy));
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52000), this, Names.Ns.MODPOD.krObiektKarto_etykieta, etykietaElement.Name));
                            }
                        }
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_geometriaKarto:
                        foreach (XmlElement geom in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            // A geometry wrapper with several element children adds one entry per
                            // child, in order.
                            geometriaKarto.Add(GM_Object.Create(geom, ref nil, ref bledy));
                        }
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_katObrotu:
                        // Scalar fields are overwritten, so if katObrotu appears twice the later
                        // value wins. The same holds for kodKarto, mianownikSkali, uwagi and
                        // warstwa.
                        katObrotu = childNode.GetDoubleFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_kodKarto:
                        kodKarto = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_mianownikSkali:
                        mianownikSkali = childNode.GetIntFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_parametr:
                        // Unlike the scalar cases, each parametr element appends, so three
                        // parametr elements give a three-item list in document order.
                        parametr.Add(childNode.GetDoubleFromXml(ref nil, ref bledy));
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_uwagi:
                        uwagi = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_warstwa:
                        warstwa = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany:
                        foreach (XmlElement objP in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            if (objP.Name == Names.Ns.MODPOD.referencjaDoObiektu_BT_ReferencjaDoObiektu)
                            {
                                this.obiektPrzedstawiany.Add(new BT_ReferencjaDoObiektu(objP, ref bledy));
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52001), this, Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany, objP.Name));
                            }
                        }
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany1:
                        // Each valid child overwrites obiektPrzedstawiany1, so if several
                        // references appear, the last one is kept. A child with another name adds
                        // error 52001 under the obiektPrzedstawiany field name, the same code used
                        // for the list case.
                        foreach (XmlElement objP1 in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            if (objP1.Name == Names.Ns.MODPOD.referencjaDoObiektu_BT_ReferencjaDoObiektu)
                            {
                                obiektPrzedstawiany1 = new BT_ReferencjaDoObiektu(objP1, ref bledy);
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52001), this, Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany, objP1.Name));
                            }
                        }
                        break;
                    default:
                        // An unknown child name adds error 52002 and parsing continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52002), this, Names.Ns.MODPOD.krObiektKarto_KR_ObiektKarto, childNode.Name));
                        break;
                }
            }

            // Every entry of the local list is copied onto the object, including any entries the
            // caller had already put into the list passed in.
            this.bledy.AddRange(bledy);
        }

        /// <summary>
        /// Returns a fresh list on each call: base errors, then errors from geometry, references
        /// and labels in that order, then the empty-string rules.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometriaKarto != null)
            {
                foreach (GM_Object gmPrimitive in geometriaKarto)
                {
                    // Null entries in the geometry list are skipped rather than checked.
                    if (gmPrimitive != null)
                    {
                        bledy.AddRange(gmPrimitive.CheckConstraints(xml));
                    }
                }
            }

            if (this.obiektPrzedstawiany != null)
            {
                foreach (BT_ReferencjaDoObiektu btRefObj in this.obiektPrzedstawiany)
                {
                    bledy.AddRange(btRefObj.CheckConstraints(xml));
                }
            }

            if (this.etykieta != null)
            {
                foreach (KR_Etykieta etykieta in this.etykieta)
                {
                    bledy.AddRange(etykieta.CheckConstraints(xml));
                }
            }

            // A null string means absent and passes, while "" adds an error. For example, kodKarto
            // "" adds 52003 and kodKarto null adds nothing; uwagi and warstwa follow the same
            // pattern with 52004 and 52005.
            if (this.KodKarto != null && this.KodKarto == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52003), this, Names.Ns.MODPOD.krObiektKarto_kodKarto, Names.Ns.MODPOD.pusty));
            }

            if (this.uwagi != null && this.uwagi == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52004), this, Names.Ns.MODPOD.krObiektKarto_uwagi, Names.Ns.MODPOD.pusty));
            }

            if (this.warstwa != null && this.warstwa == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52005), this, Names.Ns.MODPOD.krObiektKarto_warstwa, Names.Ns.MODPOD.pusty));
            }

            return bledy;
        }

        /// <summary>
        /// The appends below target the element that RenameNode returns, but the method returns
        /// baseElement, which is what the caller receives.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement baseElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement KR_ObiektKarto_element = (XmlElement)baseElement.GetElementsByTagName(Names.Ns.MODPOD.krKrojPisma_KR_KrojPisma)[0];//zamiana wewnętrznych tagów na właściwe
            KR_ObiektKarto_element = KR_ObiektKarto_element.RenameNode(Names.Ns.MODPOD.obiektKarto_KR_ObiektKarto, Names.Ns.MODPOD.Uri);

            // Fields are appended in a fixed order that differs from the field declarations:
            // mianownikSkali, kodKarto, geometry, uwagi, labels, parametr, warstwa, katObrotu, the
            // reference list, then the single reference. Null scalars and null lists are left out.
            if (this.mianownikSkali != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_mianownikSkali, this.mianownikSkali);
            }

            if (this.kodKarto != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_kodKarto, this.kodKarto);
            }

            if (this.geometriaKarto != null)
            {
                foreach (GM_Object gmPrimitive in this.geometriaKarto)
                {
                    KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_geometriaKarto, gmPrimitive);
                }
            }

            if (this.uwagi != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_uwagi, this.uwagi);
            }

            if (this.etykieta != null)
            {
                foreach (KR_Etykieta KretykEtykieta in this.etykieta)
                {
                    KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_etykieta, KretykEtykieta);
                }
            }

            if (this.parametr != null)
            {
                // Every entry is appended, including null ones, which are passed to
                // AppendXmlElement unchanged.
                foreach (double? krParametr in this.parametr)
                {
                    KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_parametr, krParametr);
                }
            }

            if (this.warstwa != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_warstwa, this.warstwa);
            }

            if (this.katObrotu != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_katObrotu, this.katObrotu);
            }

            if (this.obiektPrzedstawiany != null)
            {
                foreach (BT_ReferencjaDoObiektu objP in this.obiektPrzedstawiany)
                {
                    KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany, objP);
                }
            }

            // The single reference is written under its own element name, after all list
            // references.
            if (this.obiektPrzedstawiany1 != null)
            {
                KR_ObiektKarto_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_obiektPrzedstawiany1, this.obiektPrzedstawiany1);
            }

            return baseElement;

        }

    }
}
