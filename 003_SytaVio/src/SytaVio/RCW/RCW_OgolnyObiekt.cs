using System;
using System.Xml;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.RCW
{
    /// <summary>
    /// Klasa bazowa dla wszystkich obiektów danych nie połączonych przestrzennie z innymi
    /// obiektami danych modelu przestrzennego. W odróżnieniu od nich nie zawiera atrybutu
    /// Geometry.
    /// </summary>
    public abstract class RCW_OgolnyObiekt : RCW_ObiektWersjonowany
    {
        public RCW_OgolnyObiekt(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null)
                   : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
        }

        public RCW_OgolnyObiekt(XmlElement xmlElement) : base(xmlElement)
        {
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var base_element = base.ToXml(xmlDocument, migrateMode);
            // Assumes the base produced exactly this tag; with none, indexing the list throws.
            var element = (XmlElement)base_element.GetElementsByTagName(StringTable.iZ())[0];
            element = element.RenameNode(StringTable.ji(), StringTable.CachedString11());

            return base_element;
        }


    }
}
