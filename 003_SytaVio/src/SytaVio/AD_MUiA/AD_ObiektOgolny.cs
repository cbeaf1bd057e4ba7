using SytaVio.ModelPodstawowy;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace SytaVio.AD_MUiA
{
    /// <summary>
    /// Dziedziczy po: <see cref="AD_ObiektWersjonowany"/>
    /// </summary>
    public abstract class AD_ObiektOgolny : AD_ObiektWersjonowany
    {
        /// <summary>
        /// Konstruktor klasy z atrybutami.
        /// </summary>
        /// <param name="gmlId">Atrybut, dziedziczony po GmlObject reprezentujący gml:ID.</param>
        /// <param name="identifier">Atrybut, dziedziczony po GmlObject reprezentujący identyfikator obiektu przestrzennego</param>
        /// <param name="idIIP">Unikalny, niezmienny w czasie i unikalny wewnątrz jednostki administracyjnej podziału terytorialnego Polski identyfikator obiektu ze wskazaniem, gdzie obiekt ten jest udostępniony.</param>
        /// <param name="cyklZycia">Cykl życia informacji o obiekcie</param>
        public AD_ObiektOgolny(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            BT_CyklZyciaInfo cyklZycia
        ) : base(gmlId, identifier, idIIP, cyklZycia)
        {

        }
        /// <summary>
        /// Konstruktor klasy z obiektu XMLa.
        /// </summary>
        /// <param name="xmlElement">XmlElement reprezentujący obiekt klasy.</param>
        public AD_ObiektOgolny(XmlElement xmlElement) : base(xmlElement)
        {
        }

        /// <summary>
        /// Adds no rules of its own; the list is whatever the base chain returns.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }
        /// <summary>
        /// Renames the element produced by the base chain so that concrete subclasses can look it
        /// up by its new tag name.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ado = base.ToXml(xmlDocument, migrateMode);

            // Relies on the base chain having produced an element with this tag; if none is found
            // the indexer returns null and the rename fails.
            var AD_Adres = (XmlElement)ado.GetElementsByTagName(Names.iip_inspireId)[0];
            AD_Adres = AD_Adres.RenameNode(Names.aP_Obiekt, Names.Pr_FSDanychPrzestrzennych);

            return ado;
        }
    }
}
