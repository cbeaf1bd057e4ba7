using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;

namespace SytaVio.GESUT
{
	/// <summary>
	/// Konstrukcja zabezpieczająca przewód.
	/// </summary>
	public class GES_ObudowaPrzewodu : GES_ObiektGESUT, IGeom
	{
		#region Pola
		/// <summary>
		/// linia łamana tworząca geometrię obudowy
		/// </summary>
		GM_Curve geometria;
		/// <summary>
		/// Rodzaj obudowy
		/// </summary>
		GES_Obudowa? obudowa;
		/// <summary>
		/// Lista rodzajów sieci, do których mogą być pod nią układane przewody.
		/// </summary>
		List<GES_RodzSieci?> rodzajSieci = new List<GES_RodzSieci?>();
		/// <summary>
		/// liczba rur sztuk
		/// </summary>
		int? liczbaRur;
		/// <summary>
		/// Podstawowy parametr obudowy - wartość nil, gdy brak informacji o liczbie rur
		/// </summary>
		NilReason? liczbaRur_nilReason;
		/// <summary>
		/// Podstawowy parametr obudowy - średnica
		/// </summary>
		int? srednica;
		/// <summary>
		/// Podstawowy parametr obudowy - wartość nil, gdy brak informacji o średnicy
		/// </summary>
		NilReason? srednica_nilReason;
		/// <summary>
		/// Podstawowy parametr obudowy - wymiar pionowy
		/// </summary>
		int? wymiarPionowy;
		/// <summary>
		/// Podstawowy parametr obudowy - wartość nil, gdy brak informacji o wymiarze pionowym
		/// </summary>
		NilReason? wymiarPionowy_nilReason;
		/// <summary>
		/// Podstawowy parametr obudowy - wymiar poziomy
		/// </summary>
		int? wymiarPoziomy;
		/// <summary>
		/// Podstawowy parametr obudowy - wartość nil, gdy brak informacji o wymiarze poziomym
		/// </summary>
		NilReason? wymiarPoziomy_nilReason;
		#endregion
		#region Wilaściwości

		/// <summary>
		/// Lista geometrii
		/// </summary>
		public GeometryCollection Geom
		{
			get
			{
				// A new collection on each call; when there is no geometry it is empty, never
				// null.
				if (geometria != null)
					return new GeometryCollection { geometria };
				else
					return new GeometryCollection();
			}
		}
		/// <summary>
		/// Automatyczny labal, stworzony na podstawie wymiarów
		/// </summary>
		public string Label
		{
			get
			{
				// Built up from Strings.Pusta; each dimension after srednica is preceded by
				// Strings.asterisk. For srednica 110, wymiarPionowy 200 and wymiarPoziomy 300 the
				// parts are 110, 200 and 300 joined by that separator; without srednica the label
				// starts with the separator.
				string label = Strings.Pusta;
				if (srednica != null)
					label += srednica.ToString();
				if (wymiarPionowy != null)
					label += Strings.asterisk + wymiarPionowy.ToString();
				if (wymiarPoziomy != null)
					label += Strings.asterisk + wymiarPoziomy.ToString();
				return label;
			}
		}
		/// <summary>
		/// Geometria linii łamanej
		/// </summary>
		public GM_Curve Geometria
		{
			get
			{
				return geometria;
			}

			set
			{
				geometria = value;
			}
		}
		/// <summary>
		/// Rodzaj obudowy
		/// </summary>
		public GES_Obudowa? Obudowa
		{
			get
			{
				return obudowa;
			}

			set
			{
				obudowa = value;
			}
		}
		/// <summary>
		/// Lista rodzajów sieci, do których mogą być pod nią układane przewody
		/// </summary>
		public List<GES_RodzSieci?> RodzajSieci
		{
			get
			{
				return rodzajSieci;
			}

			set
			{
				rodzajSieci = value;
			}
		}
		/// <summary>
		/// liczba rur sztuk
		/// </summary>
		public int? LiczbaRur
		{
			get
			{
				return liczbaRur;
			}

			set
			{
				liczbaRur = value;
			}
		}
		/// <inheritdoc cref="liczbaRur_nilReason"/>
		public NilReason? LiczbaRur_nilReason
		{
			get
			{
				return liczbaRur_nilReason;
			}
			set
			{
				liczbaRur_nilReason = value;
			}
		}
		/// <summary>
		/// Podstawowy parametr obudowy - średnica
		/// </summary>
		public int? Srednica
		{
			get
			{
				return srednica;
			}

			set
			{
				srednica = value;
			}
		}
		/// <inheritdoc cref="srednica_nilReason"/>
		public NilReason? Srednica_nilReason
		{
			get
			{
				return srednica_nilReason;
			}
			set
			{
				srednica_nilReason = value;
			}
		}
		/// <summary>
		/// Podstawowy parametr obudowy - wymiar pionowy
		/// </summary>
		public int? WymiarPionowy
		{
			get
			{
				return wymiarPionowy;
			}

			set
			{
				wymiarPionowy = value;
			}
		}
		/// <inheritdoc cref="wymiarPionowy_nilReason"/>
		public NilReason? WymiarPionowy_nilReason
		{
			get
			{
				return wymiarPionowy_nilReason;
			}
			set
			{
				wymiarPionowy_nilReason = value;
			}
		}
		/// <summary>
		/// Podstawowy parametr obudowy - wymiar poziomy
		/// </summary>
		public int? WymiarPoziomy
		{
			get
			{
				return wymiarPoziomy;
			}

			set
			{
				wymiarPoziomy = value;
			}
		}
		/// <inheritdoc cref="wymiarPoziomy_nilReason"/>
		public NilReason? WymiarPoziomy_nilReason
		{
			get
			{
				return wymiarPoziomy_nilReason;
			}
			set
			{
				wymiarPoziomy_nilReason = value;
			}
		}
		#endregion
		#region Konstruktory i destruktory
		/// <summary>
		/// Konwersja z XmlElement na klasę GES_ObudowaPrzewodu
		/// </summary>
		/// <param name="xmlElement">XmlElement</param>
		public GES_ObudowaPrzewodu(XmlElement xmlElement)
			: base(xmlElement)
		{
			NilReason? nilReason = null;
			foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (node.Name)
				{
					// elementy obsługiwane w klasach bazowych
					case Strings.identifier:
					case Strings.boundedBy:
					case Strings.startObiekt:
					case Strings.cyklZyciaObiektu:
					case Strings.koniecObiekt:
					case Strings.istnienie:
					case Strings.zrodlo:
					case Strings.dataPomiaru:
					case Strings.sposobPozyskania:
					case Strings.informacjaDodatkowa:
					case Strings.idOperatu:
					case Strings.podmiot:
					case Strings.dataAktualizacji:
					case Strings.uwagi:
					case Strings.poziomDostepnosci:
					case Strings.nazwa:
					case Strings.kodKarto:
					case Strings.etykieta:
						break;
					case Strings.geometria:
						// Each child element replaces the previous one, so only the last geometry
						// is kept.
						foreach (XmlElement geom in node.ChildNodes.OfType<XmlElement>())
						{
							geometria = GM_Curve.Create(geom, ref nilReason, ref bledy, true, true, false);
						}
						break;
					case Strings.obudowa:
						// obudowa and rodzajSieci share the local nilReason, which is not stored.
						obudowa = node.GetEnumByNameFromXml<GES_Obudowa>(ref nilReason, ref bledy, 305001, this, Strings.obudowa);
						break;
					case Strings.rodzajSieci:
						string sieci = node.GetStringFromXml(ref nilReason, ref bledy);
						// An empty rodzajSieci element adds no entry. Each non-empty element adds
						// one and repeated values are kept, so the list may hold duplicates.
						if (string.IsNullOrEmpty(sieci))
							break;
						rodzajSieci.Add(node.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 305002, this, Strings.rodzajSieci));
						break;
					case Strings.liczbaRur:
						// Each dimension reads into its own nil-reason field, so an element given
						// as nil with a reason stays distinct from an absent one and is written
						// back by ToXml.
						liczbaRur = node.GetIntFromXml(ref liczbaRur_nilReason, ref bledy);
						break;
					case Strings.srednica:
						srednica = node.GetIntFromXml(ref srednica_nilReason, ref bledy);
						break;
					case Strings.wymiarPionowy:
						wymiarPionowy = node.GetIntFromXml(ref wymiarPionowy_nilReason, ref bledy);
						break;
					case Strings.wymiarPoziomy:
						wymiarPoziomy = node.GetIntFromXml(ref wymiarPoziomy_nilReason, ref bledy);
						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(305000),
										   this,
										   Strings.nieznanyElement,
										   node.Name)
										  );
						break;
				}
			}
		}
		#endregion
		#region Metody publiczny
		/// <summary>
		/// Sprawdza poprawność ograniczeń nałozonych na wartości atrybutów w klasie
		/// </summary>
		/// <param name="xml">Opcjonalny atrybut, określający czy w raporcie o ograniczeniach mają być stosowane nazewnictwo z pliku XML</param>
		/// <returns>Lista błędów</returns>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));
			if (geometria != null)
				bledy.AddRange(geometria.CheckConstraints(xml));
			// Every check appends on its own, so one object can collect several errors at once,
			// e.g. 305004 and 305007 together.
			CheckErrorPustaGeometria(bledy);
			CheckErrorPustaObudowa(bledy);
			CheckErrorZakresWartosciSrednicy(bledy);
			CheckErrorZakresWartosciWymaruPionowego(bledy);
			CheckErrorZakresWartosciWymiaruPoziomego(bledy);
			CheckErrorZakresWartosciLiczbyRur(bledy);
			CheckErrorKrotnoscAtrybutuSrednica(bledy);
			CheckErrorKrotnoscAtrybutowWymiarow(bledy);
			CheckErrorObudowaProjektowana(bledy);
			CheckErrorLiczbaRur(bledy);
			CheckErrorRodzajSieci(bledy);
			return bledy;
		}
		#endregion
		#region Metody chronione
		/// <summary>
		/// Sprawdzenie błędu - atrybut Srednica musi być wypełniony, gdy atrybuty WymiarPionowy lub WymiarPoziomy nie są wypełnione
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorKrotnoscAtrybutuSrednica(IList<Blad> bledy = null)
		{
			if (srednica == null)
			{
				if (srednica_nilReason == null)
				{
					// A nil reason counts as filled. Error 305005 fires when srednica is absent
					// with no nil reason and at least one dimension is absent with no nil reason.
					// For example, srednica null, wymiarPionowy 200 and wymiarPoziomy null gives
					// 305005, while srednica null with both dimensions set passes.
					if ((wymiarPionowy == null & wymiarPionowy_nilReason == null) | (wymiarPoziomy == null & wymiarPoziomy_nilReason == null))
					{
						Blad blad = new Blad(KatalogBledow.BladKatalogowy(305005), this, new List<string> { Strings.wymiarPionowy, Strings.wymiarPoziomy }, new List<string> { string.Format(Strings.obudowaKomunikacyjna, wymiarPionowy), string.Format(Strings.obudowaKomunikacyjna, wymiarPoziomy) });
						bledy?.Add(blad);
						return blad;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - co najmniej jeden z atrybutów Srednica, WymiarPionowy, WymiarPoziomy musi być wypełniony
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorKrotnoscAtrybutowWymiarow(IList<Blad> bledy = null)
		{
			// Fires only when all three values and all three nil reasons are absent; in that case
			// 305005 is reported as well.
			if (wymiarPionowy == null && wymiarPoziomy == null && srednica == null && wymiarPionowy_nilReason == null && wymiarPoziomy_nilReason == null && srednica_nilReason == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(305006), this, Strings.srednica, Strings.Pusta);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut Obudowa musi być wypełniony, gdy status technico-eksploatacyjny jest projektowany lub wBudowie
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorObudowaProjektowana(IList<Blad> bledy = null)
		{
			if (Istnienie != null)
			{
				// Only projektowany and wBudowie require obudowa; a null Istnienie skips the
				// check. CheckErrorPustaObudowa already reports any missing obudowa as 305004, so
				// such an object gets both 305004 and 305007.
				if (Istnienie == GES_Istnienie.projektowany || Istnienie == GES_Istnienie.wBudowie)
				{
					if (obudowa == null)
					{
						Blad blad = new Blad(KatalogBledow.BladKatalogowy(305007), this, Strings.obudowa, Strings.Pusta);
						bledy?.Add(blad);
						return blad;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut LiczbaRur nie może być wypełniony, gdy atrybut Obudowa jest równy kanalCieplowniczy, ruraOchronna lub inna
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorLiczbaRur(IList<Blad> bledy = null)
		{
			if (liczbaRur != null)
			{
				// Only a set value triggers the check; a nil reason alone does not. With obudowa
				// null no error is reported.
				if (obudowa == GES_Obudowa.kanalCieplowniczy || obudowa == GES_Obudowa.ruraOchronna || obudowa == GES_Obudowa.inna)
				{
					Blad blad = new Blad(KatalogBledow.BladKatalogowy(305008), this, Strings.liczbaRur, liczbaRur.ToString());
					bledy?.Add(blad);
					return blad;
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut RodzajSieci musi zawierać więcej niż jedną wartość, gdy atrybut Obudowa jest równy kanalTechnologiczny
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorRodzajSieci(IList<Blad> bledy = null)
		{
			if (obudowa != null)
			{
				if (obudowa == GES_Obudowa.kanalTechnologiczny)
				{
					// kanalTechnologiczny needs at least two entries: a single entry gives 305009
					// with count 1. Duplicates count separately, so two equal entries pass.
					if (rodzajSieci == null || rodzajSieci.Count<=1)
					{
						Blad blad = new Blad(KatalogBledow.BladKatalogowy(305009), this, Strings.rodzajSieci, (rodzajSieci?.Count ?? 0).ToString());
						bledy?.Add(blad);
						return blad;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut geometria musi być wypełniony (nie jest nullem)
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			if (geometria == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(305003), this, Strings.geometria, Strings.Pusta);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut obudowa musi być wypełniony (nie jest nullem)
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorPustaObudowa(IList<Blad> bledy = null)
		{
			if (obudowa == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(305004), this, Strings.obudowa, Strings.Pusta);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - wartość atrybutu Srednica większa od 0
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorZakresWartosciSrednicy(IList<Blad> bledy = null)
		{
			if (srednica != null)
			{
				// Zero is rejected along with negatives. Only a set value is checked; a nil reason
				// without a value passes here.
				if (srednica <= 0)
				{
					Blad blad = new Blad(KatalogBledow.BladKatalogowy(305010), this, Strings.srednica, srednica.ToString());
					bledy?.Add(blad);
					return blad;
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - wartość atrybutu WymiarPionowy większa od 0
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorZakresWartosciWymaruPionowego(IList<Blad> bledy = null)
		{
			if (wymiarPionowy != null)
			{
				// Same rule as srednica: only a set value of zero or below is reported.
				if (wymiarPionowy <= 0)
				{
					Blad blad = new Blad(KatalogBledow.BladKatalogowy(305011), this, Strings.wymiarPionowy, wymiarPionowy.ToString());
					bledy?.Add(blad);
					return blad;
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - wartość atrybutu WymiarPoziomy większa od 0
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorZakresWartosciWymiaruPoziomego(IList<Blad> bledy = null)
		{
			if (wymiarPoziomy != null)
			{
				if (wymiarPoziomy <= 0)
				{
					Blad blad = new Blad(KatalogBledow.BladKatalogowy(305012), this, Strings.wymiarPoziomy, wymiarPoziomy.ToString());
					bledy?.Add(blad);
					return blad;
				}
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - wartość atrybutu LiczbaRur większa od 0
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorZakresWartosciLiczbyRur(IList<Blad> bledy = null)
		{
			if (liczbaRur != null)
			{
				if (liczbaRur <= 0)
				{
					Blad blad = new Blad(KatalogBledow.BladKatalogowy(305013), this, Strings.liczbaRur, liczbaRur.ToString());
					bledy?.Add(blad);
					return blad;
				}
			}
			return null;
		}
		/// <summary>
		/// Konwersja do XmlElement
		/// </summary>
		/// <param name="xmlDocument">Dokument Xml</param>
		/// <param name="migrateMode">Tryb migracji</param>
		/// <returns>XmlElement</returns>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			XmlElement idIIPPrzewoduElement = (XmlElement)xmlElement.GetElementsByTagName(Strings.obudowaPrzewodu)[0];
			idIIPPrzewoduElement =
				idIIPPrzewoduElement.RenameNode(Strings.obudowaPrzewodu, Strings.iip);
			idIIPPrzewoduElement.AppendXmlElement(Strings.geometria, geometria);
			// Each numeric element is written when it has a value or a nil reason, so a nil with a
			// reason round-trips. Output order is fixed as geometria, srednica, wymiarPionowy,
			// wymiarPoziomy, obudowa, rodzajSieci, liczbaRur, whatever the input order was.
			if (srednica != null || srednica_nilReason != null)
				idIIPPrzewoduElement.AppendXmlElement(Strings.srednica, srednica, nilReason: srednica_nilReason);
			if (wymiarPionowy != null || wymiarPionowy_nilReason != null)
				idIIPPrzewoduElement.AppendXmlElement(Strings.wymiarPionowy, wymiarPionowy, nilReason: wymiarPionowy_nilReason);
			if (wymiarPoziomy != null || wymiarPoziomy_nilReason != null)
				idIIPPrzewoduElement.AppendXmlElement(Strings.wymiarPoziomy, wymiarPoziomy, nilReason: wymiarPoziomy_nilReason);
			idIIPPrzewoduElement.AppendXmlElement(Strings.obudowa, Dictionaries.GetName(obudowa));
			// One rodzajSieci element per list entry, duplicates included.
			if (rodzajSieci != null && rodzajSieci.Count > 0)
				foreach (GES_RodzSieci? item in rodzajSieci)
				{
					idIIPPrzewoduElement.AppendXmlElement(Strings.rodzajSieci, Dictionaries.GetName(item));
				}
			if (liczbaRur != null || liczbaRur_nilReason != null)
				idIIPPrzewoduElement.AppendXmlElement(Strings.liczbaRur, liczbaRur, nilReason: liczbaRur_nilReason);
			return xmlElement;
		}
		#endregion
	}
}
