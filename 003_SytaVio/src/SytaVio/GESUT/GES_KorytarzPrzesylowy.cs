/*
 * Reads, validates and writes back a transmission corridor object from GML: a surface geometry
 * plus a list of network kinds on top of GES_ObiektGESUT. The constructor reads the child elements
 * once. It accepts any number of network-kind children and records parse problems in the inherited
 * bledy list. CheckConstraints merges the base errors, the geometry errors and this type's rules.
 * Two base checks are overridden so that a source value or an operation value is itself an error
 * for this type. ToXml writes one network-kind element per list entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT
{
	public class GES_KorytarzPrzesylowy : GES_ObiektGESUT, GML.Geometry.IGeom
	{
		private GML.Geometry.GM_Surface geometria;
		/// <summary>
		/// Starts empty rather than null, so the constructor can add to it at once. The setter
		/// still allows null, which is why the checks and ToXml test for it.
		/// </summary>
		private List<GES_RodzSieci?> rodzajSieci = new List<GES_RodzSieci?>();

		public GML.Geometry.GeometryCollection Geom
		{
			get
			{
				if (geometria != null)
					return new GML.Geometry.GeometryCollection() { geometria };
				return new GML.Geometry.GeometryCollection();
			}
		}

		public string Label
		{
			get
			{
				string result = Properties.Queries.Z;
				// Every entry is appended after the prefix with no separator, in list order.
				foreach (GES_RodzSieci? rodzaj in rodzajSieci)
				{
					result += rodzaj.ToString();
				}
				return result;
			}
		}

		#region Properties
		public GML.Geometry.GM_Surface Geometria
		{
			get { return geometria; }
			set { geometria = value; }
		}

		public List<GES_RodzSieci?> RodzajSieci
		{
			get { return rodzajSieci; }
			set { rodzajSieci = value; }
		}
		#endregion

		#region Constructors
		public GES_KorytarzPrzesylowy(XmlElement xmlElement) : base(xmlElement)
		{
			NilReason? nilReason = null;
			// The geometry and unknown-element handling matches the other GESUT surface types, but
			// with the 301xxx error codes.
			foreach (XmlElement elem in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (elem.Name)
				{
					case Properties.Queries.BasicPersistentState:
						break;
					case Properties.Queries.trangId:
						break;
					case Properties.Queries.identyfikator:
						break;
					case Properties.Queries.poczatekWersjiObiektu:
						break;
					case Properties.Queries.koniecWersjiObiektu:
						break;
					case Properties.Queries.inspirepartitionid:
						break;
					case Properties.Queries.DokumentInspire:
						break;
					case Properties.Queries.Zrodlo:
						break;
					case Properties.Queries.Eksploatacja_:
						break;
					case Properties.Queries.katastrGML_:
						break;
					case Properties.Queries.terytGML_:
						break;
					case Properties.Queries.ostOperacjaEwid:
						break;
					case Properties.Queries.iipp_PopElNizSytDys:
						break;
					case Properties.Queries.Etap:
						break;
					case Properties.Queries.Istnienie:
						break;
					case Properties.Queries.x_Breakline:
						break;
					case Properties.Queries.x_LOD:
						break;
					case Properties.Queries.x_epsg:
						break;
					case Properties.Queries.geometria:	//MultiSurface, obowiązkowy, do 1
					{
						foreach (XmlElement geom in elem.ChildNodes.OfType<XmlElement>())
						{
							switch (geom.Name)
							{
								case Properties.Queries.Surface:
									geometria = new GML.Geometry.Surface(geom, ref nilReason, ref bledy);
									break;
								case Properties.Queries.Polygon:
									geometria = new GML.Geometry.Polygon(geom, ref nilReason, ref bledy);
									break;
								default:
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(301000), this, Properties.Queries.Obj, geom.Name));
									break;
							}
						}
						break;

					}
					case Properties.Queries.rodzajSieci:
					{
						// The raw text is read first. An empty rodzajSieci element adds nothing to
						// the list and raises no enum error here; a missing kind is caught later
						// by CheckErrorPustyRodzajSieci.
						string geomString = elem.GetStringFromXml(ref nilReason, ref bledy);
						if (!string.IsNullOrEmpty(geomString))
							rodzajSieci.Add(elem.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 301001, this, Properties.Queries.RodzajSieci));
						break;
					}
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(301002), this, Properties.Queries.skladowa, elem.Name));
						break;
				}
			}
		}
		#endregion

		#region Methods
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();
			// The base errors come first, then the geometry's errors (only when a geometry
			// exists), then the empty-geometry and empty-list rules.
			bledy.AddRange(base.CheckConstraints(xml));
			if (geometria != null)
				bledy.AddRange(geometria.CheckConstraints(xml));
			//sprawdzenie Krotnosc == 1
			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyRodzajSieci(bledy);
			return bledy;
		}

		/// <summary>
		/// For this type any value in zrodlo breaks the rule and gives 301005, with the value text
		/// as detail. An unset zrodlo passes.
		/// </summary>
		protected override Blad CheckErrorKrotnoscZrodlo(List<Blad> bledy = null)
		{
			if (zrodlo.HasValue)
			{
				Blad blad = 
					new Blad(
						KatalogBledow.BladKatalogowy(301005),
						this, Properties.Queries.ObiektGESUT_zrodloDanychGESPMapa, zrodlo.ToString() );
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		/// <summary>
		/// In the same way, any set eksploatacja value gives 301006.
		/// </summary>
		protected override Blad CheckErrorKrotnoscEksploatacji(List<Blad> bledy = null)
		{
			if (eksploatacja.HasValue)
			{
				Blad blad = 
					new Blad(
						KatalogBledow.BladKatalogowy(301006),
						this, Properties.Queries.ObiektGESUT_sposobEksploatacji, eksploatacja.ToString() );
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			if (geometria == null)
			{
				Blad blad = 
					new Blad(
						KatalogBledow.BladKatalogowy(301003),
						this, Properties.Queries.Obj, Properties.Queries.Z );
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		protected Blad CheckErrorPustyRodzajSieci(IList<Blad> bledy = null)
		{
			// A null list and an empty list are treated the same, and both give 301004.
			if (rodzajSieci == null || rodzajSieci.Count == 0)
			{
				Blad blad =
					new Blad(
						KatalogBledow.BladKatalogowy(301004),
						this, Properties.Queries.RodzajSieci, Properties.Queries.Z);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		#endregion

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			XmlElement element = (XmlElement)xmlElement.GetElementsByTagName(Properties.Queries.GESk_)[0];
			element = element.RenameNode(Properties.Queries.KorytarzPrzesylowy, Properties.Queries._T);

			XmlElement geometriaE = element.AppendXmlElement(Properties.Queries.geometria, geometria, null, null, null, null, null, false);
			// When there are no kinds, a single rodzajSieci element is still written with a null
			// value, so the element stays in the output. Otherwise one element is written per
			// entry, in list order; for example, two entries give two elements.
			if (rodzajSieci == null || rodzajSieci.Count == 0)
			{
				XmlElement fakeElem = element.AppendXmlElement(Properties.Queries.rodzajSieci, null, null, null, null, null, null, false);
			}
			else
			{
				foreach (GES_RodzSieci? sekcja in rodzajSieci)
				{
					XmlElement fakeElem = element.AppendXmlElement(Properties.Queries.rodzajSieci, Dictionaries.GetName(sekcja), null, null, null, null, null, false);
				}
			}
			return xmlElement;
		}
	}
}
