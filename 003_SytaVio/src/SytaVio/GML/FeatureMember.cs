using System;
using System.Xml;
using System.Collections.Generic;

namespace SytaVio.GML
{
    /// <summary>
    /// Parserowa elementarza GML. Klasa tłumacząca encje serii na obiekty zrozumiałe dla klas programisty.
    /// </summary>
    public abstract class FeatureMember : IToXml
    {
        /// <summary>
        /// Zewnętrzny Id elementu. Właściwość whitelistowana na potrzeby programu.
        /// W szczególności wykorzystywany w migracji.
        /// </summary>
        public abstract string Id { get; }
        /// <summary>
        /// Id, the collection key, comes from the subclass and may differ from this field.
        /// </summary>
        protected string gmlId;

        /// <summary>
        /// Zewnętrzny Id elementu. Właściwość whitelistowana na potrzeby programu.
        /// W szczególności wykorzystywany w migracji.
        /// </summary>
        public string GmlId
        {
            get { return gmlId; }
            set { gmlId = value; }
        }

        /// <summary>
        /// Wewnętrzny Id elementu. Używane do ewentualnej migracji.
        /// </summary>
        public abstract string Href { get; }

        protected List<FeatureMember> outgoingRelations = new List<FeatureMember>();
        /// <summary>
        /// Lista obiektów elementu pozostających w relacji z tym obiektem.
        /// </summary>
        public List<FeatureMember> OutgoingRelations
        {
            get { return outgoingRelations; }
            set
            {
                // A null assignment stores an empty list, so the relations lists are never null.
                if (value == null) value = new List<FeatureMember>();
                outgoingRelations = value;
            }
        }

        protected List<FeatureMember> incomingRelations = new List<FeatureMember>();
        /// <summary>
        /// Lista obiektów odwołujących się do tego obiektu.
        /// </summary>
        public List<FeatureMember> IncomingRelations
        {
            get { return incomingRelations; }
            set
            {
                if (value == null) value = new List<FeatureMember>();
                incomingRelations = value;
            }
        }

        /// <summary>
        /// Wnętrze obiektu
        /// </summary>
        protected List<Blad> bledy = new List<Blad>();
        /// <summary>
        ///Kolekcja informująca o ewentualnych błędach po sparsowaniu pliku GML. Nie używać przy tworzeniu nowych elementów.
        /// </summary>
        public List<Blad> Bledy { get { return bledy; } }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <remarks>Dziedzicz klasę i nadpisz funkcję ToXml().</remarks>
        public FeatureMember()
        {
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        /// <param name="gmlId">Unikalny symbol obiektu GML wewnątrz serii.</param>
        /// <remarks>Dziedzicz klasę i nadpisz funkcję ToXml().</remarks>
        public FeatureMember(string gmlId)
        {
            this.gmlId = gmlId;
            // Every "Href" and "#" is removed anywhere in the text. For example, "#abHref" becomes
            // "ab".
            this.gmlId = this.gmlId?.Replace("Href", "").Replace("#", "");
        }

        /// <summary>
        /// Konstruktor tłumaczący element XML na obiekt klasy. Wykorzystywany przez klasy dziedziczące.
        /// </summary>
        /// <param name="xmlElement">Obiekt typu element XMLowy do przetłumaczenia na obiekt klasy.</param>
        public FeatureMember(XmlElement xmlElement)
        {
            // Attribute read errors go into this member's own error list.
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref this.bledy);
        }

        /// <summary>
        /// Metoda sprawdzająca ograniczenia zdefiniowane w schemacie GML.
        /// Powinna być wykonywana po zakończeniu ewentualnych zmian w projekcie ze switchem XML = true.
        /// Powinniśmy usunąć wszystkie skutki znalezionych niezgodności. Jeżeli zostawimy błędy,
        /// moduł ExportXML zwróci błędy!
        /// </summary>
        /// <param name="xml">W przypadku eksportu XMLa wystawiamy switcha na true!</param>
        /// <returns>Kolekcja wykrytych niezgodności z GML. Jeżeli kolekcja jest pusta, nie wykryto błędów.</returns>
        public virtual List<Blad> CheckConstraints(bool xml = false)
        {
            // The base check looks only at gml:id. Overrides add their own checks, and xml is not
            // used here.
            var retVal = new List<Blad>();
            retVal.AddRange(CheckConstraints());
            return retVal;
        }

        private IEnumerable<Blad> CheckConstraints()
        {
            // Only null is reported, so an empty id passes.
            if (gmlId == null) yield return new Blad(KatalogBledow.BladKatalogowy(10028), this, "gml:id", "");
        }

        /// <summary>
        ///Metoda tłumacząca obiekt klasy na dokument XML.
        /// </summary>
        /// <param name="xmlDocument">Dokument XML, w ramach którego powstanie element.</param>
        /// <param name="migrateMode">Switch trybu migracji.</param>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element holds just cp:ID carrying gml:id. Subclasses supply the rest.
            XmlElement retVal = xmlDocument.CreateElement("gml", "FeatureMember", "http://www.opengis.net/gml/3.2");
            retVal.AppendXmlElement("cp:ID", null, "gml:id", this.GmlId);
            return retVal;
        }
    }
}
