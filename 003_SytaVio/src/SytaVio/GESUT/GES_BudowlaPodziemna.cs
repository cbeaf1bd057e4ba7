/*
 * Reads, validates and writes back an underground structure object from GML, adding a surface
 * geometry, a structure kind and an optional network kind to the fields of GES_ObiektGESUT. The
 * constructor walks the child elements once and records parse problems in the inherited bledy list
 * without throwing. CheckConstraints then gathers the base errors, the geometry's own errors and
 * this type's rules into a new list. ToXml reuses the base element and appends this type's
 * children. Label joins a fixed prefix with the kind values for display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.GESUT
{
	public class GES_BudowlaPodziemna : GES_ObiektGESUT, GML.Geometry.IGeom
	{
		private GML.Geometry.GM_Surface geometria;
		private GES_RodzBud? rodzajBudowli;
		private GES_RodzSieci? rodzajSieci;

		public GML.Geometry.GeometryCollection Geom
		{
			get
			{
				// A new collection is built on each read, holding zero or one surface, so callers
				// can change it without touching the stored geometry.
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
				// Each part is appended only when set. With neither kind set, the result is the
				// prefix alone.
				if (rodzajBudowli.HasValue)
					result += rodzajBudowli.ToString();
				if (rodzajSieci.HasValue)
					result += Properties.Queries.LO_ + rodzajSieci.ToString();
				return result;
			}
		}

		#region Properties
		public GML.Geometry.GM_Surface Geometria
		{
			get { return geometria; }
			set { geometria = value; }
		}

		public GES_RodzBud? RodzajBudowli
		{
			get { return rodzajBudowli; }
			set { rodzajBudowli = value; }
		}

		public GES_RodzSieci? RodzajSieci
		{
			get { return rodzajSieci; }
			set { rodzajSieci = value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The base constructor gets the same element first. The cases below only pick out the
		/// children that belong to this type.
		/// </summary>
		public GES_BudowlaPodziemna(XmlElement xmlElement) : base (xmlElement)
		{
			// One nilReason is passed by ref to every parser, so all children in this element
			// share and update the same value.
			NilReason? nilReason = null;
			foreach (XmlElement elem in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (elem.Name)
				{
					// These empty cases are the names this constructor accepts but does not read
					// itself. Without them the default branch would report each one as an unknown
					// component.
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
						// If there are several Surface or Polygon children, each one overwrites
						// the last, so only the final one is kept.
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
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(303000), this, Properties.Queries.Obj, geom.Name));
									break;
							}
						}
						break;
					}
					case Properties.Queries.rodzajBud:
						rodzajBudowli = elem.GetEnumByNameFromXml<GES_RodzBud>(ref nilReason, ref bledy, 303001, this, Properties.Queries.RodzajBud);
						break;
					case Properties.Queries.rodzajSieci:
						rodzajSieci = elem.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 303002, this, Properties.Queries.RodzajSieci);
						break;
					// An unknown child is recorded as catalogue error 303003 and parsing continues
					// with the next element.
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(303003), this, Properties.Queries.SkladowaObiektu, elem.Name));
						break;
				}
			}
		}
		#endregion

		#region Methods
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();
			// Errors are gathered in a fixed order: base errors first, then geometry errors (only
			// when a geometry exists), then the local rules.
			bledy.AddRange(base.CheckConstraints(xml));
			if (geometria != null)
				bledy.AddRange(geometria.CheckConstraints(xml));
			//sprawdzenie Krotnosc == 1
			CheckErrorPustaGeometria(bledy);
			// If rodzajBudowli is missing, this reports 303004. CheckErrorIstnienie can add 303007
			// for the same object, so one gap may give two errors.
			CheckErrorPustyRodzajBudowli(bledy);
			CheckErrorRodzajSieci(bledy);
			CheckErrorIstnienie(bledy);
			return bledy;
		}

		/// <summary>
		/// Each check returns its error, or null if the rule holds. It adds the error only when a
		/// list is passed, so a caller can test a rule alone by passing no list.
		/// </summary>
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			if (geometria == null)
			{
				Blad blad = 
					new Blad(
						KatalogBledow.BladKatalogowy(303008),
						this, Properties.Queries.Obj, Properties.Queries.Z);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		protected Blad CheckErrorPustyRodzajBudowli(IList<Blad> bledy = null)
		{
			if (!rodzajBudowli.HasValue)
			{
				Blad blad =
					new Blad(
						KatalogBledow.BladKatalogowy(303004),
						this, Properties.Queries.RodzajBud, Properties.Queries.Z);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		protected Blad CheckErrorRodzajSieci(IList<Blad> bledy = null)
		{
			// A network kind is required only for the komoraPodziemna and osadnik structure kinds.
			// For example, osadnik with no rodzajSieci gives 303006, while any other kind passes.
			if (rodzajBudowli.HasValue &&
				(rodzajBudowli == GES_RodzBud.komoraPodziemna || rodzajBudowli == GES_RodzBud.osadnik) &&
				!rodzajSieci.HasValue)
			{
				Blad blad =
					new Blad(
						KatalogBledow.BladKatalogowy(303006),
						this, Properties.Queries.RodzajSieci, Properties.Queries.z);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}

		protected Blad CheckErrorIstnienie(IList<Blad> bledy = null)
		{
			// Istnienie comes from the base object. An object that is projektowany or wBudowie and
			// has no rodzajBudowli gives 303007.
			if (Istnienie.HasValue  && 
				(Istnienie == GES_Istnienie.projektowany || Istnienie == GES_Istnienie.wBudowie) &&
				!rodzajBudowli.HasValue)
			{
				Blad blad =
					new Blad(
						KatalogBledow.BladKatalogowy(303007),
						this, Properties.Queries.RodzajBud, Properties.Queries.z);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		#endregion

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			// Takes the first element with the GESk_ tag from the base output and renames it, so
			// this type's children go into that node.
			XmlElement element = (XmlElement)xmlElement.GetElementsByTagName(Properties.Queries.GESk_)[0];
			element = element.RenameNode(Properties.Queries.BudowlaPodziemna, Properties.Queries._T);

			XmlElement geometriaE = element.AppendXmlElement(Properties.Queries.geometria, geometria, null, null, null, null, null, false);
			// rodzajBudowli is appended even when it has no value, but rodzajSieci is written only
			// when it is set.
			XmlElement rodzajBudowliE = element.AppendXmlElement(Properties.Queries.rodzajBud, Dictionaries.GetName(rodzajBudowli), null, null, null, null, null, false);
			if (rodzajSieci.HasValue)
			{
				XmlElement rodzajSieciE = element.AppendXmlElement(Properties.Queries.rodzajSieci, Dictionaries.GetName(rodzajSieci), null, null, null, null, null, false);
			}
			return xmlElement;
		}
	}
}
