/*
 * Models a water supply pipe that has a diameter and a pipe type, extending the generic conductor.
 * The constructor reads these two fields from child elements, skips the shared ones and warns with
 * 313000 on unknown names. After the base errors, CheckConstraints checks that each field is given
 * or carries a nil reason, then that the diameter is positive. ToXml renames the base element and
 * appends both fields together with their nil reasons.
 */
using SytaVio.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT;

/// <summary>
/// Przewód wodociągowy
/// </summary>
public class GES_PrzewodWodociagowy : GES_Przewod, Interface.IPrzewodZeSrednica
{
    /// <summary>
    /// These are plain backing fields because the XML parsers take the nil reason by ref, which a
    /// property cannot supply.
    /// </summary>
    private NilReason? srednicaNilReason;
    private NilReason? typWodocNilReason;

    public int? Srednica { get; set; }

    public NilReason? Srednica_nilReason
    {
        get => srednicaNilReason;
        set => srednicaNilReason = value;
    }

    public GES_TypWodoc? TypWodoc { get; set; }

    public NilReason? TypWodoc_nilReason
    {
        get => typWodocNilReason;
        set => typWodocNilReason = value;
    }

    /// <summary>
    /// The label is the prefix plus the diameter, when a diameter is known and has no nil reason. A
    /// diameter of 110 gives the prefix followed by 110.
    /// </summary>
    public override string Label
    {
        get
        {
            string l = Blad.ETykiety.ZZ_TYP_WODOC;
            if (Srednica_nilReason == null && Srednica != null)
            {
                l += Srednica;
            }

            return l;
        }
    }

    public GES_PrzewodWodociagowy(XmlElement xmlElement) : base(xmlElement)
    {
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
                case EGESUT.Geometria:
                    break;
                case EGESUT.Srednica:
                    Srednica = element.GetIntFromXml(ref srednicaNilReason, ref bledy);
                    break;
                case EGESUT.TypWodoc:
                    // The type is matched by enum name. The catalogue code 313001, this object and
                    // the field name are passed to the parser together with the nil-reason field.
                    TypWodoc =
                        element.GetEnumByNameFromXml<GES_TypWodoc>(ref typWodocNilReason, ref bledy, 313001, this,
                            EGESUT.TypWodoc);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(313000), this,
                        Blad.ETraceLevel.WARN, element.Name));
                    break;
            }
        }
    }

    public override List<Blad> CheckConstraints(bool xml = false)
    {
        var b = new List<Blad>();
        b.AddRange(base.CheckConstraints(xml));
        CheckErrorPustaSrednica(b);
        CheckErrorPustyTypWodoc(b);
        CheckErrorSrednica(b);
        return b;
    }

    protected Blad? CheckErrorPustyTypWodoc(IList<Blad>? bledy = null)
    {
        // The type is mandatory: a missing type raises 313003 unless a nil reason accounts for it.
        if (TypWodoc == null && TypWodoc_nilReason == null)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(313003), this, EGESUT.TypWodoc, EGESUT.OBOWIAZKOWY);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorPustaSrednica(IList<Blad>? bledy = null)
    {
        // The diameter is mandatory: a missing diameter raises 313002 unless a nil reason accounts
        // for it.
        if (Srednica == null && Srednica_nilReason == null)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(313002), this, EGESUT.Srednica, EGESUT.OBOWIAZKOWY);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorSrednica(IList<Blad>? bledy = null)
    {
        // A diameter of 0 or less raises 313004. A missing diameter is reported by
        // CheckErrorPustaSrednica instead.
        if (Srednica != null && Srednica <= 0)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(313004),
                this,
                EGESUT.Srednica,
                Srednica.ToString()!);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
        var d = base.ToXml(xmlDocument, migrateMode);
        // The base element named PrzewodZeSrednica is renamed to PrzewodWodociagowy in the GES
        // namespace before the pipe's own fields are appended.
        var xmlReference = (XmlElement)d.GetElementsByTagName("PrzewodZeSrednica")[0]!;
        xmlReference = xmlReference.RenameNode("PrzewodWodociagowy", EGESUT.GESNS);
        xmlReference.AppendXmlElement(EGESUT.Srednica, Srednica!, null, null, null, null, Srednica_nilReason);
        // Both fields are appended whatever their value. The type is written by its dictionary
        // name, and each field's nil reason is passed along.
        xmlReference.AppendXmlElement(EGESUT.TypWodoc, Dictionaries.GetName(TypWodoc)!, null, null, null, null,
            TypWodoc_nilReason);
        return d;
    }
}
