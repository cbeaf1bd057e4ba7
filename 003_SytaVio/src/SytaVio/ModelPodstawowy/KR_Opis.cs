/*
 * Models a cartographic text description with a font, geometry primitives, a description id, a
 * cartographic code and the text itself. It is built from values or from an XmlElement whose child
 * elements are dispatched by name, with parse errors going into the inherited bledy field.
 * CheckConstraints requires at least one geometry and a non-null idOpisu and rejects empty
 * strings. ToXml builds on the base element's output and appends the fields.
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
    public class KR_Opis : FeatureMember, IGeom, IToXml, IHref
    {
        private KR_KrojPisma czcionka;

        private List<GM_Primitive> geometriaKarto = new List<GM_Primitive>();

        private string idOpisu;

        private string kodKarto;

        private string opis;

        public override string Id => gmlId;

        public override string Href => "#" + Id;

        /// <summary>
        /// Returns a new copy of the geometry list, or null only when the list field itself is
        /// null.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                GeometryCollection geometriaKarto = new GeometryCollection();
                if (this.geometriaKarto != null)
                {
                    foreach (GM_Primitive geom in this.geometriaKarto)
                    {
                        geometriaKarto.Add(geom);
                    }

                    return geometriaKarto;
                }
                else
                {
                    return null;
                }
            }
        }

        public string Label => Id;

        public KR_KrojPisma Czcionka { get => czcionka; set => czcionka = value; }

        /// <summary>
        /// The setter replaces null with an empty list, so Geom's null branch cannot be reached
        /// through this property.
        /// </summary>
        public List<GM_Primitive> GeometriaKarto { get => geometriaKarto; set { if (value == null) { value = new List<GM_Primitive>(); }; geometriaKarto = value; } }

        public string IdOpisu { get => idOpisu; set => idOpisu = value; }

        public string KodKarto { get => kodKarto; set => kodKarto = value; }

        public string Opis { get => opis; set => opis = value; }

        /// <summary>
        /// A null geometry list is replaced with a new empty list. The font and string fields are
        /// stored as given, so any of them may be null.
        /// </summary>
        public KR_Opis(
             string gmlId,
             List<GM_Primitive> geometriaKarto,
             KR_KrojPisma czcionka = default,
             string idOpisu = default,
             string kodKarto = default,
             string opis = default)
        {
            this.gmlId = gmlId;
            this.czcionka = czcionka;

            if (geometriaKarto != default)
            {
                this.geometriaKarto = geometriaKarto;
            }
            else
            {
                this.geometriaKarto = new List<GM_Primitive>();
            }

            this.idOpisu = idOpisu;
            this.kodKarto = kodKarto;
            this.opis = opis;
        }

        /// <summary>
        /// There is no error-list parameter here: the inherited bledy field is passed by ref to
        /// every parsing helper and receives all errors directly.
        /// </summary>
        public KR_Opis(XmlElement xmlElement)
        {
            NilReason? nil = null;

            gmlId = xmlElement.GetAttributeFromXml(Names.Ns.GML.id, ref bledy);
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = childNode.Name;
                switch (name)
                {
                    case Names.Ns.MODPOD.krKrojPisma_czcionka:
                        foreach (XmlElement czcElement in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            // Only children named as a KR_KrojPisma are parsed, and each one
                            // overwrites czcionka, so the last valid font wins. Other names add
                            // error 53000.
                            if (czcElement.Name == Names.Ns.MODPOD.krOpis_KR_KrojPisma)
                            {
                                this.czcionka = new KR_KrojPisma(czcElement, ref bledy);
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53000), this,
                                    Names.Ns.MODPOD.krKrojPisma_czcionka, czcElement.Name));
                            }
                        }

                        break;
                    // The geometry and kodKarto cases match the KR_ObiektKarto element-name
                    // constants, and ToXml writes under those same names.
                    case Names.Ns.MODPOD.krObiektKarto_geometriaKarto:
                        foreach (XmlElement geom in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            this.geometriaKarto.Add(GM_Primitive.Create(geom, ref nil, ref bledy));
                        }
                        break;
                    case Names.Ns.MODPOD.krOpis_idOpisu:
                        idOpisu = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krObiektKarto_kodKarto:
                        kodKarto = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case Names.Ns.MODPOD.krOpis_opis:
                        opis = childNode.GetStringFromXml(ref nil, ref bledy);
                        break;

                    // An unrecognized child adds error 53001 and is otherwise ignored.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53001), this, Names.Ns.MODPOD.krOpis_KR_Opis, childNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new list: base errors, font errors, errors from each geometry, then this
        /// class's rules.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (this.czcionka != null)
            {
                bledy.AddRange(this.czcionka.CheckConstraints(xml));
            }

            if (this.geometriaKarto != null)
            {
                foreach (GM_Primitive gmPrimitive in this.geometriaKarto)
                {
                    bledy.AddRange(gmPrimitive.CheckConstraints(xml));
                }
            }

            // An empty geometry list adds 53002.
            if (geometriaKarto.Count < 1)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53002), this, Names.Ns.MODPOD.krFeature_geometriaKarto, Names.Ns.MODPOD.pusty));
            }

            // A null idOpisu adds 53003, and "" adds 53004 through the next check. The two
            // conditions cannot both hold, so each case yields exactly one error.
            if (this.idOpisu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53003), this, Names.Ns.MODPOD.krOpis_idOpisu, Names.Ns.MODPOD.pusty));
            }

            if (this.idOpisu != null && this.idOpisu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53004), this, Names.Ns.MODPOD.krOpis_idOpisu, Names.Ns.MODPOD.pusty));
            }

            if (this.kodKarto != null && this.kodKarto == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53005), this, Names.Ns.MODPOD.krObiektKarto_kodKarto, Names.Ns.MODPOD.pusty));
            }

            if (this.opis != null && this.opis == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53006), this, Names.Ns.MODPOD.krOpis_opis, Names.Ns.MODPOD.pusty));
            }

            return bledy;
        }

        /// <summary>
        /// Output order is idOpisu, opis, czcionka, geometry, then kodKarto. idOpisu is appended
        /// unconditionally, even when null, while opis, czcionka and kodKarto are left out when
        /// null.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement baseElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement KR_Opis_element = (XmlElement)baseElement.GetElementsByTagName(Names.Ns.MODPOD.krKrojPisma_KR_KrojPisma)[0];//zamiana wewnętrznych tagów na właściwe
            KR_Opis_element = KR_Opis_element.RenameNode(Names.Ns.MODPOD.opis_KR_Opis, Names.Ns.MODPOD.Uri);

            KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krOpis_idOpisu, this.idOpisu);

            if (this.opis != null)
            {
                KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krOpis_opis, this.opis);
            }

            if (this.czcionka != null)
            {
                KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krKrojPisma_czcionka, this.czcionka);
            }

            // A null or empty geometry list writes a single empty geometriaKarto wrapper.
            // Otherwise there is one wrapper per primitive.
            if (this.geometriaKarto != null && this.geometriaKarto.Count > 0)
            {
                foreach (GM_Primitive gmPrimitive in this.geometriaKarto)
                {
                    KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_geometriaKarto, gmPrimitive);
                }
            }
            else
            {
                KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_geometriaKarto);
            }

            if (this.kodKarto != null)
            {
                KR_Opis_element.AppendXmlElement(Names.Ns.MODPOD.krObiektKarto_kodKarto, this.kodKarto);
            }

            return baseElement;

        }

    }
}
