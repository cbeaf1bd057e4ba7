/*
 * Models a cartographic line feature that holds geometry primitives, labels, an optional line kind
 * and object references, and converts it between XML and objects. One constructor builds it from
 * values. The other walks the child elements of an XmlElement, dispatches on each element's name,
 * and records any problem as a Blad in the error list instead of throwing. CheckConstraints puts
 * into a fresh list the base checks, each child's own checks and this class's rules for required
 * fields. ToXml writes the same fields back as children of a new element in the MODPOD namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Hashing;

namespace SytaVio.ModelPodstawowy
{
    public class KR_LiniaWys : FeatureMember, IGeom, IToXml, IHref
    {
        /// <summary>
        /// Starts as an empty list, so the XML constructor can Add parsed primitives to it without
        /// creating it first.
        /// </summary>
        private List<GM_Primitive> geometriaKarto = new List<GM_Primitive>();

        /// <summary>
        /// Starts as an empty list, so the XML constructor can append labels straight away.
        /// </summary>
        private List<KR_Etykieta> etykieta = new List<KR_Etykieta>();

        /// <summary>
        /// Nullable, so an absent line kind can be detected: CheckConstraints reports error 10169
        /// when it has no value, and ToXml leaves the element out.
        /// </summary>
        private KR_RodzajLinii? rodzajLinii;

        private List<BT_ReferencjaDoObiektu> obiektyReferencyjne = new List<BT_ReferencjaDoObiektu>();

        /// <summary>
        /// Builds a new GeometryCollection on every read by copying each primitive from
        /// GeometriaKarto. A null list yields an empty collection, not null, so callers can iterate
        /// the result without checking. Adding to or removing from the returned collection does not
        /// change GeometriaKarto.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                GeometryCollection gc = new GeometryCollection();
                if (GeometriaKarto != null)
                {
                    foreach (GM_Primitive gmPrimitive in GeometriaKarto)
                    {
                        gc.Add(gmPrimitive);
                    }
                }
                return gc;
            }
        }

        /// <summary>
        /// Label and Id both come from gmlId, and Href puts "#" in front, so an Id of "L1" gives
        /// "#L1".
        /// </summary>
        public string Label => Id;

        public override string Id => gmlId;

        public override string Href => "#" + Id;

        public List<GM_Primitive> GeometriaKarto { get => geometriaKarto; set => geometriaKarto = value; }

        public List<KR_Etykieta> Etykieta { get => etykieta; set => etykieta = value; }

        public KR_RodzajLinii? RodzajLinii { get => rodzajLinii; set => rodzajLinii = value; }

        public List<BT_ReferencjaDoObiektu> ObiektyReferencyjne { get => obiektyReferencyjne; set => obiektyReferencyjne = value; }

        /// <summary>
        /// The lists are stored by reference, so later changes the caller makes to them show
        /// through this object. A null list leaves the field at its empty initializer.
        /// </summary>
        public KR_LiniaWys(
             List<GM_Primitive> geometriaKarto,
             KR_RodzajLinii? rodzajLinii,
             List<KR_Etykieta> etykieta = default,
             List<BT_ReferencjaDoObiektu> obiektyReferencyjne = default)
        {
            if (geometriaKarto != default)
            {
                this.geometriaKarto = geometriaKarto;
            }
            else
            {
                geometriaKarto = new List<GM_Primitive>();
            }

            if (etykieta != default)
            {
                this.etykieta = etykieta;
            }
            else
            {
                etykieta = new List<KR_Etykieta>();
            }

            if (obiektyReferencyjne != default)
            {
                this.obiektyReferencyjne = obiektyReferencyjne;
            }
            else
            {
                obiektyReferencyjne = new List<BT_ReferencjaDoObiektu>();
            }

            this.rodzajLinii = rodzajLinii;
        }

        /// <summary>
        /// Handles each child element once, in document order. Repeated geometry, label or
        /// reference wrappers add to their lists, while a repeated rodzajLinii element overwrites
        /// the earlier value.
        /// </summary>
        public KR_LiniaWys(XmlElement xmlElement, List<Blad> bledy = default)
        {
            // When no list is given, errors go into a local list that this constructor does not
            // hand back to the caller.
            if (bledy == default)
            {
                bledy = new List<Blad>();
            }

            NilReason? nil = null;


            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {

                switch (childNode.Name)
                {
                    case Names.Ns.MODPOD.krLiniaWys_geometriaKarto:
                        // Every element child of a geometriaKarto wrapper is passed to
                        // GM_Primitive.Create and the result is appended, so a wrapper with two
                        // children adds two entries.
                        foreach (XmlElement geom in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            this.geometriaKarto.Add(GM_Primitive.Create(geom, ref nil, ref bledy));
                        }
                        break;
                    case Names.Ns.MODPOD.krLiniaWys_etykieta:
                        foreach (XmlElement etykietaElement in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            // Only children with the KR_Etykieta name are parsed as labels. Any
                            // other name adds error 10166 with the offending name, and the loop
                            // moves on to the next child.
                            if (etykietaElement.Name == Names.Ns.MODPOD.krLiniaWys_KR_Etykieta)
                            {
                                this.etykieta.Add(new KR_Etykieta(etykietaElement, ref bledy));
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10166), this, Names.Ns.MODPOD.krLiniaWys_etykieta, etykietaElement.Name));
                            }
                        }

                        break;
                    case Names.Ns.MODPOD.krLiniaWys_rodzajLinii:
                        // The catalog number 10165, this object and the field name are handed to
                        // the helper together with the shared nil and bledy references.
                        rodzajLinii = childNode.GetEnumByValueFromXml<KR_RodzajLinii>(ref nil, ref bledy, 10165, this, Names.Ns.MODPOD.krLiniaWys_rodzajLinii);
                        break;
                    case Names.Ns.MODPOD.krLiniaWys_obiektyReferencyjne:
                        foreach (XmlElement refObj in childNode.ChildNodes.OfType<XmlElement>())
                        {
                            // Only children named as a BT_ReferencjaDoObiektu become references.
                            // Any other child adds error 10167 and is skipped.
                            if (refObj.Name == Names.Ns.MODPOD.referencjaDoObiektu_BT_ReferencjaDoObiektu)
                            {
                                this.obiektyReferencyjne.Add(new BT_ReferencjaDoObiektu(refObj, ref bledy));
                            }
                            else
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10167), this, Names.Ns.MODPOD.krLiniaWys_obiektyReferencyjne, refObj.Name));
                            }
                        }

                        break;
                    default:
                        // An unrecognized child name adds error 10099 and is otherwise ignored, so
                        // parsing continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10099), this, Names.Ns.MODPOD.krLiniaWys_etykieta, childNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call: base errors first, then the errors of each geometry,
        /// label and reference in list order, then this class's own rules. For example, an object
        /// with one geometry and no rodzajLinii yields the base errors, that geometry's errors and
        /// one 10169 entry.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            if (this.GeometriaKarto != null)
            {
                foreach (GM_Object gmPrimitive in GeometriaKarto)
                {
                    bledy.AddRange(gmPrimitive.CheckConstraints(xml));
                }
            }

            if (etykieta != null)
            {
                foreach (KR_Etykieta kretykieta in etykieta)
                {
                    bledy.AddRange(kretykieta.CheckConstraints(xml));
                }
            }

            if (obiektyReferencyjne != null)
            {
                foreach (BT_ReferencjaDoObiektu btRefObj in obiektyReferencyjne)
                {
                    bledy.AddRange(btRefObj.CheckConstraints(xml));
                }
            }

            // A null list and an empty list both count as missing geometry and add error 10168.
            if (GeometriaKarto == null || GeometriaKarto.Count == 0)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10168), this, Names.Ns.MODPOD.krFeature_geometriaKarto,
                    Names.Ns.MODPOD.pusty));
            }

            if (!rodzajLinii.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10169), this, Names.Ns.MODPOD.krLiniaWys_rodzajLinii,
                    Names.Ns.MODPOD.pusty));
            }

            return bledy;
        }

        /// <summary>
        /// Writes geometry, labels, line kind and references in that order, with one wrapper
        /// element per list item, so three primitives give three geometriaKarto elements.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement krFeatureElement =
                    xmlDocument.CreateElement(Names.Prefix.MODPOD, Names.Ns.MODPOD.krLiniaWys_KR_LiniaWys,
                        Names.Ns.MODPOD.Uri);

            if (GeometriaKarto != null)
            {
                foreach (GM_Primitive gmPrimitive in GeometriaKarto)
                {
                    krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_geometriaKarto, gmPrimitive);
                }
            }
            else
            {
                // Only a null list reaches this branch; an empty list writes no wrapper at all.
                krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_geometriaKarto);
            }

            if (this.etykieta != null)
            {
                foreach (KR_Etykieta krEtyk in this.etykieta)
                {
                    krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_etykieta, krEtyk);
                }
            }
            else
            {
                // As with geometry, a null label list writes one empty wrapper, while an empty
                // list writes nothing.
                krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_etykieta);
            }

            if (rodzajLinii.HasValue)
            {
                krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_rodzajLinii, rodzajLinii);
            }

            // A null reference list writes nothing; there is no empty wrapper here.
            if (obiektyReferencyjne != null)
            {
                foreach (BT_ReferencjaDoObiektu refObj in obiektyReferencyjne)
                {
                    krFeatureElement.AppendXmlElement(Names.Ns.MODPOD.krLiniaWys_obiektyReferencyjne, refObj);
                }
            }

            return krFeatureElement;

        }

    }
}
