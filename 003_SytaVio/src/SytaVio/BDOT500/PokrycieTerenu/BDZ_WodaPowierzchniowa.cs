/*
 * Models a BDOT500 surface-water object that has a surface geometry, a water kind, and a name that
 * may instead carry a nil reason. It is built from arguments or from a GML element. In the XML
 * case the base class handles the shared attributes, and this constructor reads only geometria,
 * rodzajWodyPow and nazwa, logging any unknown child into bledy. CheckConstraints merges the
 * errors from the base class, the geometry and this class's own rules into one list. ToXml renames
 * the element the base class produced to this type's tag and appends the three attributes of its
 * own.
 */
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500.PokrycieTerenu {
	public partial class BDZ_WodaPowierzchniowa : BDZ_ObiektBDOT500, IGeom {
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

		private BDZ_RodzajWodyPow? _RodzajWodyPow;
		public BDZ_RodzajWodyPow? RodzajWodyPow {
			get {
				return _RodzajWodyPow;
			}
			set {
				_RodzajWodyPow = value;
			}
		}
		private string _Nazwa;
		public string Nazwa {
			get {
				return _Nazwa;
			}
			set {
				_Nazwa = value;
			}
		}

		/// <summary>
		/// Records why Nazwa is absent. Validation accepts a null name only when this has a value.
		/// </summary>
		private NilReason? _Nazwa_nilReason;
		public NilReason? Nazwa_nilReason {
			get {
				return _Nazwa_nilReason;
			}
			set {
				_Nazwa_nilReason = value;
			}
		}
		/// <summary>Konstruktor klasy z parametrami, domyślny, tworzy nowy obiekt z określonymi parametrami w modelu obiektowym
		/// </summary>
		public BDZ_WodaPowierzchniowa(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajWodyPow? rodzajWodyPow, string nazwa = null, NilReason? nazwa_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
		  : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
			Geometria = geometria;
			RodzajWodyPow = rodzajWodyPow;
			Nazwa = nazwa;
			Nazwa_nilReason = nazwa_nilReason;
		}

		/// <summary>Konstruktor pobierający wartości z xml. W przypadku niepoprawnego xml'a do listy bledy dodawane są błędy dla klasy bazowej
		/// </summary>
		public BDZ_WodaPowierzchniowa(XmlElement xmlElement)
		  : base(xmlElement) {
			// Shared nil-reason slot passed by ref or out to the parsers, so each call overwrites
			// what the previous one left.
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
						// Every child element is parsed and assigned to Geometria, so when there
						// are several surface children the last one wins.
						foreach (var item in rodzajElement.ChildNodes.OfType<XmlElement>()) {
							Geometria = GM_Surface.Create(item, ref errorNil, ref bledy);
						}
						break;
					}
					case PodstawoweStale.xml_rodzajWodyPow: {
						// Parsing problems for the water kind are reported through the helper
						// under code 426001, with this object and the attribute name.
						RodzajWodyPow = rodzajElement.GetEnumByNameFromXml<BDZ_RodzajWodyPow>(out errorNil, ref bledy, 426001, this, PodstawoweStale.xml_rodzajWodyPow);
						break;
					}
					case PodstawoweStale.xml_nazwa: {
						// The helper's out parameter writes straight into the backing field, so
						// the name's nil reason is set in the same step as the name itself.
						Nazwa = rodzajElement.GetStringFromXml(out _Nazwa_nilReason, ref bledy);
						break;
					}
					default: {
						// Any unrecognised child adds catalogue error 426000 naming the element,
						// and the loop moves on to the next sibling.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(426000), this, GeometriaAtrybutu, rodzajElement.Name));
						break;
					}
				}
			}
		}

		/// <summary>
		/// Order of results: base, then the surface's own errors, then geometry missing (426002),
		/// water kind missing (426003), name and nil reason both missing (426004), and empty name
		/// (426005).
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false) {
			var result = new List<Blad>();
			result.AddRange(base.CheckConstraints(xml));
			if (Geometria != null) {
				result.AddRange(Geometria.CheckConstraints(xml));
			}
			CheckErrorPustaGeometria(result);
			CheckErrorPustyRodzajWodyPow(result);
			CheckErrorPustaNazwa(result);
			CheckErrorNazwa(result);
			return result;
		}
		/// <summary>
		/// Only a name that is present but empty fails this rule. For example, Nazwa = "" gives
		/// 426005, while a null name is left to CheckErrorPustaNazwa.
		/// </summary>
		protected Blad CheckErrorNazwa(IList<Blad> bledy = null) {
			Blad blad = null;
			if (Nazwa != null && Nazwa == string.Empty) {
				blad = new Blad(KatalogBledow.BladKatalogowy(426005), this, GeometriaAtrybutu, PodstawoweStale.xml_rodzajObiektu);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// A null name with no nil reason gives 426004. A null name with a nil reason passes here,
		/// and so does any non-null name, including "".
		/// </summary>
		protected Blad CheckErrorPustaNazwa(IList<Blad> bledy = null) {
			Blad blad = null;
			if (Nazwa == null && !Nazwa_nilReason.HasValue) {
				blad = new Blad(KatalogBledow.BladKatalogowy(426004), this, GeometriaAtrybutu, PodstawoweStale.xml_nazwa_nilReason);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// Returns the 426003 error, or null when RodzajWodyPow is set. The list is optional, so
		/// the rule can also be checked on its own.
		/// </summary>
		protected Blad CheckErrorPustyRodzajWodyPow(IList<Blad> bledy = null) {
			Blad blad = null;
			if (RodzajWodyPow == null) {
				blad = new Blad(KatalogBledow.BladKatalogowy(426003), this, PodstawoweStale.xml_rodzajWodyPow, PodstawoweStale.xml_rodzajObiektu);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// Returns the 426002 error only when Geometria is null, and adds it to bledy when a list
		/// is given.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
			Blad blad = null;
			if (Geometria == null) {
				blad = new Blad(KatalogBledow.BladKatalogowy(426002), this, PodstawoweStale.xml_geometria, PodstawoweStale.xml_rodzajObiektu);
				bledy?.Add(blad);
			}
			return blad;
		}
		/// <summary>
		/// Tworzy obiekt XmlElement zawierający znaczniki i wartości właściwości obiektu
		/// </summary>
		public override System.Xml.XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
			// Relies on the base output containing an element with the tag BDZ_ObiektBDOT500. The
			// first one is renamed to this type's tag in przestrzenNazw, and its children are
			// appended in the order geometry, water kind, name.
			XmlElement result = base.ToXml(xmlDocument, migrateMode);
			XmlElement rodzaj = ((XmlElement)result.GetElementsByTagName(nameof(BDZ_ObiektBDOT500))[0]).RenameNode(PodstawoweStale.xml_BDZ_WodaPowierzchniowa, PodstawoweStale.przestrzenNazw);
			rodzaj.AppendXmlElement(PodstawoweStale.xml_geometria, Geometria);
			// The water kind is converted through Dictionaries.GetName before it is written.
			rodzaj.AppendXmlElement(PodstawoweStale.xml_rodzajWodyPow, Dictionaries.GetName(RodzajWodyPow));
			// Nazwa_nilReason is passed to the helper together with Nazwa, and the four nulls fill
			// the parameters that lie between them.
			rodzaj.AppendXmlElement(PodstawoweStale.xml_nazwa, Nazwa, null, null, null, null, Nazwa_nilReason);
			return result;
		}
	}
}
