/*
 * Models a versioned geodetic control point. It can be built from constructor arguments or read
 * from an XML element, checked against validation rules, and written back to XML. The XML
 * constructor walks the element's children once and fills fields by element name, adding read
 * problems to the inherited bledy list. CheckConstraints gathers base errors, relation errors and
 * six local rules into one list. ToXml extends the base element and appends fields in a fixed
 * order. migrateMode picks whether reference links come from the object lists or from the relation
 * lists filled while parsing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;

using SytaVio.ModelPodstawowy;
using SytaVio.GML.Geometry;
using SytaVio.OS.Obserwacje;
using Schema;

namespace SytaVio.OS
{
    public class OS_OgolnyPunktOsnowy : OS_ObiektWersjonowany
    {

        //Klasa Obserwacji
        protected List<Relation> obs1_relation = new List<Relation>();

        // Klasa PunktZinformatyzowany
        protected string nrPkt;
        /// <summary>
        /// Read from the element named by StringTable.ge_nazwapktosn. ToXml writes it only when it
        /// is not null.
        /// </summary>
        protected string nazwaPkt;
        /// <summary>
        /// Has no field initializer, unlike most lists here. The argument constructor sets it from
        /// obs1 or an empty list, but the XML constructor never assigns it, so after parsing it
        /// stays null unless the Observations setter is used.
        /// </summary>
        protected List<OS_Obserwacja> observations;
        /// <summary>
        /// Filled from every dz_idIIPGestoscd child during parsing. CH_500015 reports an error when
        /// it is null or empty.
        /// </summary>
        protected List<BT_ReferencjaDoObiektu> idD = new List<BT_ReferencjaDoObiektu>();
        protected OS_OdniesWys? celh;
        protected string nrGlow;
        /// <summary>
        /// Holds nullable enum values, one per non-empty dz_stanpktgestoscd element. CH_500016
        /// requires at least one entry.
        /// </summary>
        protected List<OS_StanStabilizacji?> stanPkt = new List<OS_StanStabilizacji?>();
        protected OS_TypWyznWys? typPom;
        protected OS_TypZabudowy? typZab;
        /// <summary>
        /// Height value with its unit. CH_500017 accepts it only when the unit is UOM.m, and ToXml
        /// writes the rodzajPkt element only when this is set.
        /// </summary>
        protected Distance wysPkt;
        protected OS_RodzajPunktu? rodzajPkt;
        protected List<BT_Zbior> foto = new List<BT_Zbior>();
        /// <summary>
        /// CH_500014 requires at least one entry. When it is empty, ToXml writes a single element
        /// with null content instead.
        /// </summary>
        protected List<BT_ReferencjaDoObiektu> godlo = new List<BT_ReferencjaDoObiektu>();
        protected List<BT_Zbior> szkic = new List<BT_Zbior>();
        /// <summary>
        /// Single value: if the XML holds several dz_szkicAliFotografiaGrupa elements, the last one
        /// read replaces the earlier ones.
        /// </summary>
        protected BT_Zbior szkicZesp;

        // Definicja obiektu
        protected DateTime? dataOstatniejAkt;
        /// <summary>
        /// Both dates are written with Krotka() and only when they have a value.
        /// </summary>
        protected DateTime? waznyOd;
        /// <summary>
        /// Set from a Vo_Point child of the geometry element. ToXml writes it unconditionally.
        /// </summary>
        protected Point geometria;
        protected OS_TypWyznWsp? metFiLa;
        protected OS_TypStabilizacji? typStab;
        /// <summary>
        /// CH_500018 and CH_500019 both only fire when this equals OS_KlasaOsnowy.Trzecia.
        /// </summary>
        protected OS_KlasaOsnowy? klasaOsn;
        protected OS_TypPunktu? typPkt;

        /// <summary>
        /// Object references used by ToXml when migrateMode is false. The XML constructor never
        /// fills this list.
        /// </summary>
        protected List<OS_OperatTech> operatTech = new List<OS_OperatTech>();
        /// <summary>
        /// Relations parsed from dz_operatTechnicznyMajacyWplyw elements. CheckRelations validates
        /// them, and ToXml writes their Href when migrateMode is true.
        /// </summary>
        protected List<Relation> operatTech_relation = new List<Relation>();

        /// <summary>
        /// CH_500019 rejects BT_UkladGeod.PUWPBG when klasaOsn is Trzecia.
        /// </summary>
        protected BT_UkladGeod? ukladGeod;

        /// <summary>
        /// The properties expose the fields directly with no checks, so a setter can put null into
        /// a list. The constraint checks and ToXml test for null before iterating.
        /// </summary>
        public List<BT_ReferencjaDoObiektu> IdD { get => idD; set => idD = value; }
        public DateTime? DataOstatniejAkt { get => dataOstatniejAkt; set => dataOstatniejAkt = value; }
        public DateTime? WaznyOd { get => waznyOd; set => waznyOd = value; }
        public Point Geometria { get => geometria; set => geometria = value; }
        public string NrGlow { get => nrGlow; set => nrGlow = value; }
        public Distance WysPkt { get => wysPkt; set => wysPkt = value; }
        public List<BT_Zbior> Foto { get => foto; set => foto = value; }
        public List<BT_ReferencjaDoObiektu> Godlo { get => godlo; set => godlo = value; }
        public List<BT_Zbior> Szkic { get => szkic; set => szkic = value; }
        public BT_Zbior SzkicZesp { get => szkicZesp; set => szkicZesp = value; }
        public BT_UkladGeod? UkladGeod { get => ukladGeod; set => ukladGeod = value; }
        public List<OS_Obserwacja> Observations { get => observations; set => observations = value; }
        public OS_OdniesWys? Celh { get => celh; set => celh = value; }
        public OS_TypWyznWsp? MetFiLa { get => metFiLa; set => metFiLa = value; }
        public List<OS_StanStabilizacji?> StanPkt { get => stanPkt; set => stanPkt = value; }
        public OS_TypPunktu? TypPkt { get => typPkt; set => typPkt = value; }
        public OS_TypWyznWys? TypPom { get => typPom; set => typPom = value; }
        public OS_TypStabilizacji? TypStab { get => typStab; set => typStab = value; }
        public OS_TypZabudowy? TypZab { get => typZab; set => typZab = value; }
        public OS_RodzajPunktu? RodzajPkt { get => rodzajPkt; set => rodzajPkt = value; }
        public OS_KlasaOsnowy? KlasaOsn { get => klasaOsn; set => klasaOsn = value; }
        public List<Relation> Obs1_relation { get => obs1_relation; set => obs1_relation = value; }
        public string NrPkt { get => nrPkt; set => nrPkt = value; }
        public string NazwaPkt { get => nazwaPkt; set => nazwaPkt = value; }
        public List<OS_OperatTech> OperatTech { get => operatTech; set => operatTech = value; }
        public List<Relation> OperatTech_relation { get => operatTech_relation; set => operatTech_relation = value; }

        #region Konstruktory
        /// <summary>
        /// Optional trailing parameters default to null. Each list argument that is null is
        /// replaced by a new empty list, so lists start non-null. obs1 becomes observations, while
        /// obs1_relation keeps its empty initializer. The base constructor receives the identity
        /// and lifecycle arguments first.
        /// </summary>
        public OS_OgolnyPunktOsnowy(string gmlId, Identifier identifier, BT_Identyfikator idIIP, string nrPkt, string nazwaPkt, DateTime? startObiekt, OS_CyklZyciaInfo cyklZyciaObiektu, List<OS_Obserwacja> obs1, List<BT_ReferencjaDoObiektu> idD, OS_OdniesWys? celh, string nrGlow, List<OS_StanStabilizacji?> stanPkt, OS_TypWyznWys? typPom, OS_TypZabudowy? typZab, Distance wysPkt, OS_RodzajPunktu? rodzajPkt, List<BT_Zbior> foto, List<BT_ReferencjaDoObiektu> godlo, List<BT_Zbior> szkic, BT_Zbior szkicZesp, OS_TypStabilizacji? typStab, OS_KlasaOsnowy? klasaOsn, OS_TypPunktu? typPkt, List<OS_OperatTech> OperatTech, DateTime? koniecObiekt = null, DateTime? dataOstatniejAkt = null, DateTime? waznyOd = null, Point geometria = null, OS_TypWyznWsp? metFiLa = null, BT_UkladGeod? ukladGeod = null ) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, koniecObiekt)
        {
            this.nrPkt = nrPkt;
            this.nazwaPkt = nazwaPkt;
            this.observations = obs1 ?? new List<OS_Obserwacja>();
            // Both branches leave idD non-null; the else branch goes through the IdD setter, which
            // has the same effect as assigning the field.
            if (idD != null) this.idD = idD;
            else IdD = new List<BT_ReferencjaDoObiektu>();
            this.celh = celh;
            this.nrGlow = nrGlow;
            this.stanPkt = stanPkt ?? new List<OS_StanStabilizacji?>();
            this.typPkt = typPkt;
            this.typPom = typPom;
            this.typZab = typZab;
            this.wysPkt = wysPkt;
            this.rodzajPkt = rodzajPkt;
            this.foto = foto ?? new List<BT_Zbior>();
            this.godlo = godlo ?? new List<BT_ReferencjaDoObiektu>();
            this.szkic = szkic ?? new List<BT_Zbior>();
            this.szkicZesp = szkicZesp;
            this.dataOstatniejAkt = dataOstatniejAkt;
            this.waznyOd = waznyOd;
            this.geometria = geometria;
            this.metFiLa = metFiLa;
            this.typStab = typStab;
            this.klasaOsn = klasaOsn;
            // The parameter OperatTech is capitalised and shadows the property of the same name
            // inside this constructor.
            this.operatTech = OperatTech ?? new List<OS_OperatTech>();
            this.ukladGeod = ukladGeod;
        }

        /// <summary>
        /// base(xmlElement) runs first and reads the inherited parts. Each child element name
        /// recognised below overwrites a single-valued field or appends to a list; names not
        /// matched by any case are passed over without an error.
        /// </summary>
        public OS_OgolnyPunktOsnowy(XmlElement xmlElement) : base(xmlElement)
        {
            // Passed by reference to every reader in the loop and shared across all of them; this
            // constructor never inspects its value afterwards.
            NilReason? nil = null;

            // OfType<XmlElement> skips text, comments and other non-element nodes, so only child
            // elements are dispatched.
            foreach (XmlElement xmlElementChild in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlElementChild.Name)
                {
                    case StringTable.dz_przekazywaneDane:
                        nrPkt = xmlElementChild.GetStringFromXml(ref nil, ref bledy);
                        break;

                    case StringTable.dz_obserwacjaPierwotna:
                        // Primary observations are kept only as Relation entries here; no
                        // OS_Obserwacja objects are created, so observations is not filled by
                        // parsing.
                        obs1_relation.Add(new Relation(xmlElementChild,  ref bledy));
                        break;

                    case StringTable.dz_idIIPGestoscd:
                        idD.Add((new BT_ReferencjaDoObiektu(xmlElementChild, ref bledy)));
                        break;

                    case StringTable.ge_nazwapktosn:
                        nazwaPkt = xmlElementChild.GetStringFromXml(ref nil, ref bledy); ;
                        break;

                    case StringTable.ge_celpomwyysokosci:
                        // The enum readers receive a catalogue number, this object and a field
                        // name so they can record a Blad entry against the right field when the
                        // value cannot be read.
                        celh = xmlElementChild.GetEnumByNameFromXml<OS_OdniesWys>(ref nil, ref bledy, 500013, this, StringTable.ge_celh); ;
                        break;

                    case StringTable.dz_dataostatniejaktualizacji:
                        dataOstatniejAkt = xmlElementChild.GetDateTimeFromXml(ref nil, ref bledy);
                        break;

                    case StringTable.ge_ostatniaWaznoscAtryButow:
                        waznyOd = xmlElementChild.GetDateTimeFromXml(ref nil, ref bledy);
                        break;

                    case StringTable.ge_geometrialiniowapunktowa:
                        // Every Vo_Point child replaces geometria, so the last one wins. Any other
                        // child element name adds catalogue error 500004 and is otherwise ignored.
                        foreach (XmlElement childPkt in xmlElementChild.ChildNodes.OfType<XmlElement>())
                        {
                            if (childPkt.Name == StringTable.Vo_Point) geometria = new Point(childPkt, ref nil, ref bledy);
                            else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(500004), this, StringTable.ge_geometria, childPkt.Name));
                        }
                        break;

                    case StringTable.ge_metodayzpf:
                        metFiLa = xmlElementChild.GetEnumByNameFromXml<OS_TypWyznWsp>(ref nil, ref bledy, 500009, this, StringTable.ge_metFiLa); ;
                        break;

                    case StringTable.dz_numerglowny:
                        nrGlow = xmlElementChild.GetStringFromXml(ref nil, ref bledy);
                        break;

                    case StringTable.dz_stanpktgestoscd:

                        // The element text is read first so that an empty element adds nothing to
                        // stanPkt. For example, an empty dz_stanpktgestoscd leaves the list
                        // unchanged, and if no other entries exist CH_500016 later reports it.
                        if (!String.IsNullOrEmpty(xmlElementChild.GetStringFromXml(ref nil, ref bledy)))
                            stanPkt.Add(xmlElementChild.GetEnumByNameFromXml<OS_StanStabilizacji>(ref nil, ref bledy, 500003, this, StringTable.ge_stanpktgestoscdgwl));
                        break;

                    case StringTable.ge_rodzajpunktu:
                        typPkt = xmlElementChild.GetEnumByNameFromXml<OS_TypPunktu>(ref nil, ref bledy, 500008, this, StringTable.ge_typPkt);
                        break;

                    case StringTable.dz_typWYznaczeniaWysokoscimPomiaru:
                        typPom = xmlElementChild.GetEnumByNameFromXml<OS_TypWyznWys>(ref nil, ref bledy, 500021, this, StringTable.ge_typPkt); ;
                        break;

                    case StringTable.ge_typstabilizacjipktgestoscd:
                        typStab = xmlElementChild.GetEnumByNameFromXml<OS_TypStabilizacji>(ref nil, ref bledy, 500010, this, StringTable.ge_typStab);
                        break;

                    case StringTable.dz_typzabudowy:
                        typZab = xmlElementChild.GetEnumByNameFromXml<OS_TypZabudowy>(ref nil, ref bledy, 500007, this, StringTable.ge_typzabudowy); ;
                        break;

                    case StringTable.dz_wysokoscw92pkt:
                        // The unit parsed into Distance is checked later by CH_500017, not here.
                        wysPkt = new Distance(xmlElementChild, ref nil, ref bledy);
                        break;

                    case StringTable.dz_rodzajpikietynapunkcie:
                        rodzajPkt = xmlElementChild.GetEnumByNameFromXml<OS_RodzajPunktu>(ref nil, ref bledy, 500006, this, StringTable.ge_rodzajPkt);
                        break;

                    case StringTable.dz_klasaosnowywysokosciowej:
                        klasaOsn = xmlElementChild.GetEnumByNameFromXml<OS_KlasaOsnowy>(ref nil, ref bledy, 500011, this, StringTable.ge_klasaOsn);
                        break;

                    case StringTable.dz_zdjeciazestawny:
                        foto.Add((new BT_Zbior(xmlElementChild, ref bledy)));
                        break;

                    case StringTable.dz_idIIPgkosnpion:
                        // Entries read from dz_idIIPgkosnpion go into godlo, the list CH_500014
                        // requires.
                        godlo.Add((new BT_ReferencjaDoObiektu(xmlElementChild, ref bledy)));
                        break;

                    case StringTable.dz_szkicAliFotografia:
                        szkic.Add((new BT_Zbior(xmlElementChild, ref bledy)));
                        break;

                    case StringTable.dz_szkicAliFotografiaGrupa:
                        // Replaces any earlier value instead of appending.
                        szkicZesp = new BT_Zbior(xmlElementChild, ref bledy);
                        break;

                    case StringTable.dz_sysWspolrzednychPlaskich:
                        ukladGeod = xmlElementChild.GetEnumByNameFromXml<BT_UkladGeod>(ref nil, ref bledy, 500012, this, StringTable.ge_sysWspolrzednychPlaskich);
                        break;

                    case StringTable.dz_operatTechnicznyMajacyWplyw:
                        // Technical report links are stored only as relations; operatTech stays
                        // empty after parsing.
                        operatTech_relation.Add(new Relation(xmlElementChild, ref bledy));
                        break;
                }
            }
        }
        #endregion

        #region Constrainty
        /// <summary>
        /// Builds a fresh list in a fixed order: base class errors first, then relation errors,
        /// then the local rules 500014 to 500019. The xml flag is forwarded only to the base and
        /// relation checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            // Dziedziczone constrainty 
            bledy.AddRange(base.CheckConstraints(xml));
            // CheckRelations appends its results to bledy through its first parameter; its return
            // value is not used here.
            CheckRelations(bledy, xml);

            // Lokalne constrainty 
            CH_500014(bledy);
            // Each rule adds its error straight into bledy when it fails; the returned Blad is not
            // used here.
            CH_500015(bledy);
            CH_500016(bledy);
            CH_500017(bledy);
            CH_500018(bledy);
            CH_500019(bledy);

            return bledy;
        }

        /// <summary>
        /// Collects the errors of every operatTech relation, then every obs1 relation, into a new
        /// list. It copies them into xml_Bledy when that is given and returns the same errors. Null
        /// or empty relation lists add nothing.
        /// </summary>
        private List<Blad> CheckRelations(List<Blad> xml_Bledy = null, bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            if (operatTech_relation != null && operatTech_relation.Count() != 0)
            {
                foreach (var relation in operatTech_relation)
                {
                    bledy.AddRange(relation.CheckConstraints(xml));
                }
            }

            if (obs1_relation != null && obs1_relation.Count() != 0)
            {
                foreach (var relation in obs1_relation)
                {
                    bledy.AddRange(relation.CheckConstraints(xml));
                }
            }

            xml_Bledy?.AddRange(bledy);

            return bledy;
        }

        /// <summary>
        /// Returns the error it creates, or null when the rule passes. It also adds the error to
        /// xml_Bledy if a list is given. The five rules below follow the same pattern.
        /// </summary>
        Blad CH_500014(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            if (godlo == null || godlo.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500014), this, StringTable.ge_godlo, StringTable.CachedString50());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }

        Blad CH_500015(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            // Goes through the IdD property, which reads the same field as idD.
            if (IdD == null || IdD.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500015), this, StringTable.ge_idD, StringTable.CachedString50());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }

        Blad CH_500016(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            if (stanPkt == null || stanPkt.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500016), this, StringTable.ge_stanpktgestoscdgwl, StringTable.CachedString50());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }

        Blad CH_500017(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            // A missing height passes. A height whose unit is null also fails, since null differs
            // from UOM.m; the error value then falls back to CachedString50(). For example, a unit
            // of m passes, while any other set unit is reported by its ToString() text.
            if (wysPkt != null && wysPkt.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500017), this, StringTable.ge_wysPkt, wysPkt.Uom?.ToString() ?? StringTable.CachedString50());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }

        Blad CH_500018(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            // For example, klasaOsn Trzecia with rodzajPkt set gives error 500018 carrying the
            // rodzajPkt name. If klasaOsn is any other value, or rodzajPkt is null, the rule
            // passes.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia && rodzajPkt != null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500018), this, StringTable.ge_rodzajPkt, rodzajPkt.GetName());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }

        Blad CH_500019(List<Blad> xml_Bledy = null)
        {
            Blad blad = null;

            // Both conditions must hold; a null ukladGeod never matches PUWPBG.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia && ukladGeod == BT_UkladGeod.PUWPBG)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500019), this, StringTable.ge_sysWspolrzednychPlaskich, ukladGeod.GetName());
                xml_Bledy?.Add(blad);
            }

            return blad;
        }
        #endregion

        #region Metoda zwraca XmlElement

        /// <summary>
        /// Starts from the base element and writes every field into the first gml_FeatureProperty
        /// descendant, which is renamed to gml_PointProperty. Optional values are guarded by null
        /// checks. Fields such as geometria, metFiLa, typPkt, typStab, klasaOsn and ukladGeod are
        /// always written. The order of the appends below sets the child order in the output.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement retVal = base.ToXml(xmlDocument, migrateMode);
            var target = (XmlElement)retVal.GetElementsByTagName(StringTable.gml_FeatureProperty)[0];
            // The element returned by RenameNode is used as the target for all further appends.
            target = target.RenameNode(StringTable.gml_PointProperty, StringTable.CachedString9());
            if (Identifier != null) target.AppendChild(Identifier.ToXml(xmlDocument));
            target.AppendXmlElement(StringTable.dz_idIIP, idIIP);
            target.AppendXmlElement(StringTable.dz_przekazywaneDane, nrPkt);

            // Each non-null idD entry is written. When the list is null, empty or holds only
            // nulls, exactly one dz_idIIPGestoscd element with null content is written instead.
            if (idD != null && idD.Count() != 0)
            {
                if (idD.Any(e => e != null))
                {
                    foreach (var item in idD.Where(e => e != null))
                    {
                        target.AppendXmlElement(StringTable.dz_idIIPGestoscd, item);
                    }
                }
                else
                {
                    target.AppendXmlElement(StringTable.dz_idIIPGestoscd, null);
                }
            }
            else
            {
                target.AppendXmlElement(StringTable.dz_idIIPGestoscd, null);
            }

            if (NazwaPkt != null) target.AppendXmlElement(StringTable.ge_nazwapktosn, NazwaPkt);
            if (celh != null) target.AppendXmlElement(StringTable.ge_celpomwyysokosci, celh.GetName());
            if (dataOstatniejAkt != null) target.AppendXmlElement(StringTable.dz_dataostatniejaktualizacji, dataOstatniejAkt?.Krotka());
            if (waznyOd != null) target.AppendXmlElement(StringTable.ge_ostatniaWaznoscAtryButow, waznyOd?.Krotka());
            target.AppendXmlElement(StringTable.ge_geometrialiniowapunktowa, geometria);
            target.AppendXmlElement(StringTable.ge_metodayzpf, metFiLa.GetName());
            if (nrGlow != null) target.AppendXmlElement(StringTable.dz_numerglowny, nrGlow);

            // Mirrors the idD handling: one element per entry, or a single element with null
            // content when the list is null or empty.
            if (stanPkt != null && stanPkt.Count > 0)
            {
                foreach (var item in stanPkt)
                {
                    target.AppendXmlElement(StringTable.dz_stanpktgestoscd, item.GetName());
                }
            }
            else
            {
                target.AppendXmlElement(StringTable.dz_stanpktgestoscd, null);
            }

            target.AppendXmlElement(StringTable.ge_rodzajpunktu, typPkt.GetName());
            if (typPom != null) target.AppendXmlElement(StringTable.dz_typWYznaczeniaWysokoscimPomiaru, typPom.GetName());
            target.AppendXmlElement(StringTable.ge_typstabilizacjipktgestoscd, typStab.GetName());
            if (typZab != null) target.AppendXmlElement(StringTable.dz_typzabudowy, typZab.GetName());
            // The unit is passed along with the height, using CachedString30() as a further
            // argument; when wysPkt is null, uom is null too.
            UOM? uom = wysPkt?.Uom ?? null;
            target.AppendXmlElement(StringTable.dz_wysokoscw92pkt, wysPkt, StringTable.CachedString30(), uom.ToString());
            // The rodzajPkt element depends on wysPkt being set, not on rodzajPkt itself.
            if (wysPkt != null) target.AppendXmlElement(StringTable.dz_rodzajpikietynapunkcie, rodzajPkt.GetName());
            target.AppendXmlElement(StringTable.dz_klasaosnowywysokosciowej, klasaOsn.GetName());

            // Photos and sketches are written only when present; an empty or null list writes
            // nothing, unlike godlo below.
            if (foto != null)
            {
                foreach (var item in foto)
                {
                    target.AppendXmlElement(StringTable.dz_zdjeciazestawny, item);
                }
            }
            if (godlo != null && godlo.Count > 0)
            {
                foreach (var item in godlo)
                {
                    target.AppendXmlElement(StringTable.dz_idIIPgkosnpion, item);
                }
            }
            else
            {
                target.AppendXmlElement(StringTable.dz_idIIPgkosnpion, null);
            }

            if (szkic != null)
            {
                foreach (var item in szkic)
                {
                    target.AppendXmlElement(StringTable.dz_szkicAliFotografia, item);
                }
            }
            if (szkicZesp != null) target.AppendXmlElement(StringTable.dz_szkicAliFotografiaGrupa, szkicZesp);
            target.AppendXmlElement(StringTable.dz_sysWspolrzednychPlaskich, ukladGeod.GetName());

            // The validTime element always gets a begin, and gets an end only when the lifecycle
            // has an end date.
            if (cyklZyciaObiektu != null)
            {
                var cyklZyciaXml = target.AppendXmlElement(StringTable.gml_validTime);
                cyklZyciaXml.AppendXmlElement(StringTable.gml_begin, cyklZyciaObiektu.PoczatekWersjiObiektu);

                if (CyklZycia.KoniecWersjiObiektu != null)
                {
                    cyklZyciaXml.AppendXmlElement(StringTable.gml_end, cyklZyciaObiektu.KoniecWersjiObiektu?.Krotka());
                }
            }

            // Outside migration mode, links come from the OS_OperatTech and OS_Obserwacja object
            // lists. In migration mode they come from the Relation lists filled by the XML
            // constructor. Each branch writes one empty element when its list is null or empty.
            // For example, an object read from XML and written with migrateMode false writes one
            // empty dz_obserwacjaPierwotna, because observations is null after parsing.
            if (!migrateMode)
            {
                if (operatTech != null && operatTech.Count > 0)
                {
                    foreach (var item in operatTech)
                    {
                        target.AppendXmlElement(StringTable.dz_operatTechnicznyMajacyWplyw, null, StringTable.CachedString52(), item.Href);
                    }
                }
                else
                {
                    target.AppendXmlElement(StringTable.dz_operatTechnicznyMajacyWplyw);
                }

                if (observations != null && observations.Count > 0)
                {
                    foreach (var item in observations)
                    {
                        target.AppendXmlElement(StringTable.dz_obserwacjaPierwotna, null, StringTable.CachedString52(), item.Href);
                    }
                }
                else
                {
                    target.AppendXmlElement(StringTable.dz_obserwacjaPierwotna);
                }

            }
            else
            {
                // In migration mode, the Href of each parsed relation is written back, so the
                // links read from the source XML are kept.
                if (operatTech_relation != null && operatTech_relation.Count > 0)
                {
                    foreach (var item in operatTech_relation)
                    {
                        target.AppendXmlElement(StringTable.dz_operatTechnicznyMajacyWplyw, null, StringTable.CachedString52(), item.Href);
                    }
                }
                else
                {
                    target.AppendXmlElement(StringTable.dz_operatTechnicznyMajacyWplyw);
                }

                if (obs1_relation != null && obs1_relation.Count > 0)
                {
                    foreach (var item in obs1_relation)
                    {
                        target.AppendXmlElement(StringTable.dz_obserwacjaPierwotna, null, StringTable.CachedString52(), item.Href);
                    }
                }
                else
                {
                    target.AppendXmlElement(StringTable.dz_obserwacjaPierwotna);
                }
            }

            return retVal;
        }
        #endregion
    }
}
