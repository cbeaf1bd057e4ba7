using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;

namespace SytaVio.GESUT
{
	/// <summary>
	/// Klasa abstrakcyjna dla <seealso cref="GESUT.GES_ObiektGESUT"/> oraz <seealso cref="GESUT.GES_ObiektSIP"/> (v 0.5)
	/// </summary>
	public abstract class GES_ObiektWersjonowany : GES_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
	{
		#region Pola
		/// <summary>
		/// Data rozpoczęcia obiektu w świecie rzeczywistym
		/// </summary>
		protected DateTime? startObiekt;
		/// <summary>
		/// Informacje opisujące początek życia i usunięcie danego obiektu z bazy danych zawierającej dane.
		/// </summary>
		protected BT_CyklZyciaInfo cyklZyciaObiektu;
		/// <summary>
		/// Data zakończenia obiektu w świecie rzeczywistym
		/// </summary>
		protected DateTime? koniecObiekt;
		#endregion
		#region Właściwości
		/// <summary>
		/// Archiwalny - obiekt jest archiwalny (czy nieistniejący w świecie realnym, <seealso cref="SytaVio.GML.IObiektWersjonowany.KoniecObiekt"/>  != null , czy archiwalny w rozumieniu bazy danych, <seealso cref="SytaVio.ModelPodstawowy.BT_CyklZyciaInfo.KoniecWersjiObiektu"/> != null)
		/// </summary>
		public bool Archiwalny
		{
			get
			{
				// Archived in either sense: a real-world end date, or an end of the database
				// version. A null lifecycle only means no database end is recorded, so that side
				// counts as not archived.
				if (koniecObiekt != null || cyklZyciaObiektu?.KoniecWersjiObiektu != null)
					return true;
				else
					return false;
			}
		}
		/// <inheritdoc cref="startObiekt"/>
		public DateTime? StartObiekt
		{
			get
			{
				return startObiekt;
			}
			set
			{
				startObiekt = value;
			}
		}
		/// <inheritdoc cref="cyklZyciaObiektu"/>
		public BT_CyklZyciaInfo CyklZyciaObiektu
		{
			get
			{
				return cyklZyciaObiektu;
			}
			set
			{
				cyklZyciaObiektu = value;
			}
		}
		/// <inheritdoc cref="IObiektWersjonowany.CyklZycia"/>
		public BT_CyklZyciaInfo CyklZycia
		{
			// Alias of CyklZyciaObiektu over the same field; setting either one changes both.
			get { return cyklZyciaObiektu; }
			set { cyklZyciaObiektu = value; }
		}
		/// <inheritdoc cref="koniecObiekt"/>
		public DateTime? KoniecObiekt
		{
			get
			{
				return koniecObiekt;
			}
			set
			{
				koniecObiekt = value;
			}
		}
		#endregion
		#region Konstruktory i destruktory
		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		/// <param name="gmlId">Identyfikator lokalny</param>
		/// <param name="identifier">Stały, globalny i niepowtarzalny identyfikator obiektu przestrzennego</param>
		/// <param name="idIIP">Atrybuty identyfikujące obiekt w polskim katalogu obiektów IIP</param>
		/// <param name="startObiekt">Data rozpoczęcia obiektu w świecie rzeczywistym</param>
		/// <param name="cyklZyciaObiektu">Informacje opisujące początek życia i usunięcie danego obiektu z bazy danych zawierającej dane</param>
		/// <param name="koniecObiekt">Data zakończenia obiektu w świecie rzeczywistym</param>
		public GES_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, DateTime? koniecObiekt = default(DateTime?)) 
			: base(gmlId, identifier, idIIP)
		{
			this.startObiekt = startObiekt;
			this.cyklZyciaObiektu = cyklZyciaObiektu;
			this.koniecObiekt = koniecObiekt;
		}

		/// <summary>
		/// Konwersja z XmlElement na klasę GES_ObiektWersjonowany
		/// </summary>
		/// <param name="xmlElement">XmlElement</param>
		public GES_ObiektWersjonowany(XmlElement xmlElement)
			: base(xmlElement)
		{
			// One nilReason serves both date reads and is never stored, so a nil reason on
			// startObiekt or koniecObiekt is not kept and cannot be written back.
			NilReason? nilReason = null;
			foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (node.Name)
				{
					case Strings.startObiekt:
						// An empty or unreadable startObiekt is reported here, at parse time, into
						// the object's own error collection; CheckConstraints reports a missing
						// value again under a separate catalogue number, 300002.
						StartObiekt = node.GetDateTimeFromXml(ref nilReason, ref bledy);
						if(!StartObiekt.HasValue)
						{
							bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300001), this, Strings.startObiekt, Strings.Pusta));
						}	
						break;
					case Strings.cyklZyciaObiektu:
						cyklZyciaObiektu = new BT_CyklZyciaInfo(node, ref bledy);
						break;
					case Strings.koniecObiekt:
						koniecObiekt = node.GetDateTimeFromXml(ref nilReason, ref bledy);
						break;
					// Other names are ignored silently here; the subclass constructor decides
					// which names count as unknown.
					default:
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
			// The nested lifecycle is checked only when present; its absence is reported once, by
			// CheckErrorPustyCyklZyciaObiektu.
			if (cyklZyciaObiektu != null)
				bledy.AddRange(cyklZyciaObiektu.CheckConstraints(xml));

			CheckErrorPusteStartObiekt(bledy);
			CheckErrorPustyCyklZyciaObiektu(bledy);
			return bledy;
		}
		#endregion
		#region Metody chronione
		/// <summary>
		/// Sprawdzenie błędu - atrybut StartObiekt musi być wypełniony (nie jest nullem)
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorPusteStartObiekt(IList<Blad> bledy = null)
		{
			// Each CheckError method both returns the error and, when a list is given, appends it;
			// with no list the caller only gets the return value.
			if (startObiekt == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(300002), this, Strings.startObiekt, Strings.Pusta);
				bledy?.Add(blad);
				return blad;
			}
			return null;
		}
		/// <summary>
		/// Sprawdzenie błędu - atrybut CyklZyciaObiektu musi być wypełniony (nie jest nullem)
		/// </summary>
		/// <param name="bledy">Lista błędów</param>
		/// <returns>Błąd Blad</returns>
		protected Blad CheckErrorPustyCyklZyciaObiektu(IList<Blad> bledy = null)
		{
			if (cyklZyciaObiektu == null)
			{
				Blad blad = new Blad(KatalogBledow.BladKatalogowy(300003), this, Strings.cyklZyciaObiektu, Strings.Pusta);
				bledy?.Add(blad);
				return blad;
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
			XmlElement idIIPElement = (XmlElement)xmlElement.GetElementsByTagName(Strings.idIIP)[0];
			idIIPElement = idIIPElement.RenameNode(Strings.identyfikatorIIP,Strings.iip);
			// Each optional element is written only when set, in the order start, lifecycle, end.
			if (startObiekt != null)
				idIIPElement.AppendXmlElement(Strings.startObiekt, startObiekt.Krotka());
			if (cyklZyciaObiektu != null)
				idIIPElement.AppendXmlElement(Strings.cyklZyciaObiektu, cyklZyciaObiektu);
			if (koniecObiekt != null)
				idIIPElement.AppendXmlElement(Strings.koniecObiekt, koniecObiekt.Krotka());

			return xmlElement;
		}
		#endregion
	}
}
