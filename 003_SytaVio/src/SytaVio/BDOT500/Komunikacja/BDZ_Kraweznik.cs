/*
 * Models a BDZ_ObiektBDOT500 subtype whose only own data is a GM_Curve geometry. It can be built
 * from explicit values, read from a GML element, checked for errors and written back to XML. When
 * reading, the base constructor parses the shared attributes first and this class then takes only
 * the geometry from the child elements. Checking puts the base errors, the curve's own errors and
 * a missing-geometry error into one list. Writing lets the base produce the element, then renames
 * it and appends the geometry.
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
    public class BDZ_Kraweznik:BDZ_ObiektBDOT500, IGeom
    {
        
	        /// <summary>
	        /// Stays null until set by a constructor or the property; Geom and the checks treat
	        /// null as no geometry.
	        /// </summary>
	        private GM_Curve _geometria;

		/// <summary>
		/// Builds a new collection on each read, holding the curve if set and empty otherwise, so
		/// changing the collection never touches the field.
		/// </summary>
		public GeometryCollection Geom
		{
			get
            {
                if (_geometria!=null)
					return new GeometryCollection { _geometria };
                return new GeometryCollection();
			}
		}

        public string Label
        {
            get { return ArrayResource.StringResource.Z; }
        }


       
/// <summary>
/// Geometria 2D.
/// </summary>
public GM_Curve Geometria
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
        /// Passes the shared attributes to the base and keeps the curve as given, null included;
        /// nothing is checked until CheckConstraints.
        /// </summary>
        public BDZ_Kraweznik(string gmlId,
						 Identifier identifier,
 	                     BT_Identyfikator idIIP,
 						 DateTime? startObiekt,
 						 BT_CyklZyciaInfo cyklZyciaObiektu,
 						 BDZ_Zrodlo? zrodlo,

						 GM_Curve geometria,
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
		
        }

        /// <summary>
        /// The base constructor has already read the shared attributes; this loop looks only at
        /// direct child elements and records an error for any name it does not know.
        /// </summary>
        public BDZ_Kraweznik(XmlElement xmlElement): base(xmlElement)
        {
			NilReason? nilReason = null;

            foreach (var node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
				
                	switch (node.Name)
				{
				// Names the base reads are listed with empty cases so the default branch does not
				// report them as unknown.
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
					// Each child element of the geometry element is parsed in turn, so when there
					// are several the last parsed curve is kept.
					foreach (var geometria in node.ChildNodes.OfType<XmlElement>())
						this._geometria = GM_Curve.Create(geometria, ref nilReason, ref bledy, true);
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

						// Unknown element names go into the inherited error list with code 416000
						// and the name itself, and reading continues.
						default:
							this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(416000), this, ArrayResource.StringResource.WlasciwoscNieznana_Kraweznik, node.Name));
							break;
				}
        }
        	}

        #region Sprawdzanie
		/// <summary>
		/// Errors come out in a fixed order: the base object's errors, then the curve's own, then
		/// the missing-geometry error.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var lista = new List<Blad>();

			lista.AddRange(base.CheckConstraints(xml));

			if (_geometria != null)
				lista.AddRange(_geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(lista);

			return lista;
		}
		/// <summary>
		/// Returns the error, or null when geometry is present; the error is added only when a list
		/// is given, so the method can also be called just to test.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (_geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(416001), this, ArrayResource.StringResource.geometria, ArrayResource.StringResource.Z);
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

                // The base output holds a generic object element; the first element with that tag
                // is the one renamed and filled in here.
                var BDZ_Kraweznik = (XmlElement) xml.GetElementsByTagName(ArrayResource.StringResource.tag_BDZ_ObiektBDOT500)[0];
			BDZ_Kraweznik = BDZ_Kraweznik.RenameNode(ArrayResource.StringResource.tag_kraweznik, ArrayResource.StringResource.xnmsp_tkm);
																
// The geometry is appended to the element returned by RenameNode, which is why the result was
// assigned back above.
BDZ_Kraweznik.AppendXmlElement(ArrayResource.StringResource.element_geometria, this._geometria);
												
			return xml;
	        }
		#endregion

    }
}
