/*
 * Holds one leveling-line feature: line and polygon numbers, start and end point numbers, a
 * segment count, an epoch, four distances with units, a correction value, a network class and
 * links to its segments. An instance is filled either from constructor arguments or by walking the
 * child elements of an XML element, and parse problems go into the inherited `bledy` list.
 * CheckConstraints then gathers base, relation, presence and unit errors into one list. ToXml
 * writes the feature back and takes its segment links from the object list or from the relation
 * list, depending on `migrateMode`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GML;
using Hashing;

namespace SytaVio.OS.Osnowy
{
    /// <summary>
    /// Klasa do reprezentowania linii niwelacyjnej. Zakres: Osnowy geodezyjne
    /// </summary>
    public sealed class OS_LiniaNiwelacyjna : FeatureMember, IConstrainedXmlObject
    {
        /// <summary>
        /// Referencja do obiektu dziedzicz∑cego z klasy OS_OdcinekLiniiNiwelacyjnej
        /// </summary>
        public List<OS_OdcinekLiniiNiwelacyjnej> OdcinekLiniNiw1 { get; set; } = new List<OS_OdcinekLiniiNiwelacyjnej>();

        /// <summary>
        /// Numer linii
        /// </summary>
        public string NumerLinii { get; set; }

        /// <summary>
        /// Nazwa linii
        /// </summary>
        public string NazwaLinii { get; set; }

        /// <summary>
        /// Numer konkretnego poligonu
        /// </summary>
        public string NumerPoligonu { get; set; }

        /// <summary>
        /// Numer punktu pocz∑tkowego
        /// </summary>
        public string NumPocz { get; set; }

        /// <summary>
        /// Numer punktu ko±cowego
        /// </summary>
        public string NumKoniec { get; set; }

        /// <summary>
        /// Liczba odcink≤w
        /// </summary>
        public int? OdcinekCount { get; set; }

        /// <summary>
        /// Epoka
        /// </summary>
        public string Epoka { get; set; }

        /// <summary>
        /// Dªugosci linii niwelacyjnej
        /// </summary>
        public Distance MKm { get; set; }

        /// <summary>
        /// Dªugoξ∞ od punktu numer 1 linii niwelacyjnej 
        /// </summary>
        public Distance MPierwszyPunkt { get; set; }

        /// <summary>
        /// Dªugoξ∞ od przydzielonej linii niwelacyjnej
        /// </summary>
        public Distance MPrzypKm { get; set; }

        /// <summary>
        /// Required distance: Check_MSystKm reports it when null, and Check_MSystKm_uom reports it
        /// when its unit is not `UOM.m`.
        /// </summary>
        public Distance MSystKm { get; set; }

        /// <summary>
        /// Required value: Check_WyrPopr reports it only when it has no value, so 0.0 passes.
        /// </summary>
        public double? WyrPopr { get; set; }

        /// <summary>
        /// The link target is the shared `XLinkRef.Href` prefix with `gmlId` appended directly,
        /// with no separator added here, so other features can point at this line by that string.
        /// </summary>
        public override string Href => $"{XLinkRef.Href}{gmlId}";

        /// <summary>
        /// Identity is the GML id itself, the same value that ends `Href`.
        /// </summary>
        public override string Id => gmlId;

        /// <summary>
        /// Cechy relacji do punktu
        /// </summary>
        public List<Relation> OdcinekLiniNiw1_relation { get; set; } = new List<Relation>();

        /// <summary>
        /// Nullable, so absence can be told apart from any enum value. Check_KlasaOsn reports it
        /// when it has no value, and ToXml writes it unconditionally.
        /// </summary>
        public OS_KlasaOsnowy? KlasaOsn { get; set; }

        /// <summary>
        /// Konstruktor linii niwelacyjnej
        /// </summary>
        /// <param name="gmlId">Identyfikator GML</param>
        /// <param name="numerLinii">Numer linii, wymagane</param>
        /// <param name="numerPoligonu">Numer poligonu</param>
        /// <param name="numPocz">Numer punktu pocz∑tkowego</param>
        /// <param name="numKoniec">Numer punktu ko±cowego</param>
        /// <param name="odcinekCount">Liczba odcink≤w linii niwelacyjnej</param>
        /// <param name="epoka">Epoka wyznaczenia linii niwelacyjnej</param>
        /// <param name="mKm">Long linii niwelacyjnej</param>
        /// <param name="mPierwszyPunkt">Dªugoξ∞ od punktu numer 1 linii niwelacyjnej</param>
        /// <param name="mPrzypKm">Dªugoξ∞ od przydzielonej linii niwelacyjnej</param>
        /// <param name="mSystKm">Dªugoξ∞ od systematycznych linii niwelacyjnej</param>
        /// <param name="wyrPopr">Warto∞ wyraßenia do obliczenia popravki</param>
        /// <param name="odcinekLiniNiw1">Referencja do obiektu dziedzicz∑cego z klasy OS_OdcinekLiniiNiwelacyjnej</param>
        /// <param name="klasaOsn">Klasa osnowy</param>
        /// <param name="nazwaLinii">Nazwa linii</param>
        public OS_LiniaNiwelacyjna(string gmlId,
                                   string numerLinii,
                                   string numerPoligonu,
                                   string numPocz,
                                   string numKoniec,
                                   int? odcinekCount,
                                   string epoka,
                                   Distance mKm,
                                   Distance mPierwszyPunkt,
                                   Distance mPrzypKm,
                                   Distance mSystKm,
                                   double? wyrPopr,
                                   List<OS_OdcinekLiniiNiwelacyjnej> odcinekLiniNiw1,
                                   OS_KlasaOsnowy? klasaOsn,
                                   string nazwaLinii = null) : base(gmlId)
        {
            // The constructor stores the arguments as given, with no validation. A missing
            // required value shows up only when CheckConstraints runs.
            NumerLinii = numerLinii;
            NazwaLinii = nazwaLinii;
            NumerPoligonu = numerPoligonu;
            NumPocz = numPocz;
            NumKoniec = numKoniec;
            OdcinekCount = odcinekCount;
            Epoka = epoka;
            MKm = mKm;
            MPierwszyPunkt = mPierwszyPunkt;
            MPrzypKm = mPrzypKm;
            MSystKm = mSystKm;
            WyrPopr = wyrPopr;
            // A null argument is swapped for an empty list, so the segment list is never null
            // straight after construction. The setter can still assign null later, and ToXml
            // checks for that.
            OdcinekLiniNiw1 = odcinekLiniNiw1 ?? new List<OS_OdcinekLiniiNiwelacyjnej>();
            KlasaOsn = klasaOsn;
        }

        /// <summary>
        /// Konstruktor linii niwelacyjnej na podstawie XML
        /// </summary>
        public OS_LiniaNiwelacyjna(XmlElement xmlElement) : base(xmlElement)
        {
            // A single `nilReason` is passed by reference to every reader below, so whatever the
            // last reader wrote stays in it across elements. It is not read again in this
            // constructor.
            NilReason? nilReason = null;

            // Only direct child elements are visited, and text or comment nodes are filtered out
            // by `OfType<XmlElement>`. Dispatch is on the element's qualified `Name`, so a child
            // written with a different namespace prefix will not match a case. This switch has no
            // case for the class or segment-link elements, so this constructor leaves `KlasaOsn`
            // null and the segment list as the initializer's empty list.
            foreach (XmlElement xn in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xn.Name)
                {
                    // This element is accepted and skipped here, so it does not fall into
                    // `default` and get reported as unknown.
                    case KeyWordsOS.KodIdIIP:
                        break;
                    case KeyWordsOS.KodNazwaLinii:
                        NazwaLinii = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodNumerLinii:
                        NumerLinii = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodNumerPoligonu:
                        NumerPoligonu = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodNumPocz:
                        NumPocz = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodNumKoniec:
                        NumKoniec = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodOdcinekCount:
                        // Integer, double and Distance readers take the same `ref bledy`, so a
                        // malformed value adds its error to the same list as an unknown element
                        // does.
                        OdcinekCount = xn.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodEpoka:
                        Epoka = xn.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodMKm:
                        // Each distance element builds a new Distance from the element, and the
                        // unit read there is what the `_uom` checks later compare with `UOM.m`.
                        MKm = new Distance(xn, ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodMPierwszyPunkt:
                        MPierwszyPunkt = new Distance(xn, ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodMPrzypKm:
                        MPrzypKm = new Distance(xn, ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodMSystKm:
                        MSystKm = new Distance(xn, ref nilReason, ref bledy);
                        break;
                    case KeyWordsOS.KodWyrPopr:
                        WyrPopr = xn.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    default:
                        // A metadata element is tolerated without any report. Any other unmatched
                        // name adds catalog error 501000 with the offending element name, and
                        // parsing goes on with the next child.
                        if (xn.Name != KeyWordsOS.KodMetadane)
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(501000), this, KeyWordsOS.KodOdcinekLiniNiw1, xn.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Errors come in a fixed order: base errors first, then relation errors, then presence
        /// checks, then unit checks. Each helper appends to `wynik` through its list argument, so
        /// their return values are not needed here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();
            wynik.AddRange(base.CheckConstraints(xml));

            // The returned list is ignored, because the relation errors already land in `wynik`
            // through the first parameter.
            Checkes_Relations(wynik, xml);

            Check_Epoka(wynik);
            Check_KlasaOsn(wynik);

            Check_MKm(wynik);
            Check_MPierwszyPunkt(wynik);
            Check_MPrzypKm(wynik);
            Check_MSystKm(wynik);
            Check_NumerLinii(wynik);
            Check_NumKoniec(wynik);
            Check_NumPocz(wynik);
            Check_OdcinekCount(wynik);
            Check_WyrPopr(wynik);

            // The unit checks run only for distances that are present. A missing MKm yields only
            // 501003, while an MKm in a unit other than meters yields only 501012, so one field
            // never gives both errors.
            Check_MKm_uom(wynik);
            Check_MPierwszyPunkt_uom(wynik);
            Check_MPrzypKm_uom(wynik);
            Check_MSystKm_uom(wynik);

            return wynik;
        }

        /// <summary>
        /// Each relation validates itself through its own CheckConstraints, and the results are
        /// merged. A null or empty relation list adds nothing. Only the relation list is checked,
        /// not the object list `OdcinekLiniNiw1`.
        /// </summary>
        private List<Blad> Checkes_Relations(List<Blad> blad = null, bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();

            if (OdcinekLiniNiw1_relation != null && OdcinekLiniNiw1_relation.Count() != 0)
            {
                foreach (var odcinek in OdcinekLiniNiw1_relation)
                {
                    wynik.AddRange(odcinek.CheckConstraints(xml));
                }
            }

            // The caller's list is optional. When it is given, the same errors are appended to it
            // and also returned.
            if (blad != null)
                blad.AddRange(wynik);

            return wynik;
        }

        /// <summary>
        /// Each presence check follows the same pattern. On a missing value it builds one Blad
        /// tagged `Obligatoryjne`, appends it to `blad` if one was passed, and returns it;
        /// otherwise it returns null. Only null counts as missing, so an empty string passes.
        /// </summary>
        private Blad Check_Epoka(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (Epoka == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501001), this, KeyWordsOS.KodEpoka, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_KlasaOsn(List<Blad> blad = null)
        {
            Blad wynik = null;

            // For a nullable enum, `HasValue` is the presence test. Any defined class value
            // passes.
            if (!KlasaOsn.HasValue)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(0), this, KeyWordsOS.KodKlasaOsn, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MKm(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MKm == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501003), this, KeyWordsOS.KodMKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MPierwszyPunkt(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MPierwszyPunkt == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501004), this, KeyWordsOS.KodMPierwszyPunkt, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MPrzypKm(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MPrzypKm == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501005), this, KeyWordsOS.KodMPrzypKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MSystKm(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MSystKm == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501006), this, KeyWordsOS.KodMSystKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_NumerLinii(List<Blad> blad = null)
        {
            Blad wynik = null;

            // The line number is the one identifier checked for presence. The name and the polygon
            // number have no checks, and ToXml skips them when they are null.
            if (NumerLinii == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501007), this, KeyWordsOS.KodNumerLinii, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_NumKoniec(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (NumKoniec == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501008), this, KeyWordsOS.KodNumKoniec, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_NumPocz(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (NumPocz == null)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501009), this, KeyWordsOS.KodNumPocz, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_OdcinekCount(List<Blad> blad = null)
        {
            Blad wynik = null;

            // Only absence is tested. A count of 0, or a count that differs from the number of
            // segment links, passes this check.
            if (!OdcinekCount.HasValue)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501010), this, KeyWordsOS.KodOdcinekCount, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_WyrPopr(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (!WyrPopr.HasValue)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501011), this, KeyWordsOS.KodWyrPopr, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MKm_uom(List<Blad> blad = null)
        {
            Blad wynik = null;

            // Any unit other than `UOM.m` is reported. The error carries the same `Obligatoryjne`
            // tag as the presence checks but its own catalog code.
            if (MKm != null && MKm.Uom != UOM.m)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501012), this, KeyWordsOS.KodMKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MPierwszyPunkt_uom(List<Blad> blad = null)
        {
            Blad wynik = null;

            // The same rule applies to the distance from the first point, under its own catalog
            // code.
            if (MPierwszyPunkt != null && MPierwszyPunkt.Uom != UOM.m)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501013), this, KeyWordsOS.KodMPierwszyPunkt, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MPrzypKm_uom(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MPrzypKm != null && MPrzypKm.Uom != UOM.m)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501014), this, KeyWordsOS.KodMPrzypKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        private Blad Check_MSystKm_uom(List<Blad> blad = null)
        {
            Blad wynik = null;

            if (MSystKm != null && MSystKm.Uom != UOM.m)
            {
                wynik = new Blad(KatalogBledow.BladKatalogowy(501015), this, KeyWordsOS.KodMSystKm, KeyWordsOS.Obligatoryjne);
                blad?.Add(wynik);
            }

            return wynik;
        }

        /// <summary>
        /// ToXml
        /// </summary>
        /// <param name="migrateMode">XLinki do odcinków z obiektów lub z relacji</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the wrapper element and the common feature content. This method then
            // finds the first descendant carrying the feature-member tag and adds the line's own
            // fields to it.
            var xmlFeatureMemberToXml = base.ToXml(xmlDocument, migrateMode);
            var lML_LiniaNiwelacyjna = (XmlElement)xmlFeatureMemberToXml.GetElementsByTagName(KeyWordsOS.KodFeatureMember)[0];
            // RenameNode hands back the renamed node, so the variable must be reassigned. Without
            // that, the children below would go to a node that is no longer in the document.
            lML_LiniaNiwelacyjna = lML_LiniaNiwelacyjna.RenameNode(KeyWordsOS.NazwaFeature, KeyWordsOS.NazwaFeatureOS);

            // Child order follows the order of these calls. NumerLinii, the point numbers, the
            // class, the count, the epoch, the distances and WyrPopr are appended even when null,
            // while NazwaLinii and NumerPoligonu are written only when set.
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodNumerLinii, NumerLinii);
            if (NazwaLinii != null)
                lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodNazwaLinii, NazwaLinii);
            if (NumerPoligonu != null)
                lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodNumerPoligonu, NumerPoligonu);
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodNumPocz, NumPocz);
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodNumKoniec, NumKoniec);
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodKlasaOsn, KlasaOsn);
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodOdcinekCount, OdcinekCount);
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodEpoka, Epoka);
            // Each distance is written with its unit as an attribute named by `KodUom`, and the
            // unit text comes from the distance's own `Uom`.
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodMKm, MKm, KeyWordsOS.KodUom, (MKm?.Uom).ToString());
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodMPierwszyPunkt, MPierwszyPunkt, KeyWordsOS.KodUom, (MPierwszyPunkt?.Uom).ToString());
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodMPrzypKm, MPrzypKm, KeyWordsOS.KodUom, (MPrzypKm?.Uom).ToString());
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodMSystKm, MSystKm, KeyWordsOS.KodUom, (MSystKm?.Uom).ToString());
            lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodWyrPopr, WyrPopr);

            // Outside migrate mode, links come from the segment objects' `Href`. In migrate mode
            // they come from the relation entries instead, so the two lists are never combined.
            // For example, three segments give three link elements, each holding one `Href` in the
            // attribute named by `XLinkArcrole`.
            if (!migrateMode)
            {
                if (OdcinekLiniNiw1 != null && OdcinekLiniNiw1.Count > 0)
                {
                    foreach (var odcinek in OdcinekLiniNiw1)
                    {
                        lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodOdcinekLiniNiw1, null, KeyWordsOS.XLinkArcrole, odcinek.Href);
                    }
                }
                else
                {
                    // An empty or null list still yields a single empty segment-link element, so
                    // the element is present in the output either way.
                    lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodOdcinekLiniNiw1);
                }
            }
            else
            {
                // In migrate mode the object list is ignored, even when it is filled. An empty
                // relation list gives the single empty element, just as in the other branch.
                if (OdcinekLiniNiw1_relation != null && OdcinekLiniNiw1_relation.Count > 0)
                {
                    foreach (var odcinek in OdcinekLiniNiw1_relation)
                    {
                        lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodOdcinekLiniNiw1, null, KeyWordsOS.XLinkArcrole, odcinek.Href);
                    }
                }
                else
                {
                    lML_LiniaNiwelacyjna.AppendXmlElement(KeyWordsOS.KodOdcinekLiniNiw1);
                }
            }

            // The outer wrapper from the base is returned, not the renamed inner element, so
            // callers get the whole feature member.
            return xmlFeatureMemberToXml;
        }
    }
}
