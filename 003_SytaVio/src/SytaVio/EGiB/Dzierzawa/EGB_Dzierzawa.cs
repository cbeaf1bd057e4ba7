/*
 * Represents a lease record that can be read from an XML element, checked against validation rules
 * and written back to XML. Each of its four link kinds (buildings, premises, parcels, parcel
 * parts) is held twice: as resolved objects, which the first constructor or the property setters
 * fill, and as Relation entries, which only the XML constructor fills. CheckConstraints and ToXml
 * take a flag that picks which of these two sets they use. Validation errors are gathered as Blad
 * entries, and each rule uses its own catalogue code in the 26000 range.
 */
using ClosedXML.Excel;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.Dzierzawa
{
	/// <summary>
	/// Obiekt przestrzenny EGB_Dzierzawa.
	/// </summary>
	public class EGB_Dzierzawa: EGB_OgolnyObiekt
	{
		/// <summary>
		/// Scalar lease data. The XML constructor sets it from child elements, and the first
		/// constructor sets it from its arguments.
		/// </summary>
		string idDzierzawy;
		string opisPrzedmiotuDzierzawy;
		Area powGruntowDzierzawy;
		DateTime? waznoscOd;
		DateTime? waznoscDo;
		NilReason? waznoscDo_nilReason;
		/// <summary>
		/// Link references read from XML. No constructor argument sets these lists, so after the
		/// first constructor they stay empty unless a caller assigns them through the properties.
		/// </summary>
		List<Relation> budynekObjetyDzierzawa_relation = new List<Relation>();
		List<Relation> lokalObjetyDzierzawa_relation = new List<Relation>();
		List<Relation> dzialkaObjetaDzierzawa_relation = new List<Relation>();
		List<Relation> czescDzialkiObjetaDzierzawa_relation = new List<Relation>();

		/// <summary>
		/// Resolved linked objects. The initializers matter for the XML constructor, which never
		/// assigns these lists, so they start empty and not null.
		/// </summary>
		List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek> budynekObjetyDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek>();
		List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny> lokalObjetyDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny>();
		List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> dzialkaObjetaDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
		List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> czescDzialkiObjetaDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
		/// <summary>
		/// Passes the shared object data to the base and stores the lease fields. Any list that is
		/// passed in is kept by reference, so later changes the caller makes to it show up in this
		/// object.
		/// </summary>
		public EGB_Dzierzawa(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string idDzierzawy, Area powGruntowDzierzawy, DateTime? waznoscOd, DateTime? waznoscDo, NilReason? waznoscDo_nilReason, string opisPrzedmiotuDzierzawy = null, List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek> budynekObjetyDzierzawa = null, List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny> lokalObjetyDzierzawa = null, List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> dzialkaObjetaDzierzawa = null, List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> czescDzialkiObjetaDzierzawa = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<SytaVio.ModelPodstawowy.BT_Dokument> dokument2 = null):base(gmlId,identifier,idIIP,startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
		{
			this.idDzierzawy = idDzierzawy;
			this.opisPrzedmiotuDzierzawy = opisPrzedmiotuDzierzawy;
			this.powGruntowDzierzawy = powGruntowDzierzawy;
			this.waznoscOd = waznoscOd;
			this.waznoscDo_nilReason = waznoscDo_nilReason;
			this.waznoscDo = waznoscDo;
			// A null list argument is replaced with a new empty list, so the Count checks in
			// walidacjaZlozonaBT and the loops in ToXml never meet null here.
			if (budynekObjetyDzierzawa != null) this.budynekObjetyDzierzawa = budynekObjetyDzierzawa; else this.budynekObjetyDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek>();
			if (lokalObjetyDzierzawa != null) this.lokalObjetyDzierzawa = lokalObjetyDzierzawa; else this.lokalObjetyDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny>();
			if (dzialkaObjetaDzierzawa != null) this.dzialkaObjetaDzierzawa = dzialkaObjetaDzierzawa; else this.dzialkaObjetaDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
			if (czescDzialkiObjetaDzierzawa != null) this.czescDzialkiObjetaDzierzawa = czescDzialkiObjetaDzierzawa; else this.czescDzialkiObjetaDzierzawa = new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();

		}

		public string IdDzierzawy { get => idDzierzawy; set => idDzierzawy= value; }
		public string OpisPrzedmiotuDzierzawy { get => opisPrzedmiotuDzierzawy; set => opisPrzedmiotuDzierzawy= value; }
		public Area PowGruntowDzierzawy { get => powGruntowDzierzawy; set => powGruntowDzierzawy= value; }
		public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd= value; }
		public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo= value; }
		public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason= value; }
		/// <summary>
		/// Assigning null to any of the four object-list properties stores an empty list instead,
		/// which keeps these lists non-null.
		/// </summary>
		public List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek> BudynekObjetyDzierzawa { get => budynekObjetyDzierzawa; set => budynekObjetyDzierzawa = value ?? new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek>(); }
		/// <summary>
		/// Unlike the object lists, the Relation-list setters accept null, which is why
		/// walidacja_relacja and ToXml check these lists for null first.
		/// </summary>
		public List<Relation> BudynekObjetyDzierzawa_relation { get => budynekObjetyDzierzawa_relation; set => budynekObjetyDzierzawa_relation= value; }
		public List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny> LokalObjetyDzierzawa { get => lokalObjetyDzierzawa; set => lokalObjetyDzierzawa = value ?? new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny>(); }
		public List<Relation> LokalObjetyDzierzawa_relation { get => lokalObjetyDzierzawa_relation; set => lokalObjetyDzierzawa_relation= value; }
		public List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> DzialkaObjetaDzierzawa { get => dzialkaObjetaDzierzawa; set => dzialkaObjetaDzierzawa = value ?? new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>(); }
		public List<Relation> DzialkaObjetaDzierzawa_relation { get => dzialkaObjetaDzierzawa_relation; set => dzialkaObjetaDzierzawa_relation= value; }
		public List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna> CzescDzialkiObjetaDzierzawa { get => czescDzialkiObjetaDzierzawa; set => czescDzialkiObjetaDzierzawa = value ?? new List<SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>(); }
		public List<Relation> CzescDzialkiObjetaDzierzawa_relation { get => czescDzialkiObjetaDzierzawa_relation; set => czescDzialkiObjetaDzierzawa_relation= value; }
		/// <summary>
		/// Reads one element's children in a single pass, matching each child's name against
		/// Schema.StringTable values. A problem found while reading goes into the inherited bledy
		/// list and does not throw, so a partly valid element still yields an object.
		/// </summary>
		public EGB_Dzierzawa(XmlElement xmlElement):base(xmlElement)
		{
			// Holds the nil reason for every field except waznoscDo, and is overwritten by each
			// read, so none of these fields keeps its own nil reason.
			NilReason? nilReason = null;
			foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				string name = element.Name;
				// These names are skipped without any error, so they never reach the
				// unknown-element branch below.
				if (name == Schema.StringTable.Hj() || name == Schema.StringTable.iT() || name == Schema.StringTable.JY() || name == Schema.StringTable.Jy() || name == Schema.StringTable.JZ() || name == Schema.StringTable.Jz() || name == Schema.StringTable.KR() || name == Schema.StringTable.Kr() || name == Schema.StringTable.KS())
				{
					continue;
				}
				// Each recognised name sets one field or appends to one Relation list, so a
				// repeated link element adds another entry. A repeated scalar element replaces the
				// earlier value. Any other name adds error 26009 carrying that element's name.
				if (name == Schema.StringTable.mu()) idDzierzawy = element.GetStringFromXml(ref nilReason, ref bledy);
				else if (name == Schema.StringTable.mV()) opisPrzedmiotuDzierzawy = element.GetStringFromXml(ref nilReason, ref bledy);
				else if (name == Schema.StringTable.mv()) powGruntowDzierzawy = new Area(element, ref nilReason, ref bledy);
				else if (name == Schema.StringTable.me()) waznoscOd = element.GetDateTimeFromXml(ref nilReason, ref bledy);
				else if (name == Schema.StringTable.mF()) waznoscDo = element.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
				else if (name == Schema.StringTable.mW()) budynekObjetyDzierzawa_relation.Add(new Relation(element, ref bledy));
				else if (name == Schema.StringTable.mw()) lokalObjetyDzierzawa_relation.Add(new Relation(element, ref bledy));
				else if (name == Schema.StringTable.mX()) dzialkaObjetaDzierzawa_relation.Add(new Relation(element, ref bledy));
				else if (name == Schema.StringTable.mx()) czescDzialkiObjetaDzierzawa_relation.Add(new Relation(element, ref bledy));
				else
					bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26009), this, Schema.StringTable.mY(), element.Name));
			}
		}
		/// <summary>
		/// Runs the base checks first and then the lease rules, adding to one result list. It does
		/// not stop at the first error, so every rule that fails reports. The xml flag decides
		/// whether link presence is judged from the Relation lists or from the object lists.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var result = new List<Blad>();
			result.AddRange(base.CheckConstraints(xml));
			walidacja_relacja(xml, result);
			walidacja_idDzierzawyWymagany(result);
			walidacja_powGruntowDzierzawyWymagany(result);
			walidacja_waznoscOD(result);
			walidacja_waznoscDOxsinil(result);
			walidacja_idDzierzawyNieNull(result);
			walidacja_opisPrzedmiotuDzierzawyNieNull(result);
			walidacja_powGruntowDzierzawyUOMha(result);
			walidacja_powGruntowDzierzawyPrecyzjaCmIMetry(result);
			// Example: with xml true and all four Relation lists empty, one 26008 error is added,
			// even if the object lists hold items.
			walidacjaZlozonaBT(xml, result);
			return result;
		}
		/// <summary>
		/// Reports 26006 only when an area exists with a non-null unit other than UOM.ha. A missing
		/// unit passes this check.
		/// </summary>
		void walidacja_powGruntowDzierzawyUOMha(List<Blad> bledy)
		{
			if(PowGruntowDzierzawy != null) { if(PowGruntowDzierzawy.Uom!= null && PowGruntowDzierzawy.Uom != UOM.ha){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26006), this, Schema.StringTable.my(), PowGruntowDzierzawy.Uom.ToString()));} }
		}
		/// <summary>
		/// The precision check runs only when the area has a numeric value. Any precision other
		/// than dwaMiejscaPoPrzecinku or czteryMiejscaPoPrzecinku gives 26007.
		/// </summary>
		void walidacja_powGruntowDzierzawyPrecyzjaCmIMetry(List<Blad> bledy)
		{
			if(PowGruntowDzierzawy != null) { if(PowGruntowDzierzawy.Value.HasValue) { if(PowGruntowDzierzawy.Precyzja!= Precyzja.dwaMiejscaPoPrzecinku && PowGruntowDzierzawy.Precyzja!= Precyzja.czteryMiejscaPoPrzecinku){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26007), this, Schema.StringTable.my(), PowGruntowDzierzawy.ToString()));} } }
		}
		/// <summary>
		/// Only an empty description fails, with 26005. A null description is allowed, because this
		/// field has no required-value rule.
		/// </summary>
		void walidacja_opisPrzedmiotuDzierzawyNieNull(List<Blad> bledy)
		{
			if(OpisPrzedmiotuDzierzawy != null) { if(OpisPrzedmiotuDzierzawy == string.Empty){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26005), this, Schema.StringTable.mZ(), Schema.StringTable.CachedString50()));} }
		}
		/// <summary>
		/// An empty id gives 26004. A null id is reported separately as 26000 by
		/// walidacja_idDzierzawyWymagany, so one id never triggers both codes.
		/// </summary>
		void walidacja_idDzierzawyNieNull(List<Blad> bledy)
		{
			if(IdDzierzawy != null) { if(IdDzierzawy == string.Empty){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26004), this, Schema.StringTable.mz(), Schema.StringTable.CachedString50()));} }
		}
		/// <summary>
		/// The end date may be missing when a nil reason is recorded. Example: WaznoscDo null with
		/// WaznoscDo_nilReason set gives no error, and both absent gives 26003.
		/// </summary>
		void walidacja_waznoscDOxsinil(List<Blad> bledy)
		{
			if(!WaznoscDo.HasValue && !WaznoscDo_nilReason.HasValue){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26003), this, Schema.StringTable.mK(), Schema.StringTable.CachedString51()));}
		}
		/// <summary>
		/// The start date is required, and a missing value gives 26002.
		/// </summary>
		void walidacja_waznoscOD(List<Blad> bledy)
		{
			if(!WaznoscOd.HasValue){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26002), this, Schema.StringTable.mk(), Schema.StringTable.CachedString50()));}
		}
		/// <summary>
		/// A missing area gives 26001. The unit and precision rules skip a null area, so only this
		/// code reports it.
		/// </summary>
		void walidacja_powGruntowDzierzawyWymagany(List<Blad> bledy)
		{
			if(PowGruntowDzierzawy == null){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26001), this, Schema.StringTable.my(), Schema.StringTable.CachedString50()));}
		}
		/// <summary>
		/// A missing id gives 26000.
		/// </summary>
		void walidacja_idDzierzawyWymagany(List<Blad> bledy)
		{
			if(IdDzierzawy == null){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26000), this, Schema.StringTable.mz(), Schema.StringTable.CachedString50()));}
		}
		/// <summary>
		/// Passes the area and every Relation entry to their own CheckConstraints and collects the
		/// results. Null Relation lists are skipped because their setters accept null.
		/// </summary>
		void walidacja_relacja(bool xml, List<Blad> bledy)
		{
			if(PowGruntowDzierzawy != null){bledy.AddRange(PowGruntowDzierzawy.CheckConstraints(xml));}
			if(budynekObjetyDzierzawa_relation != null){foreach(var rel in budynekObjetyDzierzawa_relation){ bledy.AddRange(rel.CheckConstraints(xml)); } }
			if(lokalObjetyDzierzawa_relation != null){foreach(var rel in lokalObjetyDzierzawa_relation){ bledy.AddRange(rel.CheckConstraints(xml)); } }
			if(dzialkaObjetaDzierzawa_relation != null){foreach(var rel in dzialkaObjetaDzierzawa_relation){ bledy.AddRange(rel.CheckConstraints(xml)); } }
			if(czescDzialkiObjetaDzierzawa_relation != null){foreach(var rel in czescDzialkiObjetaDzierzawa_relation){ bledy.AddRange(rel.CheckConstraints(xml)); } }
		}
		/// <summary>
		/// Requires at least one linked item across the four link kinds, with error 26008 when
		/// there is none.
		/// </summary>
		void walidacjaZlozonaBT(bool xml, List<Blad> bledy)
		{
			// In XML mode only the Relation lists are counted, because an object read from XML has
			// empty object lists.
			if(xml)
			{
				if(budynekObjetyDzierzawa_relation.Count == 0 && lokalObjetyDzierzawa_relation.Count == 0 && dzialkaObjetaDzierzawa_relation.Count == 0 && czescDzialkiObjetaDzierzawa_relation.Count == 0){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26008), this, new List<string>() {Schema.StringTable.NA(), Schema.StringTable.Na(), Schema.StringTable.NB(), Schema.StringTable.Nb()}, new List<string>() {Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51()}));}
			}
			else
			{
				// Otherwise only the object lists are counted. These are never null, so Count is
				// read without a guard.
				if(budynekObjetyDzierzawa.Count == 0 && lokalObjetyDzierzawa.Count == 0 && dzialkaObjetaDzierzawa.Count == 0 && czescDzialkiObjetaDzierzawa.Count == 0){bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26008), this, new List<string>() {Schema.StringTable.NC(), Schema.StringTable.Nc(), Schema.StringTable.ND(), Schema.StringTable.Nd()}, new List<string>() {Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51(), Schema.StringTable.CachedString51()}));}
			}
		}
		/// <summary>
		/// Builds on the base element. It finds the first descendant with the given tag name,
		/// renames it, and appends the lease fields to it in a fixed order. The outer element from
		/// the base is what gets returned.
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
			var gmlIdBt = base.ToXml(xmlDocument, migrateMode);
			var ztbt = (XmlElement)gmlIdBt.GetElementsByTagName(Schema.StringTable.Kt())[0];
			// RenameNode returns the replacement node, so the result must be assigned back to
			// ztbt. Appending to the old reference would put children on a node that is no longer
			// in the tree.
			ztbt = ztbt.RenameNode(Schema.StringTable.CachedString80(), Schema.StringTable.CachedString1());

			ztbt.AppendXmlElement(Schema.StringTable.mu(), IdDzierzawy);
			if (OpisPrzedmiotuDzierzawy != null) { ztbt.AppendXmlElement(Schema.StringTable.mV(), OpisPrzedmiotuDzierzawy); }
			// The unit stays null when there is no area, so the area element is still written with
			// its unit attribute built from a null value.
			UOM? l_Uom= null;
			if (PowGruntowDzierzawy != null) { l_Uom = PowGruntowDzierzawy.Uom; }
			ztbt.AppendXmlElement(Schema.StringTable.mv(), PowGruntowDzierzawy, Schema.StringTable.CachedString30(), l_Uom.ToString());
			ztbt.AppendXmlElement(Schema.StringTable.me(), WaznoscOd.Krotka());
			ztbt.AppendXmlElement(Schema.StringTable.mF(), WaznoscDo.Krotka(), nilReason: WaznoscDo_nilReason);
			// When migrateMode is false, links are built from the Id of each resolved object with
			// a fixed prefix, and Relation entries are ignored. An object read from XML has no
			// resolved objects, so it writes no link elements in this mode.
			if (!migrateMode)
            {
				if (BudynekObjetyDzierzawa != null) { foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek item in BudynekObjetyDzierzawa) { ztbt.AppendXmlElement(Schema.StringTable.mW(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + item.Id); } }
				if (LokalObjetyDzierzawa != null) { foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny item in LokalObjetyDzierzawa) { ztbt.AppendXmlElement(Schema.StringTable.mw(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + item.Id); } }
				if (DzialkaObjetaDzierzawa != null) { foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna item in DzialkaObjetaDzierzawa) { ztbt.AppendXmlElement(Schema.StringTable.mX(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + item.Id); } }
				if (CzescDzialkiObjetaDzierzawa != null) { foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna item in CzescDzialkiObjetaDzierzawa) { ztbt.AppendXmlElement(Schema.StringTable.mx(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + item.Id); } }
			}
			else
			{
				// In migrate mode the stored Href of each Relation is written as is, which keeps
				// the references read from the source XML.
				if (budynekObjetyDzierzawa_relation != null) { foreach (var item in budynekObjetyDzierzawa_relation) { ztbt.AppendXmlElement(Schema.StringTable.mW(), null, Schema.StringTable.CachedString52(), item.Href); } }
				if (lokalObjetyDzierzawa_relation != null) { foreach (var item in lokalObjetyDzierzawa_relation) { ztbt.AppendXmlElement(Schema.StringTable.mw(), null, Schema.StringTable.CachedString52(), item.Href); } }
				if (dzialkaObjetaDzierzawa_relation != null) { foreach (var item in dzialkaObjetaDzierzawa_relation) { ztbt.AppendXmlElement(Schema.StringTable.mX(), null, Schema.StringTable.CachedString52(), item.Href); } }
				if (czescDzialkiObjetaDzierzawa_relation != null) { foreach (var item in czescDzialkiObjetaDzierzawa_relation) { ztbt.AppendXmlElement(Schema.StringTable.mx(), null, Schema.StringTable.CachedString52(), item.Href); } }
			}

			return gmlIdBt;
        }
		/// <summary>
		/// Lists the items of only the first non-empty link kind, checked in this order: parcels,
		/// parcel parts, buildings, premises. Each item is followed by a separator string.
		/// </summary>
		public override string ToString()
        {
			string s = Schema.StringTable.CachedString50();
			if (DzialkaObjetaDzierzawa != null && DzialkaObjetaDzierzawa.Count > 0)
			{
				foreach (var item in DzialkaObjetaDzierzawa)
				{
					s = s + item.ToString()+ Schema.StringTable.CachedString349();
				}
			}
			else if(CzescDzialkiObjetaDzierzawa != null && CzescDzialkiObjetaDzierzawa.Count > 0)
			{
				foreach (var item in CzescDzialkiObjetaDzierzawa)
				{
					s = s + item.ToString() + Schema.StringTable.CachedString349();
				}
			}
			else if (BudynekObjetyDzierzawa != null && BudynekObjetyDzierzawa.Count > 0)
			{
				foreach (var item in BudynekObjetyDzierzawa)
				{
					s = s + item.ToString() + Schema.StringTable.CachedString349();
				}
			}
			else if (LokalObjetyDzierzawa != null && LokalObjetyDzierzawa.Count > 0)
			{
				foreach (var item in LokalObjetyDzierzawa)
				{
					s = s + item.ToString() + Schema.StringTable.CachedString349();
				}
			}
			// The TrimEnd call removes every trailing semicolon and space character, which drops
			// the separator after the last item.
			return s.TrimEnd(';',' ');
		}
	}
}
