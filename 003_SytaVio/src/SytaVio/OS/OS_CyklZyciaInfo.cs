/*
 * Holds the start and optional end of an object version's lifespan and converts it to and from
 * XML. The XML constructor fills the two dates from child elements. ToXml writes the start always
 * and the end only when it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SytaVio.GML;

namespace SytaVio.OS
{
	public class OS_CyklZyciaInfo : SytaVio.ModelPodstawowy.BT_CyklZyciaInfo
	{
		public OS_CyklZyciaInfo(DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu = null) : base(poczatekWersjiObiektu, koniecWersjiObiektu) { }

		/// <summary>
		/// Reads only direct child elements. The same nilReason variable is passed by reference to
		/// both date reads, so whatever the second read leaves in it overwrites the first. Parsing
		/// problems are appended to the caller's error list rather than thrown.
		/// </summary>
		public OS_CyklZyciaInfo(XmlElement xmlElement, ref List<Blad> bledy)
		{
			var nilReason = new NilReason?();
			foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (element.Name)
				{
					case "beginLifespanVersion":
						poczatekWersjiObiektu = element.GetDateTimeFromXml(ref nilReason, ref bledy);
						break;
					case "endLifespanVersion":
						koniecWersjiObiektu = element.GetDateTimeFromXml(ref nilReason, ref bledy);
						break;
					default:
						// Any child other than the two lifespan elements is reported with
						// catalogue error 10078 and skipped, so parsing continues past unexpected
						// content.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10078), this, XmlHelper.GetXmlName(element), element.Name));
						break;
				}
			}
		}
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var element = xmlDocument.CreateElement(XmlHelper.GetNamePrefix() + Schema.StringTable.CachedString420(), Schema.StringTable.CachedString9());

			element.AppendXmlElement("beginLifespanVersion", this.poczatekWersjiObiektu);
			if (this.koniecWersjiObiektu != null) element.AppendXmlElement("endLifespanVersion", this.koniecWersjiObiektu.Krotka());

			return element;
		}
	}
}
