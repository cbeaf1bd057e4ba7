/*
 * Represents one block of a building as an object that can be read from a GML/XML element, built
 * directly from values, validated, and written back to XML. The XML constructor fills the private
 * fields and collects parse errors in the inherited bledy list. CheckConstraints reads those same
 * fields and the stored relation to produce a list of Blad errors. ToXml serializes the fields
 * under an element produced by the base class. The link to the owning building is held in two
 * forms: a parsed Relation read from XML and a direct EGB_Budynek reference. The migrateMode and
 * xml flags choose which of the two is used.
 */
namespace SytaVio.EGiB.DanePrzedmiotowe
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using SytaVio.EGiB.OgolnyObiekt;
    using SytaVio.EGiB.PodstawaPrawna;
    using SytaVio.GML.Geometry;
    using SytaVio.ModelPodstawowy;
    using Schema;

    /// <summary>
    /// Implements IGeom through Geom and Label, so the block's surface and floor range can be read
    /// in the same way as other geometric objects.
    /// </summary>
    public class EGB_BlokBudynku : EGB_OgolnyObiekt, IGeom
    {
        #region Constructors...
        /// <summary>
        /// Passes the shared object-version data to the base class and copies the block attributes
        /// into fields. The relation field is not set here, so an object built this way carries
        /// only the direct building reference.
        /// </summary>
        public EGB_BlokBudynku(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GM_Surface geometria, string oznaczenieBloku, EGB_RodzajBloku? rodzajBloku, int? numerNajnizszejKondygnacji, NilReason? numerNajnizszejKondygnacji_nilReason, int? numerNajwyzszejKondygnacji, NilReason? numerNajwyzszejKondygnacji_nilReason, EGB_Budynek budynekZWyodrebnionymBlokiemBudynku, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = default, Change podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = default, DateTime? koniecWersjaObiekt = default, List<BT_Dokument> dokument2 = null) :
            base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.oznaczenieBloku = oznaczenieBloku;
            this.rodzajBloku = rodzajBloku;
            this.numerNajnizszejKondygnacjiNilReason = numerNajnizszejKondygnacji_nilReason;
            this.numerNajnizszejKondygnacji = numerNajnizszejKondygnacji;
            this.numerNajwyzszejKondygnacjiNilReason = numerNajwyzszejKondygnacji_nilReason;
            this.numerNajwyzszejKondygnacji = numerNajwyzszejKondygnacji;
            this.budynekZWyodrebnionymBlokiemBudynku = budynekZWyodrebnionymBlokiemBudynku;
        }

        /// <summary>
        /// Reads child elements one by one. Attributes that are absent stay null, and the
        /// required-field checks in CheckConstraints report them later.
        /// </summary>
        public EGB_BlokBudynku(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One nil-reason slot is shared by the string, enum and geometry readers. The two
            // floor numbers instead write into their own nil-reason fields.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.Name)
                {
                    // Elements whose names match these string-table entries are skipped here
                    // without an error, so the default branch does not report them as unknown.
                    case var name when name == StringTable.Hj():
                        continue;
                    case var name when name == StringTable.iT():
                        continue;
                    case var name when name == StringTable.JY():
                        continue;
                    case var name when name == StringTable.Jy():
                        continue;
                    case var name when name == StringTable.JZ():
                        continue;
                    case var name when name == StringTable.Jz():
                        continue;
                    case var name when name == StringTable.KR():
                        continue;
                    case var name when name == StringTable.Kr():
                        continue;
                    case var name when name == StringTable.KS():
                        continue;
                    case var name when name == StringTable.Nn():
                        oznaczenieBloku = item.GetStringFromXml(ref nilReason, ref bledy);
                        continue;
                    case var name when name == StringTable.NO():
                        rodzajBloku = ((EGB_RodzajBloku?)item.GetEnumFromXml(ref nilReason, ref bledy));
                        continue;
                    case var name when name == StringTable.MJ():
                        // Every child element of the geometry wrapper is parsed, and each one
                        // overwrites geometria. If there are several children, only the last one
                        // is kept.
                        foreach (XmlElement item2 in item.ChildNodes.OfType<XmlElement>())
                        {
                            geometria = GM_Surface.Create(item2, ref nilReason, ref bledy, true, true, false);
                        }
                        continue;
                    case var name when name == StringTable.No():
                        // Only the reference is stored at this point.
                        // budynekZWyodrebnionymBlokiemBudynku stays null after XML parsing, which
                        // is why CheckConstraints with xml=true checks the relation instead.
                        budynekZWyodrebnionymBlokiemBudynkuRelation = new Relation(item, ref bledy);
                        continue;
                    case var name when name == StringTable.NP():
                        // The floor number and its nil reason are read together, so an element
                        // that carries only a nil reason gives a null number with a non-null
                        // reason, and that combination passes CheckNumerNajnizszejKondygnacji.
                        numerNajnizszejKondygnacji = item.GetIntFromXml(ref numerNajnizszejKondygnacjiNilReason, ref bledy);
                        continue;
                    case var name when name == StringTable.Np():
                        numerNajwyzszejKondygnacji = item.GetIntFromXml(ref numerNajwyzszejKondygnacjiNilReason, ref bledy);
                        continue;
                    default:
                        // An unrecognized child is recorded as error 25007 with the element name,
                        // and parsing continues with the next child instead of stopping.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(25007), this, StringTable.NQ(), item.Name));
                        continue;
                }
            }
        }
        #endregion Constructors...

        #region Properties...
        public SytaVio.GML.Geometry.GeometryCollection Geom
        {
            // A new collection is built on every call. It holds the single surface, or nothing
            // when geometria is null.
            get => this.geometria is null ? new GML.Geometry.GeometryCollection() : new GML.Geometry.GeometryCollection { this.geometria };
        }

        /// <summary>
        /// Concatenating a null int? gives an empty string. With highest 5 and lowest null the
        /// label is "5" followed only by the separator; with both null it is the separator alone.
        /// </summary>
        public string Label => this.NumerNajwyzszejKondygnacji + StringTable.fq() + this.NumerNajnizszejKondygnacji;

        public string OznaczenieBloku
        {
            get
            {
                return this.oznaczenieBloku;
            }
            set
            {
                this.oznaczenieBloku = value;
            }
        }

        /// <summary>
        /// atrybut geometryczny, tj. współrzędne i opcjonalna wysokość z dopuszczalnym stopniem oddalenia od obiektu w terenie
        /// </summary>
        public GM_Surface Geometria
        {
            get
            {
                return this.geometria;
            }
            set
            {
                this.geometria = value;
            }
        }

        /// <summary>
        /// atrybut umożliwia wyodrębnienie bloku w budynku na podstawie kryterium określającego zakres funkcji i kompozycji
        /// </summary>
        public EGB_RodzajBloku? RodzajBloku
        {
            get
            {
                return this.rodzajBloku;
            }
            set
            {
                this.rodzajBloku = value;
            }
        }

        /// <summary>
        /// atrybut służy do oznaczania numeru najniższej kondygnacji, na której w zakresie bloku znajdują się pomieszczenia
        /// lub </para><para>pomieszczenia sanitarno-higieniczne przeznaczone do</para><para>stałego pobytu ludzi
        /// </summary>
        public int? NumerNajnizszejKondygnacji
        {
            get
            {
                return this.numerNajnizszejKondygnacji;
            }
            set
            {
                this.numerNajnizszejKondygnacji = value;
            }
        }

        /// <summary>
        /// The nil reason pairs with NumerNajnizszejKondygnacji. It explains why the number is
        /// missing and is written next to it by ToXml.
        /// </summary>
        public NilReason? NumerNajnizszejKondygnacji_nilReason
        {
            get
            {
                return this.numerNajnizszejKondygnacjiNilReason;
            }
            set
            {
                this.numerNajnizszejKondygnacjiNilReason = value;
            }
        }

        /// <summary>
        /// atrybut służy do oznaczania numeru najwyższej kondygnacji, na której w zakresie bloku znajdują się pomieszczenia
        /// lub </para><para>pomieszczenia sanitarno-higieniczne przeznaczone do</para><para>stałego pobytu ludzi
        /// </summary>
        public int? NumerNajwyzszejKondygnacji
        {
            get
            {
                return this.numerNajwyzszejKondygnacji;
            }
            set
            {
                this.numerNajwyzszejKondygnacji = value;
            }
        }

        public NilReason? NumerNajwyzszejKondygnacji_nilReason
        {
            get
            {
                return this.numerNajwyzszejKondygnacjiNilReason;
            }
            set
            {
                this.numerNajwyzszejKondygnacjiNilReason = value;
            }
        }

        /// <summary>
        /// budynek w którym wyodrębnione zostały bloki budynków należy włączyć do klasy
        /// </summary>
        public EGB_Budynek BudynekZWyodrebnionymBlokiemBudynku
        {
            get
            {
                return this.budynekZWyodrebnionymBlokiemBudynku;
            }
            set
            {
                this.budynekZWyodrebnionymBlokiemBudynku = value;
            }
        }

        public Relation BudynekZWyodrebnionymBlokiemBudynku_relation
        {
            get
            {
                return this.budynekZWyodrebnionymBlokiemBudynkuRelation;
            }
            set
            {
                this.budynekZWyodrebnionymBlokiemBudynkuRelation = value;
            }
        }
        #endregion Properties...

        #region CheckConstraints
        /// <summary>
        /// Every check runs, and errors are appended in a fixed order: base-class errors, then
        /// nested geometry and relation errors, then the attribute checks. A single call can report
        /// several problems at once. The xml flag is passed on to the base, the geometry and the
        /// relation checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> list = new List<Blad>();
            list.AddRange(base.CheckConstraints(xml));
            CheckGeometriaConstraints(list, xml);
            CheckBudynekRelation(list, xml);
            CheckGeometria(list);
            CheckOznaczenieBlokuRequired(list);
            CheckRodzajBloku(list);
            CheckNumerNajnizszejKondygnacji(list);
            CheckNumerNajwyzszejKondygnacji(list);
            CheckOznaczenieBlokuNotEmpty(list);
            return list;
        }

        #region Metody prywatne do walidacji atr. i rel. z wyższego poziomu...
        /// <summary>
        /// This check complements CheckOznaczenieBlokuRequired. A null value raises only 25001, an
        /// empty string raises only 25006, and any other string raises neither.
        /// </summary>
        private Blad CheckOznaczenieBlokuNotEmpty(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (oznaczenieBloku is object && oznaczenieBloku == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25006), this, StringTable.Nq(), StringTable.CachedString50());
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckNumerNajwyzszejKondygnacji(List<Blad> bledy = null)
        {
            Blad blad = null;
            // A missing number is an error only when no nil reason is set either. A null number
            // with an explicit nil reason counts as a valid "no value".
            if (numerNajwyzszejKondygnacji is null && numerNajwyzszejKondygnacjiNilReason is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25005), this, StringTable.NR(), StringTable.CachedString51());
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckNumerNajnizszejKondygnacji(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (numerNajnizszejKondygnacji is null && numerNajnizszejKondygnacjiNilReason is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25004), this, StringTable.Nr(), StringTable.CachedString51());
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckOznaczenieBlokuRequired(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (oznaczenieBloku is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25001), this, StringTable.Nq(), StringTable.CachedString50());
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckRodzajBloku(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The block kind has no nil-reason companion, so a null value is always reported as
            // error 25002.
            if (!rodzajBloku.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25002), this, StringTable.NS(), StringTable.CachedString50());
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckGeometria(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (geometria is null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25000), this, StringTable.jU(), StringTable.CachedString50());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// With xml=true the parsed Relation must be present; otherwise the direct EGB_Budynek
        /// reference must be present. Both cases raise 25003 but use different attribute names.
        /// Errors from the relation's own CheckConstraints go straight into bledy and are not part
        /// of the returned list.
        /// </summary>
        private List<Blad> CheckBudynekRelation(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> list = new List<Blad>();
            if (budynekZWyodrebnionymBlokiemBudynkuRelation is object)
            {
                bledy.AddRange(budynekZWyodrebnionymBlokiemBudynkuRelation.CheckConstraints(xml));
            }
            if (xml)
            {
                if (budynekZWyodrebnionymBlokiemBudynkuRelation is null)
                {
                    list.Add(new Blad(KatalogBledow.BladKatalogowy(25003), this, StringTable.Ns(), StringTable.CachedString50()));
                }
            }
            else if (budynekZWyodrebnionymBlokiemBudynku is null)
            {
                list.Add(new Blad(KatalogBledow.BladKatalogowy(25003), this, StringTable.NT(), StringTable.CachedString50()));
            }
            bledy?.AddRange(list);
            return list;
        }

        /// <summary>
        /// The nested surface errors are reported only when a surface exists. A missing surface is
        /// reported separately by CheckGeometria as 25000.
        /// </summary>
        private List<Blad> CheckGeometriaConstraints(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> list = new List<Blad>();
            if (geometria is object)
            {
                list.AddRange(geometria.CheckConstraints(xml));
            }
            bledy?.AddRange(list);
            return list;
        }
        #endregion Metody prywatne do walidacji atr. i rel. z wyższego poziomu...
        #endregion CheckConstraints

        #region ToXML & ToString
        /// <summary>
        /// Metoda zwraca wezeł XmlElement składowej
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base class builds the outer element. The block's attributes go under the first
            // descendant that has the string-table tag, after it is renamed.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement xElement = (XmlElement)xmlElement.GetElementsByTagName(StringTable.Kt())[0];
            // The node returned by RenameNode is kept in xElement, so all of the appends below go
            // to that node.
            xElement = xElement.RenameNode(StringTable.CachedString82(), StringTable.CachedString1());

            // The order of these calls sets the order of the child elements in the output.
            xElement.AppendXmlElement(StringTable.MJ(), this.Geometria, null, null, null, null, null, false);
            xElement.AppendXmlElement(StringTable.Nn(), this.OznaczenieBloku, null, null, null, null, null, false);
            xElement.AppendXmlElement(StringTable.NO(), this.RodzajBloku, null, null, null, null, null, false);
            // Only the two floor numbers pass a nil reason, so a missing floor number can still be
            // written along with its reason.
            xElement.AppendXmlElement(StringTable.NP(), this.NumerNajnizszejKondygnacji, null, null, null, null, this.NumerNajnizszejKondygnacji_nilReason, false);
            xElement.AppendXmlElement(StringTable.Np(), this.NumerNajwyzszejKondygnacji, null, null, null, null, this.NumerNajwyzszejKondygnacji_nilReason, false);
            // In normal mode the reference is built from the direct object's Id with a prefix. In
            // migrate mode the href read earlier from XML is written back unchanged. In both modes
            // an empty element is still written when the source is missing.
            if (!migrateMode)
            {
                if (BudynekZWyodrebnionymBlokiemBudynku is object)
                {
                    xElement.AppendXmlElement(StringTable.No(), null, StringTable.CachedString52(), StringTable.Dx() + this.BudynekZWyodrebnionymBlokiemBudynku.Id, null, null, null, false);
                }
                else
                {
                    xElement.AppendXmlElement(StringTable.No(), null, null, null, null, null, null, false);
                }
            }
            else
            {
                if (BudynekZWyodrebnionymBlokiemBudynku_relation is object)
                {
                    xElement.AppendXmlElement(StringTable.No(), null, StringTable.CachedString52(), this.BudynekZWyodrebnionymBlokiemBudynku_relation.Href, null, null, null, false);
                }
                else
                {
                    xElement.AppendXmlElement(StringTable.No(), null, null, null, null, null, null, false);
                }
            }


            return xmlElement;
        }


        /// <summary>
        /// Builds the floor range text, starting from a string-table prefix. With highest 7 and
        /// lowest -1 it gives prefix + "7" + separator + "-1". With only lowest 2 set it gives
        /// prefix + "2". With neither set it gives the prefix alone.
        /// </summary>
        public override string ToString()
        {
            string toString = StringTable.CachedString50();
            if (this.NumerNajwyzszejKondygnacji.HasValue)
            {
                toString += this.NumerNajwyzszejKondygnacji;
            }

            // The lowest floor is appended here only when the highest floor is absent. Otherwise
            // the block below adds it after the separator.
            if (!this.NumerNajwyzszejKondygnacji.HasValue && this.NumerNajnizszejKondygnacji.HasValue)
            {
                toString += this.NumerNajnizszejKondygnacji;
            }

            if (this.NumerNajwyzszejKondygnacji.HasValue && this.NumerNajnizszejKondygnacji.HasValue)
            {
                toString = toString + StringTable.fq()+ this.NumerNajnizszejKondygnacji;
            }

            return toString;
        }
        #endregion ToXML & ToString

        #region Atributy...
        /// <summary>
        /// The block's surface. It is set by the constructors or the property, read by Geom,
        /// checked by CheckGeometria and CheckGeometriaConstraints, and written by ToXml.
        /// </summary>
        private GM_Surface geometria;

        private string oznaczenieBloku;

        private EGB_RodzajBloku? rodzajBloku;

        /// <summary>
        /// The floor numbers are nullable, and each has its own nil reason. The required checks
        /// accept either a number or a reason.
        /// </summary>
        private int? numerNajnizszejKondygnacji;

        private NilReason? numerNajnizszejKondygnacjiNilReason;

        private int? numerNajwyzszejKondygnacji;

        private NilReason? numerNajwyzszejKondygnacjiNilReason;

        /// <summary>
        /// The direct building reference. It is used when xml is false in CheckBudynekRelation and
        /// when migrateMode is false in ToXml.
        /// </summary>
        private EGB_Budynek budynekZWyodrebnionymBlokiemBudynku;

        /// <summary>
        /// The building reference as read from XML. It is used when xml is true in
        /// CheckBudynekRelation and when migrateMode is true in ToXml.
        /// </summary>
        private Relation budynekZWyodrebnionymBlokiemBudynkuRelation;
        #endregion Atrybuty...
    }
}
