/*
 * Models a natural person as an EGB_OgolnyObiekt subclass that can be built from values, read from
 * a GML element or written back to one. The reading constructor lets the base read the common
 * fields first, then walks the direct child elements and fills the person's properties, keeping
 * address links only as Relation objects. ToXml reverses this: it takes the base element, renames
 * the node inside it and appends the person's children in a fixed order. The private nil-reason
 * fields are the state shared by all three paths: set by the value constructor, filled by
 * reference while reading and passed on when writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.EGiB.DanePodmiotowe
{
    /// <summary>
    /// A registered subject that is a natural person. Each optional text field pairs a value with
    /// a NilReason, as in EGB_Instytucja.
    /// </summary>
    public class EGB_OsobaFizyczna : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Child element names; their texts are not in the source, so, as in the constant
        /// holders, each value is its own member name.
        /// </summary>
        private static class Nazwy
        {
            public const string pierwszeImie = nameof(pierwszeImie);
            public const string pierwszyCzlonNazwiska = nameof(pierwszyCzlonNazwiska);
            public const string drugieImie = nameof(drugieImie);
            public const string drugiCzlonNazwiska = nameof(drugiCzlonNazwiska);
            public const string imieOjca = nameof(imieOjca);
            public const string imieMatki = nameof(imieMatki);
            public const string pesel = nameof(pesel);
            public const string plec = nameof(plec);
            public const string status = nameof(status);
            public const string informacjaOSmierci = nameof(informacjaOSmierci);
            public const string oznDokumentuStwierdzajacegoTozsamosc = nameof(oznDokumentuStwierdzajacegoTozsamosc);
            public const string adresOsobyFizycznej = nameof(adresOsobyFizycznej);
            public const string adresDoKoresOsobyFiz = nameof(adresDoKoresOsobyFiz);
        }

        /// <summary>
        /// These backing fields are explicit because the reading constructor passes them by ref to
        /// GetStringFromXml, which C# allows for fields but not for properties; the public
        /// properties only wrap them.
        /// </summary>
        private NilReason? drugieImie_nilReason;
        private NilReason? drugiCzlonNazwiska_nilReason;
        private NilReason? imieOjca_nilReason;
        private NilReason? imieMatki_nilReason;
        private NilReason? pesel_nilReason;
        private NilReason? oznDokumentuStwierdzajacegoTozsamosc_nilReason;

        /// <summary>
        /// PierwszeImie and PierwszyCzlonNazwiska have no nil-reason field and feed Nazwa, where a
        /// null part counts as empty, so surname B with no first name gives " B".
        /// </summary>
        public string PierwszeImie { get; set; }
        public string PierwszyCzlonNazwiska { get; set; }
        public string DrugieImie { get; set; }
        public NilReason? DrugieImie_nilReason { get => drugieImie_nilReason; set => drugieImie_nilReason = value; }
        public string DrugiCzlonNazwiska { get; set; }
        public NilReason? DrugiCzlonNazwiska_nilReason { get => drugiCzlonNazwiska_nilReason; set => drugiCzlonNazwiska_nilReason = value; }
        public string ImieOjca { get; set; }
        public NilReason? ImieOjca_nilReason { get => imieOjca_nilReason; set => imieOjca_nilReason = value; }
        public string ImieMatki { get; set; }
        public NilReason? ImieMatki_nilReason { get => imieMatki_nilReason; set => imieMatki_nilReason = value; }
        public string Pesel { get; set; }
        public NilReason? Pesel_nilReason { get => pesel_nilReason; set => pesel_nilReason = value; }
        public EGB_Plec? Plec { get; set; }
        public EGB_StatusPodmiotuEwid? Status { get; set; }
        public string InformacjaOSmierci { get; set; }
        public string OznDokumentuStwierdzajacegoTozsamosc { get; set; }
        public NilReason? OznDokumentuStwierdzajacegoTozsamosc_nilReason { get => oznDokumentuStwierdzajacegoTozsamosc_nilReason; set => oznDokumentuStwierdzajacegoTozsamosc_nilReason = value; }
        /// <summary>
        /// First name and surname, as the marriage joins its spouses' names.
        /// </summary>
        public string Nazwa => PierwszeImie + " " + PierwszyCzlonNazwiska;
        public EGB_Adres AdresOsobyFizycznej { get; set; }
        public Relation AdresOsobyFizycznej_relation { get; set; }
        public EGB_Adres AdresDoKoresOsobyFiz { get; set; }
        public Relation AdresDoKoresOsobyFiz_relation { get; set; }

        /// <summary>
        /// Builds a person in memory, as EGB_Instytucja: only the address objects are set, not
        /// their Relation counterparts.
        /// </summary>
        public EGB_OsobaFizyczna(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string pierwszeImie, string pierwszyCzlonNazwiska, string drugieImie, NilReason? drugieImie_nilReason, string drugiCzlonNazwiska, NilReason? drugiCzlonNazwiska_nilReason, string imieOjca, NilReason? imieOjca_nilReason, string imieMatki, NilReason? imieMatki_nilReason, string pesel, NilReason? pesel_nilReason, EGB_Plec? plec, EGB_StatusPodmiotuEwid? status, string informacjaOSmierci, string oznDokumentuStwierdzajacegoTozsamosc, NilReason? oznDokumentuStwierdzajacegoTozsamosc_nilReason, EGB_Adres adresOsobyFizycznej = null, EGB_Adres adresDoKoresOsobyFiz = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change? podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            PierwszeImie = pierwszeImie;
            PierwszyCzlonNazwiska = pierwszyCzlonNazwiska;
            DrugieImie = drugieImie;
            // The this. prefix is needed because the parameters share the fields' names; without
            // it each line would assign the parameter to itself and leave the field null.
            this.drugieImie_nilReason = drugieImie_nilReason;
            DrugiCzlonNazwiska = drugiCzlonNazwiska;
            this.drugiCzlonNazwiska_nilReason = drugiCzlonNazwiska_nilReason;
            ImieOjca = imieOjca;
            this.imieOjca_nilReason = imieOjca_nilReason;
            ImieMatki = imieMatki;
            this.imieMatki_nilReason = imieMatki_nilReason;
            Pesel = pesel;
            this.pesel_nilReason = pesel_nilReason;
            Plec = plec;
            Status = status;
            InformacjaOSmierci = informacjaOSmierci;
            OznDokumentuStwierdzajacegoTozsamosc = oznDokumentuStwierdzajacegoTozsamosc;
            this.oznDokumentuStwierdzajacegoTozsamosc_nilReason = oznDokumentuStwierdzajacegoTozsamosc_nilReason;
            // The Relation properties stay null here, so ToXml with migrateMode true writes no
            // address links for a person built this way.
            AdresOsobyFizycznej = adresOsobyFizycznej;
            AdresDoKoresOsobyFiz = adresDoKoresOsobyFiz;
        }

        /// <summary>
        /// Reads a person from its GML element after the base constructor has read the common
        /// object fields, which are skipped here as in EGB_Instytucja.
        /// </summary>
        public EGB_OsobaFizyczna(XmlElement xmlElement) : base(xmlElement)
        {
            // Receives the nil reasons of the fields that have no field of their own: first name,
            // first surname part, sex, status and death information. It is passed by ref and its
            // value is dropped when the constructor ends.
            NilReason? nilReason = null;
            // OfType keeps only direct child elements and skips text, comments and whitespace. A
            // repeated child overwrites the earlier value, and an absent child leaves its property
            // null.
            foreach (var wezel in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // XmlNode.Name is the qualified name, prefix included, so a case matches only when
                // the whole name equals the constant. Any other child, including those the base
                // reads, falls through with no action.
                switch (wezel.Name)
                {
                    // Every helper call and Relation constructor receives the same bledy by ref,
                    // so each child read may update that one shared value.
                    case Nazwy.pierwszeImie: PierwszeImie = wezel.GetStringFromXml(ref nilReason, ref bledy); break;
                    case Nazwy.pierwszyCzlonNazwiska: PierwszyCzlonNazwiska = wezel.GetStringFromXml(ref nilReason, ref bledy); break;
                    case Nazwy.drugieImie: DrugieImie = wezel.GetStringFromXml(ref drugieImie_nilReason, ref bledy); break;
                    case Nazwy.drugiCzlonNazwiska: DrugiCzlonNazwiska = wezel.GetStringFromXml(ref drugiCzlonNazwiska_nilReason, ref bledy); break;
                    case Nazwy.imieOjca: ImieOjca = wezel.GetStringFromXml(ref imieOjca_nilReason, ref bledy); break;
                    case Nazwy.imieMatki: ImieMatki = wezel.GetStringFromXml(ref imieMatki_nilReason, ref bledy); break;
                    case Nazwy.pesel: Pesel = wezel.GetStringFromXml(ref pesel_nilReason, ref bledy); break;
                    case Nazwy.plec: Plec = (EGB_Plec?)wezel.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case Nazwy.status: Status = (EGB_StatusPodmiotuEwid?)wezel.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case Nazwy.informacjaOSmierci: InformacjaOSmierci = wezel.GetStringFromXml(ref nilReason, ref bledy); break;
                    case Nazwy.oznDokumentuStwierdzajacegoTozsamosc: OznDokumentuStwierdzajacegoTozsamosc = wezel.GetStringFromXml(ref oznDokumentuStwierdzajacegoTozsamosc_nilReason, ref bledy); break;
                    // A parsed person has null EGB_Adres properties, so writing it with
                    // migrateMode false emits no address links until they are assigned. With
                    // migrateMode true the Href values of these relations are copied instead.
                    case Nazwy.adresOsobyFizycznej: AdresOsobyFizycznej_relation = new Relation(wezel, ref bledy); break;
                    case Nazwy.adresDoKoresOsobyFiz: AdresDoKoresOsobyFiz_relation = new Relation(wezel, ref bledy); break;
                }
            }
        }

        /// <summary>
        /// As EGB_Instytucja: the base element renamed to the person element, then the person's
        /// fields; links come from the address objects, or in migrate mode from the relations.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is built first, with the same migrateMode, so the common fields are
            // in place before the person's children are appended.
            var element = base.ToXml(xmlDocument, migrateMode);
            // GetElementsByTagName searches all descendants in document order and [0] takes the
            // first match, so the base output must contain such an element. The XmlNodeList
            // indexer gives null when there is none.
            var wezel = (XmlElement)element.GetElementsByTagName(StringTable.Kt())[0];
            // Later appends go to the node RenameNode returns, held in the reassigned wezel, not
            // to the node found above.
            wezel = wezel.RenameNode(StringTable.CachedString68(), StringTable.CachedString1());
            // Children are written in the order of these calls, which differs from the order of
            // the reading switch. Reading accepts any order, so only this sequence fixes the
            // output layout.
            wezel.AppendXmlElement(Nazwy.status, Status);
            wezel.AppendXmlElement(Nazwy.pierwszeImie, PierwszeImie);
            wezel.AppendXmlElement(Nazwy.drugieImie, DrugieImie, null, null, null, null, drugieImie_nilReason);
            wezel.AppendXmlElement(Nazwy.pierwszyCzlonNazwiska, PierwszyCzlonNazwiska);
            wezel.AppendXmlElement(Nazwy.drugiCzlonNazwiska, DrugiCzlonNazwiska, null, null, null, null, drugiCzlonNazwiska_nilReason);
            wezel.AppendXmlElement(Nazwy.imieOjca, ImieOjca, null, null, null, null, imieOjca_nilReason);
            wezel.AppendXmlElement(Nazwy.imieMatki, ImieMatki, null, null, null, null, imieMatki_nilReason);
            wezel.AppendXmlElement(Nazwy.plec, Plec);
            wezel.AppendXmlElement(Nazwy.pesel, Pesel, null, null, null, null, pesel_nilReason);
            wezel.AppendXmlElement(Nazwy.oznDokumentuStwierdzajacegoTozsamosc, OznDokumentuStwierdzajacegoTozsamosc, null, null, null, null, oznDokumentuStwierdzajacegoTozsamosc_nilReason);
            // Only this field is guarded, so a null InformacjaOSmierci adds no element here; the
            // other values go to AppendXmlElement even when null.
            if (InformacjaOSmierci != null) wezel.AppendXmlElement(Nazwy.informacjaOSmierci, InformacjaOSmierci);
            if (!migrateMode)
            {
                // The link is StringTable.Dx() followed by the address object's Id, read at write
                // time, under the attribute named by StringTable.CachedString52().
                if (AdresOsobyFizycznej != null) wezel.AppendXmlElement(Nazwy.adresOsobyFizycznej, null, StringTable.CachedString52(), StringTable.Dx() + AdresOsobyFizycznej.Id);
                if (AdresDoKoresOsobyFiz != null) wezel.AppendXmlElement(Nazwy.adresDoKoresOsobyFiz, null, StringTable.CachedString52(), StringTable.Dx() + AdresDoKoresOsobyFiz.Id);
            }
            else
            {
                // Migrate mode copies each stored Href as read, with no prefix added, so links
                // keep the form they had in the source element.
                if (AdresOsobyFizycznej_relation != null) wezel.AppendXmlElement(Nazwy.adresOsobyFizycznej, null, StringTable.CachedString52(), AdresOsobyFizycznej_relation.Href);
                if (AdresDoKoresOsobyFiz_relation != null) wezel.AppendXmlElement(Nazwy.adresDoKoresOsobyFiz, null, StringTable.CachedString52(), AdresDoKoresOsobyFiz_relation.Href);
            }
            return element;
        }
    }
}
