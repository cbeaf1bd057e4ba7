/*
 * Models a BDOT500 land-cover object that has a surface geometry and a crop kind. It can be built
 * from arguments or from a GML element, then validated and written back to XML. The XML
 * constructor leaves the shared attributes to the base class, reads only geometria and rodzajUpraw
 * itself, and logs any other child into bledy. CheckConstraints puts the base, geometry and
 * missing-value errors into one list. ToXml renames the element the base class produced to this
 * type's tag, then appends the two attributes of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;

namespace SytaVio.BDOT500.PokrycieTerenu {
	public partial class BDZ_TerenUprawTrwalychITrawnik : BDZ_ObiektBDOT500, IGeom {
		/// <summary>
		/// Builds a new collection on each read: it holds one item when a surface is set and is
		/// empty otherwise, so callers never get null.
		/// </summary>
		public GeometryCollection Geom {
			get {
				if (Geometria != null) {
					return new GeometryCollection { Geometria };
				}
				return new GeometryCollection();
			}
		}
		public string Label => "powierzchnia";

		private GM_Surface _Geometria;
		public GM_Surface Geometria {
			get {
				return _Geometria;
			}
			set {
				_Geometria = value;
			}
		}

		private BDZ_RodzajUpraw? _RodzajUpraw;
		public BDZ_RodzajUpraw? RodzajUpraw {
			get {
				return _RodzajUpraw;
			}
			set {
				_RodzajUpraw = value;
			}
		}
		/// <summary>Konstruktor klasy z parametrami, domyślny, tworzy nowy obiekt z określonymi parametrami w modelu obiektowym
		/// </summary>
		public BDZ_TerenUprawTrwalychITrawnik(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajUpraw? rodzajUpraw, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
		  : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
			Geometria = geometria;
			RodzajUpraw = rodzajUpraw;
		}

		/// <summary>Konstruktor pobierający wartości z xml. W przypadku niepoprawnego xml'a do listy bledy dodawane są błędy dla klasy bazowej
		/// </summary>
		public BDZ_TerenUprawTrwalychITrawnik(XmlElement xmlElement)
		  : base(xmlElement) {
			// Shared nil-reason slot passed by ref to each parser call, so a later call receives
			// whatever the previous call left in it.
			NilReason? errorNil = null;
			foreach (var rodzajElement in xmlElement.ChildNodes.OfType<XmlElement>()) {
				// Names in this first group are passed over here, so the default branch does not
				// report them as unknown elements.
				switch (rodzajElement.Name) {
					case PodstawoweStale.xml_rodzajObiektu:
					case PodstawoweStale.xml_idIIP:
					case PodstawoweStale.xml_poczatekWprowadzenieDoBazy:
					case PodstawoweStale.xml_czyObiektAktualny:
					case PodstawoweStale.xml_czyObiektZakonczony:
					case PodstawoweStale.xml_poczatekWersjiObiektu:
					case PodstawoweStale.xml_informacjeOZmianachWBazie:
					case PodstawoweStale.xml_koniecWersjiObiektu:
					case PodstawoweStale.xml_poczatekWersjiObiektuTyp:
					case PodstawoweStale.xml_poczatekWprowadzenieDoBazyTyp:
					case PodstawoweStale.xml_koniecWersjiObiektuTyp:
					case PodstawoweStale.xml_zrodlo:
					case PodstawoweStale.xml_dataPomiaru:
					case PodstawoweStale.xml_dokument:
					case PodstawoweStale.xml_dodatkowyAtrybutTyp:
					case PodstawoweStale.xml_informacje:
					case PodstawoweStale.xml_humanReadableText:
					case PodstawoweStale.xml_czasWprowadzeniaDoBazy:
					case PodstawoweStale.xml_czasZapisu:
					case PodstawoweStale.xml_initiator:
					case PodstawoweStale.xml_responsibleParty:
					case PodstawoweStale.xml_name:
					case PodstawoweStale.xml_role:
					case PodstawoweStale.xml_rodzajPunkt:
					case PodstawoweStale.xml_rodzajPunktuOkreslonejWysokosci: {
						break;
					}
					case PodstawoweStale.xml_geometria: {
						// Every child element is parsed in turn and assigned to Geometria, so if
						// there are two surface children the second replaces the first.
						foreach (var item in rodzajElement.ChildNodes.OfType<XmlElement>()) {
							Geometria = GM_Surface.Create(item, ref errorNil, ref bledy);
						}
						break;
					}
					case PodstawoweStale.xml_rodzajUpraw: {
						// Parsing problems for the enum are reported through the helper under code
						// 425001, with this object and the attribute name.
						RodzajUpraw = rodzajElement.GetEnumByNameFromXml<BDZ_RodzajUpraw>(out errorNil, ref bledy, 425001, this, PodstawoweStale.xml_rodzajUpraw);
						break;
					}
					default: {
						// Any other child name, for example a misspelled tag, adds catalogue error
						// 425000 naming the element, and parsing continues with the next sibling.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(425000), this, GeometriaAtrybutuIndeks, rodzajElement.Name));
						break;
					}
				}
			}
		}

		/// <summary>
		/// Errors come in a fixed order: base class first, then the surface's own errors, then
		/// missing geometry (425002), then missing crop kind (425003).
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false) {
			var result = new List<Blad>();
			result.AddRange(base.CheckConstraints(xml));
			if (Geometria != null) {
				result.AddRange(Geometria.CheckConstraints(xml));
			}
			CheckErrorPustaGeometria(result);
			CheckErrorPustyRodzajUpraw(result);
			return result;
		}
		/// <summary>
		/// Returns the error, or null when RodzajUpraw is set. Called with no list, it tests this
		/// single rule without collecting the result.
		/// </summary>
		protected Blad CheckErrorPustyRodzajUpraw(IList<Blad> bledy = null) {
			Blad blad = null;
			if (RodzajUpraw == null) {
				blad = new Blad(KatalogBledow.BladKatalogowy(425003), this, PodstawoweStale.xml_rodzajUpraw, PodstawoweStale.xml_rodzajObiektu);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// Returns the 425002 error only when Geometria is null, and also adds it to bledy when a
		/// list is given.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
			Blad blad = null;
			if (Geometria == null) {
				blad = new Blad(KatalogBledow.BladKatalogowy(425002), this, PodstawoweStale.xml_geometria, PodstawoweStale.xml_rodzajObiektu);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// Tworzy obiekt XmlElement zawierający znaczniki i wartości właściwości obiektu
		/// </summary>
		public override System.Xml.XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
			// Relies on the base output containing an element with the tag BDZ_ObiektBDOT500. The
			// first such element is renamed to this type's tag in przestrzenNazw, and the appended
			// children follow in the order geometry, then crop kind.
			XmlElement result = base.ToXml(xmlDocument, migrateMode);
			XmlElement rodzaj = ((XmlElement)result.GetElementsByTagName(nameof(BDZ_ObiektBDOT500))[0]).RenameNode(PodstawoweStale.xml_BDZ_TerenUprawTrwalychITrawnik, PodstawoweStale.przestrzenNazw);
			rodzaj.AppendXmlElement(PodstawoweStale.xml_geometria, Geometria);
			// The enum value is converted through Dictionaries.GetName before it is written.
			rodzaj.AppendXmlElement(PodstawoweStale.xml_rodzajUpraw, Dictionaries.GetName(RodzajUpraw));
			return result;
		}
	}
}
