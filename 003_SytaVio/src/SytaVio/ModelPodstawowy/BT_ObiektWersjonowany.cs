/*
 * Adds versioning data to a reference spatial object: an acceptance time, lifecycle info and a
 * removal time. The XML constructor runs after the base constructor and picks out only these three
 * elements, leaving every other name to the rest of the class chain. CheckConstraints adds rules
 * that apply only when an EGiB object refers to this one. ToXml renames the member element built
 * by the base to the name that derived classes such as BT_Dokument look up. Once the lifecycle has
 * an end-of-version time, Id switches to the version identifier, and Archiwalny is true when
 * either end time is set.
 */
using SytaVio;
using SytaVio.EGiB;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// Obiekt przesteznny wersjonowany w czasie
    /// </summary>
    public abstract class BT_ObiektWersjonowany : BT_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        /// <summary>
        /// Czas przyjęcia do bazy danych EGiB.
        /// </summary>
        protected DateTime? startObiekt;

        /// <summary>
        /// Cykl życia obiektu.
        /// </summary>
        protected BT_CyklZyciaInfo cyklZycia;

        /// <summary>
        /// Czas usunięcia z bazy danych EGiB.
        /// </summary>
        protected DateTime? koniecObiekt;

        /// <summary>
        /// GMLId obiektu
        /// </summary>
        public override string Id { get => cyklZycia?.KoniecWersjiObiektu != null ? this.IdIIP.IdIIPWersjiObiektu : this.IdIIP.IdIIPObiektu; }

        /// <summary>
        /// Odwołanie do obiektu
        /// </summary>
        public override string Href => Schema.StringTable.CachedString463() + Id;

        /// <summary>
        /// Informacja, czy obiekt jest archiwalny.
        /// </summary>
        public bool Archiwalny { get => KoniecObiekt != null || cyklZycia?.KoniecWersjiObiektu != null ? true : false; }

        /// <summary>
        /// Cykl życia obiektu.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZycia; set => cyklZycia = value; }

        /// <summary>
        /// Czas przyjęcia do bazy danych.
        /// </summary>
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }

        /// <summary>
        /// Czas usunięcia z bazy danych.
        /// </summary>
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        public BT_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZycia, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            // Values are stored as given, including nulls; a missing start time or lifecycle is
            // reported only for objects referenced from EGiB.
            this.startObiekt = startObiekt;
            this.cyklZycia = cyklZycia;
            this.koniecObiekt = koniecObiekt;
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        public BT_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for the date helpers; the reasons read for these elements are not
            // kept.
            NilReason? nr = null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.Name)
                {
                    case var expression when expression == Schema.StringTable.CachedString895():
                        {
                            // A repeated lifecycle element replaces the earlier one, so the last
                            // one read is kept.
                            this.cyklZycia = new BT_CyklZyciaInfo(childNode, ref bledy);
                            break;
                        }
                    case var expression when expression == Schema.StringTable.CachedString896():
                        {
                            // A start-time element that is present but gives no date is reported
                            // at once as error 10033. This is separate from the 22010 rule in
                            // CheckConstraints, which covers a missing start time on objects
                            // referenced from EGiB.
                            this.StartObiekt = childNode.GetDateTimeFromXml(ref nr, ref bledy);
                            if (this.StartObiekt == null)
                            {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10033), this, Schema.StringTable.CachedString898(), Schema.StringTable.CachedString50()));
                            }
                            break;
                        }

                    case var expression when expression == Schema.StringTable.CachedString897():
                        {
                            this.koniecObiekt = childNode.GetDateTimeFromXml(ref nr, ref bledy);
                            break;
                        }
                    // Other names are ignored here. BT_Dokument lists these three among the names
                    // it skips, and it reports unknown names itself.
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        ///  Metoda sprawdzające spełnienie ograniczeń modelu.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Only EGiB referencing objects matter here, and the loop stops at the first one.
            bool refEobject = false;
            foreach (var feature in incomingRelations)
            {
                if (feature is EGB_ReferencyjnyObiektPrzestrzenny)
                {
                    refEobject = true;
                    break;
                }
            }
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Lifecycle errors are added only when a lifecycle exists; a missing lifecycle is
            // covered by the 22000 rule.
            if (cyklZycia != null)
                bledy.AddRange(cyklZycia.CheckConstraints(xml));
            if (refEobject && !this.StartObiekt.HasValue)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22010), this, Schema.StringTable.CachedString898(), Schema.StringTable.CachedString50()));
            }
            if (refEobject && cyklZycia == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22000), this, Schema.StringTable.CachedString899(), Schema.StringTable.CachedString50()));
            }
            return bledy;
        }

        /// <summary>
        /// Metoda konwertuje obiekt to postaci XML.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The member element is found by the name the base gave it and renamed to the name
            // BT_Dokument.ToXml searches for. Changing either name breaks the lookup in the
            // derived class.
            XmlElement fixMember = (XmlElement)xmlElement.GetElementsByTagName(Schema.StringTable.CachedString976())[0];

            //rename feature member
            fixMember = fixMember.RenameNode(Schema.StringTable.CachedString900(), Schema.StringTable.CachedString3());
            // Each of the three elements is written only when set, in this order: start time,
            // lifecycle, end time.
            if (startObiekt != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString896(), startObiekt);
            }
            if (cyklZycia != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString895(), cyklZycia);
            }
            if (koniecObiekt != null)
            {
                fixMember.AppendXmlElement(Schema.StringTable.CachedString897(), koniecObiekt);
            }
            return xmlElement;
        }
    }
}
