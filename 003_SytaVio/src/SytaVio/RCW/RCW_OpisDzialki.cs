/*
 * Converts one record of text, area, nullable numbers, enum lists and address references between
 * an XML element and typed fields. The XML constructor walks the child elements once, choosing a
 * branch by element name, and adds any problem to the bledy list. The second constructor builds
 * the same state from arguments. ToXml lets the base class write the shared part, renames one
 * inner element and appends this class's elements to it. Each nullable number and enum list has
 * its own NilReason field, so an absent value can still be written with its reason.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SytaVio.RCW
{
	/// <summary>
	/// Sealed, so the XML reading and writing order below cannot be extended by a subclass.
	/// </summary>
	public sealed class RCW_OpisDzialki : RCW_OgolnyObiekt
	{
		private string dodatkoweInformacje;
		private string idDzialki;
		private SytaVio.Area powierzchniaEwidencyjna;
		/// <summary>
		/// In ToXml, only the non-migrate path reads this list; the XML constructor never fills it.
		/// </summary>
		private List<SytaVio.EGiB.Adres.EGB_Adres> adresDzialki = new List<SytaVio.EGiB.Adres.EGB_Adres>();
		/// <summary>
		/// The XML constructor fills this list from each matching child element. In ToXml, only
		/// migrateMode reads it, writing each stored Href back unchanged.
		/// </summary>
		private List<Relation> adresDzialki_relation = new List<Relation>();
		private double? cenaDzialkiEwidencyjnej;
		/// <summary>
		/// Each *_nilreason field belongs to the value or list declared just before it. ToXml
		/// writes an element with only the reason when that value is null or that list is empty.
		/// </summary>
		private NilReason? cenaDzialkiEwidencyjnej_nilreason;
		private List<RCW_PrzeznaczenieWMPZP?> przeznaczenieWMPZP = new List<RCW_PrzeznaczenieWMPZP?>();
		private NilReason? przeznaczenieWMPZP_nilreason;
		private double? stawkaPodatkuVAT;
		private NilReason? stawkaPodatkuVAT_nilreason;
		private List<RCW_UzbrojenieDzialki?> uzbrojenieIstniejace = new List<RCW_UzbrojenieDzialki?>();
		private NilReason? uzbrojenieIstniejace_nilreason;
		private List<RCW_UzbrojenieDzialki?> uzbrojenieMozliweDoPolaczenia = new List<RCW_UzbrojenieDzialki?>();
		private NilReason? uzbrojenieMozliweDoPolaczenia_nilreason;
		private double? wartoscDzialkiEwidencyjnej;
		private NilReason? wartoscDzialkiEwidencyjnej_nilreason;

		public string DodatkoweInformacje
		{
			get { return this.dodatkoweInformacje; }
			set { this.dodatkoweInformacje = value; }
		}
		public string IdDzialki
		{
			get { return this.idDzialki; }
			set { this.idDzialki = value; }
		}
		public SytaVio.Area PowierzchniaEwidencyjna
		{
			get { return this.powierzchniaEwidencyjna; }
			set { this.powierzchniaEwidencyjna = value; }
		}
		public List<SytaVio.EGiB.Adres.EGB_Adres> AdresDzialki
		{
			get { return this.adresDzialki; }
			set { this.adresDzialki = value; }
		}
		public List<Relation> AdresDzialki_relation
		{
			get { return this.adresDzialki_relation; }
			set { this.adresDzialki_relation = value; }
		}
		public double? CenaDzialkiEwidencyjnej
		{
			get { return this.cenaDzialkiEwidencyjnej; }
			set { this.cenaDzialkiEwidencyjnej = value; }
		}
		public NilReason? CenaDzialkiEwidencyjnej_nilreason
		{
			get { return this.cenaDzialkiEwidencyjnej_nilreason; }
			set { this.cenaDzialkiEwidencyjnej_nilreason = value; }
		}
		public List<RCW_PrzeznaczenieWMPZP?> PrzeznaczenieWMPZP
		{
			get { return this.przeznaczenieWMPZP; }
			set { this.przeznaczenieWMPZP = value; }
		}
		public NilReason? PrzeznaczenieWMPZP_nilreason
		{
			get { return this.przeznaczenieWMPZP_nilreason; }
			set { this.przeznaczenieWMPZP_nilreason = value; }
		}
		public double? StawkaPodatkuVAT
		{
			get { return this.stawkaPodatkuVAT; }
			set { this.stawkaPodatkuVAT = value; }
		}
		public NilReason? StawkaPodatkuVAT_nilreason
		{
			get { return this.stawkaPodatkuVAT_nilreason; }
			set { this.stawkaPodatkuVAT_nilreason = value; }
		}
		public List<RCW_UzbrojenieDzialki?> UzbrojenieIstniejace
		{
			get { return this.uzbrojenieIstniejace; }
			set { this.uzbrojenieIstniejace = value; }
		}
		public NilReason? UzbrojenieIstniejace_nilreason
		{
			get { return this.uzbrojenieIstniejace_nilreason; }
			set { this.uzbrojenieIstniejace_nilreason = value; }
		}
		public List<RCW_UzbrojenieDzialki?> UzbrojenieMozliweDoPolaczenia
		{
			get { return this.uzbrojenieMozliweDoPolaczenia; }
			set { this.uzbrojenieMozliweDoPolaczenia = value; }
		}
		public NilReason? UzbrojenieMozliweDoPolaczenia_nilreason
		{
			get { return this.uzbrojenieMozliweDoPolaczenia_nilreason; }
			set { this.uzbrojenieMozliweDoPolaczenia_nilreason = value; }
		}
		public double? WartoscDzialkiEwidencyjnej
		{
			get { return this.wartoscDzialkiEwidencyjnej; }
			set { this.wartoscDzialkiEwidencyjnej = value; }
		}
		public NilReason? WartoscDzialkiEwidencyjnej_nilreason
		{
			get { return this.wartoscDzialkiEwidencyjnej_nilreason; }
			set { this.wartoscDzialkiEwidencyjnej_nilreason = value; }
		}

		public RCW_OpisDzialki(System.Xml.XmlElement xmlElement)
		: base(xmlElement)
		{
			// Scratch target for the out and ref reason of the fields that have no NilReason field
			// of their own: the two strings and the area.
			NilReason? nilReason = null;

			// OfType keeps only element nodes, so text, whitespace and comment nodes between
			// children never reach the switch.
			foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
			{
				// The case labels are method calls, not constants, so each one is a guard. The
				// first guard that matches wins, top to bottom.
				switch (element.Name)
				{
					// These six names are accepted with no action, so they do not fall to default
					// and raise an error.
					case var _ when element.Name == Schema.StringTable.Hj():
					case var _ when element.Name == Schema.StringTable.ic():
					case var _ when element.Name == Schema.StringTable.iW():
					case var _ when element.Name == Schema.StringTable.iw():
					case var _ when element.Name == Schema.StringTable.iX():
					case var _ when element.Name == Schema.StringTable.ix():
						break;
					case var _ when element.Name == Schema.StringTable.kq():
						this.dodatkoweInformacje = element.GetStringFromXml(out nilReason, ref bledy);
						break;
					case var _ when element.Name == Schema.StringTable.kR():
						this.idDzialki = element.GetStringFromXml(out nilReason, ref bledy);
						break;
					case var _ when element.Name == Schema.StringTable.kr():
						this.powierzchniaEwidencyjna = new Area(element, ref nilReason, ref bledy);
						break;
					case var _ when element.Name == Schema.StringTable.kS():
						// A repeated element adds one Relation per occurrence. For example, three
						// such children give three entries.
						this.adresDzialki_relation.Add(new Relation(element, ref bledy));
						break;
					case var _ when element.Name == Schema.StringTable.ks():
						// The out parameter writes the reason straight into the field, so a nil
						// element leaves the number null and keeps its reason.
						this.cenaDzialkiEwidencyjnej = element.GetDoubleFromXml(out this.cenaDzialkiEwidencyjnej_nilreason, ref bledy);
						break;
					case var _ when element.Name == Schema.StringTable.kT():
					// Empty or missing text adds nothing to the list but keeps the reason that
					// GetStringFromXml returned. The list then stays empty, and ToXml writes that
					// reason back. When the text is present, the enum read below overwrites the
					// reason field again.
					if (String.IsNullOrEmpty(element.GetStringFromXml(out this.przeznaczenieWMPZP_nilreason, ref bledy)))
						break;
						// 603001 goes to the enum reader together with this object and a field
						// name. It sits in the same numeric series as the 603000 catalogue error
						// used in default.
						przeznaczenieWMPZP.Add(element.GetEnumByValueFromXml<RCW_PrzeznaczenieWMPZP>(out this.przeznaczenieWMPZP_nilreason, ref bledy, 603001, this, Schema.StringTable.ku()));
						break;
					case var _ when element.Name == Schema.StringTable.kN():
						this.stawkaPodatkuVAT = element.GetDoubleFromXml(out this.stawkaPodatkuVAT_nilreason, ref bledy);
						break;
					case var _ when element.Name == Schema.StringTable.kn():
					if (String.IsNullOrEmpty(element.GetStringFromXml(out this.uzbrojenieIstniejace_nilreason, ref bledy)))
						break;
						// Same pattern as above, with code 603002 and its own field name. Each
						// non-empty element adds one entry.
						uzbrojenieIstniejace.Add(element.GetEnumByValueFromXml<RCW_UzbrojenieDzialki>(out this.uzbrojenieIstniejace_nilreason, ref bledy, 603002, this, Schema.StringTable.kp()));
						break;
					case var _ when element.Name == Schema.StringTable.kt():
					if (String.IsNullOrEmpty(element.GetStringFromXml(out this.uzbrojenieMozliweDoPolaczenia_nilreason, ref bledy)))
						break;
						uzbrojenieMozliweDoPolaczenia.Add(element.GetEnumByValueFromXml<RCW_UzbrojenieDzialki>(out this.uzbrojenieMozliweDoPolaczenia_nilreason, ref bledy, 603003, this, Schema.StringTable.kV()));
						break;
					case var _ when element.Name == Schema.StringTable.kU():
						this.wartoscDzialkiEwidencyjnej = element.GetDoubleFromXml(out this.wartoscDzialkiEwidencyjnej_nilreason, ref bledy);
						break;
					default:
						// An unknown name adds an error built from catalogue entry 603000 and the
						// element name. The loop then goes on with the next child, so one bad
						// element does not stop the parse.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(603000), this, Schema.StringTable.kv(), element.Name));
						break;
				}
			}
		}

		/// <summary>
		/// A null list argument becomes an empty list, so the Count checks and loops in ToXml work
		/// without a null guard. adresDzialki_relation keeps its empty initializer, so a ToXml call
		/// in migrateMode writes a bare address element.
		/// </summary>
		public RCW_OpisDzialki(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string dodatkoweInformacje, string idDzialki, SytaVio.Area powierzchniaEwidencyjna, List<SytaVio.EGiB.Adres.EGB_Adres> adresDzialki, DateTime? koniecObiekt = default, DateTime? koniecWersjaObiekt = default, double? cenaDzialkiEwidencyjnej = default, NilReason? cenaDzialkiEwidencyjnej_nilreason = default, List<RCW_PrzeznaczenieWMPZP?> przeznaczenieWMPZP = default, NilReason? przeznaczenieWMPZP_nilreason = default, double? stawkaPodatkuVAT = default, NilReason? stawkaPodatkuVAT_nilreason = default, List<RCW_UzbrojenieDzialki?> uzbrojenieIstniejace = default, NilReason? uzbrojenieIstniejace_nilreason = default, List<RCW_UzbrojenieDzialki?> uzbrojenieMozliweDoPolaczenia = default, NilReason? uzbrojenieMozliweDoPolaczenia_nilreason = default, double? wartoscDzialkiEwidencyjnej = default, NilReason? wartoscDzialkiEwidencyjnej_nilreason = default)
		: base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
		{
			this.dodatkoweInformacje = dodatkoweInformacje;
			this.idDzialki = idDzialki;
			this.powierzchniaEwidencyjna = powierzchniaEwidencyjna;
			this.adresDzialki = adresDzialki ?? new List<SytaVio.EGiB.Adres.EGB_Adres>();
			this.cenaDzialkiEwidencyjnej = cenaDzialkiEwidencyjnej;
			this.cenaDzialkiEwidencyjnej_nilreason = cenaDzialkiEwidencyjnej_nilreason;
			this.przeznaczenieWMPZP = przeznaczenieWMPZP ?? new List<RCW_PrzeznaczenieWMPZP?>();
			this.przeznaczenieWMPZP_nilreason = przeznaczenieWMPZP_nilreason;
			this.stawkaPodatkuVAT = stawkaPodatkuVAT;
			this.stawkaPodatkuVAT_nilreason = stawkaPodatkuVAT_nilreason;
			this.uzbrojenieIstniejace = uzbrojenieIstniejace ?? new List<RCW_UzbrojenieDzialki?>();
			this.uzbrojenieIstniejace_nilreason = uzbrojenieIstniejace_nilreason;
			this.uzbrojenieMozliweDoPolaczenia = uzbrojenieMozliweDoPolaczenia ?? new List<RCW_UzbrojenieDzialki?>();
			this.uzbrojenieMozliweDoPolaczenia_nilreason = uzbrojenieMozliweDoPolaczenia_nilreason;
			this.wartoscDzialkiEwidencyjnej = wartoscDzialkiEwidencyjnej;
			this.wartoscDzialkiEwidencyjnej_nilreason = wartoscDzialkiEwidencyjnej_nilreason;
		}

		/// <summary>
		/// Adds no checks of its own. It copies whatever the base class reports into a new list.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();

			bledy.AddRange(base.CheckConstraints(xml));

			return bledy;
		}

		public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
		{
			System.Xml.XmlElement result = base.ToXml(xmlDocument, migrateMode);
			// Takes the first descendant whose tag matches, in document order, from the tree that
			// base.ToXml built.
			System.Xml.XmlElement element = (System.Xml.XmlElement)result.GetElementsByTagName(Schema.StringTable.ji())[0];

			// RenameNode returns a node, and the reassignment matters: every append below goes to
			// the returned node, not to the one found above.
			element = element.RenameNode(Schema.StringTable.CachedString155(), Schema.StringTable.CachedString11());

			// dodatkoweInformacje is the only value skipped when null. Every other field below is
			// always passed to AppendXmlElement.
			if (dodatkoweInformacje != null)
			{
				element.AppendXmlElement(Schema.StringTable.kq(), dodatkoweInformacje);
			}
			element.AppendXmlElement(Schema.StringTable.kR(), idDzialki);
			element.AppendXmlElement(Schema.StringTable.kr(), powierzchniaEwidencyjna);
			element.AppendXmlElement(Schema.StringTable.ks(), cenaDzialkiEwidencyjnej, null, null, null, null, cenaDzialkiEwidencyjnej_nilreason);
			// Three outcomes: one element per value, one element with only the reason, or one bare
			// element. For example, an empty list with a reason set gives one element with that
			// reason. An empty list with no reason gives one empty element.
			if (przeznaczenieWMPZP != null && przeznaczenieWMPZP.Count > 0)
			{
				foreach (RCW_PrzeznaczenieWMPZP? przeznaczenieWMPZP_ in przeznaczenieWMPZP)
				{
					// Zoning values are converted through the dictionary lookup, as are the utility
					// lists below.
					element.AppendXmlElement(Schema.StringTable.kT(), Dictionaries.GetValue(przeznaczenieWMPZP_));
				}
			}
			else if (przeznaczenieWMPZP_nilreason.HasValue)
			{
				element.AppendXmlElement(Schema.StringTable.kT(), null, null, null, null, null, przeznaczenieWMPZP_nilreason);
			}
			else
			{
				element.AppendXmlElement(Schema.StringTable.kT());
			}
			element.AppendXmlElement(Schema.StringTable.kN(), stawkaPodatkuVAT, null, null, null, null, stawkaPodatkuVAT_nilreason);
			// Same three-way rule as the list above, applied to the existing-utility list.
			if (uzbrojenieIstniejace != null && uzbrojenieIstniejace.Count > 0)
			{
				foreach (RCW_UzbrojenieDzialki? uzbrojenieIstniejace_ in uzbrojenieIstniejace)
				{
					element.AppendXmlElement(Schema.StringTable.kn(), Dictionaries.GetValue(uzbrojenieIstniejace_));
				}
			}
			else if (uzbrojenieIstniejace_nilreason.HasValue)
			{
				element.AppendXmlElement(Schema.StringTable.kn(), null, null, null, null, null, uzbrojenieIstniejace_nilreason);
			}
			else
			{
				element.AppendXmlElement(Schema.StringTable.kn());
			}
			// Same three-way rule again, here for the list of utilities that could be connected.
			if (uzbrojenieMozliweDoPolaczenia != null && uzbrojenieMozliweDoPolaczenia.Count > 0)
			{
				foreach (RCW_UzbrojenieDzialki? uzbrojenieMozliweDoPolaczenia_ in uzbrojenieMozliweDoPolaczenia)
				{
					element.AppendXmlElement(Schema.StringTable.kt(), Dictionaries.GetValue(uzbrojenieMozliweDoPolaczenia_));
				}
			}
			else if (uzbrojenieMozliweDoPolaczenia_nilreason.HasValue)
			{
				element.AppendXmlElement(Schema.StringTable.kt(), null, null, null, null, null, uzbrojenieMozliweDoPolaczenia_nilreason);
			}
			else
			{
				element.AppendXmlElement(Schema.StringTable.kt());
			}
			element.AppendXmlElement(Schema.StringTable.kU(), wartoscDzialkiEwidencyjnej, null, null, null, null, wartoscDzialkiEwidencyjnej_nilreason);
			// migrateMode picks the address source. False builds each reference from the loaded
			// EGB_Adres objects. True copies the Href of each Relation read from XML. An object
			// read from XML and written without migrateMode therefore gets a single bare address
			// element, unless AdresDzialki was set.
			if (!migrateMode)
			{
				if (adresDzialki != null && adresDzialki.Count() > 0)
				{
					foreach (SytaVio.EGiB.Adres.EGB_Adres adresDzialki_ in adresDzialki)
					{
						// The attribute value is the prefix from Dx() followed by the address Id.
						// For example, two addresses give two elements, each with its own Id after
						// the same prefix.
						element.AppendXmlElement(Schema.StringTable.kS(), null, Schema.StringTable.CachedString52(), $"{Schema.StringTable.Dx()}{adresDzialki_.Id}");
					}
				}
				else
				{
					element.AppendXmlElement(Schema.StringTable.kS());
				}
			}
			else
			{
				if (adresDzialki_relation != null && adresDzialki_relation.Count() > 0)
				{
					foreach (Relation adresDzialki_ in adresDzialki_relation)
					{
						element.AppendXmlElement(Schema.StringTable.kS(), null, Schema.StringTable.CachedString52(), adresDzialki_.Href);
					}
				}
				else
				{
					element.AppendXmlElement(Schema.StringTable.kS());
				}
			}


			// Returns the outer element from base.ToXml, not the inner element that received the
			// appended children.
			return result;
		}
	}
}
