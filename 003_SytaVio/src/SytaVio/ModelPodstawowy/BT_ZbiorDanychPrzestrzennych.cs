using SytaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// Implementacja modelu ISO 19156 pakietu IIP::Core
    /// </summary>
    public class BT_ZbiorDanychPrzestrzennych : GML.FeatureMember, IToXml
    {
        //ATRYBUTY-START
        Identifier identifier;
        private List<BT_ObiektPrzestrzenny> obiekt = new List<BT_ObiektPrzestrzenny>();
        private List<Relation> obiekt_relation = new List<Relation>();

        BT_Identyfikator idIIP;
        XmlElement metadane;
        Nullable<NilReason> metadane_nilReason;
        //ATRYBUTY-END

        #region FeatureMember

        public override string Id
        {
            // Id needs idIIP and throws if it is null, for example when an object read from XML
            // had no idIIP element.
            get { return idIIP.PrzestrzenNazw + "." + idIIP.LokalnyId; }
        }

        public override string Href
        {
            get { return "#" + Id; }
        }

        #endregion FeatureMember

        //GETTERY&SETTERY-START
        /// <summary>
        /// Identyfikator zbioru danych
        /// </summary>
        public Identifier Identifier
        {
            get { return identifier;  }
            set { identifier = value; }
        }

        /// <summary>
        /// Identyfikator wersji obiektu
        /// </summary>
        public BT_Identyfikator IdIIP
        {
            get { return idIIP; }
            set { idIIP = value; }
        }

        /// <summary>
        /// Plik z metadanymi w postaci xml
        /// </summary>
        public XmlElement Metadane
        {
            get { return metadane; }
            set { metadane = value; }
        }

        /// <summary>
        /// Opisuje przyczynę odwołania do nieistniejących metadanych
        /// </summary>
        public Nullable<NilReason> Metadane_nilReason
        {
            get { return metadane_nilReason; }
            set { metadane_nilReason = value; }
        }

        /// <summary>
        /// Obiekt typu <see cref="BT_ObiektPrzestrzenny">BT_ObiektPrzestrzenny</see> lub pochodnego
        /// </summary>
        /// <remarks>Lists: obiekt, obiekt_relation</remarks>
        public List<BT_ObiektPrzestrzenny> Obiekt
        {
            get { return obiekt; }
            // A null assignment is replaced by an empty list; Obiekt_relation has no such guard.
            set { if (value == null) obiekt = new List<BT_ObiektPrzestrzenny>(); else obiekt = value; }
        }
        public List<Relation> Obiekt_relation
        {
            get { return obiekt_relation; }
            set { obiekt_relation = value; }
        }
        //GETTERY&SETTERY-END

        //KONSTRUKTORY-START
        /// <summary>
        /// Domyślny konstruktor
        /// </summary>
        /// <param name ="gmlId"></param>
        /// <param name ="identifier"></param>
        /// <param name = "idIIP"></param>
        /// <param name="metadane"></param>
        /// <param name="metadane_nilReason"></param>
        /// <param name="obiekt"></param>
        public BT_ZbiorDanychPrzestrzennych(string gmlId, Identifier identifier, BT_Identyfikator idIIP, XmlElement metadane, Nullable<NilReason> metadane_nilReason,
            List<BT_ObiektPrzestrzenny> obiekt = null)
                : base(gmlId)
        {
            this.identifier = identifier;
            this.idIIP = idIIP;
            this.metadane_nilReason = metadane_nilReason;
            this.metadane = metadane;
            if (obiekt != null)
            {
                this.obiekt = obiekt;
            }
            else
            {
                this.obiekt = new List<BT_ObiektPrzestrzenny>();
            }
        }

        /// <summary>
        /// <br>Opis obiektu BT_ZbiorDanychPrzestrzennych znajduje się w sekcji 6.8.1 Zbiór danych - standardu EGiB:</br>
        /// <br>Standard WYMAGAŃ DLA TECHNICZNEGO UTRZYMANIA EWIDENCJI GRUNTURÓW I BUDYNKÓW w wersji 4.0<br>
        /// </remarks>
        /// <param name="xmlElement">Element XML, z którego konstruowany jest nowy obiekt</param>
        public BT_ZbiorDanychPrzestrzennych(XmlElement xmlElement)
        {
            // This constructor calls no base constructor with the element, so the gml:id attribute
            // is the only base field read here.
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);

            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.Name)
                {
                    // The dataset identifier is read from a direct iip:Identyfikator child, while
                    // idIIP comes from a nested iip:Identyfikator inside an unprefixed idIIP
                    // element.
                    case "iip:Identyfikator":
                        this.identifier = new Identifier(node, ref bledy);
                        break;

                    case "idIIP":
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            if (node2.Name == "iip:Identyfikator")
                            {
                                idIIP = new BT_Identyfikator(node2, ref bledy);
                            }
                        }
                        break;

                    case "metadane":
                        if (node.Attributes[Schema.StringTable.CachedString33()] != null)
                        {
                            metadane_nilReason = node.GetNilReasonAttributeFromXml(ref bledy);
                        }
                        foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                        {
                            metadane = node2;
                        }
                        break;

                    case "obiekt":
                        // Referenced objects are stored only as relations; obiekt stays empty
                        // after parsing and is not filled here.
                        obiekt_relation.Add(new Relation(node, ref bledy));
                        break;

                    default:
                        // gml:featureMember children are skipped without error; every other
                        // unknown child adds error 23002.
                        if (node.Name != "gml:featureMember")
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(23002), this, "gml:FeatureCollection>gml:featureMember", node.Name));
                        }
                        break;
                }
            }
        }
        //KONSTRUKTORY-END

        //METODY-START
        /// <summary>
        /// Metoda sprawdza czy obiekt jest poprawny pod względem norm ISO dotyczących informacji geograficznej oraz formatu GML.
        /// Weryfikowane warunki ograniczające znajdują się w załączniku H "23157-BDOT Schematy aplikacyjne" normy ISO 191572019
        /// </summary>
        /// <returns>
        /// <para>
        /// Lista stringów zawierających opis błędów
        /// </para>
        /// </returns>
        /// <exception cref="Exception">
        /// <para>
        /// Wyjątek wywoływany, gdy wystąpi błąd podczas wykonywania funkcji
        /// </para>
        /// </exception>
        public override List<Blad> CheckConstraints(bool xml = false)
        {

            var retList = new List<Blad>();
            retList.AddRange(base.CheckConstraints(xml));

            if (this.identifier != null)
            {
                retList.AddRange(this.identifier.CheckConstraints(xml));
            }
            else if(this.identifier == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(10141), this, "Identifier", "-"));
            }
            if (idIIP != null)
            {
                retList.AddRange(idIIP.CheckConstraints(xml));
            }
            else if (idIIP == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(10035), this, "idIIP", "-"));
            }
            // metadane passes with either a value or a nil reason.
            if (metadane == null && metadane_nilReason == null)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy(23001), this, "metadane", "-"));
            }
            return retList;
        }

        /// <summary>
        /// <br>Opis obiektu BT_ZbiorDanychPrzestrzennych znajduje się w sekcji 6.8.1 Zbiór danych - standardu EGiB:</br>
        /// <br>Standard WYMAGAŃ DLA TECHNICZNEGO UTRZYMANIA EWIDENCJI GRUNTURÓW I BUDYNKÓW w wersji 4.0<br>
        /// </remarks>
        /// <remarks>
        ///<para>
        /// Wygenerowany XML uzależniony jest od wersji standardu EGIB. W konkretnym przypadku uwzględniono tagi dla  EGiB w wersji 3.1.2019
        /// </para>
        /// </remarks>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement retNode = xmlDocument.CreateElement("gml", XmlConstants.gml, XmlConstants.UriSchemaGML321);
            // The identifier is written only when it is set. obiekt and obiekt_relation are not
            // written.
            if (identifier != null)
                retNode.AppendChild(identifier.ToXml(xmlDocument));
            retNode.AppendXmlElement("idIIP", idIIP);                      
            retNode.AppendXmlElement("metadane", metadane, null, null, null, null, metadane_nilReason);
            return retNode;
        }
        //METODY-END
    }
}
