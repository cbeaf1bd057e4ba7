/*
 * Holds a land-cover feature whose geometry may be any GM_Primitive, together with one enumerated
 * kind. The XML constructor fills both fields and logs unknown children to bledy. CheckConstraints
 * collects base, geometry and attribute errors, and ToXml appends the fields to a renamed element
 * of the base output. One extra rule limits which geometry types are allowed for two of the kind
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using SytaVio.BDOT500.RzezbaTerenu;
using Schema;

namespace SytaVio.BDOT500.PokrycieTerenu
{
	public class BDZ_Row : BDZ_ObiektBDOT500, IGeom
	{
		/// <summary>
		/// Typed as the general primitive, so the shape is limited only by
		/// CheckErrorNieliniowaGeometriaMelioracyjnyIPrzydrozny, and only for two kinds.
		/// </summary>
		private GM_Primitive geometria;

		private BDZ_RodzajRowu? rodzajRowu;

		/// <summary>
		/// Returns a new collection on each read: empty without geometry, otherwise one item.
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
				// Returns the cached string alone; rodzajRowu is not appended.
				return StringTable.CachedString50();
			}
		}

		public GM_Primitive Geometria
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

		public BDZ_RodzajRowu? RodzajRowu
		{
			get
			{
				return this.rodzajRowu;
			}
			set
			{
				this.rodzajRowu = value;
			}
		}

		public BDZ_Row(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Primitive geometria, BDZ_RodzajRowu? rodzajRowu, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.rodzajRowu = rodzajRowu;
		}

		public BDZ_Row(XmlElement xmlElement) : base(xmlElement)
		{
			// Both reads share this local nil reason, and it is dropped afterwards, because this
			// type stores no nil reason for its attributes.
			NilReason? nilReason = null;
			foreach (XmlElement xmlElement2 in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				string name = xmlElement2.Name;
				if (name == StringTable.Hj() || name == StringTable.iU() || name == StringTable.jG() || name == StringTable.QD() || name == StringTable.jH() || name == StringTable.Qd() || name == StringTable.KU() || name == StringTable.Ku() || name == StringTable.KV() || name == StringTable.Kv() || name == StringTable.KW() || name == StringTable.jg() || name == StringTable.Kw())
				{
					continue;
				}
				if (name == StringTable.QE())
				{
					// The last child wins: every element inside the wrapper overwrites the
					// geometry parsed before it.
					foreach (XmlElement xmlElement3 in xmlElement2.ChildNodes.OfType<XmlElement>())
					{
						this.geometria = GM_Primitive.Create(xmlElement3, ref nilReason, ref bledy, true, true, false);
					}
				}
				else if (name == StringTable.Qj())
				{
					this.rodzajRowu = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajRowu>(xmlElement2, ref nilReason, ref bledy, 423001, this, StringTable.QK());
				}
				else
				{
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(423000), this, StringTable.Qk(), xmlElement2.Name));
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
			this.CheckErrorPustaGeometria(list);
			this.CheckErrorPustyRodzajRowu(list);
			// The shape check runs last and passes silently when the geometry or the kind is
			// missing, since the two checks before it already report those cases.
			this.CheckErrorNieliniowaGeometriaMelioracyjnyIPrzydrozny(list);
			return list;
		}

		private Blad CheckErrorNieliniowaGeometriaMelioracyjnyIPrzydrozny(List<Blad> bledy = null)
		{
			// No error is returned when there is no geometry, no kind, a kind other than
			// rowMelioracyjny or rowPrzydrozny, or a geometry that is a GM_Curve or GM_Surface.
			// Example: kind rowPrzydrozny with a primitive of any other type falls through and
			// yields the error, while the same primitive with any other kind passes.
			if (this.geometria == null || (!this.rodzajRowu.HasValue || this.rodzajRowu != BDZ_RodzajRowu.rowMelioracyjny && this.rodzajRowu != BDZ_RodzajRowu.rowPrzydrozny) || this.geometria is GM_Curve || this.geometria is GM_Surface)
			{
				return null;
			}
			Blad blad = new Blad(KatalogBledow.BladKatalogowy(423004), this, StringTable.jU(), StringTable.CachedString50());
			if (bledy != null)
			{
				bledy.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorPustyRodzajRowu(List<Blad> bledy = null)
		{
			// A missing kind is always an error here, because this type keeps no nil reason that
			// could stand in for it.
			if (rodzajRowu.HasValue)
			{
				return null;
			}
			Blad blad = new Blad(KatalogBledow.BladKatalogowy(423003), this, StringTable.QK(), StringTable.CachedString50());
			if (bledy != null)
			{
				bledy.Add(blad);
			}
			return blad;
		}

		private Blad CheckErrorPustaGeometria(List<Blad> bledy = null)
		{
			if (this.geometria != null)
			{
				return null;
			}
			Blad blad = new Blad(KatalogBledow.BladKatalogowy(423002), this, StringTable.jU(), StringTable.CachedString50());
			if (bledy != null)
			{
				bledy.Add(blad);
			}
			return blad;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlElement1 = base.ToXml(xmlDocument, migrateMode);
			// Appends geometry and then rodzajRowu to the renamed first matching descendant, and
			// returns the outer base element.
			var xmlElement2 = ((XmlElement)xmlElement1.GetElementsByTagName(StringTable.KX())[0]).RenameNode(StringTable.CachedString132(), StringTable.CachedString7());
			xmlElement2.AppendXmlElement(StringTable.QE(), geometria);
			xmlElement2.AppendXmlElement(StringTable.Qj(), Dictionaries.GetName(this.rodzajRowu));
			return xmlElement1;
		}
	}
}
