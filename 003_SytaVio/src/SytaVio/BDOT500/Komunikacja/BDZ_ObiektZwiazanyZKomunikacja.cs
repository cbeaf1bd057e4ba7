/*
 * Models a BDZ_ObiektBDOT500 subtype with a geometry of any GML type, an optional GM_Curve
 * direction polyline and a BDZ_RodzajObKomun kind, and the kind decides which geometry rules
 * apply. It is built from explicit values or from a GML element; in the second case the base
 * constructor reads the shared attributes and this class takes its three own elements.
 * CheckConstraints gathers the base and geometry errors, then runs six rule checks whose results
 * depend on the kind. ToXml renames the base element and appends the geometry, the kind and, when
 * present, the polyline.
 */
using System;
using SytaVio.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using SytaVio.BDOT500.RzezbaTerenu;

namespace SytaVio.BDOT500.Komunikacja
{
    public class BDZ_ObiektZwiazanyZKomunikacja:BDZ_ObiektBDOT500, IGeom
    {
        
	        /// <summary>
	        /// Declared as GM_Object so the rule checks can test its concrete type, curve or
	        /// surface, against the kind.
	        /// </summary>
	        private GM_Object _geometria;
	        /// <summary>
	        /// Optional in general; CheckErrorPoliliniaKierunkowaSchody requires it only for the
	        /// stairs kind.
	        /// </summary>
	        private GM_Curve _poliliniaKierunkowa;
	        /// <summary>
	        /// Null means the kind was neither given nor read; CheckErrorPustyRodzajObKomuna
	        /// reports that as 417003.
	        /// </summary>
	        private BDZ_RodzajObKomun? _rodzajObKomun;

		/// <summary>
		/// Builds a new collection on each read, with the main geometry first and the polyline
		/// second, each added only when not null.
		/// </summary>
		public GeometryCollection Geom
		{
			get
            {
                GeometryCollection geometryCollection = new GeometryCollection();
              
                if (_geometria!=null)
					geometryCollection.Add(_geometria);
                if (_poliliniaKierunkowa!=null)
					geometryCollection.Add(_poliliniaKierunkowa);
                return geometryCollection;
			}
		}

        public string Label
        {
            get { return ArrayResource.StringResource.Z; }
        }


       
/// <summary>
/// Geometria 3D.
/// </summary>
public GM_Object Geometria
{
	get
		{
			return _geometria;
		}
	set
		{
			_geometria = value;
		}
}
	    

       
/// <summary>
/// Polilinia tworząca kierunek schodów w ciągu komunikacyjnym.
/// </summary>
public GM_Curve PoliliniaKierunkowa
{
	get
		{
			return _poliliniaKierunkowa;
		}
	set
		{
			_poliliniaKierunkowa = value;
		}
}
	    

       
/// <summary>
/// Rodzaj obiektu związanego z komunikacją.
/// </summary>
public BDZ_RodzajObKomun? RodzajObKomun
{
	get
		{
			return _rodzajObKomun;
		}
	set
		{
			_rodzajObKomun = value;
		}
}
	    

        public BDZ_ObiektZwiazanyZKomunikacja(string gmlId,
						 Identifier identifier,
 	                     BT_Identyfikator idIIP,
 						 DateTime? startObiekt,
 						 BT_CyklZyciaInfo cyklZyciaObiektu,
 						 BDZ_Zrodlo? zrodlo,

						 GM_Object geometria,
						 GM_Curve poliliniaKierunkowa,
						 BDZ_RodzajObKomun? rodzajObKomun,
						 DateTime? dataPomiaru = default(DateTime?),
				NilReason? dataPomiaru_nilReason = default(NilReason?),
						 DateTime? koniecObiekt = default(DateTime?),
						 List<string> dokument=null, 
						 List<BT_IdMaterialu> idMaterialu=null, 
						 List<string> informacja=null, 
						 List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt=null)
			 : base(gmlId,
					identifier,
 					 idIIP,
 					 startObiekt,
 					 cyklZyciaObiektu,
 					 zrodlo,
					 dataPomiaru,
				dataPomiaru_nilReason,
					 koniecObiekt,
					 dokument,
					 idMaterialu,
					 informacja,
					 rodzajPunkt)
        {
					_geometria = geometria;
					_poliliniaKierunkowa = poliliniaKierunkowa;
					_rodzajObKomun = rodzajObKomun;
		
        }

        /// <summary>
        /// The base constructor has already read the shared attributes; this loop picks up the
        /// geometry, the polyline and the kind from the direct child elements.
        /// </summary>
        public BDZ_ObiektZwiazanyZKomunikacja(XmlElement xmlElement): base(xmlElement)
        {
			// One nil-reason variable is passed by reference to all three parse calls, so a value
			// left by one call is what the next call receives.
			NilReason? nilReason = null;

            foreach (var node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
				
                	switch (node.Name)
				{
				// Elements the base handles are matched with empty cases so that only unlisted
				// names reach the default error.
				case ArrayResource.StringResource.element_gml_id:
					break;
				case ArrayResource.StringResource.element_gml_identifier:
					break;
				case ArrayResource.StringResource.element_BT_IdIIPw500:
					break;
				case ArrayResource.StringResource.element_startObiekt:
					break;
				case ArrayResource.StringResource.element_cyklZyciaObiektu:
					break;
				case ArrayResource.StringResource.element_BT_Zrodlow500:
					break;

								
case ArrayResource.StringResource.element_geometria:
					// Every child element is parsed, so when several are present the last one
					// becomes the geometry.
					foreach (var geometria in node.ChildNodes.OfType<XmlElement>())
						this._geometria = GM_Object.Create(geometria, ref nilReason, ref bledy, true);
					break;
case ArrayResource.StringResource.element_poliliniaKierunkowa:
					foreach (var poliliniaKierunkowa in node.ChildNodes.OfType<XmlElement>())
						this._poliliniaKierunkowa = GM_Curve.Create(poliliniaKierunkowa, ref nilReason, ref bledy, true);
					break;
case ArrayResource.StringResource.element_rodzajObKomun:
					// The kind is read by name; the error list, the code 417001, this object and
					// the property name are handed to the helper with it.
					this._rodzajObKomun = node.GetEnumByNameFromXml<BDZ_RodzajObKomun>(ref nilReason, ref bledy, 417001, this, ArrayResource.StringResource.rodzajObKomun);
					break;
case ArrayResource.StringResource.element_dataPomiaru:
					break;
case ArrayResource.StringResource.element_koniecObiekt:
					break;
case ArrayResource.StringResource.element_dokument:
					break;
case ArrayResource.StringResource.element_BT_IdMaterialu:
					break;
case ArrayResource.StringResource.element_informacja:
					break;
case ArrayResource.StringResource.element_rodzajPunkt:
					break;

						// Unknown element names are recorded with code 417000 and the name itself;
						// reading continues.
						default:
							this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(417000), this, ArrayResource.StringResource.WlasciwoscNieznana_ObiektZwiazanyZKomunikacja, node.Name));
							break;
				}
        }
        	}

        #region Sprawdzanie
		/// <summary>
		/// Errors come out in this order: base, geometry, polyline, then codes 417002 to 417007.
		/// The type rules all skip an object with no geometry or no kind, so such an object gets
		/// only the missing-value errors and no type errors.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var lista = new List<Blad>();

			lista.AddRange(base.CheckConstraints(xml));

			if (_geometria != null)
				lista.AddRange(_geometria.CheckConstraints(xml));

			if (_poliliniaKierunkowa != null)
				lista.AddRange(_poliliniaKierunkowa.CheckConstraints(xml));

			CheckErrorPustaGeometria(lista);

			CheckErrorPustyRodzajObKomuna(lista);

			CheckErrorGeometriaOgrodzenia(lista);

			CheckErrorGeometriaLiniowa(lista);

			CheckErrorGeometriaSchody(lista);

			CheckErrorPoliliniaKierunkowaSchody(lista);

			return lista;
		}

		
		protected Blad CheckErrorPoliliniaKierunkowaSchody(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Example: kind schodyWCiaguKomunikacyjnym with a GM_Curve geometry and no polyline
			// yields 417006 from CheckErrorGeometriaSchody and 417007 here.
			if (_geometria != null && _rodzajObKomun.HasValue && _rodzajObKomun == BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym && _poliliniaKierunkowa == null)
				{
				blad = new Blad(KatalogBledow.BladKatalogowy(417007), this, ArrayResource.StringResource.poliliniaKierunkowa, ArrayResource.StringResource.Z);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorGeometriaSchody(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Stairs must have a GM_Surface geometry; any other geometry type gives 417006.
			if (_geometria != null && _rodzajObKomun.HasValue && _rodzajObKomun == BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym && !(_geometria is GM_Surface))
				{
				blad = new Blad(KatalogBledow.BladKatalogowy(417006), this, ArrayResource.StringResource.geometria, ArrayResource.StringResource.Z);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorGeometriaLiniowa(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// The four kinds brama, ekranAkustyczny, barieraDrogowaOchronna and furtka accept only
			// a GM_Curve.
			if (_geometria != null && _rodzajObKomun.HasValue && (_rodzajObKomun == BDZ_RodzajObKomun.brama || _rodzajObKomun == BDZ_RodzajObKomun.ekranAkustyczny || _rodzajObKomun == BDZ_RodzajObKomun.barieraDrogowaOchronna || _rodzajObKomun == BDZ_RodzajObKomun.furtka) && !(_geometria is GM_Curve))
				{
				// Unlike the missing-value errors, this one carries the runtime type name of the
				// rejected geometry.
				blad = new Blad(KatalogBledow.BladKatalogowy(417005), this, ArrayResource.StringResource.geometria, _geometria.GetType().Name);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorGeometriaOgrodzenia(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// ogrodzenieTrwale accepts either a curve or a surface; any other geometry type gives
			// 417004 with its type name.
			if (_geometria != null && _rodzajObKomun.HasValue && _rodzajObKomun == BDZ_RodzajObKomun.ogrodzenieTrwale && !(_geometria is GM_Curve || _geometria is GM_Surface))
				{
				blad = new Blad(KatalogBledow.BladKatalogowy(417004), this, ArrayResource.StringResource.geometria, _geometria.GetType().Name);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustyRodzajObKomuna(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (this._rodzajObKomun == null )
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(417003), this, ArrayResource.StringResource.rodzajObKomun, ArrayResource.StringResource.Z);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// The rule checks all skip a null geometry, so this is the only geometry error such an
			// object gets.
			if (_geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(417002), this, ArrayResource.StringResource.geometria, ArrayResource.StringResource.Z);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		#endregion
   		
		#region XML
	       public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
	        {
			var xml = base.ToXml(xmlDocument, migrateMode);

                // The base writes a generic object element; the first element with that tag is
                // renamed to this class's tag in the xnmsp_tkm namespace and filled in.
                var BDZ_ObiektZwiazanyZKomunikacja = (XmlElement) xml.GetElementsByTagName(ArrayResource.StringResource.tag_BDZ_ObiektBDOT500)[0];
			BDZ_ObiektZwiazanyZKomunikacja = BDZ_ObiektZwiazanyZKomunikacja.RenameNode(ArrayResource.StringResource.tag_obiektZwiazanyZKomunikacja, ArrayResource.StringResource.xnmsp_tkm);
								
BDZ_ObiektZwiazanyZKomunikacja.AppendXmlElement(ArrayResource.StringResource.element_geometria, this._geometria);
// The kind is written on every call, through Dictionaries.GetName, while the polyline below is
// written only when set.
BDZ_ObiektZwiazanyZKomunikacja.AppendXmlElement(ArrayResource.StringResource.element_rodzajObKomun, Dictionaries.GetName(this._rodzajObKomun));
if(this._poliliniaKierunkowa != null) BDZ_ObiektZwiazanyZKomunikacja.AppendXmlElement(ArrayResource.StringResource.element_poliliniaKierunkowa, this._poliliniaKierunkowa);
												
			return xml;
	        }
		#endregion

    }
}
