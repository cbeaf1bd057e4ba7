/*
 * Models one technical tank object with a 2D surface geometry and a nullable tank kind. It is
 * created from constructor arguments or read from an XML element, and ToXml writes it back. While
 * reading XML, inherited child names are left to the base class, which gets the same element, and
 * unknown children are recorded as errors without stopping. CheckConstraints merges the base and
 * surface errors with checks for a missing geometry and a missing kind. Each check returns its
 * error or null and adds it to a list only when one is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.BDOT500.Budowle
{
    /// <summary>ZbiornikTechniczny</summary>
    public class BDZ_ZbiornikTechniczny : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        #region Fields

        #region public fields

        /// <summary>
        /// Declared as GM_Surface, so the type rules the transport device needs have no counterpart
        /// here.
        /// </summary>
        private GML.Geometry.GM_Surface geometria;
        ///<summary>Geometria.</summary>
        ///<remarks>Zwykła Powierzchnia 2D.</remarks>
        public GML.Geometry.GM_Surface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Nullable, so a kind that was never set stays null and is reported by
        /// CheckErrorPustyRodzajZbiornika.
        /// </summary>
        private BDZ_RodzajZbTechn? rodzaj_zbiornika;
        ///<summary>Rodzaj zbiornika.</summary>
		///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
        public BDZ_RodzajZbTechn? RodzajZbiornika { get => rodzaj_zbiornika; set => rodzaj_zbiornika = value; }

        #endregion

        #endregion

        #region Properties

        ///<summary>Locjator zawierający informację o aproksymowanej geometrii.</summary>
		///<remarks>Wymagane, geometria tworzona przez zwykłe powierzchnie 2D.</remarks>
		public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                // A new collection is made on every read; it is empty when geometria is null and
                // otherwise holds just the surface.
                GML.Geometry.GeometryCollection gmlObjects = new GML.Geometry.GeometryCollection();
                if (geometria != null)
                    gmlObjects.Add(geometria);
                return gmlObjects;
            }
        }

        ///<summary>Tekst opisowy.</summary>
		public string Label { get => StringTable.CachedString50(); }

		#endregion

		#region Constructor

		/// <summary>Create BDZ_ZbiornikTechniczny object with required parameters.</summary>
		public BDZ_ZbiornikTechniczny(   string gmlId
											, Identifier identifier
											, ModelPodstawowy.BT_Identyfikator idIIP
											, DateTime? startObiekt
											, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu
											, BDZ_Zrodlo? zrodlo
											, GML.Geometry.GM_Surface geometria
											, BDZ_RodzajZbTechn? rodzajZbiornika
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
			// No validation takes place here; CheckConstraints reports null required values later.
			this.geometria = geometria;
			 this.rodzaj_zbiornika = rodzajZbiornika;

        }

        /// <summary>Create BDZ_ZbiornikTechniczny object from XmlElement.</summary>
        public BDZ_ZbiornikTechniczny(XmlElement xmlElement) : base(xmlElement)
		{
            // Kept outside the loop and passed by reference, so whatever one parse call leaves in
            // it is seen by the next.
            NilReason? nilReason = null;

			// OfType<XmlElement> keeps only element children, so whitespace and comments are
			// ignored.
			foreach (XmlElement xmlElement1 in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				var name = xmlElement1.Name;
				switch (name)
				{
					// These names are left to the base type, which received the same element;
					// matching them here keeps them out of the default branch.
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
					///<remarks>Zwykła Powierzchnia 2D.</remarks>
					case string _ when name == StringTable.GeometriaElementName():
						// Every element child is parsed as a surface and stored, so the last one
						// parsed overwrites the rest.
						foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes.OfType<XmlElement>())
							geometria = GML.Geometry.GM_Surface.Create(xmlElement2, ref nilReason, ref bledy, true, true, false);
						break;
					///<summary>Rodzaj zbiornika.</summary>
					///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
					case string _ when name == StringTable.RodzajZbiornikaElementName():
						// The kind is looked up by name, with code 409001, this object and the
						// property name passed along for error reporting.
						rodzaj_zbiornika = xmlElement1.GetEnumByNameFromXml<BDZ_RodzajZbTechn>(ref nilReason, ref bledy, 409001, this, StringTable.RodzajZbiornikaPropertyName());
						break;
					///<summary>This is not recognized tag of originator.</summary>
					default:
						// An unrecognised child is recorded with code 409000 and its name, and the
						// loop continues with the next child.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(409000), this, StringTable.ZbiornikTechnicznyUnknownElement(), xmlElement1.Name));
						break;
				}
			}

		}
		#endregion

		#region Methods

		#region public methods


		/// <summary>Check all constraints for ZbiornikTechniczny</summary>
		/// <returns>List of constraint violations.</returns>
		public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A new list per call, so results from earlier calls are not carried over.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The surface's own checks run only when it exists; a missing surface is reported by
            // CheckErrorPustaGeometria.
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));
            // The missing geometry check runs before the missing kind check, which fixes the order
            // of these two errors in the list.
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajZbiornika(bledy);
            return bledy;
        }


        /// <summary>
        /// Gives 409003 when the kind is null; callers may pass no list and just inspect the
        /// returned error.
        /// </summary>
        protected Blad CheckErrorPustyRodzajZbiornika(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (rodzaj_zbiornika == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(409003), this, StringTable.RodzajZbiornikaPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


        /// <summary>
        /// Gives 409002 when geometria is null; with no list the error is only returned.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(409002), this, StringTable.GeometriaPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


		/// <summary>Serialize this object to XmlElement.</summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// The base creates the complete element; this type's fields are added inside the first
			// descendant named by BaseObjectElementName.
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			var xmlElementDziedziczone = (XmlElement)xmlElement.GetElementsByTagName(StringTable.BaseObjectElementName())[0];

			// The element returned by RenameNode is kept, so the appends below land in the renamed
			// element.
			xmlElementDziedziczone = xmlElementDziedziczone.RenameNode(StringTable.CachedString118(), StringTable.CachedString7());
			xmlElementDziedziczone.AppendXmlElement(StringTable.GeometriaElementName(), this.geometria);
			// Written by name through Dictionaries.GetName, matching how the XML constructor reads
			// the kind.
			xmlElementDziedziczone.AppendXmlElement(StringTable.RodzajZbiornikaElementName(), Dictionaries.GetName(this.rodzaj_zbiornika));
			// Returns the outer element made by the base, with the inner element now filled in.
			return xmlElement;
		}

		#endregion


		#endregion

	}


}
