/*
 * Represents a versioned EGiB object that can link to a legal basis for creating its current
 * version, a legal basis for deleting it, and any number of documents. Each link is held in two
 * forms: as resolved objects set through the first constructor or the properties, and as Relation
 * records filled by the XML constructor. CheckConstraints runs the base checks, then validates the
 * relations, then rules 10901 and 10902. ToXml follows the same split: normal mode writes links
 * from the resolved objects as "#Id" references, while migrateMode copies the stored Relation
 * hrefs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.OgolnyObiekt
{
    /// <summary>
    /// Ogólny obiekt wersjonowany EGiB.
    /// </summary>
    public class EGB_OgolnyObiekt : EGB_ObiektWersjonowany
    {
        #region Specific Protected Fields

        /// <summary>
        /// Resolved legal basis for creating this version; in non-migrate ToXml it becomes an
        /// xlink:href of "#" followed by its Id.
        /// </summary>
        protected SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu;
        /// <summary>
        /// Nil reason written on the creation-basis element when no resolved creation basis is set
        /// in non-migrate mode.
        /// </summary>
        protected NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
        /// <summary>
        /// Relation parsed from XML for the creation basis; the value-based constructor leaves it
        /// null.
        /// </summary>
        protected Relation podstawaPrawnaUtworzeniaWersjiObiektu_relation;
        /// <summary>
        /// Resolved legal basis for deleting the object; rule 10901 tests it against the end dates
        /// when xml is false.
        /// </summary>
        protected SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu;
        protected Relation podstawaPrawnaUsunieciaObiektu_relation;
        /// <summary>
        /// Resolved documents and, separately, the document relations parsed from XML; nothing in
        /// this class copies entries between the two lists.
        /// </summary>
        protected List<SytaVio.ModelPodstawowy.BT_Dokument> dokument2 = new List<SytaVio.ModelPodstawowy.BT_Dokument>();
        protected List<Relation> dokument2_relation = new List<Relation>();

        #endregion

        #region Public Fields

        #region Property Getters and Setters

        public SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana PodstawaPrawnaUtworzeniaWersjiObiektu { get => podstawaPrawnaUtworzeniaWersjiObiektu; set => podstawaPrawnaUtworzeniaWersjiObiektu = value; }
        public NilReason? PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason { get => podstawaPrawnaUtworzeniaWersjiObiektu_nilReason; set => podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = value; }
        public Relation PodstawaPrawnaUtworzeniaWersjiObiektu_relation { get => podstawaPrawnaUtworzeniaWersjiObiektu_relation; set => podstawaPrawnaUtworzeniaWersjiObiektu_relation = value; }
        public SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana PodstawaPrawnaUsunieciaObiektu { get => podstawaPrawnaUsunieciaObiektu; set => podstawaPrawnaUsunieciaObiektu = value; }
        public Relation PodstawaPrawnaUsunieciaObiektu_relation { get => podstawaPrawnaUsunieciaObiektu_relation; set => podstawaPrawnaUsunieciaObiektu_relation = value; }
        /// <summary>
        /// Assigning null through either list property stores a fresh empty list instead of null.
        /// </summary>
        public List<SytaVio.ModelPodstawowy.BT_Dokument> Dokument2 { get => dokument2; set => dokument2 = value ?? new List<SytaVio.ModelPodstawowy.BT_Dokument>(); }
        public List<Relation> Dokument2_relation { get => dokument2_relation; set => dokument2_relation = value ?? new List<Relation>(); }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the object from values; only the resolved fields are set here, so the relation
        /// fields stay null or empty.
        /// </summary>
        public EGB_OgolnyObiekt(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<SytaVio.ModelPodstawowy.BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = podstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
            this.podstawaPrawnaUtworzeniaWersjiObiektu = podstawaPrawnaUtworzeniaWersjiObiektu;
            this.podstawaPrawnaUsunieciaObiektu = podstawaPrawnaUsunieciaObiektu;
            // A null document list is replaced by an empty one.
            if (dokument2 != null)
                this.dokument2 = dokument2;
            else
                this.dokument2 = new List<SytaVio.ModelPodstawowy.BT_Dokument>();
        }

        /// <summary>
        /// Konstruktor klasy EGB_OgolnyObiekt na podstawie fragmentu XML wygenerowanego ze schema GML.
        /// </summary>
        public EGB_OgolnyObiekt(XmlElement xmlElement) : base(xmlElement)
        {
            // Scans only direct child elements, so text and comment nodes are skipped; names are
            // matched with their gmlegb prefix exactly as written.
            foreach (XmlElement xmlElement1 in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Child names outside the three cases fall through and have no effect in this
                // loop.
                switch (xmlElement1.Name)
                {
                    case "gmlegb:podstawaPrawnaUtworzeniaWersjiObiektu":
                        // A repeated element of this name overwrites the earlier relation, while
                        // dokument2 elements accumulate; every Relation is built with bledy passed
                        // by reference.
                        podstawaPrawnaUtworzeniaWersjiObiektu_relation = new Relation(xmlElement1, ref bledy);
                        continue;
                    case "gmlegb:podstawaPrawnaUsunieciaObiektu":
                        podstawaPrawnaUsunieciaObiektu_relation = new Relation(xmlElement1, ref bledy);
                        continue;
                    case "gmlegb:dokument2":
                        dokument2_relation.Add(new Relation(xmlElement1, ref bledy));
                        continue;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Collects errors in a fixed order: base checks, relation checks, then rules 10901 and
        /// 10902. Each helper appends to lista itself, so their return values are ignored here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> lista = new List<Blad>();
            lista.AddRange(base.CheckConstraints(xml));
	        CheckConstraintNotNull( lista,  xml);
	        Constraint10901( lista,  xml);
	        Constraint10902( lista );
            return lista;
        }


        /// <summary>
        /// Sprawdza ograniczenia relacji do podstaw prawnych i dokumentów obiektu.
        /// </summary>
        private List<Blad> CheckConstraintNotNull( List<Blad> lista = null, bool xml = false  )
        {
            // Gathers errors from each relation that is present into a local list, appends them to
            // lista when one is given, and also returns them.
            List<Blad> localBledy = new List<Blad>();
            if ( podstawaPrawnaUtworzeniaWersjiObiektu_relation != null )
                localBledy.AddRange( podstawaPrawnaUtworzeniaWersjiObiektu_relation.CheckConstraints( xml ) );
	        if ( podstawaPrawnaUsunieciaObiektu_relation != null )
                localBledy.AddRange( podstawaPrawnaUsunieciaObiektu_relation.CheckConstraints( xml ) );
	        if ( dokument2_relation != null )
	        {
			    // Each document relation is checked on its own; an empty list adds nothing.
			    foreach ( var item in dokument2_relation )
			    {
                    localBledy.AddRange( item.CheckConstraints( xml )  );
                }
	        }

            lista?.AddRange( localBledy );
            return localBledy;
        }

        /// <summary>
        /// Jeżeli obiekt ma wypełniony atrybut koniecObiekt, koniecWersjaObiekt, jest wskazana podstawa prawna
        /// </summary>
        private Blad Constraint10901(List<Blad> lista = null, bool xml = false)
        {
            Blad blad = null;
            // With xml set, the parsed relation stands for the deletion basis; otherwise the
            // resolved object does. Example: koniecObiekt set, koniecWersjaObiekt null and no
            // deletion relation with xml true yields error 10901 naming
            // podstawaPrawnaUsunieciaObiektu.
            if (xml)
            {
                if ((koniecObiekt.HasValue || koniecWersjaObiekt.HasValue) && (podstawaPrawnaUsunieciaObiektu_relation == null))
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(10901), this, nameof(podstawaPrawnaUsunieciaObiektu), nameof(Id));
                    lista?.Add(blad);
                }
            }
            else
            {
                if ((koniecObiekt.HasValue || koniecWersjaObiekt.HasValue) && podstawaPrawnaUsunieciaObiektu == null)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(10901), this, nameof(PodstawaPrawnaUsunieciaObiektu), nameof(Id));
                    lista?.Add(blad);
                }
            }

            // Returns the error that was also added to lista, or null when the rule holds.
            return blad;
        }

        /// <summary> 
        /// Jeżeli obiekt nie ma wypełnionyego atrybutu koniecObiekt, koniecWersjaObiekt, nie jest wskazana podstawa prawna
        /// </summary>
        private Blad Constraint10902(List<Blad> lista = null)
        {
            Blad blad = null;
            // This check reads both the object field and the relation field, so it also applies
            // after parsing from XML.
            if (!koniecObiekt.HasValue && !koniecWersjaObiekt.HasValue && (podstawaPrawnaUsunieciaObiektu != null || podstawaPrawnaUsunieciaObiektu_relation != null))
            {
                // Example: both end dates empty while a deletion relation was read from XML gives
                // error 10902, reported against identifier.
                blad = new Blad(KatalogBledow.BladKatalogowy(10902), this, nameof(identifier), nameof(Id));
                lista.Add(blad);
            }
            return blad;
        }

        public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
        {
			// The base builds the feature member. The element named gmlegb:EGB_OgolnyObiekt inside
			// it is then renamed, and egb takes the node that RenameNode returns, so all later
			// elements go onto that node.
			XmlElement featureMember = base.ToXml( xmlDocument, migrateMode );
            XmlElement egb = (XmlElement)featureMember.GetElementsByTagName( "gmlegb:EGB_OgolnyObiekt")[0];
            egb = egb.RenameNode("gmlegb:EGB_OgolnyObiekt", Schema.StringTable.CachedString1());
            // In both modes the creation-basis element is always written, either as a link or as
            // an element with no link.
            if ( !migrateMode )
            {
                if ( podstawaPrawnaUtworzeniaWersjiObiektu != null )
                    egb.AppendXmlElement( "gmlegb:podstawaPrawnaUtworzeniaWersjiObiektu", null, "xlink:href", $"#{podstawaPrawnaUtworzeniaWersjiObiektu.Id}" );
                else
                {
                    // Without a creation basis the element is still emitted with the nil reason,
                    // and any xlink:href attribute is removed so the element carries no link.
                    XmlElement node = egb.AppendXmlElement( "gmlegb:podstawaPrawnaUtworzeniaWersjiObiektu", null, null, null, null, null, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason );
                    node.Attributes.Remove( node.Attributes[ "xlink:href" ] );
                }
                // The deletion basis is written only when set, and documents are written one
                // element each in list order.
                if ( podstawaPrawnaUsunieciaObiektu != null )
                egb.AppendXmlElement( "gmlegb:podstawaPrawnaUsunieciaObiektu", null, "xlink:href", $"#{PodstawaPrawnaUsunieciaObiektu.Id}" );
                if ( dokument2 != null )
                    foreach ( var item in dokument2 )
                    {
                        egb.AppendXmlElement( "gmlegb:dokument2", null, "xlink:href", $"#{item.Id}" );
                    }
            }
            else
            {
			    // A missing relation or an empty Href counts as no link and leads to the
			    // nil-reason element, using the relation's NilReason when a relation exists.
			    if ( podstawaPrawnaUtworzeniaWersjiObiektu_relation != null && !string.IsNullOrEmpty( podstawaPrawnaUtworzeniaWersjiObiektu_relation.Href ) )
                    egb.AppendXmlElement( "gmlegb:podstawaPrawnaUtworzeniaWersjiObiektu", null, "xlink:href", podstawaPrawnaUtworzeniaWersjiObiektu_relation.Href );
                else
                {
                    XmlElement node = egb.AppendXmlElement( "gmlegb:podstawaPrawnaUtworzeniaWersjiObiektu", null, null, null, null, null, podstawaPrawnaUtworzeniaWersjiObiektu_relation?.NilReason ?? null );
                    node.Attributes.Remove( node.Attributes[ "xlink:href" ] );
                }
                // The deletion and document hrefs are copied exactly as they were parsed.
                if ( podstawaPrawnaUsunieciaObiektu_relation != null )
                egb.AppendXmlElement( "gmlegb:podstawaPrawnaUsunieciaObiektu", null, "xlink:href", podstawaPrawnaUsunieciaObiektu_relation.Href );
                if ( dokument2_relation != null )
                {
                    foreach ( var item in dokument2_relation )
                    {
                        egb.AppendXmlElement( "gmlegb:dokument2", null, "xlink:href", item.Href );
                    }
                }
            }

			return featureMember;
        }

        public override string ToString()
        {
            // The text form is just the inherited Id.
            return this.Id;
        }

        #endregion
    }
}
