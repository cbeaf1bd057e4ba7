/*
 * Two spatial object classes for BDOT500, each extending BDZ_ObiektBDOT500 with one geometry and
 * one optional kind value from an enum. An object is built either from plain values or from a GML
 * XmlElement. For XML input the base constructor reads the shared properties first, then the
 * derived constructor walks the child elements and records problems in the inherited error list.
 * CheckConstraints gathers the base errors, the geometry's own errors and the class-specific
 * checks into a new list. ToXml extends the base element by renaming its core-properties node and
 * appending the geometry and the kind name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.BDOT500.RzezbaTerenu;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.BDOT500.Inne
{
	#region Klasy obieków przestrzennych

	/// <summary>
	/// Object whose geometry is restricted to a GM_Surface, with an optional kind taken from
	/// BDZ_RodzajMokradla.
	/// </summary>
	public class BDZ_Mokradlo
		: BDZ_ObiektBDOT500
		, IGeom
	{
		/// <summary>
		/// Null until it is set by a constructor or the setter; CheckConstraints reports a null
		/// value as error 410002.
		/// </summary>
		private GM_Surface geometria;
		/// <summary>
		/// Nullable so that an absent or unparsable XML value stays distinguishable;
		/// CheckConstraints reports no value as error 410003.
		/// </summary>
		private BDZ_RodzajMokradla? rodzajMokradla;

		/// <summary>
		/// Builds a new collection on every call, so changing the returned collection does not
		/// alter the object; when there is no geometry the collection is empty rather than null.
		/// </summary>
		public GeometryCollection Geom => geometria != null ? new GeometryCollection() { geometria } : new GeometryCollection();

        /// <summary>
        /// The same table string for every instance, independent of the object's data.
        /// </summary>
        public string Label => StringTable.CachedString50();

		public GM_Surface Geometria
		{
			get => geometria;
			set => geometria = value;
		}

		public BDZ_RodzajMokradla? RodzajMokradla
		{
			get { return rodzajMokradla; }
			set { rodzajMokradla = value; }
		}

		/// <summary>
		/// Stores the geometry and kind exactly as passed, null included; validity is checked only
		/// later by CheckConstraints.
		/// </summary>
		public BDZ_Mokradlo(
			 string gmlId
			 , Identifier identifier
			 , BT_Identyfikator idIIP
			 , DateTime? startObiekt
			 , BT_CyklZyciaInfo cyklZyciaObiektu
			 , BDZ_Zrodlo? zrodlo

			 , GM_Surface geometria
			 , BDZ_RodzajMokradla? rodzajMokradla

			 , DateTime? dataPomiaru = null
			 , NilReason? dataPomiaru_nilReason = null
			 , DateTime? koniecObiekt = null
			 , List<string> dokument = null
			 , List<BT_IdMaterialu> idMaterialu = null
			 , List<string> informacja = null
			 , List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null
		 )
		  : base(gmlId: gmlId
				 , identifier: identifier
				 , idIIP: idIIP
				 , startObiekt: startObiekt
				 , cyklZyciaObiektu: cyklZyciaObiektu
				 , zrodlo: zrodlo

				 , dataPomiaru: dataPomiaru
				 , dataPomiaru_nilReason: dataPomiaru_nilReason
				 , koniecObiekt: koniecObiekt
				 , dokument: dokument
				 , idMaterialu: idMaterialu
				 , informacja: informacja
				 , rodzajPunkt: rodzajPunkt
		 )
		{
			this.geometria = geometria;
			this.rodzajMokradla = rodzajMokradla;
		}

		#region XML - > C#
		/// <summary>
		/// The base constructor runs before this body, so the common properties are already read
		/// when the derived child elements are handled here.
		/// </summary>
		public BDZ_Mokradlo(
			 XmlElement xmlElement
		 )
		  : base(xmlElement: xmlElement)
		{
			// A single variable is passed by ref to every reader in the loop, so a value left by
			// one child element is still present when the next one is read.
			NilReason? nilReason = null;
			foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (element.Name)
				{
					// Names matched by these empty cases are accepted without an error and ignored
					// by this constructor; only names absent from every case reach the default
					// branch.
					case string name when name == StringTable.CachedString747():
						break;
					case string name when name == StringTable.CachedString924():
						break;
					case string name when name == StringTable.CachedString1000():
						break;
					case string name when name == StringTable.CachedString1001():
						break;
					case string name when name == StringTable.CachedString1002():
						break;
					case string name when name == StringTable.CachedString1080():
						break;
					case string name when name == StringTable.CachedString1081():
						break;
					case string name when name == StringTable.CachedString1082():
						break;
					case string name when name == StringTable.CachedString1083():
						break;
					case string name when name == StringTable.CachedString1084():
						break;
					case string name when name == StringTable.CachedString1085():
						break;
					case string name when name == StringTable.CachedString1670():
						break;
					case string name when name == StringTable.CachedString1671():
						break;

					case string name when name == StringTable.CachedString1672():
						// Each child element overwrites the field, so with several children only
						// the last parsed geometry is kept.
						foreach (var child in element.ChildNodes.OfType<XmlElement>())
						{
							this.geometria = GM_Surface.Create(child, ref nilReason, ref bledy, true, true, false);
						}
						break;
					case string name when name == StringTable.CachedString1719():
						// Failures are reported under catalogue code 410001 and added to the
						// inherited error list through the ref argument.
						this.rodzajMokradla = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajMokradla>(
							 element
							 , ref nilReason
							 , ref bledy
							 , 410001
							 , this
							 , StringTable.CachedString1720()
						 );
						break;
					default:
						// Any unexpected child element is recorded as error 410000 together with
						// its name, and reading carries on with the next element.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(410000), this, StringTable.CachedString1721(), element.Name));
						break;
				}
			}
		}
		#endregion XML - > C#

		/// <summary>
		/// Uses a fresh local list that hides the inherited field of the same name, so parse errors
		/// gathered during construction are not part of this result.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			// The geometry's own checks run only when it exists; a missing geometry is reported
			// once, by the next call.
			if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyRodzajMokradla(bledy);

			return bledy;
		}

		/// <summary>
		/// Błąd: 410003 Niezdefiniowany element
		/// </summary>
		protected Blad CheckErrorPustyRodzajMokradla(IList<Blad> bledy = null)
		{
			// Returns the error, or null when a kind is set; the list is optional, so the method
			// also works as a standalone test.
			Blad blad = null;
			if (!rodzajMokradla.HasValue)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(410003), this, StringTable.CachedString1720(), StringTable.CachedString50());
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 410002 Niezdefiniowany element
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(410002), this, StringTable.CachedString1028(), StringTable.CachedString50());
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Relies on the base element containing a node with the looked-up tag name, and renames
		/// only the first such node.
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement toReturn = base.ToXml(xmlDocument, migrateMode);
			XmlElement xmlCoreProperties = ((XmlElement)toReturn.GetElementsByTagName(StringTable.CachedString1086())[0]).RenameNode(StringTable.CachedString119(), StringTable.CachedString7());

			// Geometry is appended before the kind, so the output element order follows the order
			// of these two calls.
			xmlCoreProperties.AppendXmlElement(StringTable.CachedString1672(), geometria);
			xmlCoreProperties.AppendXmlElement(StringTable.CachedString1719(), Dictionaries.GetName(rodzajMokradla));

			return toReturn;
		}
	}

	#endregion Klasy obieków przestrzennych

	#region Klasy obieków przestrzennych

	/// <summary>
	/// Object whose geometry can be any GM_Primitive, while the kind value limits which geometry
	/// types pass the checks.
	/// </summary>
	public class BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie
		: BDZ_ObiektBDOT500
		, IGeom
	{
		private GM_Primitive geometria;
		private BDZ_RodzajObOrient? rodzajObOrient;

		public GeometryCollection Geom => geometria != null ? new GeometryCollection() { geometria } : new GeometryCollection();

        public string Label => StringTable.CachedString50();

		public GM_Primitive Geometria
		{
			get => geometria;
			set => geometria = value;
		}

		public BDZ_RodzajObOrient? RodzajObOrient
		{
			get { return rodzajObOrient; }
			set { rodzajObOrient = value; }
		}

		public BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(
			 string gmlId
			 , Identifier identifier
			 , BT_Identyfikator idIIP
			 , DateTime? startObiekt
			 , BT_CyklZyciaInfo cyklZyciaObiektu
			 , BDZ_Zrodlo? zrodlo

			 , GM_Primitive geometria
			 , BDZ_RodzajObOrient? rodzajObOrient

			 , DateTime? dataPomiaru = null
			 , NilReason? dataPomiaru_nilReason = null
			 , DateTime? koniecObiekt = null
			 , List<string> dokument = null
			 , List<BT_IdMaterialu> idMaterialu = null
			 , List<string> informacja = null
			 , List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null
		 )
		  : base(gmlId: gmlId
				 , identifier: identifier
				 , idIIP: idIIP
				 , startObiekt: startObiekt
				 , cyklZyciaObiektu: cyklZyciaObiektu
				 , zrodlo: zrodlo

				 , dataPomiaru: dataPomiaru
				 , dataPomiaru_nilReason: dataPomiaru_nilReason
				 , koniecObiekt: koniecObiekt
				 , dokument: dokument
				 , idMaterialu: idMaterialu
				 , informacja: informacja
				 , rodzajPunkt: rodzajPunkt
		 )
		{
			this.geometria = geometria;
			this.rodzajObOrient = rodzajObOrient;
		}

		#region XML - > C#
		public BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(
			 XmlElement xmlElement
		 )
		  : base(xmlElement: xmlElement)
		{
			NilReason? nilReason = null;
			foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (element.Name)
				{
					case string name when name == StringTable.CachedString747():
						break;
					case string name when name == StringTable.CachedString924():
						break;
					case string name when name == StringTable.CachedString1000():
						break;
					case string name when name == StringTable.CachedString1001():
						break;
					case string name when name == StringTable.CachedString1002():
						break;
					case string name when name == StringTable.CachedString1080():
						break;
					case string name when name == StringTable.CachedString1081():
						break;
					case string name when name == StringTable.CachedString1082():
						break;
					case string name when name == StringTable.CachedString1083():
						break;
					case string name when name == StringTable.CachedString1084():
						break;
					case string name when name == StringTable.CachedString1085():
						break;
					case string name when name == StringTable.CachedString1670():
						break;
					case string name when name == StringTable.CachedString1671():
						break;

					case string name when name == StringTable.CachedString1672():
						foreach (var child in element.ChildNodes.OfType<XmlElement>())
						{
							// Each child replaces the field, so with several children the last one
							// wins; any GM_Primitive subtype returned by Create is accepted here.
							this.geometria = GM_Primitive.Create(child, ref nilReason, ref bledy, true, true, false);
						}
						break;
					// Failures are reported under catalogue code 411001, and an unknown child
					// element under 411000 in the default branch.
					case string name when name == StringTable.CachedString1722():
						this.rodzajObOrient = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajObOrient>(
							 element
							 , ref nilReason
							 , ref bledy
							 , 411001
							 , this
							 , StringTable.CachedString1723()
						 );
						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(411000), this, StringTable.CachedString1724(), element.Name));
						break;
				}
			}
		}
		#endregion XML - > C#

		/// <summary>
		/// Each type check passes quietly when the geometry or the kind is missing, so an empty
		/// field yields only its 411002 or 411003 error and no type error on top.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyRodzajObOrient(bledy);
			CheckErrorGeometriaRuinaPomost(bledy);
			CheckErrorGeometriaPomniki(bledy);
			CheckErrorGeometriaMur(bledy);
			CheckErrorGeometriaInny(bledy);

			return bledy;
		}

		/// <summary>
		/// Błąd: 411007 Niewłaściwy typ geometrii obiektu OOWT, dla rodzaj = inny
		/// </summary>
		protected Blad CheckErrorGeometriaInny(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// For inny a GM_Surface, GM_Curve or Point passes; any other GM_Primitive subtype
			// produces error 411007 naming that runtime type.
			if (geometria != null && rodzajObOrient.HasValue && rodzajObOrient == BDZ_RodzajObOrient.inny)
			{
				if (!(geometria is GM_Surface) && !(geometria is GM_Curve) && !(geometria is Point))
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(411007), this, StringTable.CachedString1028(), geometria.GetType().Name);
					if (bledy != null)
						bledy.Add(blad);
				}
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 411006 Niewłaściwy typ geometrii obiektu OOWT, dla rodzaj = murHistoryczny
		/// </summary>
		protected Blad CheckErrorGeometriaMur(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// For murHistoryczny a GM_Curve or GM_Surface passes; for example a Point produces
			// error 411006 with its type name.
			if (geometria != null && rodzajObOrient.HasValue && rodzajObOrient == BDZ_RodzajObOrient.murHistoryczny)
			{
				if (!(geometria is GM_Curve) && !(geometria is GM_Surface))
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(411006), this, StringTable.CachedString1028(), geometria.GetType().Name);
					if (bledy != null)
						bledy.Add(blad);
				}
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 411005 Niewłaściwy typu geometrii obiektu OOWT, dla rodzaj = figuraKapliczkaKrzyzPrzydrozny | pomnik | fontanna
		/// </summary>
		protected Blad CheckErrorGeometriaPomniki(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// For the three listed kinds only a GM_Surface or Point passes; a GM_Curve, for
			// example, produces error 411005.
			if (geometria != null && rodzajObOrient.HasValue && (rodzajObOrient == BDZ_RodzajObOrient.figuraKapliczkaKrzyzPrzydrozny || rodzajObOrient == BDZ_RodzajObOrient.pomnik || rodzajObOrient == BDZ_RodzajObOrient.fontanna))
			{
				if (!(geometria is GM_Surface) && !(geometria is Point))
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(411005), this, StringTable.CachedString1028(), geometria.GetType().Name);
					if (bledy != null)
						bledy.Add(blad);
				}
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 411004 Niewłaściwy typu geometrii obiektu OOWT, dla rodzaj = pomostLubMolo | ruinaZabytkowa
		/// </summary>
		protected Blad CheckErrorGeometriaRuinaPomost(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Strictest of the type checks: for these two kinds anything other than a GM_Surface,
			// a Point or GM_Curve included, produces error 411004.
			if (geometria != null && rodzajObOrient.HasValue && (rodzajObOrient == BDZ_RodzajObOrient.pomostLubMolo || rodzajObOrient == BDZ_RodzajObOrient.ruinaZabytkowa))
			{
				if (!(geometria is GM_Surface)) 
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(411004), this, StringTable.CachedString1028(), geometria.GetType().Name);
					if (bledy != null)
						bledy.Add(blad);
				}
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 411003 Niezdefiniowany element
		/// </summary>
		protected Blad CheckErrorPustyRodzajObOrient(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (!rodzajObOrient.HasValue)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(411003), this, StringTable.CachedString1723(), StringTable.CachedString50());
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}

		/// <summary>
		/// Błąd: 411002 Niezdefiniowany element
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(411002), this, StringTable.CachedString1028(), StringTable.CachedString50());
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement toReturn = base.ToXml(xmlDocument, migrateMode);
			// Uses a different rename target from BDZ_Mokradlo, so each class writes its own
			// element name over the shared core-properties node.
			XmlElement xmlCoreProperties = ((XmlElement)toReturn.GetElementsByTagName(StringTable.CachedString1086())[0]).RenameNode(StringTable.CachedString120(), StringTable.CachedString7());

			xmlCoreProperties.AppendXmlElement(StringTable.CachedString1672(), geometria);
			xmlCoreProperties.AppendXmlElement(StringTable.CachedString1722(), Dictionaries.GetName(rodzajObOrient));

			return toReturn;
		}
	}

	#endregion Klasy obieków przestrzennych
}
