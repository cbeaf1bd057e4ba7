/*
 * Models one transport device object with a primitive geometry, an optional directional curve and
 * a nullable device kind. It is built from constructor arguments or from an XML element, and ToXml
 * writes it back. The XML constructor passes the same element to the base class, skips the
 * inherited child names and records an error for each unrecognised child. CheckConstraints gathers
 * the base and geometry errors first, then runs the presence checks and the kind-specific geometry
 * type rules in a fixed order, so errors appear in that order. Each CheckError method returns its
 * error or null, and adds it only when it is given a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.BDOT500.Budowle
{
    /// <summary>UrzadzenieTransportowe</summary>
    public class BDZ_UrzadzenieTransportowe : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        #region Fields

        #region public fields

        /// <summary>
        /// Typed as GM_Primitive so the rules below can test its concrete type (Point, GM_Curve or
        /// GM_Surface) against the device kind.
        /// </summary>
        private GML.Geometry.GM_Primitive geometria;
        ///<summary>Geometria.</summary>
        ///<remarks>Zwykła Powierzchnia lub Krzywa 2D.</remarks>
        public GML.Geometry.GM_Primitive Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Optional. CheckErrorPoliliniaKierunkowa requires it only when the kind is tasmociag or
        /// suwnica and the geometry is a GM_Surface.
        /// </summary>
        private GML.Geometry.GM_Curve polilinia_kierunkowa;
        ///<summary>Polilinia kierunkowa.</summary>
        ///<remarks>Wymagane dla SC, Taśmociąg. Jeśli jest ustalona, to zależnie od aproksymowanej geometrii, kodowana prosto, luzem.</remarks>
        public GML.Geometry.GM_Curve PoliliniaKierunkowa { get => polilinia_kierunkowa; set => polilinia_kierunkowa = value; }

        /// <summary>
        /// Nullable, so a missing kind stays null and CheckErrorPustyRodzajUrzTransp can report it
        /// instead of it falling back to an enum value.
        /// </summary>
        private BDZ_RodzajUrzTransp? rodzaj_urz_transp;
        ///<summary>Rodzaj urządzenia transportowego.</summary>
		///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
        public BDZ_RodzajUrzTransp? RodzajUrzTransp { get => rodzaj_urz_transp; set => rodzaj_urz_transp = value; }

        #endregion

        #endregion

        #region Properties

        ///<summary>Locjator zawierający informację o aproksymowanej geometrii.</summary>
		///<remarks>Wymagane, geometria tworzona przez zwykłe powierzchnie lub linie 2D.</remarks>
		public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, so adding to or removing from it does
                // not change the fields. With both fields null it is empty; with both set it holds
                // the geometry first and the polyline second.
                GML.Geometry.GeometryCollection gmlObjects = new GML.Geometry.GeometryCollection();
                if (geometria != null)
                    gmlObjects.Add(geometria);
                if (polilinia_kierunkowa != null)
                    gmlObjects.Add(polilinia_kierunkowa);
                return gmlObjects;
            }
        }

        ///<summary>Tekst opisowy.</summary>
		public string Label { get => StringTable.CachedString50(); }

		#endregion

		#region Constructor

		/// <summary>Create BDZ_UrzadzenieTransportowe object with required parameters.</summary>
		public BDZ_UrzadzenieTransportowe(   string gmlId
											, Identifier identifier
											, ModelPodstawowy.BT_Identyfikator idIIP
											, DateTime? startObiekt
											, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu
											, BDZ_Zrodlo? zrodlo
											, GML.Geometry.GM_Primitive geometria
											, BDZ_RodzajUrzTransp? rodzajUrzTransp
											, GML.Geometry.GM_Curve poliliniaKierunkowa = null
											, DateTime? dataPomiaru = null
											, NilReason? dataPomiaru_nilReason = default(NilReason?)
											, DateTime? koniecObiekt = null
											, List<string> dokument = null
											, List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null
											, List<string> informacja = null
											, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null
										) : base(  gmlId
												 , identifier
												 , idIIP
												 , startObiekt
												 , cyklZyciaObiektu
												 , zrodlo
												 , dataPomiaru
												 , dataPomiaru_nilReason
												 , koniecObiekt
												 , dokument
												 , idMaterialu
												 , informacja
												 , rodzajPunkt
			)
		{
			// Values are stored as given, with no checks; a missing required value only shows up
			// when CheckConstraints runs.
			this.geometria = geometria;
			 this.polilinia_kierunkowa = poliliniaKierunkowa;
			 this.rodzaj_urz_transp = rodzajUrzTransp;

        }

        /// <summary>Create BDZ_UrzadzenieTransportowe object from XmlElement.</summary>
        public BDZ_UrzadzenieTransportowe(XmlElement xmlElement) : base(xmlElement)
		{
            // Declared once outside the loop and passed by reference, so a value set while reading
            // one child is still seen by the calls for later children.
            NilReason? nilReason = null;

			// Only element children are visited; OfType<XmlElement> drops text, comment and
			// whitespace nodes.
			foreach (XmlElement xmlElement1 in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				var name = xmlElement1.Name;
				switch (name)
				{
					// These inherited names belong to the base type, which received the same
					// element, so they are matched here only to keep them out of the default
					// branch.
					case string _ when name == StringTable.InheritedElementName01():
					case string _ when name == StringTable.InheritedElementName02():
					case string _ when name == StringTable.InheritedElementName03():
					case string _ when name == StringTable.InheritedElementName04():
					case string _ when name == StringTable.InheritedElementName05():
					case string _ when name == StringTable.InheritedElementName06():
					case string _ when name == StringTable.InheritedElementName07():
					case string _ when name == StringTable.InheritedElementName08():
					case string _ when name == StringTable.InheritedElementName09():
					case string _ when name == StringTable.InheritedElementName10():
					case string _ when name == StringTable.InheritedElementName11():
					case string _ when name == StringTable.InheritedElementName12():
					case string _ when name == StringTable.InheritedElementName13():
						break;
					///<summary>Geometria.</summary>
					///<remarks>Zwykła Powierzchnia lub Krzywa 2D.</remarks>
					case string _ when name == StringTable.GeometriaElementName():
						// Each element child is parsed and assigned in turn, so when several are
						// present the last one parsed is kept.
						foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes.OfType<XmlElement>())
							geometria = GML.Geometry.GM_Primitive.Create(xmlElement2, ref nilReason, ref bledy, true, true, false);
						break;
					///<summary>Polilinia kierunkowa.</summary>
					///<remarks>Wymagane dla SC, Taśmociąg. Jeśli jest ustalona, to zależnie od aproksymowanej geometrii, kodowana prosto, luzem.</remarks>
					case string _ when name == StringTable.PoliliniaKierunkowaElementName():
						// As with the geometry, the last child element wins. The error list and
						// nilReason are both handed to Create by reference.
						foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes.OfType<XmlElement>())
							polilinia_kierunkowa = GML.Geometry.GM_Curve.Create(xmlElement2, ref nilReason, ref bledy, true, true, false);
						break;
					///<summary>Rodzaj urządzenia transportowego.</summary>
					///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
					case string _ when name == StringTable.RodzajUrzTranspElementName():
						// The kind is read by its name from the element, with catalogue code
						// 407001, this object and the property name passed along for error
						// reporting.
						rodzaj_urz_transp = xmlElement1.GetEnumByNameFromXml<BDZ_RodzajUrzTransp>(ref nilReason, ref bledy, 407001, this, StringTable.RodzajUrzTranspPropertyName());
						break;
					///<summary>This is not recognized tag of originator.</summary>
					default:
						// An unknown child does not stop parsing: an error with code 407000 and
						// the element's name is recorded, and the loop moves on to the next child.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(407000), this, StringTable.UrzadzenieTransportoweUnknownElement(), xmlElement1.Name));
						break;
				}
			}

		}
		#endregion

		#region Methods

		#region public methods


		/// <summary>Check all constraints for UrzadzenieTransportowe</summary>
		/// <returns>List of constraint violations.</returns>
		public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list is built on each call, so calling it again does not pile up earlier
            // errors.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // A geometry's own checks run only when it is set; a missing main geometry is reported
            // once, by CheckErrorPustaGeometria.
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));
            if (polilinia_kierunkowa != null)
                bledy.AddRange(polilinia_kierunkowa.CheckConstraints(xml));
            // Presence checks run first. Every type rule after them needs both geometria and the
            // kind to be set, so an object missing either gets only the presence errors.
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajUrzTransp(bledy);
            CheckErrorGeometriaDalby(bledy);
            CheckErrorGeometriaKolejLiniowa(bledy);
            CheckErrorGeometriaSuwnica(bledy);
            CheckErrorGeometriaTasmociag(bledy);
            CheckErrorPoliliniaKierunkowa(bledy);
            return bledy;
        }

       
        /// <summary>
        /// Example: kind tasmociag with a GM_Surface geometry and no polyline gives error 407008.
        /// The same kind with a GM_Curve geometry passes here, because the polyline is required
        /// only for surfaces.
        /// </summary>
        protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria != null && rodzaj_urz_transp != null && (rodzaj_urz_transp == BDZ_RodzajUrzTransp.tasmociag || rodzaj_urz_transp == BDZ_RodzajUrzTransp.suwnica) && geometria is GML.Geometry.GM_Surface && polilinia_kierunkowa == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407008), this, StringTable.PoliliniaKierunkowaPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }

        /// <summary>
        /// Example: kind inne with a Point geometry fails with 407007, while a GM_Curve or a
        /// GM_Surface passes.
        /// </summary>
        protected Blad CheckErrorGeometriaTasmociag(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria != null && rodzaj_urz_transp != null && (rodzaj_urz_transp == BDZ_RodzajUrzTransp.tasmociag || rodzaj_urz_transp == BDZ_RodzajUrzTransp.inne) &&geometria != null && !(geometria is GML.Geometry.GM_Curve || geometria is GML.Geometry.GM_Surface))
            {
                // The geometry's runtime type name goes into the error, so the report shows which
                // type was found.
                ce = new Blad(KatalogBledow.BladKatalogowy(407007), this, StringTable.GeometriaPropertyName(), this.geometria.GetType().Name);
                bledy?.Add(ce);
            }
            return ce;
        }

        /// <summary>
        /// A suwnica must have a GM_Surface. A GM_Curve gives 407006, and because the geometry is
        /// then not a surface, CheckErrorPoliliniaKierunkowa does not also fire for that object.
        /// </summary>
        protected Blad CheckErrorGeometriaSuwnica(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria != null && rodzaj_urz_transp != null && rodzaj_urz_transp == BDZ_RodzajUrzTransp.suwnica && !(geometria is GML.Geometry.GM_Surface))
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407006), this, StringTable.GeometriaPropertyName(), this.geometria.GetType().Name);
                bledy?.Add(ce);
            }
            return ce;
        }

        /// <summary>
        /// kolejLinowa and wyciagNarciarski accept only a GM_Curve; a Point or a GM_Surface gives
        /// 407005 with the actual type name.
        /// </summary>
        protected Blad CheckErrorGeometriaKolejLiniowa(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria != null && rodzaj_urz_transp != null && (rodzaj_urz_transp == BDZ_RodzajUrzTransp.kolejLinowa || rodzaj_urz_transp == BDZ_RodzajUrzTransp.wyciagNarciarski) && !(geometria is GML.Geometry.GM_Curve))
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407005), this, StringTable.GeometriaPropertyName(), this.geometria.GetType().Name);
                bledy?.Add(ce);
            }
            return ce;
        }

        /// <summary>
        /// odbojLubDalba and poler accept only a Point; a curve or a surface gives 407004.
        /// </summary>
        protected Blad CheckErrorGeometriaDalby(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria != null && rodzaj_urz_transp != null && (rodzaj_urz_transp == BDZ_RodzajUrzTransp.odbojLubDalba || rodzaj_urz_transp == BDZ_RodzajUrzTransp.poler) && !(geometria is GML.Geometry.Point))
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407004), this, StringTable.GeometriaPropertyName(), this.geometria.GetType().Name);
                bledy?.Add(ce);
            }
            return ce;
        }


        /// <summary>
        /// Gives 407003 when the kind is null. In that case every kind-specific rule above is
        /// skipped.
        /// </summary>
        protected Blad CheckErrorPustyRodzajUrzTransp(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (rodzaj_urz_transp == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407003), this, StringTable.RodzajUrzTranspPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


        /// <summary>
        /// Gives 407002 when geometria is null; a null geometry also turns off every type rule
        /// above.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(407002), this, StringTable.GeometriaPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


		/// <summary>Serialize this object to XmlElement.</summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// The base builds the whole element. This type's properties are then added inside the
			// first descendant named by BaseObjectElementName.
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			var xmlElementDziedziczone = (XmlElement)xmlElement.GetElementsByTagName(StringTable.BaseObjectElementName())[0];

			// The element returned by RenameNode is used from here on, so the appends below go
			// into the renamed element.
			xmlElementDziedziczone = xmlElementDziedziczone.RenameNode(StringTable.CachedString116(), StringTable.CachedString7());
			xmlElementDziedziczone.AppendXmlElement(StringTable.GeometriaElementName(), this.geometria);
			// The kind is written by name through Dictionaries.GetName, matching the by-name read
			// in the XML constructor.
			xmlElementDziedziczone.AppendXmlElement(StringTable.RodzajUrzTranspElementName(), Dictionaries.GetName(this.rodzaj_urz_transp));
            // The optional polyline is written only when it is set; geometria and the kind are
            // always appended.
            if(polilinia_kierunkowa != null)
			    xmlElementDziedziczone.AppendXmlElement(StringTable.PoliliniaKierunkowaElementName(), this.polilinia_kierunkowa);
			// The outer element from the base is returned, now holding the changes made inside it.
			return xmlElement;
		}

		#endregion


		#endregion

	}


}
