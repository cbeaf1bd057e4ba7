/*
 * Models an object permanently attached to a building: a point or surface geometry, an optional
 * direction polyline, a nullable kind and a link to the building. It can be built from values or
 * read from a GML element. Unrecognised child elements are recorded as errors in bledy, and the
 * building link is kept only as a Relation. CheckConstraints validates either that Relation (xml
 * mode) or the object reference. ToXml writes the object back, taking the building link from the
 * reference or, in migrate mode, from the Relation's Href.
 */
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>Obiekt trwale związany z budynkiem - klasa ta znajduje się w pakiecie Dane Przedmiotowe</summary>
    public class EGB_ObiektTrwaleZwiazanyZBudynkiem : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// Must be a Point or GM_Surface; CheckGeometriaType reports any other runtime type, and a
        /// null value is reported separately by CheckGeometriaRequired.
        /// </summary>
        private GM_Primitive geometria;
        /// <summary>
        /// Optional in general, but CheckPoliliniaKierunkowa requires it when the kind is schody or
        /// podjazdDlaOsobNiepelnosprawnych.
        /// </summary>
        private GM_Curve poliliniaKierunkowa;
        /// <summary>
        /// Null means no kind was given: CheckRodzajRequired reports 38001 and ToString falls back
        /// to the CachedString50 value.
        /// </summary>
        private EGB_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektuZwiazanegoZBudynkiem;
        /// <summary>
        /// The building link exists in two forms. The value constructor sets only this object
        /// reference, which is checked and written in normal mode. The Relation below is filled
        /// only by the XML constructor and is used by xml-mode checks and by migrate-mode output.
        /// </summary>
        private EGB_Budynek budynekZElementamiTrwaleZwiazanymi;
        private Relation budynekZElementamiTrwaleZwiazanymi_relation;

        #region Właściwości

        /// <summary>Geobazodwe pole w którym dostępna jest geometria obiektu</summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, holding only the non-null parts in the
                // order geometry then polyline, so it is empty when neither is set.
                GeometryCollection geom = new GeometryCollection();
                if (geometria != null)
                    geom.Add(geometria);
                if (poliliniaKierunkowa != null)
                    geom.Add(poliliniaKierunkowa);
                return geom;
            }
        }

        /// <summary>Geobazodwe pole w którym dostępna jest etykieta obiektu</summary>
        public string Label => Dictionaries.GetDescription(rodzajObiektuZwiazanegoZBudynkiem);

        /// <summary>Geometria obiektu trwale związanego z budynkiem przedstawiona w postaci powierzchni</summary>
        public GM_Primitive Geometria
        {
            get => geometria;
            set => geometria = value;
        }

        /// <summary>Geometria obiektu trwale związanego z budynkiem przedstawiona w postaci linii. Polilinia określająca kierunek przebiegu schodów, podjazdu dla osób niepełnosprawnych</summary>
        public GM_Curve PoliliniaKierunkowa
        {
            get => poliliniaKierunkowa;
            set => poliliniaKierunkowa = value;
        }

        /// <summary>Rodzaj obiektu trwale związanego z budynkiem, ganek, schody, podjazd dla osób niepełnosprawnych, obiekt gospodarczy</summary>
        public EGB_RodzajObiektuZwiazanegoZBudynkiem? RodzajObiektuZwiazanegoZBudynkiem
        {
            get => rodzajObiektuZwiazanegoZBudynkiem;
            set => rodzajObiektuZwiazanegoZBudynkiem = value;
        }

        /// <summary>Budynek na którym zlokalizowany jest obiekt</summary>
        public EGB_Budynek BudynekZElementamiTrwaleZwiazanymi
        {
            get => budynekZElementamiTrwaleZwiazanymi;
            set => budynekZElementamiTrwaleZwiazanymi = value;
        }
        public Relation BudynekZElementamiTrwaleZwiazanymi_relation
        {
            get => budynekZElementamiTrwaleZwiazanymi_relation;
            set => budynekZElementamiTrwaleZwiazanymi_relation = value;
        }

        #endregion Właściwości

        #region Konstruktor

        /// <summary>
        /// Common identity, lifecycle and legal-basis values go to the base class; the building
        /// Relation is not set here and stays null.
        /// </summary>
        public EGB_ObiektTrwaleZwiazanyZBudynkiem(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GM_Primitive geometria, GM_Curve poliliniaKierunkowa, EGB_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektuZwiazanegoZBudynkiem, EGB_Budynek budynekZElementamiTrwaleZwiazanymi, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.poliliniaKierunkowa = poliliniaKierunkowa;
            this.rodzajObiektuZwiazanegoZBudynkiem = rodzajObiektuZwiazanegoZBudynkiem;
            this.budynekZElementamiTrwaleZwiazanymi = budynekZElementamiTrwaleZwiazanymi;
        }

        /// <summary>konstruktor XMLowy - używany przy wczytywaniu gml</summary>
        /// <param name="xmlElement">elemnt xml zwierajacy obiekt go gml</param>
        public EGB_ObiektTrwaleZwiazanyZBudynkiem(XmlElement xmlElement) : base(xmlElement)
        {
            // This single variable is passed by ref to every parse call in the loop and is not
            // reset between elements.
            NilReason? nilReason = null;
            foreach (XmlElement el in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string n = el.Name;
                // Element names matched by these empty branches are accepted here without reading
                // a value and without an error; only the branches further down read data, and any
                // other name falls through to the final else.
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
                if (n == Schema.StringTable.PC())
                {
                    // The value returned by GetEnumFromXml is cast to the nullable kind type;
                    // parse problems reach bledy through the ref argument.
                    rodzajObiektuZwiazanegoZBudynkiem = (EGB_RodzajObiektuZwiazanegoZBudynkiem?)el.GetEnumFromXml(ref nilReason, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.MJ())
                {
                    // Each child element is parsed in turn and overwrites geometria, so if there
                    // are several children only the last one is kept.
                    foreach (XmlElement pos in el.ChildNodes.OfType<XmlElement>())
                        this.geometria = GM_Primitive.Create(pos, ref nilReason, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.Pc())
                {
                    // As with the geometry, every child overwrites the polyline and the last one
                    // wins.
                    foreach (XmlElement coords in el.ChildNodes.OfType<XmlElement>())
                        this.poliliniaKierunkowa = GM_Curve.Create(coords, ref nilReason, ref bledy);
                    continue;
                }
                else if (n == Schema.StringTable.PD())
                {
                    // Only the Relation is read here; budynekZElementamiTrwaleZwiazanymi stays
                    // null after loading from XML, which is why CheckBudynekRequired looks at the
                    // Relation in xml mode.
                    budynekZElementamiTrwaleZwiazanymi_relation = new Relation(el, ref bledy);
                    continue;
                }               
                else
                {
                    // An unrecognised child name adds catalogue error 38005 with the element's
                    // name, and parsing goes on with the next element.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38005), this, Schema.StringTable.Pd(), el.Name));
                }
            }
        }

        #endregion Konstruktor

        /// <summary>Lista błędów</summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A new list is built on each call. It collects base-class errors first, then errors
            // from the child geometry, polyline and relation, then this class's own rules in a
            // fixed order.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            this.CheckChildConstraints(xml, bledy);
            this.CheckGeometriaRequired(bledy);
            this.CheckRodzajRequired(bledy);
            this.CheckBudynekRequired(xml, bledy);
            this.CheckGeometriaType(bledy);
            this.CheckPoliliniaKierunkowa(bledy);

            return bledy;
        }
        private void CheckPoliliniaKierunkowa(List<Blad> bledy)
        {
            // Example: kind schody with a null polyline adds 38004. A null kind, or any other
            // kind, adds nothing here even when there is no polyline.
            if (this.rodzajObiektuZwiazanegoZBudynkiem == EGB_RodzajObiektuZwiazanegoZBudynkiem.schody ||
                this.rodzajObiektuZwiazanegoZBudynkiem == EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych)
            {
                if (poliliniaKierunkowa == null)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38004), this, Schema.StringTable.PE(), Schema.StringTable.CachedString50()));
                }
            }
        }
        private void CheckGeometriaType(List<Blad> bledy)
        {
            if (this.geometria != null)
            {
                // Any other primitive, for example a curve, adds 38003 with the name of its
                // runtime type.
                if (!(this.geometria is Point) && !(this.geometria is GM_Surface))
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38003), this, Schema.StringTable.jU(), this.geometria.GetType().Name));
                }
            }
        }
        private void CheckBudynekRequired(bool xml, List<Blad> bledy)
        {
            // In xml mode the Relation from the XML constructor is checked, otherwise the object
            // reference; both add 38002, but under different property names from the string table.
            if (xml)
            {
                if (this.budynekZElementamiTrwaleZwiazanymi_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38002), this, Schema.StringTable.Pe(), Schema.StringTable.CachedString50()));
            }
            else
            {
                if (this.budynekZElementamiTrwaleZwiazanymi == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38002), this, Schema.StringTable.PF(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckRodzajRequired(List<Blad> bledy)
        {
            if (this.rodzajObiektuZwiazanegoZBudynkiem == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38001), this, Schema.StringTable.Pf(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckGeometriaRequired(List<Blad> bledy)
        {
            if (this.geometria == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(38000), this, Schema.StringTable.jU(), Schema.StringTable.CachedString50()));
            }
        }
        private void CheckChildConstraints(bool xml, List<Blad> bledy)
        {
            // Child errors are appended in the order geometry, polyline, relation; the building
            // object reference itself is not validated here.
            if (this.geometria != null)
                bledy.AddRange(this.geometria.CheckConstraints(xml));

            if (this.poliliniaKierunkowa != null)
                bledy.AddRange(this.poliliniaKierunkowa.CheckConstraints(xml));

            if (this.budynekZElementamiTrwaleZwiazanymi_relation != null)
                bledy.AddRange(this.budynekZElementamiTrwaleZwiazanymi_relation.CheckConstraints(xml));
        }
        /// <summary>Zwraca XML obiekt w postaci gml</summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is built first, and then the first descendant with tag Kt() is
            // renamed. RenameNode returns the node used from here on, so every following append
            // goes to the renamed element.
            XmlElement gmlObj = base.ToXml(xmlDocument, migrateMode);
            XmlElement dgmlObj = (XmlElement)gmlObj.GetElementsByTagName(Schema.StringTable.Kt())[0];

            dgmlObj = dgmlObj.RenameNode(Schema.StringTable.CachedString84(), Schema.StringTable.CachedString1());

            // Geometry and kind are always appended, even when null, while the polyline element is
            // written only when it is set.
            dgmlObj.AppendXmlElement(Schema.StringTable.MJ(), geometria);
            dgmlObj.AppendXmlElement(Schema.StringTable.PC(), rodzajObiektuZwiazanegoZBudynkiem);
            if (poliliniaKierunkowa != null)
                dgmlObj.AppendXmlElement(Schema.StringTable.Pc(), poliliniaKierunkowa);
            // Outside migrate mode the link is written as Dx() followed by the building's Id. In
            // migrate mode the stored Relation Href is copied as it is. Without a link an empty
            // element is still written.
            if (!migrateMode)
            {
                if (this.budynekZElementamiTrwaleZwiazanymi != null)
                    dgmlObj.AppendXmlElement(Schema.StringTable.PD(), null, Schema.StringTable.CachedString52(), Schema.StringTable.Dx() + this.budynekZElementamiTrwaleZwiazanymi.Id);
                else
                    dgmlObj.AppendXmlElement(Schema.StringTable.PD());
            }
            else
            {
                if (this.budynekZElementamiTrwaleZwiazanymi_relation != null)
                    dgmlObj.AppendXmlElement(Schema.StringTable.PD(), null, Schema.StringTable.CachedString52(), budynekZElementamiTrwaleZwiazanymi_relation.Href);
                else
                    dgmlObj.AppendXmlElement(Schema.StringTable.PD());
            }


            return gmlObj;
        }
        /// <summary>Zwraca teks który ma być wyświetlany w toolTipie</summary>
        public override string ToString()
        {
            // Gives the name of the kind value, or the CachedString50 value when no kind is set.
            if (!this.RodzajObiektuZwiazanegoZBudynkiem.HasValue)
            {
                return Schema.StringTable.CachedString50();
            }
            else
            {
                return this.RodzajObiektuZwiazanegoZBudynkiem.ToString();
            }
        }
    }
}
