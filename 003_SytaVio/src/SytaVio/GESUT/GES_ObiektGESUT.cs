/*
 * Holds the attributes that GES_ObiektGESUT adds to GES_ObiektWersjonowany and moves them between
 * XML and memory. One constructor takes the values directly and replaces null lists with empty
 * ones. The other lets the base parse the element first, then reads each child element by name
 * into fields, gathering parse problems in the inherited bledy list and keeping links to other
 * objects as Relation values. CheckConstraints merges the base results, the Relation and material
 * checks, and a series of per-attribute rules, each reported as a catalog Blad. ToXml extends the
 * base output by renaming one inner element and appending the attributes in a fixed order, writing
 * links from resolved objects or, in migrate mode, from the stored Relations.
 */
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT
{
    public abstract class GES_ObiektGESUT : GES_ObiektWersjonowany
    {
        /// <summary>
        /// Filled from repeated child elements during parsing, so it must exist before the XML
        /// constructor's loop runs; the field initializer guarantees that.
        /// </summary>
        protected List<BT_IdMaterialu> idMaterialu = new List<BT_IdMaterialu>();
        protected GES_Zrodlo? zrodlo;
        protected GES_Istnienie? istnienie;
        protected GES_Eksploatacja? eksploatacja;
        /// <summary>
        /// Each *_nilReason field pairs with the value field just above it. The checks accept a set
        /// nil reason in place of a missing value, and ToXml passes it along when writing that
        /// element.
        /// </summary>
        protected NilReason? eksploatacja_nilReason;
        protected DateTime? dataPomiaru;
        protected NilReason? dataPomiaru_nilReason;
        protected GES_DaneOsoby przedstawiciel;
        protected NilReason? przedstawiciel_nilReason;
        protected GES_DaneOsoby wladajacy;
        protected NilReason? wladajacy_nilReason;
        protected string idBranzowy;
        protected NilReason? idBranzowy_nilReason;
        protected string idUzgodnienia;
        protected NilReason? idUzgodnienia_nilReason;
        protected List<string> dokument = new List<string>();
        protected List<string> informacja = new List<string>();
        protected GES_KorytarzPrzesylowy korytarzPrzesylowy;
        /// <summary>
        /// Link read from XML, kept apart from the resolved korytarzPrzesylowy object; ToXml writes
        /// it only in migrate mode.
        /// </summary>
        protected Relation korytarzPrzesylowy_relation;
        protected List<GES_PunktOOkreslonejWysokosci> rodzajPunkt = new List<GES_PunktOOkreslonejWysokosci>();
        /// <summary>
        /// Parallel to rodzajPunkt in the same way: Relations come from parsing, resolved objects
        /// from the other constructor or the property.
        /// </summary>
        protected List<Relation> rodzajPunkt_relation = new List<Relation>();

        /// <summary>
        /// Optional lists arriving as null are swapped for empty lists, so later foreach loops and
        /// ToXml have something to iterate.
        /// </summary>
        public GES_ObiektGESUT(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            BT_CyklZyciaInfo cyklZyciaObiektu,
            GES_Istnienie? istnienie,
            GES_DaneOsoby przedstawiciel,
            GES_DaneOsoby wladajacy,
            string idBranzowy,
            string idUzgodnienia,
            DateTime? dataPomiaru = null,
            DateTime? koniecObiekt = null,
            GES_Zrodlo? zrodlo = null,
            GES_Eksploatacja? eksploatacja = null,
            NilReason? eksploatacja_nilReason = null,
            List<BT_IdMaterialu> idMaterialu = null,
            NilReason? przedstawiciel_nilReason = null,
            NilReason? wladajacy_nilReason = null,
            NilReason? idBranzowy_nilReason = null,
            NilReason? idUzgodnienia_nilReason = null,
            List<string> dokument = null,
            List<string> informacja = null,
            GES_KorytarzPrzesylowy korytarzPrzesylowy = null,
            List<GES_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(
                gmlId,
                identifier,
                idIIP,
                startObiekt,
                cyklZyciaObiektu,
                koniecObiekt)
        {
            // dataPomiaru_nilReason is not a parameter, so an object built here always starts with
            // it null.
            this.dataPomiaru = dataPomiaru;
            this.zrodlo = zrodlo;
            this.istnienie = istnienie;
            this.eksploatacja_nilReason = eksploatacja_nilReason;
            this.eksploatacja = eksploatacja;
            // Keeps the caller's list instance rather than a copy, so later changes the caller
            // makes to that list are seen by this object.
            if (idMaterialu != null)
            {
                this.idMaterialu = idMaterialu;
            }
            else
            {
                this.idMaterialu = new List<BT_IdMaterialu>();
            }

            this.przedstawiciel_nilReason = przedstawiciel_nilReason;
            this.przedstawiciel = przedstawiciel;
            this.wladajacy_nilReason = wladajacy_nilReason;
            this.wladajacy = wladajacy;
            this.idBranzowy_nilReason = idBranzowy_nilReason;
            this.idBranzowy = idBranzowy;
            this.idUzgodnienia_nilReason = idUzgodnienia_nilReason;
            this.idUzgodnienia = idUzgodnienia;
            if (dokument != null)
            {
                this.dokument = dokument;
            }
            else
            {
                this.dokument = new List<string>();
            }

            if (informacja != null)
            {
                this.informacja = informacja;
            }
            else
            {
                this.informacja = new List<string>();
            }

            // Neither Relation field is set here: korytarzPrzesylowy_relation stays null and
            // rodzajPunkt_relation keeps its empty initializer.
            this.korytarzPrzesylowy = korytarzPrzesylowy;
            if (rodzajPunkt != null)
            {
                this.rodzajPunkt = rodzajPunkt;
            }
            else
            {
                this.rodzajPunkt = new List<GES_PunktOOkreslonejWysokosci>();
            }
        }

        /// <summary>
        /// The base constructor runs first, and field initializers run before it, so all lists
        /// exist when the loop appends to them.
        /// </summary>
        public GES_ObiektGESUT(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared scratch target for the ref nil-reason argument of zrodlo, istnienie, dokument
            // and informacja; whatever nil reason those readers report is not stored on the
            // object.
            NilReason? nilReason = null;
            // Only direct child elements are examined; names matching no branch are skipped. For
            // single-valued attributes, a repeated child overwrites the earlier value, so the last
            // one wins.
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = element.Name;
                if (name == StringTable.jZ())
                {
                    // The reader receives the catalog number, this object and an attribute name so
                    // that it can add its own Blad to bledy when the content cannot be read.
                    zrodlo = element.GetEnumByNameFromXml<GES_Zrodlo>(ref nilReason, ref bledy, 300004, this, StringTable.KF());
                }
                else if (name == StringTable.jz())
                {
                    istnienie = element.GetEnumByNameFromXml<GES_Istnienie>(ref nilReason, ref bledy, 300005, this, StringTable.Kf());
                }
                else if (name == StringTable.KA())
                {
                    eksploatacja = element.GetEnumByNameFromXml<GES_Eksploatacja>(ref eksploatacja_nilReason, ref bledy, 300007, this, StringTable.KG());
                }
                else if (name == StringTable.Ka())
                {
                    // Repeated children accumulate: each one becomes a new list entry, in document
                    // order.
                    idMaterialu.Add(new BT_IdMaterialu(element, ref bledy));
                }
                else if (name == StringTable.KB())
                {
                    dataPomiaru = element.GetDateTimeFromXml(ref dataPomiaru_nilReason, ref bledy);
                }
                else if (name == StringTable.Kb())
                {
                    przedstawiciel = new GES_DaneOsoby(element, ref przedstawiciel_nilReason, ref bledy);
                }
                else if (name == StringTable.KC())
                {
                    wladajacy = new GES_DaneOsoby(element, ref wladajacy_nilReason, ref bledy);
                }
                else if (name == StringTable.Kc())
                {
                    idBranzowy = element.GetStringFromXml(ref idBranzowy_nilReason, ref bledy);
                }
                else if (name == StringTable.KD())
                {
                    idUzgodnienia = element.GetStringFromXml(ref idUzgodnienia_nilReason, ref bledy);
                }
                else if (name == StringTable.Kd())
                {
                    // Each occurrence is appended, including empty text, which
                    // CheckErrorDokumentyPuste later reports.
                    dokument.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.Fs())
                {
                    informacja.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                }
                else if (name == StringTable.KE())
                {
                    // Only the link is kept here; no GES_KorytarzPrzesylowy object is resolved in
                    // this constructor.
                    korytarzPrzesylowy_relation = new Relation(element, ref bledy);
                }
                else if (name == StringTable.Ke())
                {
                    rodzajPunkt_relation.Add(new Relation(element, ref bledy));
                }
            }
        }

        /// <summary>
        /// The result is assembled in a fixed order: base errors, then Relation errors, then
        /// material errors, then the per-attribute rules in the listed sequence. Consumers that
        /// show the list see that same order.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list hides the inherited bledy field filled during parsing, so this
            // method does not copy those entries itself.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (rodzajPunkt_relation != null)
            {
                foreach (var relat in rodzajPunkt_relation)
                {
                    bledy.AddRange(relat.CheckConstraints(xml));
                }
            }
            // Null entries in the material list are skipped rather than checked.
            foreach (var relat in IdMaterialu)
            {
                if (relat != null)
                {
                    bledy.AddRange(relat.CheckConstraints(xml));
                }
            }
            if (korytarzPrzesylowy_relation != null)
            {
                bledy.AddRange(korytarzPrzesylowy_relation.CheckConstraints(xml));
            }
            // Each rule appends its own Blad to the list. Several can fire for one attribute: an
            // empty idUzgodnienia on a projektowany object yields both 300013 and 300016.
            CheckErrorPusteIstnienie(bledy);
            CheckErrorIdBranzowyPusty(bledy);
            CheckErrorIdUzgodnieniaPusty(bledy);
            CheckErrorInformacjePuste(bledy);
            CheckErrorDokumentyPuste(bledy);
            CheckErrorPusteIdUzgodnienia(bledy);
            CheckErrorPustyidBranzowy(bledy);
            CheckErrorPustyWladajacy(bledy);
            CheckErrorPustyPrzedstawiciel(bledy);
            CheckErrorObiektProjektowany(bledy);
            CheckErrorKrotnoscEksploatacji(bledy);
            CheckErrordataPomiaru(bledy);
            CheckErrorKrotnoscZrodlo(bledy);

            return bledy;
        }

        /// <summary>
        /// Reports catalog error 300019 whenever zrodlo is null. There is no nil-reason escape for
        /// this attribute.
        /// </summary>
        protected virtual Blad CheckErrorKrotnoscZrodlo(List<Blad> bledy = null)
        {
            if (zrodlo == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300019), this, StringTable.KG(), eksploatacja.ToString());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Eksploatacja must be given, as a value or a nil reason, unless istnienie is projektowany
        /// or wBudowie, in which case it must be absent. Examples: istnienie wBudowie with
        /// eksploatacja set gives 300018. istnienie null with neither eksploatacja nor its nil
        /// reason also gives 300018, because null counts as not projektowany/wBudowie.
        /// </summary>
        protected virtual Blad CheckErrorKrotnoscEksploatacji(List<Blad> bledy = null)
        {
            // Comparing a nullable enum to a constant is false when istnienie is null, so a
            // missing istnienie falls into the "must have eksploatacja" branch.
            bool istnienie_projektowany_wbudowie = this.istnienie == GES_Istnienie.projektowany || this.istnienie == GES_Istnienie.wBudowie;

            if ((eksploatacja == null && eksploatacja_nilReason == null && !istnienie_projektowany_wbudowie) ||
                (istnienie_projektowany_wbudowie && (eksploatacja != null || eksploatacja_nilReason != null)))
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300018), this, StringTable.KG(), eksploatacja.ToString());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// A missing measurement date is an error (300017) only when zrodlo is one of the three
        /// listed values; any other zrodlo, or null, lets it pass. dataPomiaru_nilReason is not
        /// consulted.
        /// </summary>
        protected Blad CheckErrordataPomiaru(List<Blad> bledy = null)
        {
            if (!dataPomiaru.HasValue)
            {
                if (this.zrodlo == GES_Zrodlo.pomiarNaOsnowe ||
                    this.zrodlo == GES_Zrodlo.pomiarWykrywaczemPrzewodow ||
                    this.zrodlo == GES_Zrodlo.dokumentacjaZWytyczenia)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(300017), this, StringTable.Kg(), dataPomiaru.ToString());
                    if (bledy != null)
                    {
                        bledy.Add(blad);
                    }

                    return blad;
                }
            }

            return null;
        }

        /// <summary>
        /// A projektowany object needs zrodlo, przedstawiciel and a non-empty idUzgodnienia. Any
        /// one missing produces a single 300016 that names all three attributes.
        /// </summary>
        protected Blad CheckErrorObiektProjektowany(List<Blad> bledy = null)
        {
            if (istnienie != null &&
                this.istnienie == GES_Istnienie.projektowany &&
                (zrodlo == null || przedstawiciel == null || string.IsNullOrEmpty(idUzgodnienia)))
            {
                // The message concatenates the three current values. A null zrodlo prints as an
                // empty string because Nullable ToString returns "" without a value, and the
                // null-conditional keeps a null przedstawiciel from throwing.
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300016), this, new List<string> { StringTable.KF(), StringTable.KH(), StringTable.Kh() }, new List<string> { StringTable.KI() + zrodlo.ToString() + StringTable.Ki() + przedstawiciel?.ToString() + StringTable.KJ() + idUzgodnienia });
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Produces one Blad per null or empty entry; for dokument ["a", "", null] that is two
        /// 300014 errors. The returned list holds only this call's errors, whatever was passed in.
        /// </summary>
        protected List<Blad> CheckErrorDokumentyPuste(List<Blad> bledy = null)
        {
            List<Blad> bledyLista = new List<Blad>();
            foreach (var doc in dokument)
            {
                if (string.IsNullOrEmpty(doc))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(300014), this, StringTable.Kj(), StringTable.CachedString50());
                    if (bledy != null)
                    {
                        bledy.Add(blad);
                    }

                    bledyLista.Add(blad);
                }
            }

            return bledyLista;
        }

        /// <summary>
        /// Same pattern as CheckErrorDokumentyPuste, applied to informacja with catalog number
        /// 300015.
        /// </summary>
        protected List<Blad> CheckErrorInformacjePuste(List<Blad> bledy = null)
        {
            List<Blad> bledyLista = new List<Blad>();
            foreach (var info in informacja)
            {
                if (string.IsNullOrEmpty(info))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(300015), this, StringTable.KK(), StringTable.CachedString50());
                    if (bledy != null)
                    {
                        bledy.Add(blad);
                    }

                    bledyLista.Add(blad);
                }
            }

            return bledyLista;
        }

        /// <summary>
        /// Fires only for an empty string, not for null. Null without a nil reason is handled
        /// separately by CheckErrorPusteIdUzgodnienia (300011).
        /// </summary>
        protected Blad CheckErrorIdUzgodnieniaPusty(List<Blad> bledy = null)
        {
            if (idUzgodnienia != null && idUzgodnienia == string.Empty)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300013), this, StringTable.Kh(), StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Empty-string counterpart of CheckErrorPustyidBranzowy. For example, "" gives 300012, and
        /// null with no nil reason gives 300010.
        /// </summary>
        protected Blad CheckErrorIdBranzowyPusty(List<Blad> bledy = null)
        {
            if (idBranzowy != null && idBranzowy == string.Empty)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300012), this, StringTable.Kk(), StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// istnienie has no nil-reason field, so null is always reported here as 300006.
        /// </summary>
        protected Blad CheckErrorPusteIstnienie(List<Blad> bledy = null)
        {
            if (istnienie == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300006), this, StringTable.Kf(), StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// A null przedstawiciel is accepted when a nil reason explains it; only both missing gives
        /// 300008.
        /// </summary>
        protected Blad CheckErrorPustyPrzedstawiciel(List<Blad> bledy = null)
        {
            if (przedstawiciel == null && przedstawiciel_nilReason == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300008), this, StringTable.KH(), StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Null idUzgodnienia with no nil reason gives 300011. An empty string is not null and
        /// passes this rule.
        /// </summary>
        protected Blad CheckErrorPusteIdUzgodnienia(List<Blad> bledy = null)
        {
            if (idUzgodnienia == null && idUzgodnienia_nilReason == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300011), this, StringTable.Kh(), StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Same rule as for przedstawiciel, applied to wladajacy with catalog number 300009.
        /// </summary>
        protected Blad CheckErrorPustyWladajacy(List<Blad> bledy = null)
        {
            if (wladajacy == null && wladajacy_nilReason == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300009), this, StringTable.KL(), StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Same null-without-nil-reason rule as the other "Pusty" checks, with catalog number
        /// 300010.
        /// </summary>
        protected Blad CheckErrorPustyidBranzowy(List<Blad> bledy = null)
        {
            if (idBranzowy == null && idBranzowy_nilReason == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300010), this, StringTable.Kk(), StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }

                return blad;
            }

            return null;
        }

        /// <summary>
        /// Builds on the element the base class produced and appends this class's children inside
        /// one nested element. The append order below is the output order.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first descendant with that tag anywhere under the base element, not just a
            // direct child.
            XmlElement wnElement = (XmlElement)xmlElement.GetElementsByTagName(StringTable.Jx())[0];
            // RenameNode returns the replacement node, so the variable is reassigned and every
            // later append lands in the renamed element.
            wnElement = wnElement.RenameNode(StringTable.Kl(), StringTable.CachedString5());
            if (zrodlo != null)
            {
                wnElement.AppendXmlElement(StringTable.jZ(), Dictionaries.GetName(zrodlo));
            }

            // Unlike zrodlo, istnienie is appended even when it is null.
            wnElement.AppendXmlElement(StringTable.jz(), Dictionaries.GetName(istnienie));
            // Written when a value or a nil reason exists, so a nil-only eksploatacja still
            // produces an element carrying that reason.
            if (eksploatacja != null || eksploatacja_nilReason != null)
            {
                wnElement.AppendXmlElement(StringTable.KA(), Dictionaries.GetName(eksploatacja), nilReason: eksploatacja_nilReason);
            }

            if (idMaterialu != null)
            {
                foreach (var idMat in idMaterialu)
                {
                    wnElement.AppendXmlElement(StringTable.Ka(), idMat);
                }
            }

            // The date goes through Krotka, and the element is written when either the date or its
            // nil reason is present.
            if (dataPomiaru != null || dataPomiaru_nilReason != null)
            {
                wnElement.AppendXmlElement(StringTable.KB(), dataPomiaru.Krotka(), nilReason: dataPomiaru_nilReason);
            }

            // These four are appended unconditionally together with their nil reasons, so a
            // missing value leaves it to AppendXmlElement how to write it.
            wnElement.AppendXmlElement(StringTable.Kb(), przedstawiciel, nilReason: przedstawiciel_nilReason);
            wnElement.AppendXmlElement(StringTable.KC(), wladajacy, nilReason: wladajacy_nilReason);
            wnElement.AppendXmlElement(StringTable.Kc(), idBranzowy, nilReason: idBranzowy_nilReason);
            wnElement.AppendXmlElement(StringTable.KD(), idUzgodnienia, nilReason: idUzgodnienia_nilReason);
            if (dokument != null)
            {
                foreach (var doc in dokument)
                {
                    wnElement.AppendXmlElement(StringTable.Kd(), doc);
                }
            }

            if (informacja != null)
            {
                foreach (var info in informacja)
                {
                    wnElement.AppendXmlElement(StringTable.Fs(), info);
                }
            }

            // Outside migrate mode, links come from the resolved objects' Id; in migrate mode they
            // come from the Relations read from XML. An object parsed from XML and written without
            // migrate mode therefore emits no links unless the resolved objects were set.
            if (!migrateMode)
            {
                if (korytarzPrzesylowy != null)
                {
                    // The link attribute value is the StringTable.Dx() prefix joined to the
                    // target's Id.
                    wnElement.AppendXmlElement(StringTable.KE(), attribute1Name: StringTable.CachedString52(), attribute1Value: StringTable.Dx() + korytarzPrzesylowy.Id);
                }

                if (rodzajPunkt != null)
                {
                    foreach (var punkt in rodzajPunkt)
                    {
                        wnElement.AppendXmlElement(StringTable.Ke(), attribute1Name: StringTable.CachedString52(), attribute1Value: StringTable.Dx() + punkt.Id);
                    }
                }
            }
            else
            {
                // Writes back the same link ids that were parsed, so they round-trip without the
                // related objects being resolved.
                if (korytarzPrzesylowy_relation != null)
                {
                    wnElement.AppendXmlElement(StringTable.KE(), attribute1Name: StringTable.CachedString52(), attribute1Value: StringTable.Dx() + korytarzPrzesylowy_relation.Id);
                }

                if (rodzajPunkt_relation != null)
                {
                    foreach (var punkt in rodzajPunkt_relation)
                    {
                        wnElement.AppendXmlElement(StringTable.Ke(), attribute1Name: StringTable.CachedString52(), attribute1Value: StringTable.Dx() + punkt.Id);
                    }
                }
            }

            return xmlElement;
        }

        /// <summary>
        /// The properties read and write the fields directly, with no validation or consistency
        /// checks against the paired nil reasons.
        /// </summary>
        public GES_Zrodlo? Zrodlo { get => zrodlo; set => zrodlo = value; }
        public GES_Istnienie? Istnienie { get => istnienie; set => istnienie = value; }
        public GES_Eksploatacja? Eksploatacja { get => eksploatacja; set => eksploatacja = value; }
        public NilReason? Eksploatacja_nilReason { get => eksploatacja_nilReason; set => eksploatacja_nilReason = value; }
        /// <summary>
        /// Unlike RodzajPunkt, this setter accepts null.
        /// </summary>
        public List<BT_IdMaterialu> IdMaterialu { get => idMaterialu; set => idMaterialu = value; }
        public DateTime? DataPomiaru { get => dataPomiaru; set => dataPomiaru = value; }
        public NilReason? DataPomiaru_nilReason { get => dataPomiaru_nilReason; set => dataPomiaru_nilReason = value; }
        public GES_DaneOsoby Przedstawiciel { get => przedstawiciel; set => przedstawiciel = value; }
        public NilReason? Przedstawiciel_nilReason { get => przedstawiciel_nilReason; set => przedstawiciel_nilReason = value; }
        public GES_DaneOsoby Wladajacy { get => wladajacy; set => wladajacy = value; }
        public NilReason? Wladajacy_nilReason { get => wladajacy_nilReason; set => wladajacy_nilReason = value; }
        public string IdBranzowy { get => idBranzowy; set => idBranzowy = value; }
        public NilReason? IdBranzowy_nilReason { get => idBranzowy_nilReason; set => idBranzowy_nilReason = value; }
        public string IdUzgodnienia { get => idUzgodnienia; set => idUzgodnienia = value; }
        public NilReason? IdUzgodnienia_nilReason { get => idUzgodnienia_nilReason; set => idUzgodnienia_nilReason = value; }
        public List<string> Dokument { get => dokument; set => dokument = value; }
        public List<string> Informacja { get => informacja; set => informacja = value; }
        public GES_KorytarzPrzesylowy KorytarzPrzesylowy { get => korytarzPrzesylowy; set => korytarzPrzesylowy = value; }
        public Relation KorytarzPrzesylowy_relation { get => korytarzPrzesylowy_relation; set => korytarzPrzesylowy_relation = value; }
        /// <summary>
        /// A null assignment is turned into an empty list, so this field stays non-null even when
        /// set through the property.
        /// </summary>
        public List<GES_PunktOOkreslonejWysokosci> RodzajPunkt { get => rodzajPunkt; set
            {
                if (value == null)
                {
                    value = new List<GES_PunktOOkreslonejWysokosci>();
                }

                rodzajPunkt = value;
            }
        }
        /// <summary>
        /// Assigning null is allowed here; ToXml and CheckConstraints test for null before
        /// iterating it.
        /// </summary>
        public List<Relation> RodzajPunkt_relation { get => rodzajPunkt_relation; set => rodzajPunkt_relation = value; }
    }
}
