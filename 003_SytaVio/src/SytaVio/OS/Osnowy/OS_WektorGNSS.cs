/*
 * Models a GNSS vector. It holds start and end text values, a geodetic system, three coordinate
 * differences each paired with a companion value, and links to height and horizontal control
 * points. Instances come from one of two paths: the full constructor fills the point object lists,
 * while the XML constructor fills only the parallel relation lists and leaves the object lists
 * empty. CheckConstraints reports missing values and any value not in metres, together with errors
 * from the linked relations. ToXml writes the values in a fixed order and then the point
 * references, taken from the object lists normally or from the relation lists in migrate mode.
 */
using SytaVio.ModelPodstawowy;
using Hashing;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace SytaVio.OS.Osnowy
{
public sealed class OS_WektorGNSS : SytaVio.GML.FeatureMember, IConstrainedXmlObject
{

        #region Atrybuty

        /// <summary>
        /// Required. A null value gives error 509002, and the text is kept exactly as read or set.
        /// </summary>
        private string tmpPocz;

        private string tmpKoniec;

        /// <summary>
        /// Nullable so that an absent value can be represented. Null gives error 509004.
        /// </summary>
        private BT_UkladGeod? ukladGeod;

        /// <summary>
        /// Each point type has an object list, which ToXml uses outside migrate mode, and a
        /// relation list, which the XML constructor fills and migrate mode writes. Nothing in this
        /// class copies entries between the two.
        /// </summary>
        private List<OS_PunktOsnowyWysokosciowej> pktOsnWys2 = new List<OS_PunktOsnowyWysokosciowej>();

        private List<Relation> pktOsnWys2_relation = new List<Relation>();

        private List<OS_PunktOsnowyPoziomej> pktOsnPoz1 = new List<OS_PunktOsnowyPoziomej>();

        private List<Relation> pktOsnPoz1_relation = new List<Relation>();

        /// <summary>
        /// Each of the six distances is required (errors 509005 to 509010) and must carry the unit
        /// UOM.m (errors 509011 to 509016).
        /// </summary>
        private Distance deltaX;

        private Distance mDeltaX;

        private Distance deltaY;

        private Distance mDeltaY;

        private Distance deltaZ;

        private Distance mDeltaZ;

        #endregion
        #region Właściwości

        public string TmpPocz
        {
            get{ return tmpPocz; }
            set{tmpPocz=value;}
        }

        public string TmpKoniec
        {
            get{ return tmpKoniec; }
            set{tmpKoniec=value;}
        }

        public BT_UkladGeod? UkladGeod
        {
            get{ return ukladGeod; }
            set{ukladGeod=value;}
        }

        public Distance DeltaX
        {
            get{ return deltaX; }
            set{deltaX=value;}
        }

        public Distance MDeltaX
        {
            get{ return mDeltaX; }
            set{mDeltaX=value;}
        }

        public Distance DeltaY
        {
            get{ return deltaY; }
            set{deltaY=value;}
        }

        public Distance MDeltaY
        {
            get{ return mDeltaY; }
            set{mDeltaY=value;}
        }

        public Distance DeltaZ
        {
            get{ return deltaZ; }
            set{deltaZ=value;}
        }

        public Distance MDeltaZ
        {
            get{ return mDeltaZ; }
            set{mDeltaZ=value;}
        }

        public override string Href => StringTable.Dx()+gmlId;

        public override string Id => this.gmlId;

        /// <summary>
        /// Setters accept null. The relation lists are null-checked in CC_Asocjacje, and all four
        /// lists are null-checked in ToXml.
        /// </summary>
        public List<OS_PunktOsnowyPoziomej> PktOsnPoz1
        {
            get{ return pktOsnPoz1; }
            set{pktOsnPoz1=value;}
        }

        public List<Relation> PktOsnPoz1_relation
        {
            get{ return pktOsnPoz1_relation; }
            set{pktOsnPoz1_relation=value;}
        }

        public List<OS_PunktOsnowyWysokosciowej> PktOsnWys2
        {
            get{ return pktOsnWys2; }
            set{pktOsnWys2=value;}
        }

        public List<Relation> PktOsnWys2_relation
        {
            get{ return pktOsnWys2_relation; }
            set{pktOsnWys2_relation=value;}
        }

        #endregion
        #region Konstruktory

        /// <summary>
        /// ukladGeod is non-nullable here, so an instance built this way always has a system set.
        /// Null point lists are replaced with empty ones, which ToXml treats as having no points.
        /// </summary>
        public OS_WektorGNSS (string gmlId, string tmpPocz, string tmpKoniec, BT_UkladGeod ukladGeod, Distance deltaX, Distance mDeltaX, Distance deltaY, Distance mDeltaY, Distance deltaZ, Distance mDeltaZ, List<OS_PunktOsnowyWysokosciowej> pktOsnWys2, List<OS_PunktOsnowyPoziomej> pktOsnPoz1) : base(gmlId)
        {
        this.tmpPocz=tmpPocz;
        this.tmpKoniec=tmpKoniec;
        this.ukladGeod=ukladGeod;
        this.deltaX=deltaX;
        this.mDeltaX=mDeltaX;
        this.deltaY=deltaY;
        this.mDeltaY=mDeltaY;
        this.deltaZ=deltaZ;
        this.mDeltaZ=mDeltaZ;
        this.pktOsnWys2=pktOsnWys2 ?? new List<OS_PunktOsnowyWysokosciowej>();
        this.pktOsnPoz1=pktOsnPoz1 ?? new List<OS_PunktOsnowyPoziomej>();

        }

        public OS_WektorGNSS(XmlElement xmlElement): base( xmlElement) 
        {
            // One nil-reason slot is shared by every child reader through ref; the constructor
            // does not inspect it afterwards.
            NilReason? defaultNilReason = null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                var name = childNode.Name;        
            
                // Children are matched by exact element name, and unknown names are ignored. A
                // repeated scalar element overwrites the earlier value, whereas each point element
                // adds another relation. The system is read by enum name, and code 509001 with the
                // gY() name is passed so the reader can report a bad value.
                if(name == StringTable.gs())
                    tmpPocz=childNode.GetStringFromXml(ref defaultNilReason, ref bledy);
                else
                if(name == StringTable.gT())
                    tmpKoniec=childNode.GetStringFromXml(ref defaultNilReason, ref bledy);
                else
                if(name == StringTable.gt())
                    ukladGeod=childNode.GetEnumByNameFromXml<BT_UkladGeod>(ref defaultNilReason, ref bledy,509001,this,StringTable.gY());
                else
                if(name == StringTable.gU())
                    deltaX=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gu())
                    mDeltaX=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gV())
                    deltaY=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gv())
                    mDeltaY=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gW())
                    deltaZ=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gw())
                    mDeltaZ=new Distance(childNode,ref defaultNilReason,ref bledy);
                else
                if(name == StringTable.gX())
                    pktOsnWys2_relation.Add(new Relation(childNode,  ref bledy));
                else
                if(name == StringTable.gx())
                    pktOsnPoz1_relation.Add(new Relation(childNode,  ref bledy));
                   
            }
        }

        #endregion
        #region Implementacja interfejsów

        /// <summary>
        /// Errors accumulate in a fixed order: base, point relations, nine presence checks, then
        /// six unit checks. The xml flag reaches only the base and relation checks, and the point
        /// object lists are not validated here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml=false)
        {
            List<Blad> listaBledow = new List<Blad>();
            
            listaBledow.AddRange(base.CheckConstraints(xml));
            this.CC_Asocjacje(listaBledow, xml);
            this.CC_TmpPocz(listaBledow);
            this.CC_TmpKoniec(listaBledow);
            this.CC_UkladGeod(listaBledow);
            this.CC_DeltaX(listaBledow);
            this.CC_MDeltaX(listaBledow);
            this.CC_DeltaY(listaBledow);
            this.CC_MDeltaY(listaBledow);
            this.CC_DeltaZ(listaBledow);
            this.CC_MDeltaZ(listaBledow);
            this.CC_JednostkaDeltaX(listaBledow);
            this.CC_JednostkaMDeltaX(listaBledow);
            this.CC_JednostkaDeltaY(listaBledow);
            this.CC_JednostkaMDeltaY(listaBledow);
            this.CC_JednostkaDeltaZ(listaBledow);
            this.CC_JednostkaMDeltaZ(listaBledow);
            
            return listaBledow;
        }
        
        /// <summary>
        /// Every relation in both lists is checked. Null or empty lists contribute nothing, so a
        /// vector with no linked points passes this step.
        /// </summary>
        private List<Blad> CC_Asocjacje(List<Blad> listaBledow=null, bool xml=false)
        {
            List<Blad> lb = new List<Blad>();
            if(this.pktOsnWys2_relation != null && this.pktOsnWys2_relation.Count() != 0){
                foreach(var item in this.pktOsnWys2_relation){
                    lb.AddRange(item.CheckConstraints(xml));
                }
            }
            if(this.pktOsnPoz1_relation != null && this.pktOsnPoz1_relation.Count() != 0){
                foreach(var item in this.pktOsnPoz1_relation){
                    lb.AddRange(item.CheckConstraints(xml));
                }
            }
            
            // The collected errors are also returned, so the method can be used without a target
            // list.
            listaBledow?.AddRange(lb);
            return lb;
        } 
        
        /// <summary>
        /// Each presence check builds one Blad from a catalogue code, this object and the attribute
        /// name from StringTable. It appends that Blad when a list is given and returns it, or
        /// returns null when the value is present.
        /// </summary>
        private Blad CC_TmpPocz(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.tmpPocz == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509002), this,StringTable.gy(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_TmpKoniec(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.tmpKoniec == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509003), this,StringTable.gZ(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_UkladGeod(List<Blad> listaBledow)
        {
            Blad bl = null;
            // The full constructor always sets this value, so only instances built from XML or
            // changed through the property can fail here.
            if(this.ukladGeod == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509004), this,StringTable.gY(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_DeltaX(List<Blad> listaBledow)
        {
            Blad bl = null;
            // Only null is rejected; a zero difference passes.
            if(this.deltaX == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509005), this,StringTable.gz(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_MDeltaX(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.mDeltaX == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509006), this,StringTable.HA(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_DeltaY(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.deltaY == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509007), this,StringTable.Ha(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_MDeltaY(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.mDeltaY == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509008), this,StringTable.HB(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_DeltaZ(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.deltaZ == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509009), this,StringTable.Hb(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        private Blad CC_MDeltaZ(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.mDeltaZ == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(509010), this,StringTable.HC(), StringTable.CachedString50());
                listaBledow?.Add(bl);
                           
            }
            return bl;
        }
        
        /// <summary>
        /// Unit checks skip null values, so a missing DeltaX yields 509005 alone. Example: a DeltaX
        /// in any unit other than UOM.m yields 509011. A Distance whose Uom is null also fails,
        /// because comparing an empty nullable with UOM.m gives not-equal.
        /// </summary>
        private Blad CC_JednostkaDeltaX(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.deltaX != null)
            {
                UOM? ustalonaJednostka= this.deltaX.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509011), this,StringTable.gz(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        
        private Blad CC_JednostkaMDeltaX(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.mDeltaX != null)
            {
                UOM? ustalonaJednostka= this.mDeltaX.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509012), this,StringTable.HA(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        
        private Blad CC_JednostkaDeltaY(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.deltaY != null)
            {
                UOM? ustalonaJednostka= this.deltaY.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509013), this,StringTable.Ha(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        
        private Blad CC_JednostkaMDeltaY(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.mDeltaY != null)
            {
                UOM? ustalonaJednostka= this.mDeltaY.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509014), this,StringTable.HB(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        
        private Blad CC_JednostkaDeltaZ(List<Blad> listaBledow)
        {
            Blad bl = null;
            if(this.deltaZ != null)
            {
                UOM? ustalonaJednostka= this.deltaZ.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509015), this,StringTable.Hb(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        
        private Blad CC_JednostkaMDeltaZ(List<Blad> listaBledow)
        {
            Blad bl = null;
            // Reads through the MDeltaZ property, which returns the same mDeltaZ field the other
            // checks use directly.
            if(this.MDeltaZ != null)
            {
                UOM? ustalonaJednostka= this.MDeltaZ.Uom;
                UOM odniesienie= UOM.m;
                if(ustalonaJednostka != odniesienie)
                {
                    bl = new Blad(KatalogBledow.BladKatalogowy(509016), this,StringTable.Hc(), StringTable.CachedString50());
                    listaBledow?.Add(bl);
                           
                }
            }
            return bl;
        }
        #endregion
        #region XML

        
            /// <summary>
            /// Works like the observation base class: the first descendant with the
            /// StringTable.FB() tag is renamed and receives the children. The order is tmpPocz,
            /// tmpKoniec, system, DeltaX, MDeltaX, DeltaY, MDeltaY, DeltaZ, MDeltaZ, height points,
            /// horizontal points. Reordering these calls reorders the output.
            /// </summary>
            public override XmlElement ToXml(XmlDocument xmlDocument,Boolean migrateMode=false)
            {
                XmlElement xmlElement0 = base.ToXml(xmlDocument, migrateMode);
                XmlElement xmlElement = (XmlElement)xmlElement0.GetElementsByTagName(StringTable.FB())[0];
                xmlElement = xmlElement.RenameNode(StringTable.CachedString145(), StringTable.CachedString9());
                xmlElement.AppendXmlElement(StringTable.gs(),tmpPocz);
                xmlElement.AppendXmlElement(StringTable.gT(),tmpKoniec);
                // The system enum is written by its dictionary name, not by its numeric value.
                xmlElement.AppendXmlElement(StringTable.gt(), Dictionaries.GetName(this.ukladGeod));
                // The unit attribute text comes from the nullable UOM. When the Distance is null,
                // ToString on the empty nullable gives an empty string instead of throwing.
                var uomDeltaX = deltaX?.Uom;
                var uomDeltaXText = uomDeltaX.ToString();
                xmlElement.AppendXmlElement(StringTable.gU(),deltaX,StringTable.CachedString30(),uomDeltaXText);
                
                var uomMDeltaX=mDeltaX?.Uom;
                xmlElement.AppendXmlElement(StringTable.gu(),mDeltaX,StringTable.CachedString30(), uomMDeltaX.ToString());
                var uomDeltaY = deltaY?.Uom;
                var uomDeltaYText = uomDeltaY.ToString();
                xmlElement.AppendXmlElement(StringTable.gV(),deltaY,StringTable.CachedString30(),uomDeltaYText);
                var uomMDeltaY = mDeltaY?.Uom;
                var uomMDeltaYText = uomMDeltaY.ToString();
                xmlElement.AppendXmlElement(StringTable.gv(),mDeltaY,StringTable.CachedString30(),uomMDeltaYText);
                var uomDeltaZ = deltaZ?.Uom;
                var uomDeltaZText = uomDeltaZ.ToString();
                xmlElement.AppendXmlElement(StringTable.gW(),deltaZ,StringTable.CachedString30(),uomDeltaZText);
                // MDeltaZ is written by Distance.ToXml with the migrateMode flag and is skipped
                // entirely when null. The other five distances always go through AppendXmlElement
                // with a separate unit attribute.
                this.mDeltaZ?.ToXml(xmlElement,StringTable.gw(),migrateMode); 

                // Outside migrate mode each reference is a point object's Href; in migrate mode
                // each reference is a relation's Href as read from XML.
                if (!migrateMode)
                {
                    if(this.pktOsnWys2!=null && this.pktOsnWys2.Count > 0)
                    {
                        foreach(var item in this.pktOsnWys2)
                        {
                            xmlElement.AppendXmlElement(StringTable.gX(), null, StringTable.CachedString52(), item.Href);
                        }
                    }
                    else
                    {
                        // When a point list is null or empty, two empty elements of that name are
                        // written.
                        xmlElement.AppendXmlElement(StringTable.gX(), null);
                        xmlElement.AppendXmlElement(StringTable.gX(), null);
                    }
                    if(this.pktOsnPoz1!=null && this.pktOsnPoz1.Count > 0)
                    {
                        foreach(var item in this.pktOsnPoz1)
                        {
                            xmlElement.AppendXmlElement(StringTable.gx(), null, StringTable.CachedString52(), item.Href);
                        }
                    }
                    else
                    {
                        xmlElement.AppendXmlElement(StringTable.gx(), null);
                        xmlElement.AppendXmlElement(StringTable.gx(), null);
                    }
                }
                else
                {
                    if(this.pktOsnWys2_relation!=null && this.pktOsnWys2_relation.Count > 0)
                    {
                        foreach(var item in this.pktOsnWys2_relation)
                        {
                            // One element per relation is written, in list order, carrying the
                            // relation's Href.
                            xmlElement.AppendXmlElement(StringTable.gX(), null, StringTable.CachedString52(), item.Href);
                        }
                    }
                    else
                    {
                        xmlElement.AppendXmlElement(StringTable.gX(), null);
                        xmlElement.AppendXmlElement(StringTable.gX(), null);
                    }
                    if(this.pktOsnPoz1_relation!=null && this.pktOsnPoz1_relation.Count > 0)
                    {
                        foreach(var item in this.pktOsnPoz1_relation)
                        {
                            xmlElement.AppendXmlElement(StringTable.gx(), null, StringTable.CachedString52(), item.Href);
                        }
                    }
                    else
                    {
                        xmlElement.AppendXmlElement(StringTable.gx(), null);
                        xmlElement.AppendXmlElement(StringTable.gx(), null);
                    }
                }
                
                // Returns the outer base element, whose renamed descendant now holds the appended
                // children.
                return xmlElement0;
            }


        #endregion
    }
}
