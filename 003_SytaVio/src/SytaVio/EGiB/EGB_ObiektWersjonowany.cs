using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;

namespace SytaVio.EGiB
{
    /// <summary>
    /// Obiekty z fizycznym cyklem życia implementujące ten interfejs przechowują okresy swojego życia w bazie danych, przez co przechowują historię właściwości.
    /// </summary>
    public class EGB_ObiektWersjonowany : EGB_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        /// <summary>
        /// True, jeżeli obiekt jest archiwalny. Taki obiekt nie może być edytowany. Archiwalność to albo KoniecObiektu i KoniecWersjiObiektu albo samo KoniecWersjiObiektu.
        /// </summary>
        public bool Archiwalny
        {
            // Either end date on its own makes the object archival, so an object with only
            // KoniecObiekt set also counts, even though the summary above names only the two
            // listed cases.
            get
            {
                if (this.koniecObiekt != null || this.koniecWersjaObiekt != null)
                {
                    return true;
                }
                return false;
            }
        }

        protected DateTime? startObiekt;

        /// <summary>
        /// StartObiekt - oznacza datę i czas wprowadzenia obiektu w postaci cyfrowej do bazy danych.
        /// </summary>
        public DateTime? StartObiekt
        {
            get { return startObiekt; }
            set { startObiekt = value; }
        }

        protected DateTime? koniecObiekt;

        /// <summary>
        /// KoniecObiektu - oznacza datę i czas wymazania obiektu z bazy danych.
        /// </summary>
        public DateTime? KoniecObiekt
        {
            get { return koniecObiekt; }
            set { koniecObiekt = value; }
        }

        protected DateTime? koniecWersjaObiekt;

        /// <summary>
        /// KoniecWersjaObiektu - Oznacza, że stan topologiczny [przestrzenny + atrybutowy] obiektu przestały obowiązywać z chwilą KoniecWersjaObiektu. Oznacza datę i czas archiwizacji wersji obiektu w bazie danych.
        /// </summary>
        public DateTime? KoniecWersjaObiekt
        {
            get { return koniecWersjaObiekt; }
            set { koniecWersjaObiekt = value; }
        }

        protected DateTime? startWersjaObiekt;

        /// <summary>
        /// StartWersjaObiektu - oznacza datę i czas wprowadzenia danej wersji obiektu do bazy danych.
        /// </summary>
        public DateTime? StartWersjaObiekt
        {
            get { return startWersjaObiekt; }
            set { startWersjaObiekt = value; }
        }

        /// <summary>
        /// Cykl życia obiektu.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                // The cycle is built from StartObiekt and KoniecWersjaObiekt; StartWersjaObiekt
                // and KoniecObiekt are not part of the returned value.
                return new BT_CyklZyciaInfo(this.startObiekt, this.koniecWersjaObiekt);
            }
            set
            {
                // Setting the cycle overwrites only StartObiekt and KoniecWersjaObiekt and leaves
                // the other two dates as they were.
                this.startObiekt = value.PoczatekWersjiObiektu;
                this.koniecWersjaObiekt = value.KoniecWersjiObiektu;
            }
        }

        /// <param name="gmlId">Wartość nadawana w celu wewnętrznego, tymczasowego identyfikowania obiektu w systemach przetwarzania danych, która nie wymaga unikalności. Po imporcie danych do systemu EGiB będzie wykorzystywana jako BT_Identyfikator.lokalnyId.</param>
        /// <param name="identifier">Identyfikator UUID zapisywany jako short.UUID lub long.UUID.</param>
        /// <param name="idIIP">Krajowy identyfikator IIP zbudowany z przestrzeni nazw i identyfikatora lokalnego EGiB.</param>
        /// <param name="startObiekt">StartObiekt - oznacza datę i czas wprowadzenia obiektu w postaci cyfrowej do bazy danych.</param>
        /// <param name="startWersjaObiekt">StartWersjaObiektu - oznacza datę i czas wprowadzenia danej wersji obiektu do bazy danych.</param>
        /// <param name="koniecObiekt">KoniecObiektu - oznacza datę i czas wymazania obiektu z bazy danych.</param>
        /// <param name="koniecWersjaObiekt">KoniecWersjaObiektu - Oznacza, że stan topologiczny [przestrzenny + atrybutowy] obiektu przestały obowiązywać z chwilą KoniecWersjaObiektu. Oznacza datę i czas archiwizacji wersji obiektu w bazie danych.</param>
        public EGB_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.startWersjaObiekt = startWersjaObiekt;
            this.koniecObiekt = koniecObiekt;
            this.koniecWersjaObiekt = koniecWersjaObiekt;
        }

        /// <param name="xmlElement">Element XmlElement, który zostanie sparsowany na obiekt typu <typeparamref name="EGB_ObiektWersjonowany"/></param>
        public EGB_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // All four dates share one nil-reason variable, so a nil reason read for one date is
            // not kept per field.
            NilReason? nilReason = null;
            // Only the four date elements are handled here; every other child is left for the base
            // and derived constructors to read.
            foreach (XmlElement xmlAttribute in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlAttribute.Name)
                {
                    case GeneratedConstants.EGB_Obiekt_StartObiekt:
                        // A present but unreadable date is expected to come back as
                        // DateTime.MinValue, which is reported here only for StartObiekt; the
                        // other dates keep the value without an extra error.
                        this.startObiekt = xmlAttribute.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        if (this.startObiekt == DateTime.MinValue) this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10029), this, GeneratedConstants.EGB_ObiektWersjonowany_StartObiekt, GeneratedConstants.Empty));
                        break;
                    case GeneratedConstants.EGB_Obiekt_StartWersjaObiektu:
                        this.startWersjaObiekt = xmlAttribute.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_Obiekt_KoniecObiektu:
                        this.koniecObiekt = xmlAttribute.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_Obiekt_KoniecWersjaObiektu:
                        this.koniecWersjaObiekt = xmlAttribute.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        break;
                    default: break;
                }
            }
        }

        /// <param name="xml">True, jeżeli sprawdzanie ma odbywać się pod kątem eksportu do XML.</param>
        /// <returns>Lista <see cref="Blad"/></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Base checks run first, so identifier errors come before the date errors in the
            // returned list.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Each date check adds to the shared list and does nothing more when its dates are
            // null, so missing values are reported only by the two null checks.
            this.StartObiektNullSprawdzenie(bledy);
            this.StartWersjaObiektuNullSprawdzenie(bledy);
            this.StartWersjaObiektuStartObiektuSprawdzenie(bledy);
            this.KoniecWersjaObiektuStartObiektuStartWersjaObiektuSprawdzenie(bledy);
            this.KoniecObiektKoniecWersjaObiektuSprawdzenie(bledy);
            return bledy;
        }

        private Blad KoniecObiektKoniecWersjaObiektuSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Only reported when both end dates are present; when both are set they must be the
            // same instant.
            if (koniecObiekt != null && koniecWersjaObiekt != null)
            {
                if (KoniecObiekt != koniecWersjaObiekt)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(10905), this, GeneratedConstants.EGB_ObiektWersjonowany_KoniecObiektu, koniecWersjaObiekt.ToString());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad KoniecWersjaObiektuStartObiektuStartWersjaObiektuSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The rule applies only when all three dates are known: a version may not end before
            // it started.
            if (this.koniecWersjaObiekt != null && this.startObiekt != null && this.startWersjaObiekt != null)
            {
                if(this.koniecWersjaObiekt < this.startWersjaObiekt)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(10904), this, GeneratedConstants.EGB_ObiektWersjonowany_KoniecObiektu, koniecWersjaObiekt.ToString());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        private Blad StartWersjaObiektuStartObiektuSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (startWersjaObiekt != null && this.startObiekt != null)
            {
                // A StartWersjaObiekt of DateTime.MinValue means the value could not be read, so
                // the ordering against StartObiekt is skipped rather than reported twice.
                if (this.startWersjaObiekt != DateTime.MinValue)
                {
                    // The object may not start after its current version, e.g. StartObiekt
                    // 2020-05-01 with StartWersjaObiekt 2020-04-01 is reported.
                    if (this.startObiekt > this.startWersjaObiekt)
                    {
                        blad = new Blad(KatalogBledow.BladKatalogowy(10903), this, GeneratedConstants.EGB_ObiektWersjonowany_StartObiekt, startObiekt.ToString());
                        bledy?.Add(blad);
                    }
                }                
            }
            return blad;
        }

        private Blad StartObiektNullSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.startObiekt == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10032), this, GeneratedConstants.EGB_ObiektWersjonowany_StartObiekt, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad StartWersjaObiektuNullSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.startWersjaObiekt == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10900), this, GeneratedConstants.EGB_ObiektWersjonowany_StartWersjaObiekt, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <param name="xmlDocument">Referencja do istniejącego dokumentu XmlDocument, którego częścią będzie róche element Xml</param>
        /// <param name="migrateMode">True, gdy eksport ma być używany podczas migracji.</param>
        /// <returns><see cref="XmlElement"/></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the feature wrapper and the identifier child; the dates are appended
            // to that child afterwards so they follow the identifier in element order.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Relies on the base element containing at least one element with this tag name; the
            // first match is the one extended.
            XmlElement child = (XmlElement)xmlElement.GetElementsByTagName(GeneratedConstants.EGiBId)[0];
            // RenameNode returns a new node, so the reference has to be replaced before anything
            // is appended to it.
            child = child.RenameNode(GeneratedConstants.EGiB_, GeneratedConstants.App);

            // The two start dates are always written, even when null; the end dates are written
            // only when set, so a current object carries no end elements.
            child.AppendXmlElement(GeneratedConstants.EGB_Obiekt_StartObiekt, startObiekt);
            child.AppendXmlElement(GeneratedConstants.EGB_Obiekt_StartWersjaObiektu, startWersjaObiekt);
            if (koniecObiekt != null)
                child.AppendXmlElement(GeneratedConstants.EGB_Obiekt_KoniecObiektu, koniecObiekt);
            if (koniecWersjaObiekt != null)
                child.AppendXmlElement(GeneratedConstants.EGB_Obiekt_KoniecWersjaObiektu, koniecWersjaObiekt);

            return xmlElement;
        }
    }
}
