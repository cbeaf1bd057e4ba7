/*
 * Models a point of known height: a GESUT object with a single GML point and optional top and
 * bottom elevations. The constructor reads the point and both elevations from child elements and
 * ignores the shared ones. It records errors for unexpected geometry children and for unknown
 * names. CheckConstraints gathers the base errors and the point's own errors. It then checks for
 * missing geometry, missing required attributes, no elevation at all, and a bottom above the top.
 * ToXml renames the base element and appends the elevations and the point.
 */
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT;

public class GES_PunktOOkreslonejWysokosci : GES_ObiektGESUT, IGeom
{
    /// <summary>
    /// Exposes the point as a one-item collection, or as an empty collection when no point was
    /// read, so the object can serve as IGeom.
    /// </summary>
    public GeometryCollection Geom
    {
        get
        {
            if (Geometria != null)
            {
                return
                [
                    Geometria
                ];
            }

            return [];
        }
    }

    /// <summary>
    /// Builds the label from the prefix, the top elevation, then a space and the bottom elevation.
    /// Top 12.5 and bottom 10.2 give the prefix, 12.5, a space and 10.2. With only a bottom
    /// elevation, the label is the prefix, a space and the bottom value.
    /// </summary>
    public string Label
    {
        get
        {
            var l = Blad.ETykiety.ZZ_SZCZEG;
            if (RzednaGory != null)
            {
                l += RzednaGory;
            }

            if (RzednaDolu != null)
            {
                l = l + " " + RzednaDolu;
            }

            return l;
        }
    }

    public Point? Geometria { get; set; }
    public double? RzednaDolu { get; set; }
    public double? RzednaGory { get; set; }

    public GES_PunktOOkreslonejWysokosci(XmlElement xmlElement) : base(xmlElement)
    {
        NilReason? nilReason = null;

        foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
        {
            var name = element.Name;

            switch (name)
            {
                case EGESUT.IdIIP:
                case EGESUT.IdMaterialu:
                case EGESUT.SystemOdniesieniaWysokosci:
                case EGESUT.RodzajRuroci:
                case EGESUT.Sredniowysokosciowy:
                case EGESUT.WarstwaSkladowaId:
                case EGESUT.Zrodlo:
                case EGESUT.IdZrodla:
                case EGESUT.DataPublikacji:
                case EGESUT.Konserwator:
                case EGESUT.IstotnoscObiektu:
                case EGESUT.PPP:
                    break;
                case EGESUT.Geometria:
                    // Each gml:Point child is parsed, so when there are several the last one is
                    // kept. Any other child name raises 302000.
                    foreach (var childElement in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (childElement.Name == "gml:Point")
                        {
                            Geometria = new Point(childElement, ref nilReason, ref bledy, true, true, true);
                        }
                        else
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(302000), this, EGESUT.Geometria,
                                childElement.Name));
                        }
                    }

                    break;
                case EGESUT.RzednaDolu:
                    RzednaDolu = element.GetDoubleFromXml(ref nilReason, ref bledy);
                    break;
                case EGESUT.RzednaGory:
                    RzednaGory = element.GetDoubleFromXml(ref nilReason, ref bledy);
                    break;
                default:
                    // Any child name not handled above is recorded as warning 302001.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(302001), this, Blad.ETraceLevel.WARN,
                        element.Name));
                    break;
            }
        }
    }

    public override List<Blad> CheckConstraints(bool xml = false)
    {
        var b = new List<Blad>();
        b.AddRange(base.CheckConstraints(xml));
        // The point's own checks run only when a point exists. A missing point is reported by
        // CheckErrorPustaGeometria instead.
        if (Geometria != null)
        {
            b.AddRange(Geometria.CheckConstraints(xml));
        }

        CheckErrorPustaGeometria(b);
        CheckErrorAtrybutyWymagane(b);
        CheckErrorKrotnoscRzednych(b);
        CheckErrorRzedneUstalonychKrawedzi(b);
        return b;
    }

    private Blad? CheckErrorRzedneUstalonychKrawedzi(List<Blad>? b = null)
    {
        // A bottom elevation higher than the top raises 302005; for example, bottom 5.0 with top
        // 4.0. Equal values pass, and the check is skipped when either elevation is missing.
        if (RzednaDolu != null && RzednaGory != null && RzednaDolu > RzednaGory)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(302005), this, [EGESUT.RzednaDolu, EGESUT.RzednaGory],
                []);
            b?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorKrotnoscRzednych(IList<Blad>? bledy = null)
    {
        // At least one elevation is required. Error 302004 is raised only when both are null.
        if (RzednaGory == null && RzednaDolu == null)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(302004), this,
                [EGESUT.RzednaGory, EGESUT.RzednaDolu], [EGESUT.RzednaGory + RzednaGory, EGESUT.RzednaDolu]);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorAtrybutyWymagane(IList<Blad>? bledy = null)
    {
        // Fails when IdIIP, Zrodlo or the material ids are null, or when every entry of the
        // material list is null. An empty list also fails, because All returns true on it. The
        // message lists the material ids joined with commas.
        if (IdIIP == null || Zrodlo == null || IdMaterialu == null ||
            idMaterialu.All(b => b == null))
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(302003), this,
                [EGESUT.IdIIP, EGESUT.Zrodlo, EGESUT.IdMaterialu],
                [EGESUT.IdIIP + IdIIP, EGESUT.Zrodlo + Zrodlo, EGESUT.IdMaterialu + string.Join(", ", IdMaterialu?.Select(x => x?.ToString()) ?? Enumerable.Empty<string?>())]);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorPustaGeometria(IList<Blad>? bledy = null)
    {
        // A point without geometry raises 302002.
        if (Geometria == null)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(302002), this, EGESUT.Geometria,
                Blad.ETykiety.ZZ_SZCZEG);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
        var d = base.ToXml(xmlDocument, migrateMode);
        // The base output holds an element under the GES_PunktOOkreslonejWysokosci name. It is
        // renamed into the GES namespace before the fields are added.
        var xmlReference = (XmlElement)d.GetElementsByTagName(EGESUT.GES_PunktOOkreslonejWysokosci)[0]!;
        xmlReference = xmlReference.RenameNode(EGESUT.PunktPomiarowySzczegolowSieciWodociagowej, EGESUT.GESNS);

        // Elevations are appended only when present, top before bottom. The geometry element
        // follows them in every case.
        if (RzednaGory != null)
        {
            xmlReference.AppendXmlElement(EGESUT.RzednaGory, RzednaGory);
        }

        if (RzednaDolu != null)
        {
            xmlReference.AppendXmlElement(EGESUT.RzednaDolu, RzednaDolu);
        }

        xmlReference.AppendXmlElement(EGESUT.Geometria, Geometria);
        return d;
    }
}
