/*
 * Models a telecommunication cable conductor on top of the generic conductor type. It reads the
 * bundle flag and the conductor count from XML child elements, checks them, and writes them back
 * out. CheckConstraints adds its own two checks after the base results. ToXml renames the element
 * built by the base before appending the two fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;

namespace SytaVio.GESUT;

public class GES_PrzewodTelekomunikacyjny : GES_Przewod, IPrzewodKablowy
{
    public bool? Wiazka { get; set; }

    public int? LiczbaPrzewodow { get; set; }
    public NilReason? LiczbaPrzewodow_nilReason { get; set; }

    /// <summary>
    /// Appends the conductor count to the label prefix only when a count was read and no nil reason
    /// is set. A count of 24 gives the prefix followed by 24; otherwise the label is the prefix
    /// alone.
    /// </summary>
    public override string Label
    {
        get
        {
            string l = Blad.ETykiety.ZZ_TYP_INNY;
            if (LiczbaPrzewodow_nilReason == null && LiczbaPrzewodow != null)
            {
                l += LiczbaPrzewodow;
            }

            return l;
        }
    }

    public GES_PrzewodTelekomunikacyjny(XmlElement xmlElement) : base(xmlElement)
    {
        NilReason? nilReason = null;

        foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
        {
            var name = element.Name;

            switch (name)
            {
                // These listed names are skipped here. Only names not on the list fall through to
                // the unknown-element warning 315000.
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
                case EGESUT.Wiazka:
                    Wiazka = element.GetBoolFromXml(ref nilReason, ref bledy);
                    break;
                case EGESUT.LiczbaPrzewodow:
                    // The shared nil-reason variable is reset so that the stored reason comes from
                    // this element alone and not from one parsed earlier.
                    nilReason = null;
                    LiczbaPrzewodow = element.GetIntFromXml(ref nilReason, ref bledy);
                    LiczbaPrzewodow_nilReason = nilReason;
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(315000), this, Blad.ETraceLevel.WARN,
                        element.Name));
                    break;
            }
        }
    }

    public override List<Blad> CheckConstraints(bool xml = false)
    {
        var b = new List<Blad>();
        b.AddRange(base.CheckConstraints(xml));
        CheckErrorLiczbaPrzewodow(b);
        CheckErrorWiazka(b);
        return b;
    }

    protected Blad? CheckErrorLiczbaPrzewodow(IList<Blad>? bledy = null)
    {
        // A count of zero or less raises 315001. A missing count passes this check.
        if (LiczbaPrzewodow != null && LiczbaPrzewodow <= 0)
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(315001),
                this,
                EGESUT.LiczbaPrzewodow,
                LiczbaPrzewodow.ToString()!);
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    protected Blad? CheckErrorWiazka(IList<Blad>? bledy = null)
    {
        // Flags a bundle that cannot hold several conductors. With Wiazka true, a count of 1 or
        // less raises 315002, and so does a missing count with no nil reason. A count of 2, or a
        // null count that carries a nil reason, passes.
        if (Wiazka != null && Wiazka == true &&
            ((LiczbaPrzewodow != null && LiczbaPrzewodow <= 1) ||
             (LiczbaPrzewodow == null && LiczbaPrzewodow_nilReason == null)))
        {
            var blad = new Blad(KatalogBledow.BladKatalogowy(315002),
                this,
                new List<string> { EGESUT.Wiazka, EGESUT.LiczbaPrzewodow },
                new List<string> { Wiazka.ToString()!, LiczbaPrzewodow.ToString()! });
            bledy?.Add(blad);
            return blad;
        }

        return null;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
    {
        var xmlElement = base.ToXml(xmlDocument, migrateMode);
        // The base output holds a PrzewodKablowy element. It is renamed into the GES namespace so
        // that this type's fields are appended under the specific name.
        var xmlReference = (XmlElement)xmlElement.GetElementsByTagName("PrzewodKablowy")[0]!;
        xmlReference = xmlReference.RenameNode("PrzewodTelekomunikacyjny", EGESUT.GESNS);
        xmlReference.AppendXmlElement(EGESUT.Wiazka, Wiazka!);

        // The count element is written only when there is a value or a nil reason to carry.
        if (LiczbaPrzewodow != null || LiczbaPrzewodow_nilReason != null)
        {
            xmlReference.AppendXmlElement(EGESUT.LiczbaPrzewodow, LiczbaPrzewodow!, null, null, null, null,
                LiczbaPrzewodow_nilReason);
        }

        return xmlElement;
    }
}
