/*
 * Holds one land-cover feature with a surface geometry and two enumerated attributes, and the
 * second of those may carry a nil reason in place of a value. An object is built from arguments or
 * parsed from an XML element, checked with CheckConstraints, and written back with ToXml. Parsing
 * records unknown child elements in the bledy list and keeps going. CheckConstraints returns
 * base-class errors first, then the geometry's own errors, then the missing-value errors.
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
	public class BDZ_Cmentarz : BDZ_ObiektBDOT500, IGeom
	{
		private GM_Surface geometria;
		private BDZ_RodzajCment? rodzajCment;
		private BDZ_RodzajWyzn? rodzajWyzn;
		private NilReason? rodzajWyznNilReason;
		/// <summary>
		/// Builds a new collection on every read. It holds no items when no geometry is set,
		/// otherwise one.
		/// </summary>
		public new GeometryCollection Geom
		{
			get
			{
				GeometryCollection geom = new GeometryCollection();
				if (geometria != null)
				{
					geom.Add(geometria);
				}
				return geom;
			}
		}
		public new string Label
		{
			get
			{
				// Starts from a shared cached string and appends the enum's name only when
				// rodzajCment has a value. With no value, the cached string comes back unchanged.
				string result = StringTable.CachedString50();
				if (rodzajCment.HasValue)
				{
					result += rodzajCment.ToString();
				}
				return result;
			}
		}
		public GM_Surface Geometria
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
		public BDZ_RodzajCment? RodzajCment
		{
			get
			{
				return rodzajCment;
			}
			set
			{
				rodzajCment = value;
			}
		}
		public BDZ_RodzajWyzn? RodzajWyzn
		{
			get
			{
				return rodzajWyzn;
			}
			set
			{
				rodzajWyzn = value;
			}
		}
		public NilReason? RodzajWyzn_nilReason
		{
			get
			{
				return rodzajWyznNilReason;
			}
			set
			{
				rodzajWyznNilReason = value;
			}
		}
		public BDZ_Cmentarz(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajCment? rodzajCment, BDZ_RodzajWyzn? rodzajWyzn = null, NilReason? rodzajWyzn_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
		{
			this.geometria = geometria;
			this.rodzajCment = rodzajCment;
			this.rodzajWyzn = rodzajWyzn;
			this.rodzajWyznNilReason = rodzajWyzn_nilReason;
		}
		public BDZ_Cmentarz(XmlElement xmlElement) : base(xmlElement)
		{
			// The geometry read and the rodzajCment read share this one local, so any nil reason
			// they find is not kept on the object. rodzajWyzn writes straight into its own field
			// instead.
			NilReason? nilReason = null;
			foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				string name = item.Name;
				// Child elements with these names are skipped here rather than reported as unknown
				// by the final else branch. The base constructor receives the same element.
				if (name == StringTable.Hj() || name == StringTable.iU() || name == StringTable.jG() || name == StringTable.QD() || name == StringTable.jH() || name == StringTable.Qd() || name == StringTable.KU() || name == StringTable.Ku() || name == StringTable.KV() || name == StringTable.Kv() || name == StringTable.KW() || name == StringTable.jg() || name == StringTable.Kw())
				{
					continue;
				}
				if (name == StringTable.QE())
				{
					// Each child element of the wrapper is parsed and assigned in turn, so when
					// there are several children only the last one's surface is kept.
					foreach (XmlElement item2 in item.ChildNodes.OfType<XmlElement>())
					{
						geometria = GM_Surface.Create(item2, ref nilReason, ref bledy, true, true, false);
					}
				}
				else if (name == StringTable.QH())
				{
					rodzajCment = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajCment>(item, ref nilReason, ref bledy, 422001, this, StringTable.QI());
				}
				else if (name == StringTable.Qh())
				{
					rodzajWyzn = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajWyzn>(item, ref rodzajWyznNilReason, ref bledy, 422002, this, StringTable.Qi());
				}
				else
				{
					// Any child name not matched above is recorded as a catalog error that carries
					// the element's name, and parsing continues with the next child.
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(422000), this, StringTable.QJ(), item.Name));
				}
			}
		}
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> list = new List<Blad>();
			// Base-class errors go into the list first, ahead of the geometry's errors and this
			// type's missing-value checks.
			list.AddRange(base.CheckConstraints(xml));
			if (geometria != null)
			{
				list.AddRange(geometria.CheckConstraints(xml));
			}
			this.CheckErrorPustaGeometria(list);
			this.CheckErrorPustyRodzajCment(list);
			this.CheckErrorPustyRodzajWyzn(list);
			return list;
		}
		private Blad CheckErrorPustyRodzajWyzn(List<Blad> bledy = null)
		{
			// A nil reason counts as an answer. With rodzajWyzn null and a nil reason set, no
			// error is raised; the error appears only when both are null.
			if (!rodzajWyzn.HasValue && !rodzajWyznNilReason.HasValue)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(422005), this, StringTable.Qi(), StringTable.CachedString51());
				// Each check adds its error to the list when a list is given and also returns it,
				// or returns null when the check passes.
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		private Blad CheckErrorPustyRodzajCment(List<Blad> bledy = null)
		{
			if (!rodzajCment.HasValue)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(422004), this, StringTable.QI(), StringTable.CachedString50());
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		private Blad CheckErrorPustaGeometria(List<Blad> bledy = null)
		{
			if (geometria == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(422003), this, StringTable.jU(), StringTable.CachedString50());
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			// Finds the first descendant of the base output with the looked-up tag and renames it.
			// This type's fields are then appended to that renamed element in the order geometry,
			// rodzajCment, rodzajWyzn.
			XmlElement xmlElement2 = ((XmlElement)xmlElement.GetElementsByTagName(StringTable.KX())[0]).RenameNode(StringTable.CachedString131(), StringTable.CachedString7());
			xmlElement2.AppendXmlElement(StringTable.QE(), geometria);
			xmlElement2.AppendXmlElement(StringTable.QH(), Dictionaries.GetName(rodzajCment));
			// The stored nil reason is passed along so that it can be written when rodzajWyzn has
			// no value.
			xmlElement2.AppendXmlElement(StringTable.Qh(), Dictionaries.GetName(rodzajWyzn), null, null, null, null, rodzajWyznNilReason);
			// Returns the outer element built by the base, not the renamed child.
			return xmlElement;
		}
	}
}
