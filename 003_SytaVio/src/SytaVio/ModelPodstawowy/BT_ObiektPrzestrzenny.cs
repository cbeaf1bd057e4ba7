using SytaVio;
using SytaVio.GML;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// Klasa abstrakcyjna obiektu przestrzennego.
    /// </summary>
    public abstract class BT_ObiektPrzestrzenny : FeatureMember, IObiektPrzestrzenny
    {
        /// <summary>
        /// Obiekt zawierający informacje o identyfikatorze przestrzennym obiektu.
        /// </summary>
        protected Identifier identifier;

        /// <summary>
        /// GMLId obiektu
        /// </summary>
        public override string Id => this.gmlId;

        /// <summary>
        /// Odwołanie do obiektu
        /// </summary>
        public override string Href => Schema.StringTable.CachedString463() + Id;

        /// <summary>
        /// Identyfikator przestrzenny obiektu.
        /// </summary>
        public Identifier Identifier { get => identifier; set => identifier = value; }

        /// <summary>
        /// Zbiory danych przestrzennych obiektu.
        /// </summary>
        public List<BT_ZbiorDanychPrzestrzennych> Zbior { get => zbior; set { zbior = value ?? new List<BT_ZbiorDanychPrzestrzennych>(); } }

        /// <summary>
        /// Relacje do zbiorów danych przestrzennych obiektu.
        /// </summary>
        public List<Relation> Zbior_relation { get => zbior_relation; set => zbior_relation = value; }

        /// <summary>
        /// Obiekty opisujące metadane obiektu przestrzennego.
        /// </summary>
        protected List<BT_ZbiorDanychPrzestrzennych> zbior = new List<BT_ZbiorDanychPrzestrzennych>();

        /// <summary>
        /// Obiekty opisujące metadane obiektu przestrzennego.
        /// </summary>
        protected List<Relation> zbior_relation = new List<Relation>();

        /// <summary>
        /// Konstruktor klasy <see cref="BT_ObiektPrzestrzenny"/> nie przyjmujący parametrów.
        /// </summary>
        public BT_ObiektPrzestrzenny() : base()
        {
        }

        /// <summary>
        /// Konstruktor klasy <see cref="BT_ObiektPrzestrzenny"/> przyjmujący parametry.
        /// </summary>
        public BT_ObiektPrzestrzenny(string gmlId, Identifier identifier, List<BT_ZbiorDanychPrzestrzennych> zbior = null) : base(gmlId)
        {
            this.identifier = identifier;
            if (zbior != null)
                this.zbior = zbior;
            else
                this.zbior = new List<BT_ZbiorDanychPrzestrzennych>();
        }

        /// <summary>
        /// Konstruktor klasy <see cref="BT_ObiektPrzestrzenny"/> przyjmujący dane z węzła XML.
        /// </summary>
        public BT_ObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // Only the spatial identifier and dataset relations are read here. Any other element
            // is left silently to the derived classes.
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.Name)
                {
                    case var @case when @case == Schema.StringTable.CachedString851():
                        {
                            Identifier = new Identifier(childNode, ref bledy);
                            break;
                        }
                    case var case1 when case1 == Schema.StringTable.CachedString852():
                        {
                            zbior_relation.Add(new Relation(childNode, ref bledy));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Metoda sprawdza spełnienie ograniczeń modelu.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));
            // A missing identifier raises no error at this level.
            if (identifier != null)
                bledy.AddRange(identifier.CheckConstraints(xml));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The first element carrying the base member name is renamed to this class's element
            // name. Derived classes then look it up by that new name.
            XmlElement fixMember = (XmlElement)xmlElement.GetElementsByTagName(Schema.StringTable.CachedString626())[0];

            //rename feature member
            fixMember = fixMember.RenameNode(Schema.StringTable.CachedString853(), Schema.StringTable.CachedString3());
            // The Identifier element is written only when the Identifier is set.
            if (identifier != null)
                fixMember.AppendChild(identifier.ToXml(xmlDocument, false));
            // In normal mode the loaded dataset objects are written. In migrate mode only the href
            // of each relation read from XML is written.
            if (!migrateMode)
            {
                if (zbior != null)
                {
                    foreach (var item in zbior)
                    {
                        fixMember.AppendXmlElement(Schema.StringTable.CachedString852(), item);
                    }
                }
            }
            else
            {
                if (zbior_relation != null)
                {
                    foreach (var relation in zbior_relation)
                    {
                        fixMember.AppendXmlElement(Schema.StringTable.CachedString852(), null, Schema.StringTable.CachedString52(), relation.Href);
                    }
                }
            }

            return xmlElement;
        }

    }
}
