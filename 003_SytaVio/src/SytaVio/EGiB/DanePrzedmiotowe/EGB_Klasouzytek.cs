/*
 * Holds a designation object and an Area on top of the shared object data of EGB_OgolnyObiekt,
 * built from values or from XML child elements, validated by combining nested errors with
 * required-value checks, and written back to XML under the EGB_Klasouzytek name. Both values may
 * be null at construction; their absence shows up only as errors 32000 and 32001 from
 * CheckConstraints. ToXml renames the EGB_ObiektEwidencji element from the base output and appends
 * the two values to it.
 */
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    // klasa Klasoużytek
    public class EGB_Klasouzytek : EGB_OgolnyObiekt
    {
        private EGB_OznaczenieKlasouzytku oznaczenieKlasouzytku;
        private Area powierzchniaEwidencyjnaKlasouzytku;
        public EGB_OznaczenieKlasouzytku OznaczenieKlasouzytku
        {
            get
            {
                return oznaczenieKlasouzytku;
            }
            set
            {
                oznaczenieKlasouzytku = value;
            }
        }
        public Area PowierzchniaEwidencyjnaKlasouzytku
        {
            get
            {
                return powierzchniaEwidencyjnaKlasouzytku;
            }
            set
            {
                powierzchniaEwidencyjnaKlasouzytku = value;
            }
        }
        public EGB_Klasouzytek(string gmlId
            , Identifier identifier
           , BT_Identyfikator idIIP
           , DateTime? startObiekt
           , DateTime? startWersjaObiekt
            , EGB_OznaczenieKlasouzytku oznaczenieKlasouzytku
            , Area powierzchniaEwidencyjnaKlasouzytku
           , DateTime? koniecObiekt = null
           , DateTime? koniecWersjaObiekt = null
           , Change podstawaPrawnaUtworzeniaWersjiObiektu = null
           , NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null
           , Change podstawaPrawnaUsunieciaObiektu = null
           , List<BT_Dokument> dokument2 = null
           )
            : base(gmlId
                 , identifier
                 , idIIP
                 , startObiekt
                 , startWersjaObiekt
                 , koniecObiekt
                 , koniecWersjaObiekt
                 , podstawaPrawnaUtworzeniaWersjiObiektu
                 ,podstawaPrawnaUtworzeniaWersjiObiektu_nilReason
                 , podstawaPrawnaUsunieciaObiektu
                 , dokument2
                 )
        {
            this.oznaczenieKlasouzytku = oznaczenieKlasouzytku;
            this.powierzchniaEwidencyjnaKlasouzytku = powierzchniaEwidencyjnaKlasouzytku;
        }

        // na podstawie XML
        public EGB_Klasouzytek(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? emptyNil = null;
          
            // Inherited names fall through to break. Each of the two known elements builds a
            // nested object that adds its own parse errors to bledy, and a repeated element
            // overwrites the earlier value.
            foreach (var x in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (x.Name)
                {
                    case ModelKomunikatowBledow.identifier:
                    case ModelKomunikatowBledow.idIIP:
                    case ModelKomunikatowBledow.startObiekt:
                    case ModelKomunikatowBledow.startWersjaObiekt:
                    case ModelKomunikatowBledow.koniecObiekt:
                    case ModelKomunikatowBledow.koniecWersjaObiekt:
                    case ModelKomunikatowBledow.podstawaPrawnaUtworzeniaWersjiObiektu:
                    case ModelKomunikatowBledow.podstawaPrawnaUsunieciaObiektu:
                    case ModelKomunikatowBledow.dokument2: break;
                    case ModelKomunikatowBledow.oznaczenieKlasouzytku: OznaczenieKlasouzytku = new EGB_OznaczenieKlasouzytku(x, ref bledy); break;
                    case ModelKomunikatowBledow.powierzchniaEwidencyjnaKlasouzytku: PowierzchniaEwidencyjnaKlasouzytku = new Area(x, ref emptyNil, ref bledy); break;
                    // Any other element adds error 32009 with its name and parsing continues with
                    // the next child.
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32009), this, ModelKomunikatowBledow.reprPunktu, x.Name)); break;
                }
            }
        }

        /// <summary>
        /// Base errors come first, then the nested errors of the two values, then 32000 and 32001
        /// for whichever value is null.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            SprawdzWymaganeObiektyKlasouzytku(xml, bledy);
            SprawdzWymaganeObiektyKlasouzytku(bledy);
            SprawdzWymaganeObiekty(bledy);
            return bledy;
        }
        private void SprawdzWymaganeObiekty(List<Blad> bledy)
        {
            if (powierzchniaEwidencyjnaKlasouzytku == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32001), this, ModelKomunikatowBledow.attrPowierzchniaEwidencyjnaKlasouzytku, ModelKomunikatowBledow.null_));
            }   
        }
        private void SprawdzWymaganeObiektyKlasouzytku(List<Blad> bledy)
        {
            if (oznaczenieKlasouzytku == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32000), this, ModelKomunikatowBledow.attrOznaczenieKlasouzytku, ModelKomunikatowBledow.null_));
            }
        }

        /// <summary>
        /// Shares its name with the null check below and is told apart by the bool parameter; it
        /// only forwards the nested checks of values that are set.
        /// </summary>
        private void SprawdzWymaganeObiektyKlasouzytku(bool xml, List<Blad> bledy)
        {
            if (oznaczenieKlasouzytku != null)  bledy.AddRange(oznaczenieKlasouzytku.CheckConstraints(xml));
            if (powierzchniaEwidencyjnaKlasouzytku != null)  bledy.AddRange(powierzchniaEwidencyjnaKlasouzytku.CheckConstraints(xml));
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            NilReason? emptyNil = null;
            XmlElement objectXML = base.ToXml(xmlDocument, migrateMode);
            // Takes the first EGB_ObiektEwidencji element under the base output; the appends below
            // go to the element returned by RenameNode.
            var tempElement = (XmlElement)objectXML.GetElementsByTagName(ModelKomunikatowBledow.EGB_ObiektEwidencji)[0];

            tempElement = tempElement.RenameNode(ModelKomunikatowBledow.EGB_Klasouzytek, ModelKomunikatowBledow.defaultNameSpace);
            tempElement.AppendXmlElement(ModelKomunikatowBledow.oznaczenieKlasouzytku, oznaczenieKlasouzytku, emptyNil, false);

            // Stays null when there is no area; ToString on an empty nullable returns an empty
            // string, so the uom attribute value is empty instead of throwing.
            UOM? tempUom = null;
            if (powierzchniaEwidencyjnaKlasouzytku != null)
                tempUom = powierzchniaEwidencyjnaKlasouzytku.Uom;

            tempElement.AppendXmlElement(
                ModelKomunikatowBledow.powierzchniaEwidencyjnaKlasouzytku,
                powierzchniaEwidencyjnaKlasouzytku,
                ModelKomunikatowBledow.uom,
                tempUom.ToString(),
                emptyNil,
                false);

            return objectXML;
        }

        public override string ToString()
        {
            // Uses the designation's own text, or the null_ constant when it is not set.
            return OznaczenieKlasouzytku == null ? ModelKomunikatowBledow.null_ : OznaczenieKlasouzytku.ToString();
        }
    }
}
