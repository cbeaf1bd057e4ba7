/*
 * Holds one object with a surface geometry, a level, a route kind, a surface material and a list
 * of traffic kinds, and moves it to and from XML. An object is built either from explicit
 * arguments or from an XML element. The XML constructor dispatches each child element on its name,
 * and parse problems collect in bledy. CheckConstraints gathers the base checks, the surface's own
 * checks, the required-value checks and two route-kind rules into one returned list. ToXml lets
 * the base class build the element, renames the inner object element and appends this type's
 * attributes in a fixed order.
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
    /// Minimalny ciąg pieszy i rowerowy
    /// </summary>
    public class BDZ_CiagRuchuPieszegoIRowerowego : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// A new collection is built on every read. It holds the surface when geometria is set and
        /// is empty otherwise, so callers never get null. Adding to or removing from the returned
        /// collection does not change geometria.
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
        public string Label { get { return Dictionaries.Ciag.LABEL; } }

     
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
        /// Rodzaj ciągu komunikacyjnego
        /// </summary>
        private BDZ_RodzajCRPIR? rodzajCiagu;

        /// <summary>
        /// Rodzaj ciągu komunikacyjnego
        /// </summary>
        public BDZ_RodzajCRPIR? RodzajCiagu
        {
            get { return rodzajCiagu; }
            set { rodzajCiagu = value; }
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
        /// Records why the surface material is missing. CheckErrorPustyMaterialNaw accepts a
        /// missing materialNaw only when this is set, and ToXml writes it on the materialNaw
        /// element.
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
        ///Przeznaczenie ciągu komunikacyjnego na potrzeby ruchu pieszego i rowerowego
        ///(wszystkie kategorie z wyróżnieniem ciągu pieszego i ciągu rowerowego oraz duplikacją jeżdpi przy wspólnym ciągu pieszo-jezdnym)
        /// </summary>
        private List<BDZ_RodzKomun?> rodzajKomun = new List<BDZ_RodzKomun?>();

        /// <summary>
        ///Przeznaczenie ciągu komunikacyjnego na potrzeby ruchu pieszego i rowerowego
        ///(wszystkie kategorie z wyróżnieniem ciągu pieszego i ciągu rowerowego oraz duplikacją jeżdpi przy wspólnym ciągu pieszo-jezdnym)
        /// </summary>
        public List<BDZ_RodzKomun?> RodzajKomun
        {
            get { return rodzajKomun; }
            set { rodzajKomun = value; }
        }

        /// <summary>
        /// Consulted only while rodzajKomun is null or empty, both by the emptiness check and by
        /// ToXml. When entries exist, it is ignored.
        /// </summary>
        private NilReason? rodzajKomun_nilReason;

        /// <summary>
        ///Przeznaczenie ciągu komunikacyjnego na potrzeby ruchu pieszego i rowerowego
        ///(wszystkie kategorie z wyróżnieniem ciągu pieszego i ciągu rowerowego oraz duplikacją jeżdpi przy wspólnym ciągu pieszo-jezdnym)
        /// </summary>
        public NilReason? RodzajKomun_nilReason
        {
            get { return rodzajKomun_nilReason; }
            set { rodzajKomun_nilReason = value; }
        }

        /// <summary>
        /// Takes every attribute directly and replaces a null rodzajKomun with a new empty list, so
        /// the list is not null after construction. The RodzajKomun setter can still set it to
        /// null, and the checks and ToXml test for that.
        /// </summary>
        public BDZ_CiagRuchuPieszegoIRowerowego(string gmlId
            , Identifier identifier
            , BT_Identyfikator idIIP
            , DateTime? startObiekt
            , BT_CyklZyciaInfo cyklZyciaObiektu
            , BDZ_Zrodlo? zrodlo
            , GM_Surface geometria
            , BDZ_Poziom? poziom
            , BDZ_RodzajCRPIR? rodzajCiagu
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
            this.rodzajCiagu = rodzajCiagu;
            this.materialNaw_nilReason = materialNaw_nilReason;
            this.materialNaw = materialNaw;
            this.rodzajKomun_nilReason = rodzajKomun_nilReason;
            this.rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
        }

        /// <summary>
        /// The base constructor receives the element first. Each child element is then matched by
        /// name, and any name not listed below is reported as catalog error 414000 with that
        /// element name.
        /// </summary>
        public BDZ_CiagRuchuPieszegoIRowerowego(XmlElement xmlElement)
           : base(xmlElement)
        {
            // A shared sink for the nil reasons of geometria, poziom and rodzajCiagu, which have
            // no nil-reason fields, so any reason read for them is dropped. materialNaw and
            // rodzajKomun write into their own fields instead.
            NilReason? nilReason = null;
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    // These shared attribute names are not stored by this type. They are listed so
                    // they do not fall through to the default branch and get reported as unknown.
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
                        // Each element inside the geometry wrapper is parsed in turn and
                        // overwrites geometria, so when there are several surfaces only the last
                        // one is kept.
                        foreach (XmlElement item in child.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(item, ref nilReason, ref bledy,true, true);
                        break;
                    case Dictionaries.Ciag.poziom_LABEL:
                        poziom = child.GetEnumByNameFromXml<BDZ_Poziom>(ref nilReason, ref bledy,414001, this, Dictionaries.Ciag.poziom);
                        break;
                    case Dictionaries.Ciag.rodzajCiagu_LABEL:
                        rodzajCiagu = child.GetEnumByNameFromXml<BDZ_RodzajCRPIR>(ref nilReason, ref bledy, 414002, this, Dictionaries.Ciag.rodzajCiagu);
                        break;
                    case Dictionaries.Ciag.materialNaw_LABEL:
                        materialNaw = child.GetEnumByNameFromXml<BDZ_RodzNaw>(ref materialNaw_nilReason, ref bledy, 414003, this, Dictionaries.Ciag.materialNaw);
                        break;
                    case Dictionaries.Ciag.rodzajKomun_LABEL:
                        // Only an element with non-empty text becomes an entry. The nullable parse
                        // result is added without a HasValue check, so the list can hold null
                        // entries, which ToXml writes as elements without a value.
                        if (!string.IsNullOrEmpty(child.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
                            rodzajKomun.Add(child.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomun_nilReason, ref bledy, 414004, this, Dictionaries.Ciag.rodzajKomun));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(414000) ,this, Dictionaries.Ciag.BDZattribute, child.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Errors go into a fresh local list, separate from the bledy field filled while parsing.
        /// An empty result means no rule was broken. The parsing errors are not included here.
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
            //Null nie jest dozwolony na atrybucie rodzajCiagu
            CheckErrorPustyRodzajCiagu(bledy);
            //Null nie jest dozwolony na atrybucie materialNaw
            CheckErrorPustyMaterialNaw(bledy);
            //Null nie jest dozwolony na atrybucie rodzajKomun
            CheckErrorPustyRodzajKomun(bledy);

            // Both route-kind rules run even when the list is empty. An empty list on a chodnik
            // route with no nil reason therefore yields two errors, 414009 and 414010, and with a
            // nil reason 414010 is still reported.
            CheckErrorRodzajKomun414010(bledy);
            CheckErrorRodzajKomun414011(bledy);
            return bledy;
        }

        /// <summary>
        /// Wartością atrybutu rodzajKomun dla ciągu typu chodnik musi być 8 (ruch pieszy)
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun414010(IList<Blad> bledy = null)
        {
            // Applies only when rodzajCiagu is chodnik and the list is not null. An empty list
            // gives one error; otherwise each entry other than ruchPieszy gives its own error,
            // null entries included. For example, [ruchPieszy, ruchRowerowy, null] yields two
            // errors. Errors go into bledy when it is given and are also returned.
            List<Blad> error = new List<Blad>();
            if (rodzajCiagu.HasValue && rodzajKomun != null)
				if (rodzajCiagu == BDZ_RodzajCRPIR.chodnik)
				{
					if (rodzajKomun.Count == 0)
					{
						Blad a = new Blad(KatalogBledow.BladKatalogowy(414010), this, Dictionaries.Ciag.rodzajKomun, Dictionaries.Ciag.LABEL);
						if (bledy != null)
							bledy.Add(a);

						error.Add(a);
					}
					else foreach (var item in rodzajKomun)
						{
							if (item != BDZ_RodzKomun.ruchPieszy)
							{
								Blad a = new Blad(KatalogBledow.BladKatalogowy(414010), this, Dictionaries.Ciag.rodzajKomun, Dictionaries.Ciag.LABEL);
								if (bledy != null)
									bledy.Add(a);

								error.Add(a);

							}
						}
				}

            return error;
        }

        /// <summary>
        /// Wartością atrybutu rodzajKomun dla ciągu typu sciezka musi być 9 (ruch rowerowy) lub 10 (ruch pieszy i rowerowy)
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun414011(IList<Blad> bledy = null)
        {
            // Same shape as the chodnik rule, but for sciezka. Each entry other than ruchRowerowy
            // and ruchPieszyIRowerowy gives its own 414011 error, so [ruchPieszy, ruchRowerowy]
            // yields one. An empty list yields one whatever the nil reason.
            List<Blad> error = new List<Blad>();
            if (rodzajCiagu.HasValue && rodzajKomun != null)
				if (rodzajCiagu == BDZ_RodzajCRPIR.sciezka)
				{
					if (rodzajKomun.Count == 0)
					{
						Blad a = new Blad(KatalogBledow.BladKatalogowy(414011), this, Dictionaries.Ciag.rodzajKomun, Dictionaries.Ciag.LABEL);
						if (bledy != null)
							bledy.Add(a);

						error.Add(a);
					}
					else foreach (var item in rodzajKomun)
						{
							if(item != BDZ_RodzKomun.ruchRowerowy && item != BDZ_RodzKomun.ruchPieszyIRowerowy)
							{
								Blad a = new Blad(KatalogBledow.BladKatalogowy(414011), this, Dictionaries.Ciag.rodzajKomun, Dictionaries.Ciag.LABEL);
								if (bledy != null)
									bledy.Add(a);

								error.Add(a);
							}
						}
				}

            return error;
        }

		/// <summary>
		/// Reports 414009 when the list is null or empty and no nil reason is set, so a nil reason
		/// makes an empty list acceptable to this check. Returns the error, or null when the rule
		/// holds.
		/// </summary>
		protected Blad CheckErrorPustyRodzajKomun(IList<Blad> bledy = null)
        {
            Blad error = null;
			if (rodzajKomun == null || rodzajKomun.Count == 0)
				if (rodzajKomun_nilReason == null)
				{
					error = new Blad(KatalogBledow.BladKatalogowy(414009), this, Dictionaries.Ciag.rodzajKomun, Dictionaries.Ciag.nil);
					if (bledy != null)
						bledy.Add(error);
				}

            return error;
        }

        protected Blad CheckErrorPustyMaterialNaw(IList<Blad> bledy = null)
        {
            Blad error = null;
            // A missing material passes only when materialNaw_nilReason explains it; when both are
            // missing, 414008 is reported.
            if (!materialNaw.HasValue && materialNaw_nilReason == null)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(414008), this, Dictionaries.Ciag.materialNaw, Dictionaries.Ciag.nil);
                if(bledy != null)                
                bledy.Add(error);

            }
            return error;
        }

        protected Blad CheckErrorPustyPoziom(IList<Blad> bledy = null)
        {
            Blad error = null;
            // No nil reason is consulted, so a missing poziom is always reported as 414006. The
            // same holds below for rodzajCiagu (414007) and geometria (414005).
            if (!poziom.HasValue)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(414006), this, Dictionaries.Ciag.poziom, Dictionaries.Ciag.LABEL);
                if(bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        protected Blad CheckErrorPustyRodzajCiagu(IList<Blad> bledy = null)
        {
            Blad error = null;
            if (!rodzajCiagu.HasValue)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(414007), this, Dictionaries.Ciag.rodzajCiagu, Dictionaries.Ciag.LABEL);
                if (bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad error = null;
            if (geometria == null)
            {
                error = new Blad(KatalogBledow.BladKatalogowy(414005), this, Dictionaries.geometria, Dictionaries.Ciag.LABEL);
                if (bledy != null)
                    bledy.Add(error);
            }

            return error;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml_baseClass = base.ToXml(xmlDocument, migrateMode);


            // Takes the first descendant named BDZ_BDOT500 in the base output and renames it to
            // this type's element in the BDZ namespace. The element RenameNode returns is used
            // from here on, so the attributes below are appended to the renamed element.
            XmlElement BDZelement = (XmlElement)xml_baseClass.GetElementsByTagName(Dictionaries.BDZ_BDOT500)[0];
            BDZelement = BDZelement.RenameNode( Dictionaries.ciag, Dictionaries.BDZnamespace);

            // Attributes are appended in the order geometry, rodzajCiagu, materialNaw with its nil
            // reason, rodzajKomun, then poziom. Reordering these calls changes the element order
            // of the output.
            BDZelement.AppendXmlElement(Dictionaries.SHP_GEOMETRIA_GEOM, geometria, null, null, null, null, null, false);
            BDZelement.AppendXmlElement(Dictionaries.Ciag.rodzajCiagu_LABEL, Dictionaries.GetName(rodzajCiagu), null, null, null, null, null, false);
            BDZelement.AppendXmlElement(Dictionaries.Ciag.materialNaw_LABEL, Dictionaries.GetName(materialNaw), null, null, null, null, materialNaw_nilReason, false);
            // A null entry is written as an element with no value. When entries exist, the nil
            // reason is not written. When there are none, one element is still written, carrying
            // the nil reason if one is set.
            if(rodzajKomun != null && rodzajKomun.Count > 0)
                foreach (var item in rodzajKomun)
                    BDZelement.AppendXmlElement(Dictionaries.Ciag.rodzajKomun_LABEL, item.HasValue ? Dictionaries.GetName(item.Value) : null, null, null, null, null, null, false);
            else if (rodzajKomun_nilReason != null)
                BDZelement.AppendXmlElement(Dictionaries.Ciag.rodzajKomun_LABEL, null, null, null, null, null, rodzajKomun_nilReason, false);
            else
                BDZelement.AppendXmlElement(Dictionaries.Ciag.rodzajKomun_LABEL, null, null, null, null, null, null, false);
            BDZelement.AppendXmlElement(Dictionaries.Ciag.poziom_LABEL, Dictionaries.GetName(poziom), null, null, null, null, null, false);

            // Returns the root built by the base class, not BDZelement.
            return xml_baseClass;
        }
    }
}
