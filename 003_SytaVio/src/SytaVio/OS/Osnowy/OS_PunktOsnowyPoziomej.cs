using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;
using Schema;

namespace SytaVio.OS.Osnowy
{
    /// <summary>
    /// Klasa reprezentuje punkt poziomej osnowy geodezyjnej.
    /// </summary>
    public sealed class OS_PunktOsnowyPoziomej : OS_OgolnyPunktOsnowy
    {
        ///// <summary>
        ///// Określa graniczną wartość błędu średniego położenia (MP) punktu.
        ///// </summary>
        private Distance mP;

        ///// <summary>
        ///// Identyfikator punktu czwórnego, z którego utworzony jest punkt poziomej osnowy geodezyjnej.
        ///// </summary>
        private OS_PunktKierunkowy pktKier;

        ///// <summary>
        ///// Identyfikator punktu czwórnego, z którego utworzony jest punkt poziomej osnowy geodezyjnej.
        ///// </summary>
        private Relation pktKier_relation;

        ///// <summary>
        ///// Element służący do przechowywania danych o wektorach GNSS.
        ///// </summary>
        private List<OS_WektorGNSS> wektorGNSS2 = new List<OS_WektorGNSS>();

        ///// <summary>
        ///// Element służący do przechowywania danych o wektorach GNSS.
        ///// </summary>
        private List<Relation> wektorGNSS2_relation = new List<Relation>();

        /// <summary>
        /// Określa graniczną wartość błędu średniego położenia (MP) punktu.
        /// </summary>
        public Distance MP { get => mP; set => mP = value; }

        /// <summary>
        /// Identyfikator punktu czwórnego, z którego utworzony jest punkt poziomej osnowy geodezyjnej.
        /// </summary>
        public OS_PunktKierunkowy PktKier { get => pktKier; set => pktKier = value; }

        /// <summary>
        /// Identyfikator punktu czwórnego, z którego utworzony jest punkt poziomej osnowy geodezyjnej.
        /// </summary>
        public Relation PktKier_relation { get => pktKier_relation; set => pktKier_relation = value; }

        /// <summary>
        /// Element służący do przechowywania danych o wektorach GNSS.
        /// </summary>
        public List<OS_WektorGNSS> WektorGNSS2 { get => wektorGNSS2; set => wektorGNSS2 = value; }

        /// <summary>
        /// Element służący do przechowywania danych o wektorach GNSS.
        /// </summary>
        public List<Relation> WektorGNSS2_relation { get => wektorGNSS2_relation; set => wektorGNSS2_relation = value; }

        /// <summary>
        /// Konstruktor klasy odczytujący reprezentację xml PoziomejOsnowy.
        /// </summary>
        public OS_PunktOsnowyPoziomej(XmlElement xmlElement) : base(xmlElement)
        {
            // As in the magnetic point, one nilReason is shared by reference across all readers
            // and is never reset between elements.
            NilReason? nilReason = null;

            // elementy odczytywane przez klasę bazową
            var inheritedNames = new[]
            {
                StringTable.CachedString747(), StringTable.CachedString951(), StringTable.CachedString1181(),
                StringTable.CachedString953(), StringTable.CachedString1182(), StringTable.CachedString1006(),
                StringTable.CachedString1008(), StringTable.CachedString1009(), StringTable.CachedString1010(),
                StringTable.CachedString1011(), StringTable.CachedString1012(), StringTable.CachedString1013(),
                StringTable.CachedString1014(), StringTable.CachedString708(), StringTable.CachedString1015(),
                StringTable.CachedString1016(), StringTable.CachedString1017(), StringTable.CachedString1018(),
                StringTable.CachedString1019(), StringTable.CachedString1020(), StringTable.CachedString1183(),
                StringTable.CachedString685(), StringTable.CachedString1022(), StringTable.CachedString1184(),
                StringTable.CachedString1024(), StringTable.CachedString1025(), StringTable.CachedString715(),
                StringTable.CachedString1026(), StringTable.CachedString1007()
            };

            // odczyt wektorów własności i składowych
            foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                var name = element.Name;

                // Names handled by the base constructor are skipped so that they do not fall
                // through to the unknown-element error.
                if (inheritedNames.Contains(name))
                    continue;

                if (name == StringTable.CachedString1192())
                    mP = new Distance(element, ref nilReason, ref bledy);
                else if (name == StringTable.CachedString1193())
                    wektorGNSS2_relation.Add(new Relation(element, ref bledy));
                else if (name == StringTable.CachedString1194())
                    pktKier_relation = new Relation(element, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, StringTable.CachedString1189(), element.Name));
            }
        }

        /// <summary>
        /// Metoda służy do sprawdzania ograniczeń klasy związanych ze specyfikacją obiektu.
        /// </summary>
        /// <param name="xml">opcja sprawdzania ograniczeń dla poprawnego dokumentu w formacie xml</param>
        /// <returns>Lista wykrytych błędów</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));
            MpIsNull(bledy);
            MpIsNotMetre(bledy);
            return bledy;
        }

        private Blad MpIsNull(List<Blad> bledy)
        {
            Blad blad = null;

            // The MP position error is required; a missing element gives error 507001.
            if (mP is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(507001), this, StringTable.CachedString1195(), StringTable.CachedString50());
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad MpIsNotMetre(List<Blad> bledy)
        {
            Blad blad = null;

            if (!(mP is null))
            {
                var uom = mP.Uom;

                // MP must be given in metres (UOM.m); any other unit gives error 507002 with the
                // same message key as the missing case.
                if (uom != UOM.m)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(507002), this, StringTable.CachedString1195(), StringTable.CachedString50());
                    bledy?.Add(blad);
                }
            }
            return blad;
        }

        /// <summary>
        /// Metoda służy do konwersji obiektu do postaci elementu xml
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlElement = base.ToXml(xmlDocument, migrateMode);

            var propertiesXml = (XmlElement)xmlElement.GetElementsByTagName(StringTable.CachedString1037())[0];

            propertiesXml = propertiesXml.RenameNode(StringTable.CachedString143(), StringTable.CachedString9());

            // MP is written even when it is null, so its element is always present in the output.
            propertiesXml.AppendXmlElement(StringTable.CachedString1192(), mP, StringTable.CachedString30(), (mP?.Uom).ToString());

            // Outside migrate mode, references come from the resolved objects in wektorGNSS2 and pktKier; in
            // migrate mode they come from the raw relations read from the XML.
            if (!migrateMode)
            {
                // An empty or null vector list still writes one empty vector element, so the
                // property is never left out.
                if (wektorGNSS2 != null && wektorGNSS2.Count > 0)
                    foreach (var wektor in wektorGNSS2)
                    {
                        propertiesXml.AppendXmlElement(StringTable.CachedString1196(), null, StringTable.CachedString52(), wektor.Href);
                    }
                else
                    propertiesXml.AppendXmlElement(StringTable.CachedString1196(), null);

                // The direction point reference is built by prefixing its Id, while in migrate
                // mode the relation's Href is written as it was read.
                if (pktKier != null)
                    propertiesXml.AppendXmlElement(StringTable.CachedString1194(), null, StringTable.CachedString52(), StringTable.CachedString359() + pktKier.Id);
                else
                    propertiesXml.AppendXmlElement(StringTable.CachedString1194(), null);
            }
            else
            {
                if (wektorGNSS2_relation != null && wektorGNSS2_relation.Count > 0)
                    foreach (var wektor in wektorGNSS2_relation)
                    {
                        propertiesXml.AppendXmlElement(StringTable.CachedString1196(), null, StringTable.CachedString52(), wektor.Href);
                    }
                else
                    propertiesXml.AppendXmlElement(StringTable.CachedString1196(), null);

                if (pktKier_relation != null)
                    propertiesXml.AppendXmlElement(StringTable.CachedString1194(), null, StringTable.CachedString52(), pktKier_relation.Href);
                else
                    propertiesXml.AppendXmlElement(StringTable.CachedString1194(), null);
            }

            return xmlElement;
        }
    }
}
