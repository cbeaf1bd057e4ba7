using System;
using System.Collections.Generic;
using SytaVio.ModelPodstawowy;
using SytaVio.GML;
using System.Xml;
using System.Linq;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Dziedziczy po: <see cref="AD_ReferencyjnyObiektPrzestrzenny"/> oraz <see cref="IObiektWersjonowany"/>
    /// </summary>
    public abstract class AD_ObiektWersjonowany : AD_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        /// <summary>
        /// Właściwość interaface'u IObiektWersjonowany, wiąż z atrybutem cyklZycia, KoniecWersjiObiektu.
        /// </summary>
        public bool Archiwalny
        {
            // An object counts as archival exactly when its version has an end date; this throws
            // if the life-cycle object is null.
            get
            {
                if (cyklZycia.KoniecWersjiObiektu != null)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Właściwość interaface'u IObiektWersjonowany, wiąż z atrybutem cyklZycia, PoczatekWersjiObiektu.
        /// </summary>
        public DateTime? StartObiekt
        {
            // These accessors read and write through the life-cycle object, so they fail while it
            // is null.
            get { return cyklZycia.PoczatekWersjiObiektu; }
            set { cyklZycia.PoczatekWersjiObiektu = value; }
        }
        /// <summary>
        /// Właściwość interaface'u IObiektWersjonowany, wiąż z atrybutem cyklZycia, KoniecWersjiObiektu.
        /// </summary>
        public DateTime? KoniecObiekt
        {
            get { return cyklZycia.KoniecWersjiObiektu; }
            set { cyklZycia.KoniecWersjiObiektu = value; }
        }
        /// <summary>
        /// Atrybut klasy. Cykl życia obiektu przestrzennego.
        /// </summary>
        protected BT_CyklZyciaInfo cyklZycia = new BT_CyklZyciaInfo();
        public BT_CyklZyciaInfo CyklZycia { get => cyklZycia; set => cyklZycia = value; }

        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="gmlId">Atrybut, dziedziczony po GmlObject reprezentujący gml:ID.</param>
        /// <param name="identifier">Atrybut, dziedziczony po GmlObject reprezentujący identyfikator obiektu przestrzennego</param>
        /// <param name="idIIP">Unikalny, niezmienny w czasie i unikalny wewnątrz jednostki administracyjnej podziału terytorialnego Polski identyfikator obiektu ze wskazaniem, gdzie obiekt ten jest udostępniony.</param>
        /// <param name="cyklZycia">Cykl życia informacji o obiekcie</param>
        public AD_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, BT_CyklZyciaInfo cyklZycia) : base(gmlId,
            identifier,
            idIIP)
        {
            // The argument replaces the default instance from the field initialiser, so passing
            // null leaves the life-cycle unset and CheckConstraints reports it.
            this.cyklZycia = cyklZycia;
        }
        /// <summary>
        ///Konstruktor klasy z XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        public AD_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // If the element appears more than once, the last one wins; if it is absent, the
            // default instance from the field initialiser stays.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.Name == Names.AD_ObiektOgolny_cyklZycia)
                {
                    this.cyklZycia = new BT_CyklZyciaInfo(element, ref bledy);
                }
            }
        }
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Nested errors are collected only when the life-cycle is present; a missing one
            // yields a single error instead.
            if (cyklZycia != null)
            {
                bledy.AddRange(cyklZycia.CheckConstraints(xml));
            }
            if (cyklZycia == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10116), this, Names.AD_ObiektWersjonowany_cyklZycia, Names.Z));
            }
            return bledy;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ad = base.ToXml(xmlDocument, migrateMode);
            // Renames the element added by the base class and appends the life-cycle into it,
            // which places the life-cycle after the identifiers.
            var cyklZyciaEl = ((XmlElement)ad.GetElementsByTagName(Names.GO_lokalnyId)[0]).RenameNode(Names.iip_inspireId, Names.Pr_FSDanychPrzestrzennych);
            cyklZyciaEl.AppendXmlElement(Names.AD_ObiektOgolny_cyklZycia, cyklZycia);
            return ad;
        }
    }
}
