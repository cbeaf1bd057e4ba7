/*
 * Holds one object with a surface geometry, a level, a surface material and a list of traffic
 * kinds, and moves it to and from XML. An object is built from explicit arguments or from an XML
 * element whose children are matched by name, with parse problems collected in bledy.
 * CheckConstraints returns a fresh list with the base, surface, required-value and traffic-kind
 * errors. ToXml appends this type's attributes to the renamed element inside the base class
 * output. The traffic-kind rule accepts only ruchDrogowy and ruchLotniczy, and a lone entry only
 * if it is ruchDrogowy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using SytaVio.BDOT500.RzezbaTerenu;

namespace SytaVio.BDOT500.Komunikacja
{
    /// <summary>
    /// Unlike the route type it has no rodzajCiagu, so its only content rule concerns rodzajKomun
    /// and applies to every object.
    /// </summary>
    public class BDZ_Jezdnia : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// A fresh collection is built on each read, empty when geometria is null, so callers never
        /// receive null.
        /// </summary>
        public GeometryCollection Geom {
            get
            { 
                if (geometria != null)
                {
                    GeometryCollection geom = new GeometryCollection() { geometria };
                    return geom;
                }               
                else
                    return new GeometryCollection();
            }
        }
        public string Label { get { return Dictionaries.Jezdnia.LABEL; } }

     
        /// <summary>
        /// Powierzchnia ograniczająca obszar lokalizacji obiektu
        /// </summary>
        GM_Surface geometria;

        /// <summary>
        /// Geometria obiektu
        /// </summary>
        public GM_Surface Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

        /// <summary>
        /// Poziom ciągu
        /// </summary>
        private BDZ_Poziom? poziom;

        /// <summary>
        /// Poziom ciągu
        /// </summary>
        public BDZ_Poziom? Poziom
        {
            get { return poziom; }
            set { poziom = value; }
        }

        /// <summary>
        /// Określenie materiału naweirzchni
        /// </summary>
        private BDZ_RodzNaw? materialNaw;

        /// <summary>
        /// Określenie materiału naweirzchni
        /// </summary>
        public BDZ_RodzNaw? MaterialNaw
        {
            get { return materialNaw; }
            set { materialNaw = value; }
        }

        /// <summary>
        /// Makes a missing materialNaw acceptable to CheckErrorPustyMaterialNaw415007, and ToXml
        /// writes it on the materialNaw element.
        /// </summary>
        private NilReason? materialNaw_nilReason = null;

        /// <summary>
        /// Określenie materiału naweirzchni
        /// </summary>
        public NilReason? MaterialNaw_nilReason
        {
            get { return materialNaw_nilReason; }
            set { materialNaw_nilReason = value; }
        }



        /// <summary>
        /// Przeznaczenie jezdni na ośrodki
        /// </summary>
        private List<BDZ_RodzKomun?> rodzajKomun = new List<BDZ_RodzKomun?>();

        /// <summary>
        /// Przeznaczenie jezdni na ośrodki
        /// </summary>
        public List<BDZ_RodzKomun?> RodzajKomun
        {
            get { return rodzajKomun; }
            set { rodzajKomun = value; }
        }

        /// <summary>
        /// Consulted only while rodzajKomun is null or empty, both by the emptiness check and by
        /// ToXml.
        /// </summary>
        private NilReason? rodzajKomun_nilReason;

        /// <summary>
        /// Przeznaczenie jezdni na ośrodki
        /// </summary>
        public NilReason? RodzajKomun_nilReason
        {
            get { return rodzajKomun_nilReason; }
            set { rodzajKomun_nilReason = value; }
        }

        /// <summary>
        /// A null rodzajKomun becomes a new empty list. Entries passed here are not filtered,
        /// unlike those read by the XML constructor.
        /// </summary>
        public BDZ_Jezdnia(string gmlId
            , Identifier identifier
            , BT_Identyfikator idIIP
            , DateTime? startObiekt
            , BT_CyklZyciaInfo cyklZyciaObiektu
            , BDZ_Zrodlo? zrodlo
            , GM_Surface geometria
            , BDZ_Poziom? poziom
            , BDZ_RodzNaw? materialNaw = null
            , NilReason? materialNaw_nilReason = null
            , List<BDZ_RodzKomun?> rodzajKomun = null
            , NilReason? rodzajKomun_nilReason = null
            , DateTime? dataPomiaru = null
            , NilReason? dataPomiaru_nilReason = null
            , DateTime? koniecObiekt = null
            , List<string> dokument = null
            , List<BT_IdMaterialu> idMaterialu = null
            , List<string> informacja = null
            , List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.poziom = poziom;
            this.materialNaw_nilReason = materialNaw_nilReason;
            this.materialNaw = materialNaw;
            this.rodzajKomun_nilReason = rodzajKomun_nilReason;
            this.rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
        }

        public BDZ_Jezdnia(XmlElement xmlElement)
           : base(xmlElement)
        {
            // Nil reasons read for the geometry and poziom land in this local and are dropped.
            // materialNaw and rodzajKomun keep theirs in fields.
            NilReason? nilReason = null;
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    case Dictionaries.GML_IDENTIFIER:
                    case Dictionaries.GML_BOUNDEDBY:
                    case Dictionaries.GML_DESCRIPTION:
                    case Dictionaries.ObiektBDOT500.idIIP_LABEL:
                    case Dictionaries.ObiektBDOT500.startObiekt_LABEL:
                    case Dictionaries.ObiektBDOT500.cyklZyciaObiektu_LABEL:
                    case Dictionaries.ObiektBDOT500.zrodlo_LABEL:
                    case Dictionaries.ObiektBDOT500.dataPomiaru_LABEL:
                    case Dictionaries.ObiektBDOT500.koniecObiekt_LABEL:
                    case Dictionaries.ObiektBDOT500.dokument_LABEL:
                    case Dictionaries.ObiektBDOT500.idMaterialu_LABEL:
                    case Dictionaries.ObiektBDOT500.informacja_LABEL:
                    case Dictionaries.ObiektBDOT500.rodzajPunkt_LABEL:
                        break;
                    case Dictionaries.SHP_GEOMETRIA_GEOM:                    
                        // Each inner element overwrites geometria, so only the last surface is
                        // kept.
                        foreach (XmlElement item in child.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(item, ref nilReason, ref bledy, true, true);
                        break;
                    case Dictionaries.Jezdnia.poziom_LABEL:
                        poziom = child.GetEnumByNameFromXml<BDZ_Poziom>(ref nilReason, ref bledy, 415001, this, Dictionaries.Jezdnia.poziom);
                        break;
                    case Dictionaries.Jezdnia.materialNaw_LABEL:
                        materialNaw = child.GetEnumByNameFromXml<BDZ_RodzNaw>(ref materialNaw_nilReason, ref bledy, 415002, this, Dictionaries.Jezdnia.materialNaw);
                        break;
                    case Dictionaries.Jezdnia.rodzajKomun_LABEL:
                        // Non-empty text is parsed, and the result is added only when it has a
                        // value. Entries read from XML are therefore never null, and a value that
                        // fails to parse leaves no entry.
                        if(!string.IsNullOrEmpty(child.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
						{
							BDZ_RodzKomun? rodzaj = child.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomun_nilReason, ref bledy, 415003, this, Dictionaries.Jezdnia.rodzajKomun);
							if (rodzaj.HasValue)
								rodzajKomun.Add(rodzaj);
						}
						break;
                    default:
                        // Child names not matched above are reported as 415000 together with the
                        // element name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(415000) ,this, Dictionaries.Jezdnia.BDZattribute, child.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Collects into a fresh local list, separate from the bledy field filled while parsing.
        /// The base checks come first, then the surface's checks when a surface exists, then the
        /// required values and the traffic-kind rule.
        /// </summary>
        public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
        {
            System.Collections.Generic.List<Blad> bledy = new System.Collections.Generic.List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            //Null nie jest dozwolony na atrybucie geometria [1..1]
            CheckErrorPustaGeometria(bledy);
            //Null nie jest dozwolony na atrybucie poziom
            CheckErrorPustyPoziom(bledy);
            //Null nie jest dozwolony na atrybucie materialNaw
            CheckErrorPustyMaterialNaw415007(bledy);
            //Null nie jest dozwolony na atrybucie rodzajKomun
            CheckErrorPustyRodzajKomun(bledy);

            // Runs even on an empty list. An empty list without a nil reason yields both 415008
            // and 415009, and with a nil reason 415009 is still reported.
            CheckErrorRodzajKomun(bledy);
            return bledy;
        }

        /// <summary>
        /// Wartością atrybutu rodzajKomun dla jedni musi być przynajmniej ruch drogowy lub ruch lotniczy
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun(IList<Blad> bledy = null)
        {
            // Works only on a non-null list and picks a case by list size. An empty list gives one
            // error tagged with the object label. One- and two-entry lists get a single combined
            // test first, and all other cases fall through to the per-entry loop.
            List<Blad> error = new List<Blad>();
            if (rodzajKomun != null)
			{
				Blad a = null;
                if(rodzajKomun.Count == 0)
                {
                    a = new Blad(KatalogBledow.BladKatalogowy(415009), this, Dictionaries.Jezdnia.rodzajKomun, Dictionaries.Jezdnia.LABEL);
                    if (bledy != null)
                        bledy.Add(a);

                    error.Add(a);
                }
                else if(rodzajKomun.Count == 1 && !rodzajKomun.Contains(BDZ_RodzKomun.ruchDrogowy))
                {
                    // A single entry passes only if it is ruchDrogowy, so [ruchLotniczy] alone
                    // fails here with that entry's name. [ruchDrogowy] goes on to the loop, which
                    // finds nothing to report.
                    a = new Blad(KatalogBledow.BladKatalogowy(415009), this, Dictionaries.Jezdnia.rodzajKomun, rodzajKomun[0].ToString());
                    if (bledy != null)
                        bledy.Add(a);

                    error.Add(a);
                }
                else if (rodzajKomun.Count == 2 && !rodzajKomun.Contains(BDZ_RodzKomun.ruchDrogowy) && !rodzajKomun.Contains(BDZ_RodzKomun.ruchLotniczy))
				{
                    // Two entries with neither allowed value give one combined error, with both
                    // names joined by multyValue; for example, [ruchPieszy, ruchRowerowy] yields
                    // one error. If either allowed value is present, the loop reports the other
                    // entry, so [ruchDrogowy, ruchPieszy] yields one error naming ruchPieszy.
                    a = new Blad(KatalogBledow.BladKatalogowy(415009), this, Dictionaries.Jezdnia.rodzajKomun, rodzajKomun[0].ToString() + Dictionaries.multyValue + rodzajKomun[1].ToString());
                    if (bledy != null)
                        bledy.Add(a);

                    error.Add(a);
                }
                else foreach (var item in rodzajKomun)
                {
							// Each entry other than the two allowed values gives its own error
							// named after that entry. For example, [ruchPieszy, ruchRowerowy,
							// ruchDrogowy] yields two errors, and a single ruchDrogowy entry
							// reaches this loop and yields none.
							if(item != BDZ_RodzKomun.ruchDrogowy && item != BDZ_RodzKomun.ruchLotniczy)
							{
								a = new Blad(KatalogBledow.BladKatalogowy(415009), this, Dictionaries.Jezdnia.rodzajKomun, item.ToString());
								if (bledy != null)
									bledy.Add(a);

								error.Add(a);
							}
						}
				}

            return error;
        }

		protected Blad CheckErrorPustyRodzajKomun(IList<Blad> bledy = null)
        {
            // Reports 415008 when the list is null or empty and no nil reason is set. Returns the
            // error, or null when the rule holds.
            Blad error = null;
			if (rodzajKomun == null || rodzajKomun.Count == 0)
				if (rodzajKomun_nilReason == null)
				{
					error = new Blad(KatalogBledow.BladKatalogowy(415008), this, Dictionaries.Jezdnia.rodzajKomun, Dictionaries.Jezdnia.nil);
					if (bledy != null)
						bledy.Add(error);
				}

            return error;
        }

        protected Blad CheckErrorPustyMaterialNaw415007(IList<Blad> bledy = null)
        {
            Blad error = null;
            if (!materialNaw.HasValue && materialNaw_nilReason == null)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(415007), this, Dictionaries.Jezdnia.materialNaw, Dictionaries.Jezdnia.LABEL);
                if(bledy != null)                
                bledy.Add(error);

            }
            return error;
        }

        /// <summary>
        /// Stricter than the 415007 check: a missing materialNaw is reported as 415006 even when a
        /// nil reason is set.
        /// </summary>
        protected Blad CheckErrorPustyMaterialNaw415006(IList<Blad> bledy = null)
        {
            Blad error = null;
            if (!materialNaw.HasValue)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(415006), this, Dictionaries.Jezdnia.materialNaw, Dictionaries.Jezdnia.LABEL);
                if (bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        protected Blad CheckErrorPustyPoziom(IList<Blad> bledy = null)
        {
            Blad error = null;
            // No nil reason is consulted, so a missing poziom is always 415005, and below a
            // missing geometria is always 415004.
            if (!poziom.HasValue)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(415005), this, Dictionaries.Jezdnia.poziom, Dictionaries.Jezdnia.LABEL);
                if(bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad error = null;
            if (geometria == null)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(415004), this, Dictionaries.geometria, Dictionaries.Jezdnia.LABEL);
                if (bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml_baseClass = base.ToXml(xmlDocument, migrateMode);


            // The first descendant named BDZ_BDOT500 is renamed to this type's element in the BDZ
            // namespace. Its returned element receives the attributes below.
            XmlElement BDZelement = (XmlElement)xml_baseClass.GetElementsByTagName(Dictionaries.BDZ_BDOT500)[0];
            BDZelement = BDZelement.RenameNode( Dictionaries.jezdnia, Dictionaries.BDZnamespace);

            // Attributes are appended in the order geometry, materialNaw with its nil reason,
            // rodzajKomun, then poziom. This order fixes the output element order.
            BDZelement.AppendXmlElement(Dictionaries.SHP_GEOMETRIA_GEOM, geometria, null, null, null, null, null, false);
            BDZelement.AppendXmlElement(Dictionaries.Jezdnia.materialNaw_LABEL, Dictionaries.GetName(materialNaw), null, null, null, null, materialNaw_nilReason, false);
            // Every entry must have a value here, since item.Value throws
            // InvalidOperationException for a null entry. When the list is null or empty, a single
            // element is written, carrying the nil reason if one is set.
            if (rodzajKomun != null && rodzajKomun.Count > 0)
                foreach (var item in rodzajKomun)
                    BDZelement.AppendXmlElement(Dictionaries.Jezdnia.rodzajKomun_LABEL, Dictionaries.GetName(item.Value), null, null, null, null, null, false);
            else if (rodzajKomun_nilReason != null)
                BDZelement.AppendXmlElement(Dictionaries.Jezdnia.rodzajKomun_LABEL, null, null, null, null, null, rodzajKomun_nilReason, false);
            else
                BDZelement.AppendXmlElement(Dictionaries.Jezdnia.rodzajKomun_LABEL, null, null, null, null, null, null, false);
            BDZelement.AppendXmlElement(Dictionaries.Jezdnia.poziom_LABEL, Dictionaries.GetName(poziom), null, null, null, null, null, false);

            // Returns the root built by the base class, which contains the renamed element.
            return xml_baseClass;
        }
    }
}
