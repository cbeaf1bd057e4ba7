/*
 * Holds a land-cover feature with a surface geometry and one enumerated kind. The XML constructor
 * reads both from child elements, skips a fixed set of names, and logs any other name to bledy.
 * CheckConstraints returns base errors, then the surface's own errors, then the missing-geometry
 * and missing-kind errors. ToXml renames the first matching element of the base output and appends
 * geometry and kind to it. Both checks are protected and accept any IList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.ModelPodstawowy;
using SytaVio.GML.Geometry;
using SytaVio.BDOT500.RzezbaTerenu;
using Schema;

namespace SytaVio.BDOT500.PokrycieTerenu
{
	public class BDZ_TerenLesnyZadrzewionyLubZakrzewiony : BDZ_ObiektBDOT500, IGeom
	{
		private GM_Surface geometria;

		private BDZ_RodzajTerenuLZZ? rodzajTerLesn;

		/// <summary>
		/// Returns a new collection each time, with zero or one items depending on whether geometry
		/// is set.
		/// </summary>
		public new GeometryCollection Geom
		{
			get
			{
				GeometryCollection geometryCollection = new GeometryCollection();
				if (this.geometria != null)
				{
					geometryCollection.Add(this.geometria);
				}
				return geometryCollection;
			}
		}

		public new string Label
		{
			get
			{
				// Returns the cached string unchanged; the kind is not included.
				return StringTable.CachedString50();
			}
		}

		public GM_Surface Geometria
		{
			get
			{
				return this.geometria;
			}
			set
			{
				this.geometria = value;
			}
		}

		public BDZ_RodzajTerenuLZZ? RodzajTerLesn
		{
			get
			{
				return this.rodzajTerLesn;
			}
			set
			{
				this.rodzajTerLesn = value;
			}
		}

		public BDZ_TerenLesnyZadrzewionyLubZakrzewiony(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajTerenuLZZ? rodzajTerLesn, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.rodzajTerLesn = rodzajTerLesn;
		}

		public BDZ_TerenLesnyZadrzewionyLubZakrzewiony(XmlElement xmlElement) : base(xmlElement)
		{
			// Shared by the geometry and kind reads. Any nil reason found there is discarded once
			// construction ends.
			NilReason? nilReason = null;
			foreach (XmlElement xmlElement2 in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				string name = xmlElement2.Name;
				// Names in this list are neither parsed here nor reported as unknown.
				if (name == StringTable.Hj() || name == StringTable.iU() || name == StringTable.jG() || name == StringTable.QD() || name == StringTable.jH() || name == StringTable.Qd() || name == StringTable.KU() || name == StringTable.Ku() || name == StringTable.KV() || name == StringTable.Kv() || name == StringTable.KW() || name == StringTable.jg() || name == StringTable.Kw())
				{
					continue;
				}
				if (name == StringTable.QE())
				{
					// When the wrapper has several children, each parse replaces the previous
					// surface, so the last one is kept.
					foreach (XmlElement xmlElement3 in xmlElement2.ChildNodes.OfType<XmlElement>())
					{
						this.geometria = GM_Surface.Create(xmlElement3, ref nilReason, ref bledy, true, true, false);
					}
				}
				else if (name == StringTable.QL())
				{
					this.rodzajTerLesn = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajTerenuLZZ>(xmlElement2, ref nilReason, ref bledy, 424001, this, StringTable.Ql());
				}
				else
				{
					// An unknown child name is logged together with the element name, and reading
					// continues.
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(424000), this, StringTable.QM(), xmlElement2.Name));
				}
			}
		}

		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> list = new List<Blad>();
			list.AddRange(base.CheckConstraints(xml));
			if (this.geometria != null)
			{
				list.AddRange(this.geometria.CheckConstraints(xml));
			}
			CheckErrorPustaGeometria(list);
			CheckErrorPustyRodzajTerLesn(list);
			return list;
		}

		protected Blad CheckErrorPustyRodzajTerLesn(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Comparing the nullable to null is the same test as !HasValue, so the error arises
			// only when no kind was set or parsed.
			if (rodzajTerLesn == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(424003), this, StringTable.Ql(), StringTable.CachedString50());
				if (bledy != null)
				{
					bledy.Add(blad);
				}
			}
			// Null means the check passed; otherwise this is the same error object that was added
			// to the list.
			return blad;
		}

		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (this.geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(424002), this, StringTable.jU(), StringTable.CachedString50());
				if (bledy != null)
				{
					bledy.Add(blad);
				}
			}
			return blad;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlElement1 = base.ToXml(xmlDocument, migrateMode);
			// The fields go under the renamed first matching descendant, geometry before kind,
			// while the outer base element is what gets returned.
			var xmlElement2 = ((XmlElement)xmlElement1.GetElementsByTagName(StringTable.KX())[0]).RenameNode(StringTable.CachedString133(), StringTable.CachedString7());
			xmlElement2.AppendXmlElement(StringTable.QE(), this.geometria);
			xmlElement2.AppendXmlElement(StringTable.QL(), Dictionaries.GetName(this.rodzajTerLesn));
			return xmlElement1;
		}
	}
}
