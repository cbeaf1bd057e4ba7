/*
 * Adds the versioning attributes (start date, lifecycle info and end date) on top of the
 * identified spatial object. The XML constructor runs after the base one and picks out the three
 * elements it knows. CheckConstraints appends lifecycle and presence errors after the base errors.
 * ToXml renames the property node created by the base to ConstValues.CT before appending its
 * elements, and the BDOT500 level then looks the node up under that name.
 */
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500
{
    /// <summary>
    /// Abstrakcyjna klasa bazowa dla wszystkich obiektów, które mogą zawierać wersje archiwalne
    /// </summary>
    public abstract class BDZ_ObiektWersjonowany : BDZ_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        /// <summary>
        /// True when koniecObiekt is set or the lifecycle has KoniecWersjiObiektu. When
        /// koniecObiekt is null this reads cyklZyciaObiektu when a lifecycle object is present.
        /// </summary>
        public bool Archiwalny
        {
            get
            {
                if ((koniecObiekt != null) || (cyklZyciaObiektu?.KoniecWersjiObiektu != null))
                {
                    return true;
                }
                else return false;
            }
        }
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }
        public BT_CyklZyciaInfo CyklZyciaObiektu { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        /// <summary>
        /// CyklZycia is a second name for the same field as CyklZyciaObiektu, so setting either one
        /// changes both.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }

        /// <summary>
        /// Data rozpoczęcia istnienia rzeczywistego obiektu związanego z określonym zbiorem atrybutów
        /// </summary>
        protected DateTime? startObiekt = null;

        /// <summary>
        /// Grupa atrybutów zawierających informacje o cyklu życia egzemplarza obiektu
        /// </summary>
        protected BT_CyklZyciaInfo cyklZyciaObiektu = null;

        /// <summary>
        /// Atrybut, którego obecność świadczy o tym, że obiekt jest obiektem archiwalnym; oznacza datę zakończenia istnienia egzemplarza obiektu
        /// </summary>
        protected DateTime? koniecObiekt = null;

        /// <summary>
        /// Values are stored as given, null included. A missing start date or lifecycle is reported
        /// only later, by CheckConstraints.
        /// </summary>
        public BDZ_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.cyklZyciaObiektu = cyklZyciaObiektu;
            this.koniecObiekt = koniecObiekt;
        }

        public BDZ_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared nil-reason holder for both date reads. Its value is discarded, so nil reasons
            // on startObiekt and koniecObiekt are not kept.
            NilReason? nilReason = new NilReason?();
            foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    case (ConstValues.gml_startObiekt):
                        {
                            StartObiekt = child.GetDateTimeFromXml(ref nilReason, ref bledy);
                            // An unreadable or empty start date is reported at parse time with
                            // code 400001, and CheckConstraints later adds 400002 for the same
                            // null value.
                            if (StartObiekt == null)
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(400001), this, ConstValues.startObiekt, ConstValues.GmlId));
                            }
                            break;
                        }
                    case (ConstValues.gml_cyklZyciaObiektu):
                        {
                            // A repeated lifecycle element replaces the earlier one, and the same
                            // goes for repeated date elements.
                            cyklZyciaObiektu = new BT_CyklZyciaInfo(child, ref bledy);
                            break;
                        }
                    case (ConstValues.gml_koniecObiekt):
                        {
                            koniecObiekt = child.GetDateTimeFromXml(ref nilReason, ref bledy);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Lifecycle errors come before the start-date and lifecycle presence checks, which append
        /// to wynik.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();
            wynik.AddRange(base.CheckConstraints(xml));
            // A null lifecycle adds no nested errors here; CheckErrorPustyCyklZyciaObiektu reports
            // it instead.
            if (cyklZyciaObiektu != null)
            {
                wynik.AddRange(cyklZyciaObiektu.CheckConstraints(xml));
            }
            CheckErrorPustyStartObiekt(wynik);
            CheckErrorPustyCyklZyciaObiektu(wynik);
            return wynik;
        }

        /// <summary>
        /// Adds code 400003 against cyklZyciaObiektu when no lifecycle is present and also returns
        /// that error. A null result means a lifecycle is present.
        /// </summary>
        protected Blad CheckErrorPustyCyklZyciaObiektu(List<Blad> bledy = null)
        {
            if (cyklZyciaObiektu == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(400003), this, ConstValues.cyklZyciaObiektu, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }
        /// <summary>
        /// Same pattern for the start date, with code 400002.
        /// </summary>
        protected Blad CheckErrorPustyStartObiekt(List<Blad> bledy = null)
        {
            if (startObiekt == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(400002), this, ConstValues.startObiekt, ConstValues.GmlId);
                bledy?.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            // The base ToXml appends its property node under
            // ConstValues.identifiedObject_properties, and the first match is taken. It is renamed
            // to ConstValues.CT, which is the name the BDOT500 level searches for next.
            XmlElement propertiesElement = (XmlElement)element.GetElementsByTagName(ConstValues.identifiedObject_properties)[0];
            propertiesElement = propertiesElement.RenameNode(ConstValues.CT, ConstValues.member);
            // Start date, lifecycle and end date are each written only when set, in that order,
            // and both dates are formatted by Krotka.
            if (startObiekt != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_startObiekt, startObiekt.Krotka());
            }
            if (cyklZyciaObiektu != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_cyklZyciaObiektu, cyklZyciaObiektu);
            }
            if (koniecObiekt != null)
            {
                propertiesElement.AppendXmlElement(ConstValues.gml_koniecObiekt, koniecObiekt.Krotka());
            }
            return element;
        }
    }
}
