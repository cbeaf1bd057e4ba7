/*
 * Provides the shared base for versioned spatial objects that carry a start date, an optional end
 * date and a nested lifespan record. Objects are built either from values or from XML. XML parsing
 * records problems in the inherited error list, and CheckConstraints later adds the errors for
 * missing required parts. ToXml takes the element produced by the base class and renames its list
 * element so the output matches this object family.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SytaVio.GML;

namespace SytaVio.OS
{
	public abstract class OS_ObiektWersjonowany : OS_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
	{
		#region Fields.

		protected DateTime? startObiekt;

		protected OS_CyklZyciaInfo cyklZyciaObiektu;

		protected DateTime? koniecObiekt;

		#endregion Fields.

		#region Properties.

		/// <summary>
		/// An object counts as archival if either its own end date is set or its lifespan record
		/// has an end version. With both empty, or no lifespan record at all, it is current.
		/// </summary>
		public bool Archiwalny => this.koniecObiekt != null || this.cyklZyciaObiektu?.KoniecWersjiObiektu != null ? true : false;
		public DateTime? StartObiekt
		{
			get { return startObiekt; }
			set { this.startObiekt = value; }
		}

		public OS_CyklZyciaInfo CyklZyciaObiektu
		{
			get { return cyklZyciaObiektu; }
			set { this.cyklZyciaObiektu = value; }
		}
		public ModelPodstawowy.BT_CyklZyciaInfo CyklZycia
		{
			get { return this.cyklZyciaObiektu; }
			// Accepts the general lifespan type through the interface but stores it as the derived
			// type. A null value passes through, but a lifespan object of any other subclass
			// throws InvalidCastException.
			set { this.cyklZyciaObiektu = (OS_CyklZyciaInfo)value; }
		}

		public DateTime? KoniecObiekt
		{
			get { return koniecObiekt; }
			set { this.koniecObiekt = value; }
		}

		#endregion Properties.

		#region Constructors.

		public OS_ObiektWersjonowany(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, OS_CyklZyciaInfo cyklZyciaObiektu, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
		{
			this.startObiekt = startObiekt;
			this.cyklZyciaObiektu = cyklZyciaObiektu;
			this.koniecObiekt = koniecObiekt;
		}

		public OS_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
		{
			var nilReason = new NilReason?();

			foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>()) // pętla po dzieciach głównego elementu
			{
				// Child names outside these cases are ignored silently here, unlike the lifespan
				// parser, which reports them. inspireId is handled by the base constructor.
				switch (element.Name)
				{
					case "inspireId":
						// Przetwarzane w klasie bazowej.
						break;
					case "start":
						this.StartObiekt = element.GetDateTimeFromXml(ref nilReason, ref this.bledy);
						if (!this.StartObiekt.HasValue) this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(500001), this, "start", XmlHelper.GetXmlName(element))); //Jedynym możliwym powodem braku jest pusty element.
						break;
					case "cyklZyciaInfo":
						this.cyklZyciaObiektu = new OS_CyklZyciaInfo(element, ref this.bledy);
						break;
					case "koniec":
						this.koniecObiekt = element.GetDateTimeFromXml(ref nilReason, ref this.bledy);
						break;
				}
			}
		}
		#endregion Constructors.

		#region Methods.

		/// <summary>
		/// Gathers errors in a fixed order: first the base checks, then the nested lifespan's own
		/// checks when it exists, then a missing start (500002), then a missing lifespan (500003).
		/// Each call builds a new list, so repeated calls never accumulate errors from earlier
		/// runs.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			if (this.cyklZyciaObiektu != null) bledy.AddRange(this.cyklZyciaObiektu.CheckConstraints(xml));

			this.CheckErrorPustyStartObiekt(bledy);
			this.CheckErrorPustyCyklZyciaObiektu(bledy);

			return bledy;
		}

		/// <summary>
		/// Both CheckError helpers return the error they detect, or null when there is none. They
		/// also add it to the supplied list, so they can be used on their own without a list.
		/// </summary>
		protected Blad CheckErrorPustyCyklZyciaObiektu(List<Blad> bledy = null)
		{
			if (this.cyklZyciaObiektu == null)
			{
				var blad = new Blad(KatalogBledow.BladKatalogowy(500003), this, "cyklZyciaInfo", XmlHelper.GetXmlName());
				bledy?.Add(blad);
				return blad;
			}
			else return null;

		}
		protected Blad CheckErrorPustyStartObiekt(List<Blad> bledy = null)
		{
			if (!this.startObiekt.HasValue)
			{
				var blad = new Blad(KatalogBledow.BladKatalogowy(500002), this, "start", XmlHelper.GetXmlName());
				bledy?.Add(blad);
				return blad;
			}
			else return null;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var element = base.ToXml(xmlDocument, migrateMode);

			// Objekty OS muszą mieć element PowtorzenieUst zamiast listOfGmlIdOBIEKT.
			var listofSourceElement = (XmlElement)element.GetElementsByTagName(XmlHelper.GetNamePrefix() + "listOfGml")[0];
			// Only the first matching element is renamed, and the result is not used further. The
			// change happens in place inside the base element, which is what gets returned.
			var powtorzenieElement = listofSourceElement.RenameNode(XmlHelper.GetNamePrefix() + "PowtorzenieUst", XmlHelper.GetNamePrefix() + "gml");

			return element;
		}
		#endregion Methods.
	}
}
