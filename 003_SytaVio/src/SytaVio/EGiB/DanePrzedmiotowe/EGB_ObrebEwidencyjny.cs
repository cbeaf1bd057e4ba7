/*
 * Models a cadastral precinct: its multi-surface geometry, identifier, own name, the unit it lies
 * in and its boundary points. The identifier setter also derives an integer precinct number from
 * the text after the last dot. Links are held twice: as object references for values built in
 * code, and as Relations filled by the XML constructor. CheckConstraints and ToXml choose between
 * the two forms through their xml and migrateMode flags. ToXml writes three nil boundary point
 * elements when the point list is null, or in migrate mode when the relation list is null or
 * empty, which matches the minimum of three that CheckRelations requires.
 */
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>Granica obrębu ewidencyjnego utożsamiana z rysunkiem wlg obrębu widniejacym w operacie. W przypadku conajmniej dwóch obrębów sąsiadujących granice mogą się pokrywać w części. -- klasa ta znajduje się w pakiecie Dane Przedmiotowe</summary>
    public class EGB_ObrebEwidencyjny : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// Starts as null; Geom then returns an empty collection and CheckGeometriaRequired reports
        /// 39001.
        /// </summary>
        private MultiSurface geometria = null;

        private string idObrebu;
        private string nazwaWlasna;
        private EGB_JednostkaEwidencyjna lokalizacjaObrebu;
        private Relation lokalizacjaObrebu_relation;
        /// <summary>
        /// Three point lists are kept side by side. The object references, with nil reasons matched
        /// by index, are used by the value constructor and normal output. The Relations read from
        /// XML are used by xml checks and migrate output.
        /// </summary>
        private List<EGB_PunktGraniczny> punktGranicyObrebu = new List<EGB_PunktGraniczny>();
        private List<NilReason?> punktGranicyObrebu_nilReason = new List<NilReason?>();
        private List<Relation> punktGranicyObrebu_relation = new List<Relation>();
        /// <summary>
        /// Assigned only through the out argument in the IdObrebu setter; it holds 0 when the
        /// identifier is null or its last segment is not an integer.
        /// </summary>
        private int NrObrebuInt;


        #region Właściwości
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, wrapping the geometry when it is set.
                if (this.geometria == null)
                    return new GeometryCollection();
                else
                    return new GeometryCollection { geometria };
            }
        }
        /// <summary>Geobazodwe pole w którym dostępna jest etykieta obiektu</summary>
        public string Label
        {
            get
            {
                // Concatenates the name and the identifier with separator strings from the string
                // table; a null name or identifier adds nothing to the result, since string
                // concatenation treats null as empty.
                return (this.nazwaWlasna + Schema.StringTable.NI() + this.idObrebu + Schema.StringTable.Ni());
            }
        }
        public string IdObrebu
        {
            get { return this.idObrebu; }
            set
            {
                this.idObrebu = value;
                if (this.idObrebu == null)
                {
                    this.NrObrebuInt = 0;
                    return;
                }
                // Example: "146501_1.0003" gives separatorPosition 8, the substring "0003" and
                // NrObrebuInt 3. With no dot, LastIndexOf returns -1 and the whole string is
                // parsed. A failed parse leaves 0 through TryParse.
                var separatorPosition = this.idObrebu.LastIndexOf('.');
                int.TryParse(this.idObrebu.Substring(separatorPosition + 1, this.idObrebu.Length - separatorPosition - 1), out NrObrebuInt);
            }
        }

        /// <summary>
        /// Read-only, and kept in step with IdObrebu because only that setter writes NrObrebuInt.
        /// </summary>
        public int NrObrebu { get { return this.NrObrebuInt; } }

        public string NazwaWlasna
        {
            get { return this.nazwaWlasna; }
            set { this.nazwaWlasna = value; }
        }
        public EGB_JednostkaEwidencyjna LokalizacjaObrebu
        {
            get { return this.lokalizacjaObrebu; }
            set { this.lokalizacjaObrebu = value; }
        }
        public Relation LokalizacjaObrebu_relation
        {
            get { return this.lokalizacjaObrebu_relation; }
            set { this.lokalizacjaObrebu_relation = value; }
        }

        /// <summary>geometria obrębu ewidencyjnego w postaci powierzchni</summary>
        public MultiSurface Geometria
        {
            get { return this.geometria; }
            set { this.geometria = value; }
        }
        public List<EGB_PunktGraniczny> PunktGranicyObrebu
        {
            get => punktGranicyObrebu;
            set
            {
                // A null assignment is replaced with an empty list, so Count can be read in
                // CheckRelations and ToXml without a null check.
                if (value == null)
                    value = new List<EGB_PunktGraniczny>();
                punktGranicyObrebu = value;
            }
        }
        public List<NilReason?> PunktGranicyObrebu_nilReason
        {
            get => punktGranicyObrebu_nilReason;
            set
            {
                if (value == null)
                    value = new List<NilReason?>();
                punktGranicyObrebu_nilReason = value;
            }
        }
        public List<Relation> PunktGranicyObrebu_relation
        {
            get => punktGranicyObrebu_relation;
            // Unlike the two setters above, this one stores null as given; ToXml's migrate branch
            // tests for null before using it.
            set => punktGranicyObrebu_relation = value;
        }
        #endregion


        #region Konstruktor
        public EGB_ObrebEwidencyjny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, MultiSurface geometria, string idObrebu, EGB_JednostkaEwidencyjna lokalizacjaObrebu, string nazwaWlasna, List<EGB_PunktGraniczny> punktGranicyObrebu, List<NilReason?> punktGranicyObrebu_nilReason, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<BT_Dokument> dokument2 = null)
            :base (gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            // The identifier goes through the property so that NrObrebu is derived. Null lists
            // become empty lists, while both relation fields keep their initial null and empty
            // values.
            this.IdObrebu = idObrebu;
            this.nazwaWlasna = nazwaWlasna;
            this.lokalizacjaObrebu = lokalizacjaObrebu;
            if (punktGranicyObrebu_nilReason != null)
                this.punktGranicyObrebu_nilReason = punktGranicyObrebu_nilReason;
            else
                this.punktGranicyObrebu_nilReason = new List<NilReason?>();

            if (punktGranicyObrebu != null)
                this.punktGranicyObrebu = punktGranicyObrebu;
            else
                this.punktGranicyObrebu = new List<EGB_PunktGraniczny>();
        }

        /// <summary>konstruktor XMLowy - używany przy wczytywaniu gml</summary>
        /// <param name="xmlElement">elemnt xml zwierajacy obiekt go gml</param>
        public EGB_ObrebEwidencyjny(XmlElement xmlElement) : base(xmlElement)
        {
            // This single variable is passed by ref to every parse call in the loop and is not
            // reset between elements.
            NilReason? nilReason = null;
            foreach (XmlElement el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string n = el.Name;
                if (n == Schema.StringTable.Hj())
                { }
                else if (n == Schema.StringTable.iT())
                { }
                else if (n == Schema.StringTable.JY())
                { } 
                else if (n == Schema.StringTable.Jy())
                { }
                else if (n == Schema.StringTable.JZ())
                { }
                else if (n == Schema.StringTable.Jz())
                { }
                else if (n == Schema.StringTable.KR())
                { }
                else if (n == Schema.StringTable.Kr())
                { }
                else if (n == Schema.StringTable.KS())
                { }
                else 
                if (n == Schema.StringTable.PG())
                {
                    // Uses the property setter, so the parsed identifier also updates NrObrebu.
                    this.IdObrebu = el.GetStringFromXml(ref nilReason, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.ob())
                {
                    this.nazwaWlasna = el.GetStringFromXml(ref nilReason, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.Pg())
                {
                    this.lokalizacjaObrebu_relation = new Relation(el, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.PH())
                {
                    // Each matching element appends one Relation, so the list's count is the
                    // number of point links found in the file.
                    this.punktGranicyObrebu_relation.Add(new Relation(el, ref bledy));
                    continue;
                }
                else if (n == Schema.StringTable.MJ())
                {
                    foreach (XmlElement s in el.ChildNodes.OfType<XmlElement>())
                    {
                        // Only children named FG() become geometry, each one replacing the
                        // previous; any other child adds 39000 with its name.
                        if (s.Name == Schema.StringTable.FG())
                            this.geometria = new MultiSurface(s, ref nilReason, ref bledy);
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39000), this, Schema.StringTable.jU(), s.Name));
                    }
                    continue;
                }
                else
                {
                    // An unrecognised child name adds 39007 with the element name, and parsing
                    // continues.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39007), this, Schema.StringTable.Ph(), el.Name));
                }
            }
        }
        #endregion


        /// <summary>Lista błędów</summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Base-class errors come first, then child errors, then this class's rules, all
            // gathered in a new list on each call.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            this.CheckChildConstraints(xml, bledy);
            this.CheckGeometriaRequired(bledy);
            this.CheckIdObrebuRequired(bledy);
            this.CheckRelations(xml, bledy);
            this.CheckIdObrebuNotEmpty(bledy);
            this.CheckNazwaWlasnaNotEmpty(bledy);

            return bledy;
        }
        private void CheckNazwaWlasnaNotEmpty(List<Blad> bledy)
        {
            // A null name passes; only an empty string adds 39006.
            if (this.nazwaWlasna != null && this.nazwaWlasna == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39006), this, Schema.StringTable.oD(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckIdObrebuNotEmpty(List<Blad> bledy)
        {
            // A null identifier is reported by CheckIdObrebuRequired instead, so null and empty
            // each give exactly one error.
            if (this.idObrebu != null && this.idObrebu == string.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39005), this, Schema.StringTable.PI(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckIdObrebuRequired(List<Blad> bledy)
        {
            if (this.idObrebu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39002), this, Schema.StringTable.PI(), Schema.StringTable.CachedString50()));
        }
        private void CheckGeometriaRequired(List<Blad> bledy)
        {
            if (this.geometria == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39001), this, Schema.StringTable.jU(), Schema.StringTable.CachedString50()));
            }
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                // At least three boundary point links are required; for example, two Relations
                // read from XML add 39003. In xml mode the Relations are counted, otherwise the
                // object list.
                if (this.punktGranicyObrebu_relation.Count < 3)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39003), this, Schema.StringTable.Pi(), Schema.StringTable.CachedString50()));

                if (this.lokalizacjaObrebu_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39004), this, Schema.StringTable.PJ(), Schema.StringTable.CachedString50()));
            }
            else
            {
                if (this.punktGranicyObrebu.Count < 3)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39003), this, Schema.StringTable.Pj(), Schema.StringTable.CachedString50()));

                if (this.lokalizacjaObrebu == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(39004), this, Schema.StringTable.PK(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckChildConstraints(bool xml, List<Blad> bledy)
        {
            // Only the geometry and the unit Relation are validated as children; the boundary
            // point links are not.
            if (this.geometria != null)
                bledy.AddRange(this.geometria.CheckConstraints(xml));

            if (this.lokalizacjaObrebu_relation != null)
                bledy.AddRange(this.lokalizacjaObrebu_relation.CheckConstraints(xml));

        }

        /// <summary>Zwraca XML obiekt w postaci gml</summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is built first, and the first descendant with tag Kt() is renamed;
            // every following append goes to the renamed node.
            XmlElement gmlObj = base.ToXml(xmlDocument, migrateMode);
            XmlElement dgmlObj = (XmlElement)gmlObj.GetElementsByTagName(Schema.StringTable.Kt())[0];

            dgmlObj = dgmlObj.RenameNode(Schema.StringTable.CachedString59(), Schema.StringTable.CachedString1());

            // Geometry, identifier and name are always appended, even when null.
            dgmlObj.AppendXmlElement(Schema.StringTable.MJ(), this.geometria);
            dgmlObj.AppendXmlElement(Schema.StringTable.PG(), this.idObrebu);
            dgmlObj.AppendXmlElement(Schema.StringTable.ob(), this.nazwaWlasna);
            if (!migrateMode)
            {
                // Outside migrate mode each link is written as Dx() followed by the target's Id;
                // without a unit an empty element is still written.
                if (this.lokalizacjaObrebu != null)
                    dgmlObj.AppendXmlElement(Schema.StringTable.Pg(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + this.lokalizacjaObrebu.Id);
                else
                    dgmlObj.AppendXmlElement(Schema.StringTable.Pg());
                if (this.punktGranicyObrebu != null)
                {
                    for (int i = 0; i < this.punktGranicyObrebu.Count; i++)
                    {
                        if (this.punktGranicyObrebu[i] != null && this.punktGranicyObrebu.Count > 0)
                            dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + this.punktGranicyObrebu[i].Id);
                        else
                        {
                            // A null entry becomes an element without a link. It carries the nil
                            // reason at the same index, or null if the nil reason list is shorter,
                            // and the attribute named by CachedString31() is then removed from it.
                            var remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, i < this.punktGranicyObrebu_nilReason.Count ? this.punktGranicyObrebu_nilReason[i] : null);
                            remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                        }
                    }
                }
                else
                {
                    // Writes three nil elements with NilReason.unknown, the minimum count that
                    // CheckRelations expects.
                    var remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                    remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                    remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                }
            }
            else
            {
                if (this.lokalizacjaObrebu_relation != null)
                    dgmlObj.AppendXmlElement(Schema.StringTable.Pg(), null, Schema.StringTable.CachedString52(), this.lokalizacjaObrebu_relation.Href);
                else
                    dgmlObj.AppendXmlElement(Schema.StringTable.Pg());
                if (this.punktGranicyObrebu_relation != null && this.punktGranicyObrebu_relation.Count > 0)
                {
                    for (int i = 0; i < this.punktGranicyObrebu_relation.Count; i++)
                    {
                        // A Relation with a non-empty Id is written by its Href. A null Relation,
                        // or one without an Id, becomes a nil element using that Relation's own
                        // NilReason, or null.
                        if (this.punktGranicyObrebu_relation[i] != null && !string.IsNullOrEmpty(this.punktGranicyObrebu_relation[i].Id))
                        {
                            dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, Schema.StringTable.CachedString52(), this.punktGranicyObrebu_relation[i].Href);
                        }
                        else
                        {
                            var remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, this.punktGranicyObrebu_relation[i] == null ? null : this.punktGranicyObrebu_relation[i].NilReason);
                            remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                        }
                    }
                }
                else
                {
                    // An empty or null relation list also produces three nil elements with
                    // NilReason.unknown.
                    var remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                    remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                    remove = dgmlObj.AppendXmlElement(Schema.StringTable.PH(), null, null, null, null, null, NilReason.unknown);
                    remove.Attributes.Remove(remove.Attributes[Schema.StringTable.CachedString31()]);
                }
            }
            return gmlObj;
        }


        /// <summary>Zwraca teks który ma być wyświetlany w toolTipie</summary>
        public override string ToString()
        {
            // Example: IdObrebu "146501_1.0003" gives "0003" (the text, not NrObrebu), and a
            // non-empty name is appended using the oF() format. A null IdObrebu keeps the
            // CachedString50 value.
            string result = Schema.StringTable.CachedString50();

            var output = IdObrebu?.Split(new[] { '.' }) ?? new string[0];
            if (output.Count() > 0)
                result = output[output.Count() - 1];

            if (!string.IsNullOrEmpty(this.NazwaWlasna))
                result += string.Format(Schema.StringTable.oF(), nazwaWlasna);

            return result;
        }
    }
}
