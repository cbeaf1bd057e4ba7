/*
 * Models a BDZ_ObiektBDOT500 subtype with a surface geometry, one optional material value and a
 * list of BDZ_RodzKomun values; the last two may carry a nil reason instead of a value. It is
 * built from explicit values or from a GML element; in the second case the base constructor reads
 * the shared attributes and this class reads the geometry, the material and the repeated
 * rodzajKomun elements. The nil reasons tie reading, checking and writing together: a missing
 * value that has a nil reason is not an error, and ToXml writes the reason in its place.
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
    public class BDZ_Plac:BDZ_ObiektBDOT500, IGeom
    {
        
	        private GM_Surface _geometria;
	        private BDZ_RodzNaw? _materialNaw;
	        /// <summary>
	        /// Set by the constructor or while reading materialNaw from XML; when it is present, a
	        /// null material is not reported by CheckErrorPustyMaterialNaw.
	        /// </summary>
	        private NilReason? _materialNaw_nilReason;
	        private NilReason? _rodzajKomun_nilReason;
	        /// <summary>
	        /// Starts empty, and the constructor replaces a null argument with an empty list, but
	        /// the public setter accepts null, so the check and ToXml also test for null.
	        /// </summary>
	        private List<BDZ_RodzKomun?> _rodzajKomun = new List<BDZ_RodzKomun?>();
	        

	        /// <summary>
	        /// Plain accessors; the constructor sets both nil reasons through them.
	        /// </summary>
	        public NilReason? MaterialNaw_nilReason { get { return _materialNaw_nilReason; } set { _materialNaw_nilReason = value; } }
	        public NilReason? RodzajKomun_nilReason { get { return _rodzajKomun_nilReason; } set { _rodzajKomun_nilReason = value; } }
		/// <summary>
		/// Returns a new collection holding the surface if set, otherwise an empty one.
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
public GM_Surface Geometria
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
/// Materiał z jakiego naworzeżnie jest wykonane .
/// </summary>
public BDZ_RodzNaw? MaterialNaw
{
	get
		{
			return _materialNaw;
		}
	set
		{
			_materialNaw = value;
		}
}
	    

       
/// <summary>
/// Dominujący rodzaj komunikacji, np. tramwajowej, rowerowej, pieszej.
/// </summary>
public List<BDZ_RodzKomun?> RodzajKomun
{
	get
		{
			return _rodzajKomun;
		}
	set
		{
			_rodzajKomun = value;
		}
}
	    

        public BDZ_Plac(string gmlId,
						 Identifier identifier,
 	                     BT_Identyfikator idIIP,
 						 DateTime? startObiekt,
 						 BT_CyklZyciaInfo cyklZyciaObiektu,
 						 BDZ_Zrodlo? zrodlo,

						 GM_Surface geometria,
						 BDZ_RodzNaw? materialNaw=default(BDZ_RodzNaw?),
				NilReason? materialNaw_nilReason = default(NilReason?),	
						 List<BDZ_RodzKomun?> rodzajKomun=default(List<BDZ_RodzKomun?>),
				NilReason? rodzajKomun_nilReason = default(NilReason?),	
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
					MaterialNaw_nilReason = materialNaw_nilReason;
					_materialNaw = materialNaw;
					RodzajKomun_nilReason = rodzajKomun_nilReason;
					// Keeps the field non-null so that Count tests and later Add calls work.
					_rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
		
        }

        /// <summary>
        /// Material and rodzajKomun pass their nil-reason fields by reference, so whatever the
        /// helpers set is kept on the object for the checks and ToXml, while the geometry parse
        /// uses a local.
        /// </summary>
        public BDZ_Plac(XmlElement xmlElement): base(xmlElement)
        {
			NilReason? nilReason = null;

            foreach (var node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
				
                	switch (node.Name)
				{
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
					foreach (var geometria in node.ChildNodes.OfType<XmlElement>())
						this._geometria = GM_Surface.Create(geometria, ref nilReason, ref bledy, true);
					break;
case ArrayResource.StringResource.element_materialNaw:
					// Reads the material by name, passing the code 418001, this object and the
					// property name to the helper.
					this._materialNaw = node.GetEnumByNameFromXml<BDZ_RodzNaw>(ref _materialNaw_nilReason, ref bledy, 418001, this, ArrayResource.StringResource.materialNaw);
					break;
case ArrayResource.StringResource.element_rodzajKomun:
					// Each rodzajKomun element adds one entry, in document order; an element whose
					// text is null or empty adds nothing. Example: three elements with texts a,
					// empty and b give a list of two entries.
					if (!string.IsNullOrEmpty(node.GetStringFromXml(ref _rodzajKomun_nilReason, ref bledy)))
						this._rodzajKomun.Add(node.GetEnumByNameFromXml<BDZ_RodzKomun>(ref _rodzajKomun_nilReason, ref bledy, 418002, this, ArrayResource.StringResource.rodzajKomun));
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

						// Unknown names are recorded with code 418000 and the element name, then
						// reading moves on.
						default:
							this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(418000), this, ArrayResource.StringResource.WlasciwoscNieznana_Plac, node.Name));
							break;
				}
        }
        	}

        #region Sprawdzanie
		/// <summary>
		/// Errors follow in order: base, surface, then 418003 for no geometry, 418004 for no
		/// material and 418005 for no rodzajKomun entries.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var lista = new List<Blad>();

			lista.AddRange(base.CheckConstraints(xml));

			if (_geometria != null)
				lista.AddRange(_geometria.CheckConstraints(xml));

			CheckErrorPustaGeometria(lista);

			CheckErrorPustyMaterialNaw(lista);

			CheckErrorPustyRodzajKomun(lista);

			return lista;
		}
		protected Blad CheckErrorPustyRodzajKomun(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Null and empty count the same, and the error is raised only when no nil reason is
			// set. Example: an empty list with RodzajKomun_nilReason set gives no error; with it
			// null the result is 418005.
			if ((_rodzajKomun == null || _rodzajKomun.Count == 0) )
			{

				if (RodzajKomun_nilReason == null)
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(418005), this, ArrayResource.StringResource.rodzajKomun, ArrayResource.StringResource.z);
					if (bledy != null)
						bledy.Add(blad);
				}
			}
			return blad;
		}
		protected Blad CheckErrorPustyMaterialNaw(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// A material or a nil reason is enough; 418004 is returned only when both are null.
			if ((_materialNaw == null ) && MaterialNaw_nilReason == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(418004), this, ArrayResource.StringResource.materialNaw, ArrayResource.StringResource.z);
				if (bledy != null)
					bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (_geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(418003), this, ArrayResource.StringResource.geometria, ArrayResource.StringResource.Z);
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
                // renamed to the plac tag and the own values are appended to it.
                var BDZ_Plac = (XmlElement) xml.GetElementsByTagName(ArrayResource.StringResource.tag_BDZ_ObiektBDOT500)[0];
			BDZ_Plac = BDZ_Plac.RenameNode(ArrayResource.StringResource.tag_plac, ArrayResource.StringResource.xnmsp_tkm);
								
BDZ_Plac.AppendXmlElement(ArrayResource.StringResource.element_geometria, this._geometria);
// The material's nil reason is passed as the last argument, along with the material name.
BDZ_Plac.AppendXmlElement(ArrayResource.StringResource.element_materialNaw, Dictionaries.GetName(this._materialNaw),default(string),default(string),default(string),default(string),MaterialNaw_nilReason);
// rodzajKomun is always written at least once: one element per list entry, otherwise a single
// element with the nil reason, otherwise a single element with no value.
if(this._rodzajKomun != null && this._rodzajKomun.Count >0)
{
foreach (var item in this._rodzajKomun)
{
// A null entry, left by a value that matched no code, is written as an element with no value.
BDZ_Plac.AppendXmlElement(ArrayResource.StringResource.element_rodzajKomun,  Dictionaries.GetName(item));
}
}
else if(this.RodzajKomun_nilReason != null)
BDZ_Plac.AppendXmlElement(ArrayResource.StringResource.element_rodzajKomun, null, null, null, null, null, RodzajKomun_nilReason);
else BDZ_Plac.AppendXmlElement(ArrayResource.StringResource.element_rodzajKomun, null);
												
			return xml;
	        }
		#endregion

    }
}
