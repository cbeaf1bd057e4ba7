using SytaVio;
using SytaVio.EGiB;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// <b>Klasa BT_ReferencyjnyObiektPrzestrzenny</b></br>
    /// Implementacja modelu ISO 19156 pakietu IIP::Core
    /// </summary>

    public abstract class BT_ReferencyjnyObiektPrzestrzenny : BT_ObiektPrzestrzenny, IReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_ReferenceSystem::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GroundControlPointSet::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GroundControlPoint::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GrData::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_Concession::id]</br>
        /// Identyfikator wersji obiektu
        /// </summary>
        protected BT_Identyfikator idIIP;

        #region FeatureMember
        public override string Id
        {
            // Id is built from idIIP as "PrzestrzenNazw.LokalnyId", with no version. It throws if
            // idIIP is null.
            get { return idIIP.PrzestrzenNazw + "." + idIIP.LokalnyId; }
        }

        public override string Href
        {
            get { return "#" + Id; }
        }
        #endregion FeatureMember

        //GETTERY&SETTERY-START
        /// <summary>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_ReferenceSystem::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GroundControlPointSet::id]</br> 
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GroundControlPoint::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_GrData::id]</br>
        ///<br>[UML:ApplicationSchema::IIP::Core::IIP_Concession::id]</br>
        /// Identyfikator wersji obiektu
        /// </summary>
        public BT_Identyfikator IdIIP
        {
            get { return idIIP; }
            set { idIIP = value; }
        }
        //GETTERY&SETTERY-END

        //KONSTRUKTORY-START
        public BT_ReferencyjnyObiektPrzestrzenny() { }

        public BT_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP)
                : base(gmlId, identifier, null)
        {
            this.idIIP = idIIP;
        }

        ///<remarks>
        ///<para>
        /// Opisy obiektów BT_ReferencyjnyObiektPrzestrzenny,IIP_ReferenceSystem,  IIP_GroundControlPointSet, IIP_GroundControlPoint, IIP_GrData i IIP_Concession
        /// znajdują się w odpowiednio sekcjach: IIP_ReferenceSystem - "6.8.6 Informacja o systemie odniesienia", IIP_GroundControlPointSet - "6.8.6A Informacja o zbiorze fundamentalnych punktów poziomych i wysokościowych
        /// IIP_GroundControlPoint - "6.8.6B Informacja o fundamentalnym punkcie poziomym i wysokościowym", IIP_GrData - "6.8.7 Informacja o danych grawimetrycznych"
        /// IIP_Concession - 6.8.9 Informacja o udzielonej koncesji", ze standardu EGiB:
        /// Standard WYMAGAŃ DLA TECHNICZNEGO UTRZYMANIA EWIDENCJI GRUNTURÓW I BUDYNKÓW w wersji 4.0
        /// pakietu IIP - Obiekty Referencyjne
        /// </para>
        /// </remarks>
        public BT_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // The base constructor already received the element; gmlId is read again here from the
            // gml:id attribute.
            this.gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);

            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Both the unprefixed "idIIP" and "iip:idIIP", as ToXml writes it, are matched.
                // If several identifiers are given, the last iip:Identyfikator wins.
                if (node.Name == "idIIP" || node.Name == "iip:idIIP")
                {
                    foreach (XmlElement node2 in node.ChildNodes.OfType<XmlElement>())
                    {
                        if (node2.Name == "iip:Identyfikator")
                        {
                            IdIIP = new BT_Identyfikator(node2, ref bledy);
                        }                       
                    }
                }
            }
        }
        //KONSTRUKTORY-END

        //METODY-START
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            bool czyEGB = false;
            // idIIP is required only when some incoming relation comes from an
            // EGB_ReferencyjnyObiektPrzestrzenny. Otherwise a missing idIIP is not reported.
            foreach (var item in this.incomingRelations)
            {
                if (item is EGB_ReferencyjnyObiektPrzestrzenny)
                {
                    czyEGB = true;
                    break;
                }
            }

            var retList = new List<Blad>();
            retList.AddRange(base.CheckConstraints(xml));
            if (idIIP != null)
            {
                retList.AddRange(idIIP.CheckConstraints(xml));
            }
            else if (czyEGB)
            {
                retList.Add(new Blad(KatalogBledow.BladKatalogowy (10035), this, "idIIP", "-"));
            }

            if (idIIP != null && identifier != null)
            {
                // identifier must equal "PrzestrzenNazw.LokalnyId" plus "." and the version time
                // as "s" with hyphens removed. For example, ns, 42 and 2020-03-05T10:20:30 give
                // "ns.42.20200305T10:20:30". Without a version the suffix is the literal "-".
                string wersjaId = this.IdIIP.WersjaId == null ? "-" : "." + idIIP.WersjaId.Value.ToString("s").Replace("-", ""); 
                if (identifier.Value != string.Format("{0}.{1}{2}",idIIP.PrzestrzenNazw, idIIP.LokalnyId, wersjaId))
                {
                    retList.Add(new Blad(KatalogBledow.BladKatalogowy(10161), this, "identifier","-"));
                }
                // A wrong value and a wrong codespace both raise the same error 10161, so the
                // error alone does not say which one failed.
                if (identifier.CodeSpace != "PL.PZGiK.334.DANE_EWIDENCYJNE")
                {
                    retList.Add(new Blad(KatalogBledow.BladKatalogowy(10161), this, "identifier","-"));
                }
            }
            if (idIIP != null && gmlId != null)
            {
                // gml:id uses "_" as the separator, and dots are also replaced after the hyphens
                // are removed. For example, ns, 42 and 2020-03-05T10:20:30 give
                // "ns_42_20200305T10:20:30".
                string wersjaId = this.IdIIP.WersjaId == null ? "-" : "_" + idIIP.WersjaId.Value.ToString("s").Replace("-", "").Replace(".", "_");
                if (gmlId != string.Format("{0}_{1}{2}", idIIP.PrzestrzenNazw, idIIP.LokalnyId, wersjaId))
                {
                    retList.Add(new Blad(KatalogBledow.BladKatalogowy(10162),this, "@gml:id", "-"));
                }
            }
            return retList;
        }

        
        ///<remarks>
        ///<para>
        /// Opisy cech tych obiektów znajdują się w sekcjach: IIP_ReferenceSystem - "6.8.6 Informacja o systemie odniesienia", IIP_GroundControlPointSet - "6.8.6A Informacja o zbiorze fundamentalnych punktów poziomych i wysokościowych
        /// IIP_GroundControlPoint - "6.8.6B Informacja o fundamentalnym punkcie poziomym i wysokościowym", IIP_GrData - "6.8.7 Informacja o danych grawimetrycznych"
        /// IIP_Concession - 6.8.9 Informacja o udzielonej koncesji", ze standardu EGiB:
        /// Standard WYMAGAŃ DLA TECHNICZNEGO UTRZYMANIA EWIDENCJI GRUNTURÓW I BUDYNKÓW w wersji 4.0
        /// pakietu IIP - Obiekty Referencyjne
        /// </para>
        /// Wygenerowany XML uzależniony jest od wersji standardu EGIB. W konkretnym przypadku uwzględniono tagi dla  EGiB w wersji 3.1.2019
        /// </remarks>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement retNode = base.ToXml(xmlDocument, migrateMode);
            ((XmlElement)retNode.GetElementsByTagName("gml:featureMember")[0]).RenameNode("gml:featureMember", "iip:RO_ReferenceObject").AppendXmlElement("iip:idIIP", idIIP);
            return retNode;
        }
        //METODY-END
    }
}
