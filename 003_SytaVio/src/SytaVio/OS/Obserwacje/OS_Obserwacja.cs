/*
 * Models a survey observation that points to the station it was taken from. That station is held
 * in one of two forms: as a resolved point object, or as an unresolved relation read from XML. The
 * gmlid constructor sets only the object and the XML constructor sets only the relation.
 * CheckConstraints uses its xml flag to choose which form to validate, and ToXml uses migrateMode
 * to choose which form to write, so callers must pass flags that match how the instance was built.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Xml.Serialization;
using Hashing;
using Schema;

namespace SytaVio.OS.Obserwacje
{
    //8.1.1 Obserwacja
    //<Abstract>
    //Ogólna klasa pomiaru geodezyjnego. 
    //Opis: 
    //Klasa abstrakcyjna stanowiąca identyfikator klas reprezentujących wyniki różnych pomiarów.
    public abstract class OS_Obserwacja : SytaVio.GML.FeatureMember, IConstrainedXmlObject
    {
        #region Atrybuty

        protected OS_OgolnyPunktOsnowy wskazujeStanowisko;
        /// <summary>
        /// Link to the station as read from XML. It is validated when xml is true and written in
        /// migrate mode.
        /// </summary>
        protected Relation wskazujeStanowisko_relation;


        #endregion
        #region Właściwości

        public OS_OgolnyPunktOsnowy WskazujeStanowisko
        {
            get{ return wskazujeStanowisko; }
            set{wskazujeStanowisko=value;}
        }

        public Relation WskazujeStanowisko_relation
        {
            get{ return wskazujeStanowisko_relation; }
            set{wskazujeStanowisko_relation=value;}
        }

        /// <summary>
        /// A StringTable prefix followed by gmlId. ToXml builds the station reference the same way
        /// from the station's Id.
        /// </summary>
        public override string Href => StringTable.Dx()+gmlId;

        public override string Id => this.gmlId;

        #endregion
        #region Konstruktory

        protected OS_Obserwacja(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko) :  base(gmlid)
        {
            this.wskazujeStanowisko=wskazujeStanowisko;
        }
        
        protected OS_Obserwacja(XmlElement xmlElement) : base(xmlElement)
        {
            // Only element children are scanned. If the station element repeats, the last one
            // wins, and parse problems are collected in bledy rather than thrown.
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                var name = childNode.Name;
                if (name == StringTable.HD())
                    this.wskazujeStanowisko_relation = new Relation(childNode,ref bledy);
            }
        }



        #endregion
        #region Implementacja interfejsów

        public override List<Blad> CheckConstraints(bool xml=false)
        {
            List<Blad> listaBledow = new List<Blad>();
            
            // Errors are ordered as base errors first, then relation errors, then the
            // missing-station error.
            listaBledow.AddRange(base.CheckConstraints(xml));
            this.CC_Asocjacje(listaBledow, xml);
            this.CC_WskazujeStanowisko(listaBledow, xml);
            
            
            return listaBledow;
        }
        
        private List<Blad> CC_Asocjacje(List<Blad> listaBledow=null, bool xml=false)
        {
            
            List<Blad> lb = new List<Blad>();
            if(this.wskazujeStanowisko_relation!=null) lb.AddRange(this.wskazujeStanowisko_relation.CheckConstraints(xml));
            
            if(listaBledow!=null) listaBledow.AddRange(lb);
            return lb;
        } 
        
        private Blad CC_WskazujeStanowisko(List<Blad> listaBledow, bool xml=false)
        {
            Blad bl = null;
            // Example: an instance built from XML has a null object, so with xml false it gets
            // error 510001 even when its relation is present; with xml true only the relation
            // counts.
            if((!xml && this.wskazujeStanowisko == null)||(xml && this.wskazujeStanowisko_relation==null))
            {
                bl = new Blad( KatalogBledow.BladKatalogowy(510001), this,StringTable.Hd(), StringTable.CachedString50());
                if(listaBledow!=null) listaBledow.Add(bl);
                            
            }
            return bl;
        }
        #endregion

        #region XML

        
        public override XmlElement ToXml(XmlDocument xmlDocument,Boolean migrateMode=false)
        {
            XmlElement xmlElement0 = base.ToXml(xmlDocument, migrateMode);
            // The first descendant carrying the StringTable.FB() tag is renamed and the station
            // element goes under it. The outer base element is what gets returned.
            XmlElement xmlElement = (XmlElement)xmlElement0.GetElementsByTagName(StringTable.FB())[0];
            xmlElement = xmlElement.RenameNode(StringTable.HE(), StringTable.CachedString9());
            // Normal mode references the resolved object's Id, while migrate mode copies the Href
            // read from XML. A missing reference still writes an empty station element.
            if(!migrateMode)
            {
                if(this.wskazujeStanowisko != null)
                {
                    xmlElement.AppendXmlElement(StringTable.HD(), null, StringTable.CachedString52(), StringTable.Dx()+this.wskazujeStanowisko.Id);
                }
                else
                {
                    xmlElement.AppendXmlElement(StringTable.HD(), null);
                }
            }
            else
            {
                if(this.wskazujeStanowisko_relation!=null && !string.IsNullOrEmpty(this.wskazujeStanowisko_relation.Href))
                {
                    xmlElement.AppendXmlElement(StringTable.HD(), null, StringTable.CachedString52(), this.wskazujeStanowisko_relation.Href);
                }
                else
                {
                    xmlElement.AppendXmlElement(StringTable.HD(), null);
                }
            }
            
            return xmlElement0;
        }
                
        
        #endregion

}
}
