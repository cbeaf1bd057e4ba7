/*
 * Models one earth structure object: a geometry, the start and end points of a slope top, optional
 * lists of points for following slopes, a structure kind, and a material kind with an optional nil
 * reason. The object is built either from explicit values or by walking the child elements of an
 * XML element, where each known tag fills one field and any unknown tag adds an error to bledy.
 * CheckConstraints runs the base checks, then the geometry's own checks, then every rule of this
 * class, and collects all errors instead of stopping at the first. ToXml writes the same fields
 * back under an element produced by the base class.
 */
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.BDOT500.Budowle
{
    public class BDZ_BudowlaZiemna : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// Single geometry of the object. Geom wraps it, and the checks require it and compare its
        /// runtime type against rodzajBudZiemn.
        /// </summary>
        private GM_Object geometria;
        /// <summary>
        /// Start and end points of the slope top. Each is reported by its own check when it is
        /// null.
        /// </summary>
        private DirectPosition koniecGorySkarpy;

        private DirectPosition poczatekGorySkarpy;

        /// <summary>
        /// Nullable so that a missing value can be told apart and reported by
        /// CheckErrorPustyRodzajBudZiemn.
        /// </summary>
        private BDZ_RodzajBudZiemn? rodzajBudZiemn;
        private BDZ_RodzajMatBudZiemn? rodzajMatBudZiemn;

        /// <summary>
        /// When set, CheckErrorPustyRodzajMatBudZiemn accepts an absent material, and ToXml passes
        /// it along with the material element.
        /// </summary>
        private NilReason? rodzajMatBudZiemn_nilReason;

        /// <summary>
        /// Builds a new collection on every read, holding the geometry or nothing when it is null.
        /// Callers therefore never get null, and changes to the returned collection do not reach
        /// the field.
        /// </summary>
        public GeometryCollection Geom { get { if (this.geometria != null) return new GeometryCollection() { this.geometria }; return new GeometryCollection(); } }

        /// <summary>Wartość określa ogólny obiekt BDZ_BudowlaZiemna.</summary>
        public string Label { get { return Schema.StringTable.CachedString50(); } }
        public GM_Object Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Initialised here because the XML constructor only calls Add on these lists, so they must
        /// exist before its body runs.
        /// </summary>
        private List<DirectPosition> koniecGoryKolejnejSkarpy = new List<DirectPosition>();

        public DirectPosition PoczatekGorySkarpy { get => poczatekGorySkarpy; set => poczatekGorySkarpy = value; }

        public DirectPosition KoniecGorySkarpy { get => koniecGorySkarpy; set => koniecGorySkarpy = value; }

        private List<DirectPosition> poczatekGoryKolejnejSkarpy = new List<DirectPosition>();
        /// <summary>
        /// The setter accepts null, so CheckErrorKrotnoscKolejnejSkarpy and ToXml test for null
        /// before using either list.
        /// </summary>
        public List<DirectPosition> PoczatekGoryKolejnejSkarpy { get => poczatekGoryKolejnejSkarpy; set => poczatekGoryKolejnejSkarpy = value; }

        public List<DirectPosition> KoniecGoryKolejnejSkarpy { get => koniecGoryKolejnejSkarpy; set => koniecGoryKolejnejSkarpy = value; }

        /// <summary>Nadanie RodzajBudZiemn jest obowiązkowe.</summary>
        public BDZ_RodzajBudZiemn? RodzajBudZiemn { get => rodzajBudZiemn; set => rodzajBudZiemn = value; }

        public BDZ_RodzajMatBudZiemn? RodzajMatBudZiemn { get => rodzajMatBudZiemn; set => rodzajMatBudZiemn = value; }

        public NilReason? RodzajMatBudZiemn_nilReason { get => rodzajMatBudZiemn_nilReason; set => rodzajMatBudZiemn_nilReason = value; }


        /// <summary>
        /// Stores the given values. Optional point lists passed as null become empty lists, while
        /// the other nulls are kept and later reported by CheckConstraints. The common arguments
        /// are handed to the base constructor.
        /// </summary>
        public BDZ_BudowlaZiemna(string gmlId, Identifier identifier, SytaVio.ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, SytaVio.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Object geometria, DirectPosition koniecGorySkarpy, DirectPosition poczatekGorySkarpy, BDZ_RodzajBudZiemn? rodzajBudZiemn, List<DirectPosition> koniecGoryKolejnejSkarpy = null, List<DirectPosition> poczatekGoryKolejnejSkarpy = null, BDZ_RodzajMatBudZiemn? rodzajMatBudZiemn = null, NilReason? rodzajMatBudZiemn_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<SytaVio.ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<SytaVio.BDOT500.RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.koniecGoryKolejnejSkarpy = koniecGoryKolejnejSkarpy == null ? (new List<DirectPosition>()) : koniecGoryKolejnejSkarpy;
            this.koniecGorySkarpy = koniecGorySkarpy;
            this.poczatekGoryKolejnejSkarpy = poczatekGoryKolejnejSkarpy == null ? (new List<DirectPosition>()) : poczatekGoryKolejnejSkarpy;
            this.poczatekGorySkarpy = poczatekGorySkarpy;
            this.geometria = geometria;
            this.rodzajBudZiemn = rodzajBudZiemn;
            this.rodzajMatBudZiemn_nilReason = rodzajMatBudZiemn_nilReason;
            this.rodzajMatBudZiemn = rodzajMatBudZiemn;
        }

        public BDZ_BudowlaZiemna(XmlElement xmlElement) : base(xmlElement)
        {
            // One local nil reason is passed by ref to both the geometry reader and the
            // structure-kind reader. The material reader writes into its own field instead.
            NilReason? nilReason = null;

            // Child elements are matched by name, so their order in the input does not matter.
            // Repeated single-value tags overwrite the earlier value, while repeated point tags
            // append.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.Name)
                {
                    #region Elementy generowane dla wszystkich obiektów.
                    // Tags listed here are accepted without being read, so they never reach the
                    // default branch and are not reported as non-standard.
                    case var strTagName when strTagName == Schema.StringTable.Hj()
                        || strTagName == Schema.StringTable.iU()
                        || strTagName == Schema.StringTable.jG()
                        || strTagName == Schema.StringTable.QD()
                        || strTagName == Schema.StringTable.jH()
                        || strTagName == Schema.StringTable.Qd()
                        || strTagName == Schema.StringTable.KU()
                        || strTagName == Schema.StringTable.Ku()
                        || strTagName == Schema.StringTable.KV()
                        || strTagName == Schema.StringTable.Kv()
                        || strTagName == Schema.StringTable.KW()
                        || strTagName == Schema.StringTable.jg()
                        || strTagName == Schema.StringTable.Kw():
                        {
                            break;
                        }
                    #endregion
                    #region Elementy specyficzne dla obiektu.
                    case var strTagName when strTagName == Schema.StringTable.QE():
                        {
                            // Every child element is parsed and replaces the previous result, so
                            // with two children only the last geometry is kept.
                            foreach (var geometry in item.ChildNodes.OfType<XmlElement>())
                            {
                                this.geometria = GM_Object.Create(geometry, ref nilReason, ref bledy, true, true, false);
                            }
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qn():
                        {
                            this.poczatekGorySkarpy = new DirectPosition(item, ref bledy);
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qO():
                        {
                            this.koniecGorySkarpy = new DirectPosition(item, ref bledy);
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qo():
                        {
                            // Each occurrence adds one point, so three such tags give a list of
                            // three.
                            poczatekGoryKolejnejSkarpy.Add(new DirectPosition(item, ref bledy));
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qP():
                        {
                            this.koniecGoryKolejnejSkarpy.Add(new DirectPosition(item, ref bledy));
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qp():
                        {
                            // Passes error code E404011 and this object to the reader so that
                            // problems with the value are reported against this object through
                            // bledy.
                            this.rodzajBudZiemn = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajBudZiemn>(item, ref nilReason, ref bledy, (uint)KatalogBledow.enumKatalogBledow.E404011_TagJestPusty, this, Schema.StringTable.qq());
                            break;
                        }
                    case var strTagName when strTagName == Schema.StringTable.qQ():
                        {
                            // The nil reason is written straight into the field, which later lets
                            // the material check accept an absent value.
                            this.rodzajMatBudZiemn = ExtensionMethods.GetEnumByNameFromXml<BDZ_RodzajMatBudZiemn>(item, ref rodzajMatBudZiemn_nilReason, ref bledy, (uint)KatalogBledow.enumKatalogBledow.E404002_TagJestPusty, this, Schema.StringTable.qR());
                            break;
                        }
                    default:
                        {
                            // Any tag not matched above is left out of the object and reported as
                            // E404000 together with its name.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404000_TagNiestandardowyWObiekcie), this, Schema.StringTable.qr(), item.Name));
                            break;
                        }
                        #endregion
                }
            }

        }

        /// <inheritdoc/>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh list on every call, so repeated calls do not accumulate errors from earlier
            // runs.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (this.geometria != null)
            {
                // Geometry checks run only when a geometry exists. Its absence is reported by
                // CheckErrorPustaGeometria instead.
                bledy.AddRange(this.geometria.CheckConstraints(xml));
            }

            #region Reguły sprawdzające.
            // All rules run and add to the same list. The geometry-type rules skip silently when
            // the geometry or the kind is null, because those cases already produce their own
            // empty-value errors.
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyPoczatekGorySkarpy(bledy);
            CheckErrorPustyKoniecGorySkarpy(bledy);
            CheckErrorPustyRodzajBudZiemn(bledy);
            CheckErrorPustyRodzajMatBudZiemn(bledy);
            CheckErrorGeometriaSkarp(bledy);
            CheckErrorGeometriaPozostaleBudowle(bledy);
            CheckErrorKrotnoscKolejnejSkarpy(bledy);
            #endregion

            return bledy;
        }

        /// <summary>
        /// Each CheckError method returns the error it built, or null when the rule holds. It adds
        /// the error to bledy only when a list is passed, so a caller can test one rule on its own.
        /// </summary>
        protected Blad CheckErrorPustyRodzajBudZiemn(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (rodzajBudZiemn == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404011_TagJestPusty), this, Schema.StringTable.qq(), Schema.StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        protected Blad CheckErrorKrotnoscKolejnejSkarpy(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // Both slope kinds may not carry any following-slope points. For example,
            // skarpaUmocniona with two start points and no end points gives an error listing the
            // counts 2 and 0.
            if (rodzajBudZiemn != null && (rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaNieumocniona || rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaUmocniona) && ((poczatekGoryKolejnejSkarpy != null && poczatekGoryKolejnejSkarpy.Count > 0) || (koniecGoryKolejnejSkarpy != null && koniecGoryKolejnejSkarpy.Count > 0)))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404010_NieodpowiedniaIloscPunktow), this,
                    new List<string>() { Schema.StringTable.qS(), Schema.StringTable.qs() }, new List<string>() { (poczatekGoryKolejnejSkarpy?.Count ?? 0).ToString(), (koniecGoryKolejnejSkarpy?.Count ?? 0).ToString() });
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        protected Blad CheckErrorGeometriaPozostaleBudowle(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // The kinds nasyp, grobla, inna and walPrzeciwpowodziowy need a MultiSurface. Any
            // other geometry type is reported together with its class name taken from GetType.
            if (this.geometria != null && rodzajBudZiemn != null && (rodzajBudZiemn == BDZ_RodzajBudZiemn.nasyp || rodzajBudZiemn == BDZ_RodzajBudZiemn.grobla || rodzajBudZiemn == BDZ_RodzajBudZiemn.inna || rodzajBudZiemn == BDZ_RodzajBudZiemn.walPrzeciwpowodziowy) && (!(this.geometria is MultiSurface)))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404009_NieodpowiedniaGeometria), this, Schema.StringTable.jU(), this.geometria.GetType().Name);
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }

        protected Blad CheckErrorGeometriaSkarp(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // The two slope kinds need a GM_Surface. Kinds named in neither this rule nor
            // CheckErrorGeometriaPozostaleBudowle get no geometry-type check at all.
            if (this.geometria != null && rodzajBudZiemn != null && (rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaNieumocniona || rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaUmocniona) && (!(this.geometria is GM_Surface)))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404008_NieodpowiedniaGeometria), this, Schema.StringTable.jU(), this.geometria.GetType().Name);
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }
            return blad;
        }

        protected Blad CheckErrorPustyRodzajMatBudZiemn(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // The error needs both fields to be null, so a nil reason without a value counts as an
            // accepted explanation for the absent material.
            if (rodzajMatBudZiemn == null && rodzajMatBudZiemn_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404007_TagJestPusty), this, Schema.StringTable.qR(), Schema.StringTable.CachedString51());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }


        protected Blad CheckErrorPustyPoczatekGorySkarpy(IList<Blad> bledy = null)
        {
            Blad blad = null;

            // Only this single start point is required. The following-slope lists may stay empty.
            if (poczatekGorySkarpy == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404004_TagJestPusty), this, Schema.StringTable.qT(), Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        protected Blad CheckErrorPustyKoniecGorySkarpy(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (koniecGorySkarpy == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404005_TagJestPusty), this, Schema.StringTable.qt(), Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        /// <summary>
        /// Unlike CheckErrorPustyRodzajMatBudZiemn, this rule ignores the nil reason and uses code
        /// E404006.
        /// </summary>
        protected Blad CheckErrorPustyrodzajMatBudZiemn(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (rodzajMatBudZiemn == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E404006_TagJestPusty), this, Schema.StringTable.qR(), Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // Geometry is required for every kind of structure, whatever rodzajBudZiemn holds.
            if (this.geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(KatalogBledow.enumKatalogBledow.E403003_TagJestPusty), this, Schema.StringTable.jU(), Schema.StringTable.CachedString50());
                if (bledy != null)
                {
                    bledy.Add(blad);
                }
            }

            return blad;
        }

        /// <inheritdoc/>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the element and its common fields. This method then locates one
            // descendant by tag and adds this class's fields under it.
            var obiektDoXML = base.ToXml(xmlDocument, migrateMode);

            // GetElementsByTagName searches all descendants, and index 0 takes the first match in
            // document order.
            var komentarzDlaKlasy = (XmlElement)(obiektDoXML.GetElementsByTagName(Schema.StringTable.KX())[0]);

            // The renamed element is assigned back to the variable, and all of the following
            // appends target it.
            komentarzDlaKlasy = komentarzDlaKlasy.RenameNode(Schema.StringTable.CachedString113(), Schema.StringTable.CachedString7());

            // Fields are written in a fixed order: geometry, the two kinds, then points. The XML
            // constructor matches children by name, so it reads them back regardless of this
            // order.
            komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.QE(), this.geometria);
            komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qp(), Dictionaries.GetName(rodzajBudZiemn));
            // The material's nil reason is passed along with its name.
            komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qQ(), Dictionaries.GetName(rodzajMatBudZiemn), rodzajMatBudZiemn_nilReason);

            komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qn(), poczatekGorySkarpy);
            komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qO(), koniecGorySkarpy);

            // Each point in the list becomes its own repeated element, which matches the
            // one-Add-per-tag reading in the XML constructor.
            if (this.poczatekGoryKolejnejSkarpy != null)
            {
                foreach (var item in this.poczatekGoryKolejnejSkarpy)
                {
                    komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qo(), item);
                }
            }

            if (this.koniecGoryKolejnejSkarpy != null)
            {
                foreach (var item in this.koniecGoryKolejnejSkarpy)
                {
                    komentarzDlaKlasy.AppendXmlElement(Schema.StringTable.qP(), item);
                }
            }


            // Returns the element built by the base, not the renamed child, so callers receive the
            // whole object.
            return obiektDoXML;
        }
    }
}
