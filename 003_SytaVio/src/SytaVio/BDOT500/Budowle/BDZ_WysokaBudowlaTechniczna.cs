/*
 * Models one technical structure object with a 2D surface geometry and a nullable structure kind.
 * It is built from constructor arguments or from an XML element, and ToXml writes it back. The XML
 * constructor passes the same element to the base class, skips the inherited child names and
 * records an error for each unknown child. CheckConstraints combines the base and surface errors
 * with two presence checks. Each check returns its error or null and adds it only to a list it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Schema;

namespace SytaVio.BDOT500.Budowle
{
    /// <summary>WysokaBudowlaTechniczna</summary>
    public class BDZ_WysokaBudowlaTechniczna : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        #region Fields

        #region public fields

        /// <summary>
        /// Typed as GM_Surface, so only a surface can be stored here and no geometry type rule is
        /// needed in the checks.
        /// </summary>
        private GML.Geometry.GM_Surface geometria;
        ///<summary>Geometria.</summary>
        ///<remarks>Zwykła Powierzchnia 2D.</remarks>
        public GML.Geometry.GM_Surface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Nullable, so a missing kind stays null and CheckErrorRodzajBudTechn can report it.
        /// </summary>
        private BDZ_RodzajBudTechn? rodzaj_bud_techn;
        ///<summary>Rodzaj budowli technicznej.</summary>
		///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
        public BDZ_RodzajBudTechn? RodzajBudTechn { get => rodzaj_bud_techn; set => rodzaj_bud_techn = value; }

        #endregion

        #endregion

        #region Properties

        ///<summary>Locjator zawierający informację o aproksymowanej geometrii.</summary>
		///<remarks>Wymagane, geometria tworzona przez zwykłe powierzchnie 2D.</remarks>
		public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read; it holds the surface, or nothing when
                // geometria is null.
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

		/// <summary>Create BDZ_WysokaBudowlaTechniczna object with required parameters.</summary>
		public BDZ_WysokaBudowlaTechniczna(   string gmlId
											, Identifier identifier
											, ModelPodstawowy.BT_Identyfikator idIIP
											, DateTime? startObiekt
											, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu
											, BDZ_Zrodlo? zrodlo
											, GML.Geometry.GM_Surface geometria
											, BDZ_RodzajBudTechn? rodzajBudTechn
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
			// Stored as given, without checks; missing values show up only in CheckConstraints.
			this.geometria = geometria;
			 this.rodzaj_bud_techn = rodzajBudTechn;

        }

        /// <summary>Create BDZ_WysokaBudowlaTechniczna object from XmlElement.</summary>
        public BDZ_WysokaBudowlaTechniczna(XmlElement xmlElement) : base(xmlElement)
		{
            // One nilReason is shared by reference across every parse call in the loop, so a value
            // set for one child carries over to the calls for later children.
            NilReason? nilReason = null;

			// Only element children are read; text and comment nodes are skipped.
			foreach (XmlElement xmlElement1 in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				var name = xmlElement1.Name;
				switch (name)
				{
					// Names read by the base type from the same element are matched and ignored
					// here, so they are not reported as unknown.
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
						// Each element child is parsed as a surface and assigned in turn, so the
						// last one parsed wins.
						foreach (XmlElement xmlElement2 in xmlElement1.ChildNodes.OfType<XmlElement>())
							geometria = GML.Geometry.GM_Surface.Create(xmlElement2, ref nilReason, ref bledy, true, true, false);
						break;
					///<summary>Rodzaj budowli technicznej.</summary>
					///<remarks>Wymagane. Dalszy opis załącznik 1 GESUT.</remarks>
					case string _ when name == StringTable.RodzajBudTechnElementName():
						// The kind is read by name; code 408001, this object and the property name
						// are passed along for error reporting.
						rodzaj_bud_techn = xmlElement1.GetEnumByNameFromXml<BDZ_RodzajBudTechn>(ref nilReason, ref bledy, 408001, this, StringTable.RodzajBudTechnPropertyName());
						break;
					///<summary>This is not recognized tag of originator.</summary>
					default:
						// An unknown child adds error 408000 with its element name, and parsing
						// goes on with the next child.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(408000), this, StringTable.WysokaBudowlaTechnicznaUnknownElement(), xmlElement1.Name));
						break;
				}
			}

		}
		#endregion

		#region Methods

		#region public methods


		/// <summary>Check all constraints for WysokaBudowlaTechniczna</summary>
		/// <returns>List of constraint violations.</returns>
		public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A new list is built per call, so repeated calls never return earlier errors again.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The surface's own checks run only when it is set; if it is missing,
            // CheckErrorPustaGeometria reports it instead.
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            // Checks run in this order, so a missing geometry error comes before a missing kind
            // error in the result.
            CheckErrorPustaGeometria(bledy);

            CheckErrorRodzajBudTechn(bledy);
            return bledy;
        }


        /// <summary>
        /// Gives 408003 when the kind is null; with no list the error is only returned.
        /// </summary>
        protected Blad CheckErrorRodzajBudTechn(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (rodzaj_bud_techn == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(408003), this, StringTable.RodzajBudTechnPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


        /// <summary>
        /// Gives 408002 when geometria is null; with no list the error is only returned.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad ce = null;
            if (geometria == null)
            {
                ce = new Blad(KatalogBledow.BladKatalogowy(408002), this, StringTable.GeometriaPropertyName(), StringTable.CachedString50());
                bledy?.Add(ce);
            }
            return ce;
        }


		/// <summary>Serialize this object to XmlElement.</summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			// The base writes the full element; this type's fields go inside the first descendant
			// named by BaseObjectElementName.
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			var xmlElementDziedziczone = (XmlElement)xmlElement.GetElementsByTagName(StringTable.BaseObjectElementName())[0];

			// Later appends use the element returned by RenameNode.
			xmlElementDziedziczone = xmlElementDziedziczone.RenameNode(StringTable.CachedString117(), StringTable.CachedString7());
			xmlElementDziedziczone.AppendXmlElement(StringTable.GeometriaElementName(), this.geometria);
			// The kind is written by name through Dictionaries.GetName, matching the by-name read
			// in the XML constructor.
			xmlElementDziedziczone.AppendXmlElement(StringTable.RodzajBudTechnElementName(), Dictionaries.GetName(this.rodzaj_bud_techn));
			// Returns the outer element built by the base, with the inner element now filled in.
			return xmlElement;
		}

		#endregion


		#endregion

	}


}
