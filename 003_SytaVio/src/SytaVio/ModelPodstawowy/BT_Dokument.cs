/*
 * Models a versioned document: it can be built from values, read from a GML element, checked
 * against model rules, and written back to XML. The XML constructor runs after the base
 * constructors have read the identifier, lifecycle and time elements. It then maps each remaining
 * child element to a property, skips the base-class names and records any other name as an error.
 * CheckConstraints adds base-class results to rules that depend on which kind of object refers to
 * this document through incomingRelations. ToXml takes the element the base class built, renames
 * the member element again and appends this class's fields; the date and office-mark fields come
 * in pairs, and only one of each pair is normally written.
 */
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.EGiB;
using SytaVio.GESUT;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// Dokument.
    /// </summary>
    public class BT_Dokument : BT_ObiektWersjonowany
    {
        /// <summary>
        /// Web-resource entries are kept as raw XML elements taken from the input's wrapper
        /// element. They are not parsed into a model type, and ToXml passes them back to
        /// AppendXmlElement.
        /// </summary>
        private List<XmlElement> zasobSieciowy = new List<XmlElement>();
        /// <summary>
        /// Attached documents as objects; outside migrate mode, ToXml writes a reference built from
        /// each one's Id.
        /// </summary>
        private List<BT_Dokument> zalacznikDokumentu = new List<BT_Dokument>();
        /// <summary>
        /// Attachment references read by the XML constructor; CheckConstraints checks each one, and
        /// ToXml writes their Href in migrate mode.
        /// </summary>
        private List<Relation> zalacznikDokumentu_relation = new List<Relation>();
        /// <summary>
        /// The nil reasons are plain fields behind their properties because C# cannot pass a
        /// property by ref. The XML constructor passes these fields by ref so the date and string
        /// helpers can store the reason read from the element.
        /// </summary>
        private NilReason? dataDokumentu_nilReason;
        private NilReason? oznKancelaryjneDokumentu_nilReason;
        private NilReason? data_nilReason;
        private NilReason? oznKancelaryjne_nilReason;

        /// <summary>
        /// GMLId obiektu
        /// </summary>
        public override string Id => IdIIP.PrzestrzenNazw + Schema.StringTable.CachedString287() + IdIIP.LokalnyId + (cyklZycia?.KoniecWersjiObiektu != null ? IdIIP.WersjaId.ToString() : null);

        /// <summary>
        /// Odwołanie do obiektu
        /// </summary>
        public override string Href => Schema.StringTable.CachedString463() + Id;

        /// <summary>
        /// Data dokumentu.
        /// </summary>
        public DateTime? DataDokumentu { get; set; }

        /// <summary>
        /// Przyczyna braku daty dokumentu.
        /// </summary>
        public NilReason? DataDokumentu_nilReason { get => dataDokumentu_nilReason; set => dataDokumentu_nilReason = value; }

        /// <summary>
        /// Nazwa twórcy dokumentu.
        /// </summary>
        public string NazwaTworcyDokumentu { get; set; }

        /// <summary>
        /// Opis dokumentu.
        /// </summary>
        public string OpisDokumentu { get; set; }

        /// <summary>
        /// Oznaczenie kancelaryjne dokumentu.
        /// </summary>
        public string OznKancelaryjneDokumentu { get; set; }

        /// <summary>
        /// Przyczyna braku oznaczenia kancelaryjnego dokumentu.
        /// </summary>
        public NilReason? OznKancelaryjneDokumentu_nilReason { get => oznKancelaryjneDokumentu_nilReason; set => oznKancelaryjneDokumentu_nilReason = value; }

        /// <summary>
        /// Rodzaj dokumentu.
        /// </summary>
        public DC_RodzajDokumentu? RodzajDokumentu { get; set; }

        /// <summary>
        /// Sygnatura dokumentu.
        /// </summary>
        public string SygnaturaDokumentu { get; set; }

        /// <summary>
        /// Tytuł dokumentu.
        /// </summary>
        public string Tytul { get; set; }

        /// <summary>
        /// Zasoby sieciowe dokumentu.
        /// </summary>
        public List<XmlElement> ZasobSieciowy { get => zasobSieciowy; set { zasobSieciowy = value ?? new List<XmlElement>(); } }

        /// <summary>
        /// Załączniki dokumentu.
        /// </summary>
        public List<BT_Dokument> ZalacznikDokumentu { get => zalacznikDokumentu; set { zalacznikDokumentu = value ?? new List<BT_Dokument>(); } }

        /// <summary>
        /// Relacje do załączników dokumentu.
        /// </summary>
        public List<Relation> ZalacznikDokumentu_relation { get => zalacznikDokumentu_relation; set => zalacznikDokumentu_relation = value; }

        /// <summary>
        /// Wydawca dokumentu.
        /// </summary>
        public string Wydawca { get; set; }

        /// <summary>
        /// Opis.
        /// </summary>
        public string Opis { get; set; }

        /// <summary>
        /// Rodzaj dokumentu (kod).
        /// </summary>
        public DC_RodzajDokumentuKod? Rodzaj { get; set; }

        /// <summary>
        /// Status dokumentu (kod).
        /// </summary>
        public DC_StatusDokumentuKod? Status { get; set; }

        /// <summary>
        /// Sygnatura.
        /// </summary>
        public string Sygnatura { get; set; }

        /// <summary>
        /// Data.
        /// </summary>
        public DateTime? Data { get; set; }

        /// <summary>
        /// Przyczyna braku daty.
        /// </summary>
        public NilReason? Data_nilReason { get => data_nilReason; set => data_nilReason = value; }

        /// <summary>
        /// Oznaczenie kancelaryjne.
        /// </summary>
        public string OznKancelaryjne { get; set; }

        /// <summary>
        /// Przyczyna braku oznaczenia kancelaryjnego.
        /// </summary>
        public NilReason? OznKancelaryjne_nilReason { get => oznKancelaryjne_nilReason; set => oznKancelaryjne_nilReason = value; }

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        public BT_Dokument(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZycia, DC_RodzajDokumentu? rodzajDokumentu = null, DateTime? dataDokumentu = null, NilReason? dataDokumentu_nilReason = null, string oznKancelaryjneDokumentu = null, NilReason? oznKancelaryjneDokumentu_nilReason = null, DateTime? koniecObiekt = null, string nazwaTworcyDokumentu = null, string opisDokumentu = null, string sygnaturaDokumentu = null, string tytul = null, List<XmlElement> zasobSieciowy = null, List<BT_Dokument> zalacznikDokumentu = null, string opis = null, string wydawca = null, DC_RodzajDokumentuKod? rodzaj = null, DC_StatusDokumentuKod? status = null, string sygnatura = null, DateTime? data = null, NilReason? data_nilReason = null, string oznKancelaryjne = null, NilReason? oznKancelaryjne_nilReason = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZycia, koniecObiekt)
        {
            // Each argument is copied to its property as given; unset optional fields stay null,
            // which CheckConstraints treats as absent rather than empty.
            this.DataDokumentu_nilReason = dataDokumentu_nilReason;
            this.DataDokumentu = dataDokumentu;
            this.NazwaTworcyDokumentu = nazwaTworcyDokumentu;
            this.OpisDokumentu = opisDokumentu;
            this.OznKancelaryjneDokumentu_nilReason = oznKancelaryjneDokumentu_nilReason;
            this.OznKancelaryjneDokumentu = oznKancelaryjneDokumentu;
            this.RodzajDokumentu = rodzajDokumentu;
            this.SygnaturaDokumentu = sygnaturaDokumentu;
            this.Tytul = tytul;
            // A null list argument becomes a new empty list, so ToXml can read ZasobSieciowy.Count
            // without a null check. ZalacznikDokumentu_relation is not set here and keeps its
            // initial empty list.
            if (zasobSieciowy != null) this.ZasobSieciowy = zasobSieciowy;
            else this.ZasobSieciowy = new List<XmlElement>();
            if (zalacznikDokumentu != null) this.ZalacznikDokumentu = zalacznikDokumentu;
            else this.ZalacznikDokumentu = new List<BT_Dokument>();
            // The second group (Opis, Wydawca, Rodzaj, Status, Sygnatura, Data, OznKancelaryjne)
            // is stored independently of the first; ToXml pairs the date and office-mark fields of
            // both groups.
            this.Opis = opis;
            this.Wydawca = wydawca;
            this.Rodzaj = rodzaj;
            this.Status = status;
            this.Sygnatura = sygnatura;
            this.Data = data;
            this.Data_nilReason = data_nilReason;
            this.OznKancelaryjne = oznKancelaryjne;
            this.OznKancelaryjne_nilReason = oznKancelaryjne_nilReason;
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        public BT_Dokument(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for elements whose reason is not kept; whatever the helpers put
            // in it is discarded.
            NilReason? nr = null;
            // The base constructors have already gone over these same children.
            // OfType<XmlElement>() skips text, comment and whitespace nodes.
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Names are matched with pattern guards because the string-table values are not
                // compile-time constants, so constant case labels cannot be used.
                switch (childNode.Name)
                {
                    //elementy odczytywane w klasach bazowych
                    case var expression when expression == Schema.StringTable.CachedString851() || expression == Schema.StringTable.CachedString548() || expression == Schema.StringTable.CachedString896() || expression == Schema.StringTable.CachedString895() || expression == Schema.StringTable.CachedString897():
                        {
                            // These names are matched only so the default branch does not record
                            // them as unknown elements.
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString567():
                        {
                            // Helper errors go into the inherited bledy list, passed by ref, and
                            // the loop goes on with the next child.
                            this.Tytul = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1060():
                        {
                            this.NazwaTworcyDokumentu = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1061():
                        {
                            // The helper's result is cast to the nullable code-list type; if
                            // RodzajDokumentu stays null, CheckConstraints reports error 22001.
                            this.RodzajDokumentu = (DC_RodzajDokumentu?)childNode.GetEnumFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1062():
                        {
                            this.OpisDokumentu = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1063():
                        {
                            this.SygnaturaDokumentu = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString568():
                        {
                            // Each element child of this wrapper is added as it is. The wrapper
                            // itself is not stored, and a repeated wrapper appends to the same
                            // list.
                            foreach (var childNode1 in childNode.ChildNodes.OfType<XmlElement>())
                            {
                                ZasobSieciowy.Add(childNode1);
                            }

                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1064():
                        {
                            // The date helper writes the parsed nil reason into the backing field.
                            // A nil date that has a reason therefore passes the 22002 check.
                            this.DataDokumentu = childNode.GetDateTimeFromXml(ref dataDokumentu_nilReason, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1065():
                        {
                            // As with the date, a nil office mark with a reason passes the 22003
                            // check, because the reason is stored in the backing field.
                            this.OznKancelaryjneDokumentu = childNode.GetStringFromXml(ref oznKancelaryjneDokumentu_nilReason, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1066():
                        {
                            // Attachments are read only as relations, one per element, and the
                            // object list ZalacznikDokumentu is left unchanged.
                            this.ZalacznikDokumentu_relation.Add(new Relation(childNode, ref bledy));
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString563():
                        {
                            // Opis uses the shared scratch nil reason, so any reason on this
                            // element is not kept.
                            this.Opis = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1067():
                        {
                            // Rodzaj and Status use the by-value enum helper with their own
                            // catalog numbers: 22014 here and 22015 for Status. Both also pass
                            // this object and an attribute name.
                            this.Rodzaj = childNode.GetEnumByValueFromXml<DC_RodzajDokumentuKod>(ref nr, ref bledy, 22014, this, Schema.StringTable.CachedString749());
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1068():
                        {
                            this.Status = childNode.GetEnumByValueFromXml<DC_StatusDokumentuKod>(ref nr, ref bledy, 22015, this, Schema.StringTable.CachedString1073());
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1069():
                        {
                            this.Sygnatura = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1070():
                        {
                            this.Wydawca = childNode.GetStringFromXml(ref nr, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1071():
                        {
                            // Works like DataDokumentu, but the reason goes into data_nilReason.
                            // ToXml checks that field to decide whether to write the DataDokumentu
                            // element.
                            this.Data = childNode.GetDateTimeFromXml(ref data_nilReason, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString1072():
                        {
                            this.OznKancelaryjne = childNode.GetStringFromXml(ref oznKancelaryjne_nilReason, ref bledy);
                            break;
                        }

                    default:
                        {
                            // Any child not matched above is recorded as error 22009 with its
                            // element name. This includes a base-class element missing from the
                            // first case.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22009), this, Schema.StringTable.CachedString1041(), childNode.Name));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Metody sprawdzające spełnienie ograniczeń modelu.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // These flags record which kind of referencing object points at this document. They
            // drive the date, office-mark, signature, author and title rules below.
            bool refEobject = false;
            bool refGESobject = false;
            bool refBD500object = false;
            // The loop stops at the first incoming relation of any of the three kinds, so at most
            // one flag becomes true. For example, if an EGiB object comes first and a BDOT500
            // object comes later, only refEobject is set and the title rule does not apply.
            foreach (var feature in incomingRelations)
            {
                if (feature is EGB_ReferencyjnyObiektPrzestrzenny)
                {
                    refEobject = true;
                    break;
                }
                if (feature is GES_ReferencyjnyObiektPrzestrzenny)
                {
                    refGESobject = true;
                    break;
                }
                if (feature is BDZ_ReferencyjnyObiektPrzestrzenny)
                {
                    refBD500object = true;
                    break;
                }
            }

            // Results are collected in this order: base checks, attachment relations, then this
            // class's own rules.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Unlike the other list properties, the setter of ZalacznikDokumentu_relation accepts
            // null, so the null check is needed here.
            if (zalacznikDokumentu_relation != null)
            {
                foreach (var relation in zalacznikDokumentu_relation)
                {
                    bledy.AddRange(relation.CheckConstraints(xml));
                }
            }

            // The document kind is required whichever flags are set.
            if (!RodzajDokumentu.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22001), this, Schema.StringTable.CachedString1074(), Schema.StringTable.CachedString50()));
            }

            // This applies to a document referenced first from an EGiB or GESUT object that has
            // neither a date nor a nil reason.
            if ((refEobject || refGESobject) && !DataDokumentu.HasValue && !DataDokumentu_nilReason.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22002), this, Schema.StringTable.CachedString1075(), Schema.StringTable.CachedString51()));
            }
            // A value or a nil reason satisfies this rule. An empty string passes here but is
            // caught by the 22008 check below.
            if ((refEobject || refGESobject) && OznKancelaryjneDokumentu == null && !OznKancelaryjneDokumentu_nilReason.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22003), this, Schema.StringTable.CachedString1076(), Schema.StringTable.CachedString51()));
            }

            // The same error applies to documents with neither flag, including those whose first
            // matching referencing object is a BDOT500 object and those with none.
            if (!refEobject && !refGESobject && !DataDokumentu.HasValue && !DataDokumentu_nilReason.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22002), this, Schema.StringTable.CachedString1075(), Schema.StringTable.CachedString51()));
            }
            if (!refEobject && !refGESobject && OznKancelaryjneDokumentu == null && !OznKancelaryjneDokumentu_nilReason.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22003), this, Schema.StringTable.CachedString1076(), Schema.StringTable.CachedString51()));
            }

            // A null value means the attribute is absent, which this check allows; only a present
            // but empty string is an error. The same pattern repeats for each optional text field
            // below, each with its own catalog number.
            if (NazwaTworcyDokumentu != null && NazwaTworcyDokumentu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22004), this, Schema.StringTable.CachedString1077(), Schema.StringTable.CachedString50()));
            }

            if (OpisDokumentu != null && OpisDokumentu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22005), this, Schema.StringTable.CachedString1078(), Schema.StringTable.CachedString50()));
            }
            if (SygnaturaDokumentu != null && SygnaturaDokumentu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22006), this, Schema.StringTable.CachedString1079(), Schema.StringTable.CachedString50()));
            }
            if (Tytul != null && Tytul == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22007), this, Schema.StringTable.CachedString470(), Schema.StringTable.CachedString50()));
            }
            if (OznKancelaryjneDokumentu != null && OznKancelaryjneDokumentu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22008), this, Schema.StringTable.CachedString1076(), Schema.StringTable.CachedString50()));
            }
            if (Wydawca != null && Wydawca == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22016), this, Schema.StringTable.CachedString1080(), Schema.StringTable.CachedString50()));
            }
            if (Opis != null && Opis == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22017), this, Schema.StringTable.CachedString472(), Schema.StringTable.CachedString50()));
            }
            if (Sygnatura != null && Sygnatura == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22018), this, Schema.StringTable.CachedString1081(), Schema.StringTable.CachedString50()));
            }
            if (OznKancelaryjne != null && OznKancelaryjne == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22019), this, Schema.StringTable.CachedString1082(), Schema.StringTable.CachedString50()));
            }

            // A signature is required when the first matching referencing object is an EGiB
            // object.
            if (refEobject && SygnaturaDokumentu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22013), this, Schema.StringTable.CachedString1079(), Schema.StringTable.CachedString50()));
            }
            // Every other document needs the author name, including GESUT and BDOT500 ones and
            // those with no matching referencing object.
            if (!refEobject && NazwaTworcyDokumentu == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22011), this, Schema.StringTable.CachedString1077(), Schema.StringTable.CachedString50()));
            }
            // A title is required only when the first matching referencing object is a BDOT500
            // object.
            if (refBD500object && Tytul == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22012), this, Schema.StringTable.CachedString470(), Schema.StringTable.CachedString50()));
            }

            return bledy;
        }

        /// <summary>
        /// Metoda konwertuje obiekt do postaci XML.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement fixMember = (XmlElement)xmlElement.GetElementsByTagName(Schema.StringTable.CachedString900())[0];

            //rename feature member
            fixMember = fixMember.RenameNode(Schema.StringTable.CachedString103(), Schema.StringTable.CachedString3());

            // Each optional field is appended only when set, in this fixed order after the
            // base-class elements. Reordering these calls changes the element order in the output.
            if (Opis != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString563(), Opis);
            }
            if (Rodzaj != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1067(), Rodzaj);
            }
            if (Status != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1068(), Status);
            }
            if (Sygnatura != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1069(), Sygnatura);
            }
            if (Tytul != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString567(), Tytul);
            }
            if (NazwaTworcyDokumentu != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1060(), NazwaTworcyDokumentu);
            }
            if (Wydawca != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1070(), Wydawca);
            }
            if (OpisDokumentu != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1062(), OpisDokumentu);
            }
            if (RodzajDokumentu != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1061(), RodzajDokumentu);
            }
            if (SygnaturaDokumentu != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1063(), SygnaturaDokumentu);
            }
            // Each stored web-resource element is written inside its own member element.
            if (ZasobSieciowy.Count > 0)
            {
                foreach (var item in ZasobSieciowy)
                {
                    fixMember.AppendXmlElement(Schema.StringTable.CachedString568(), item);
                }
            }
            // The two dates are written as alternatives. DataDokumentu's element is written only
            // when Data has neither a value nor a nil reason, and Data's element only when
            // DataDokumentu has neither. For example, a document read with only a Data value
            // writes the Data element and skips DataDokumentu. The nil reason is passed along so a
            // missing date can still be written with its reason.
            if (Data == null && Data_nilReason == null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1064(), DataDokumentu.Krotka(), nilReason: DataDokumentu_nilReason);
            }
            if (DataDokumentu == null && DataDokumentu_nilReason == null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1071(), Data.Krotka(), nilReason: Data_nilReason);
            }
            // The office marks follow the same pairing as the dates above.
            if (OznKancelaryjne == null && OznKancelaryjne_nilReason == null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1065(), OznKancelaryjneDokumentu, nilReason: OznKancelaryjneDokumentu_nilReason);
            }
            if (OznKancelaryjneDokumentu == null && OznKancelaryjneDokumentu_nilReason == null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString1072(), OznKancelaryjne, nilReason: OznKancelaryjne_nilReason);
            }
            // Outside migrate mode, references come from the attached objects. In migrate mode
            // they come from the relations read from input, and each relation's Href is written as
            // it stands.
            if (!migrateMode)
            {
                if (zalacznikDokumentu != null)
                {
                    foreach (var relation in zalacznikDokumentu)
                    {
                        // The reference is built with the same prefix as Href, so it matches the
                        // attached document's Href.
                        fixMember.AppendXmlElement(Schema.StringTable.CachedString1083(), null, Schema.StringTable.CachedString52(), Schema.StringTable.CachedString463() + relation.Id);
                    }
                }
            }
            else
            {
                if (zalacznikDokumentu_relation != null)
                {
                    foreach (var relation in zalacznikDokumentu_relation)
                    {
                        fixMember.AppendXmlElement(Schema.StringTable.CachedString1083(), null, Schema.StringTable.CachedString52(), relation.Href);
                    }
                }
            }

            // The outer element built by the base is returned, with the renamed member nested
            // inside it.
            return xmlElement;
        }

        /// <summary>
        /// Returns only the document signature, which is null when SygnaturaDokumentu is unset.
        /// </summary>
        public override string ToString()
        {
            return SygnaturaDokumentu;
        }
    }
}
