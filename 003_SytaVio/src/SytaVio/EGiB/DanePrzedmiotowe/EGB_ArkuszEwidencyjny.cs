using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Arkusz ewidencyjny mapy.
    /// </summary>
    public class EGB_ArkuszEwidencyjny : EGB_OgolnyObiekt, GML.Geometry.IGeom
    {
        /// <summary>
        /// Geometria 2D obiektu - poligon.
        /// </summary>
        private GML.Geometry.MultiSurface geometria;
        /// <summary>
        /// Niemozliwosc okreslenia geometrii.
        /// </summary>
        private NilReason? geometria_nilReason;
        /// <summary>
        /// Identyfikator arkusza ewidencyjnego.
        /// </summary>
        private String idArkusza;
        /// <summary>
        /// Obręb ewidencyjny, do którego należy obiekt.
        /// </summary>
        private EGB_ObrebEwidencyjny lokalizacjaArkusza;
        /// <summary>
        /// Relacja do obiektu obrebu w którym znajduje się geometria
        /// </summary>
        private Relation lokalizacjaArkusza_relation;
        /// <summary>
        /// Punkty graniczne arkusza
        /// </summary>
        private List<EGB_PunktGraniczny> punktGranicyArkusza = new List<EGB_PunktGraniczny>();
        /// <summary>
        /// Atrybuty przyczyny braku obiektu w relacji
        /// </summary>
        private List<NilReason?> punktGranicyArkusza_nilReason = new List<NilReason?>();
        /// <summary>
        /// Linki do obiektów relacji
        /// </summary>
        private List<Relation> punktGranicyArkusza_relation = new List<Relation>();

        /// <summary>
        /// Metoda zwracająca wymagany interfejs
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read. Adding to the returned collection does
                // not change geometria.
                if (geometria != null)
                {
                    return new GeometryCollection { geometria };
                }
                else
                {
                    return new GeometryCollection();
                }
            }
        }
        /// <summary>
        /// Metoda zwracająca wymagany interfejs
        /// </summary>
        public string Label { get => idArkusza; }
        /// <summary>
        /// Identyfikator arkusza ewidencyjnego.
        /// </summary>
        public String IdArkusza
        {
            get => idArkusza;
            set
            {
                idArkusza = value;
                // A null identifier resets the cached number to 0. This keeps NrArkusza consistent
                // with IdArkusza.
                if (idArkusza == null)
                {
                    nrArkusza = 0;
                    return;
                }
                // The sheet number is parsed from the text after the last '.'. Example: "1234.5"
                // gives 5. With no '.', LastIndexOf returns -1, so the whole string is parsed. If
                // the text is not an integer, TryParse leaves nrArkusza at 0.
                int i = idArkusza.LastIndexOf('.');
                int.TryParse(idArkusza.Substring(i + 1, idArkusza.Length - i - 1), out this.nrArkusza);
            }
        }

        /// <summary>
        /// Numer arkusza do ewentualnych obliczeń
        /// </summary>
        private int nrArkusza;
        /// <summary>
        /// Numer arkusza ewidencyjnego arkusza Mapy Ewidercji Gruntów i Budynków
        /// </summary>
        public int NrArkusza => nrArkusza;
        /// <summary>
        /// Obręb ewidencyjny, do którego należy obiekt.
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaArkusza { get => lokalizacjaArkusza; set => lokalizacjaArkusza = value; }
        /// <summary>
        /// Relacja do obiektu obrebu w którym znajduje się geometria
        /// </summary>
        public Relation LokalizacjaArkusza_relation { get => lokalizacjaArkusza_relation; set => lokalizacjaArkusza_relation = value; }
        /// <summary>
        /// Geometria 2D obiektu - poligon.
        /// </summary>
        public GML.Geometry.MultiSurface Geometria { get => geometria; set => geometria = value; }
        /// <summary>
        /// Właściwość geometria_nilReason
        /// </summary>
        public NilReason? Geometria_nilReason { get => geometria_nilReason; set => geometria_nilReason = value; }
        /// <summary>
        /// Punkty graniczne arkusza
        /// </summary>
        public List<EGB_PunktGraniczny> PunktGranicyArkusza { get => punktGranicyArkusza; set { if (value == null) { value = new List<EGB_PunktGraniczny>(); } punktGranicyArkusza = value; } }
        /// <summary>
        /// Atrybuty przyczyny braku obiektu w relacji
        /// </summary>
        public List<NilReason?> PunktGranicyArkusza_nilReason { get => punktGranicyArkusza_nilReason; set { if (value == null) { value = new List<NilReason?>(); } punktGranicyArkusza_nilReason = value; } }
        /// <summary>
        /// Linki do obiektów relacji
        /// </summary>
        public List<Relation> PunktGranicyArkusza_relation { get => punktGranicyArkusza_relation; set => punktGranicyArkusza_relation = value; }

        /// <summary>
        /// Konstruktor inicjujący pola potrzebne by obiekt był poprawny wg modelu konceptualnego
        /// </summary>
        /// <param name="gmlId">Identyfikator obiektu GML</param>
        /// <param name="identifier">Atrybut unikalny w globalnej przestrzeni nazw</param>
        /// <param name="idIIP">Atrybut opisujący unikalny identyfikator obiektu w ramach jednego zasobu IIP.</param>
        /// <param name="startObiekt">Atrybut opisujący najwcześniejszy czas istnienia obiektu w świecie rzeczywistym.</param>
        /// <param name="startWersjaObiekt">Atrybut opisujący czas wprowadzenia wersji obiektu do bazy danych.</param>
        /// <param name="koniecObiekt">Atrybut opisujący najpóźniejszy czas istnienia obiektu w świecie rzeczywistym.</param>
        /// <param name="koniecWersjaObiekt">Atrybut opisujący czas usunięcia wersji obiektu z bazy danych.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">Relacja do podstawy prawnej ewidencjonowania wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Przyczyna braku podstawy prawnej ewidencjonowania wersji obiektu.</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">Relacja do podstawy prawnej usunięcia ewidencjonowania wersji obiektu.</param>
        /// <param name="dokument2">Sekcja opisująca dokumenty powiązane z obiektem.</param>
        /// <param name="geometria">Geometria 2D obiektu - poligon.</param>
        /// <param name="geometria_nilReason">Niemozliwosc okreslenia geometrii.</param>
        /// <param name="idArkusza">Identyfikator arkusza ewidencyjnego.</param>
        /// <param name="lokalizacjaArkusza">Obręb ewidencyjny, do którego należy obiekt.</param>
        /// <param name="punktGranicyArkusza">Punkty graniczne arkusza</param>
        /// <param name="punktGranicyArkusza_nilReason">Atrybuty przyczyny braku obiektu w relacji</param>
        public EGB_ArkuszEwidencyjny(String gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GML.Geometry.MultiSurface geometria, NilReason? geometria_nilReason, String idArkusza,
            EGB_ObrebEwidencyjny lokalizacjaArkusza, List<EGB_PunktGraniczny> punktGranicyArkusza, List<NilReason?> punktGranicyArkusza_nilReason, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            Change podstawaPrawnaUsunieciaObiektu = null,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt,
                  koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.geometria_nilReason = geometria_nilReason;
            // Assigned through the property rather than the field, so nrArkusza is derived at the
            // same moment.
            this.IdArkusza = idArkusza;
            this.lokalizacjaArkusza = lokalizacjaArkusza;
            // A null list argument is replaced with an empty list. This lets later code rely on
            // Count without checking for null first.
            if (punktGranicyArkusza_nilReason != null)
            {
                this.punktGranicyArkusza_nilReason = punktGranicyArkusza_nilReason;
            }
            else
            {
                this.punktGranicyArkusza_nilReason = new List<NilReason?>();
            }
            if (punktGranicyArkusza != null)
            {
                this.punktGranicyArkusza = punktGranicyArkusza;
            }
            else
            {
                this.punktGranicyArkusza = new List<EGB_PunktGraniczny>();
            }
        }
        /// <summary>
        /// Konstruktor inicjujący obiekt na podstawie obiektu XML
        /// </summary>
        /// <param name="xmlElement">Obiekt reprezentujący obiekt</param>
        public EGB_ArkuszEwidencyjny(XmlElement xmlElement)
            : base(xmlElement)
        {
            NilReason? nilReasonHelperEnumVariable = null;
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.Name)
                {
                    case var someVal
                    when
                        string.Compare(someVal, StringTable.Hj()) == 0
                        || string.Compare(someVal, StringTable.iT()) == 0
                        || string.Compare(someVal, StringTable.JY()) == 0
                        || string.Compare(someVal, StringTable.Jy()) == 0
                        || string.Compare(someVal, StringTable.JZ()) == 0
                        || string.Compare(someVal, StringTable.Jz()) == 0
                        || string.Compare(someVal, StringTable.KR()) == 0
                        || string.Compare(someVal, StringTable.Kr()) == 0
                        || string.Compare(someVal, StringTable.KS()) == 0:
                        break;

                    case var someVal when string.Compare(someVal, StringTable.NJ()) == 0:
                        // Also goes through the property, so NrArkusza is filled in for objects
                        // read from XML too.
                        IdArkusza = item.GetStringFromXml(ref nilReasonHelperEnumVariable, ref bledy);
                        break;

                    case var someVal when string.Compare(someVal, StringTable.Nj()) == 0:
                        // In the XML path only the links are stored; lokalizacjaArkusza and
                        // punktGranicyArkusza stay null or empty. The xml flag in CheckConstraints
                        // selects which of the two sets of fields is validated.
                        lokalizacjaArkusza_relation = new Relation(item, ref bledy);
                        break;

                    case var someVal when string.Compare(someVal, StringTable.NK()) == 0:
                        // Every occurrence is added, so duplicates are kept in document order.
                        punktGranicyArkusza_relation.Add(new Relation(item, ref bledy));
                        break;

                    case var someVal when string.Compare(someVal, StringTable.MJ()) == 0:
                        foreach (var itemChild in item.ChildNodes.OfType<XmlElement>())
                        {
                            switch (itemChild.Name)
                            {
                                // geometria_nilReason is passed by reference, so reading a nil
                                // geometry can set the nil reason. CheckBrakGeometrii then accepts
                                // the sheet without a geometry.
                                case var someInnerVal when string.Compare(someInnerVal, StringTable.FG()) == 0: geometria = new MultiSurface(itemChild, ref geometria_nilReason, ref bledy, true, true); break;
                                default:
                                    // Any element inside the geometry wrapper other than the
                                    // expected one is recorded as 24000 and skipped.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(24000), this, StringTable.jU(), itemChild.Name));
                                    break;
                            }
                        }
                        break;

                    // An unexpected child element produces error 24006, and reading continues.
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(24006), this, StringTable.Nk(), item.Name)); break;
                }
            }
        }
        /// <summary>
        /// Klasa wbudowanych ograniczeń w modelu
        /// </summary>
        /// <returns>Lista wykrytych bledow ograniczen</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledyOgolne = new List<Blad>();
            bledyOgolne.AddRange(base.CheckConstraints(xml));

            // Errors from the base class come first, followed by the checks below in this order.
            CheckLokalizacjaIPunktyGranicy(bledyOgolne, xml);
            CheckGeometria(bledyOgolne, xml);
            CheckIdArkusza(bledyOgolne);
            CheckBrakGeometrii(bledyOgolne);
            CheckPustyIdArkusza(bledyOgolne);

            return bledyOgolne;
        }

        /// <summary>
        /// The check helpers both append to the optional list and return what they found, so they
        /// can also be called on their own with no list.
        /// </summary>
        private List<Blad> CheckGeometria(List<Blad> lista = null, bool xml = false)
        {
            List<Blad> bledyForX = new List<Blad>();
            if (geometria != null)
            {
                bledyForX.AddRange(geometria.CheckConstraints(xml));
            }
            lista?.AddRange(bledyForX);
            return bledyForX;
        }

        private Blad CheckIdArkusza(List<Blad> lista = null)
        {
            Blad bl = null;
            if (idArkusza == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(24001), this, StringTable.NL(), StringTable.CachedString50());
                lista?.Add(bl);
            }
            return bl;
        }

        private Blad CheckBrakGeometrii(List<Blad> lista = null)
        {
            Blad bl = null;
            // Missing geometry is an error only when no nil reason explains the absence. Either
            // one alone is enough to pass.
            if (geometria == null && geometria_nilReason == null)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(24004), this, StringTable.jU(), StringTable.CachedString51());
                lista?.Add(bl);
            }
            return bl;
        }

        private Blad CheckPustyIdArkusza(List<Blad> lista = null)
        {
            Blad bl = null;
            // An empty identifier is reported as 24005, separately from a null one (24001). For a
            // single value only one of the two can fire.
            if (!(idArkusza == null) && idArkusza == String.Empty)
            {
                bl = new Blad(KatalogBledow.BladKatalogowy(24005), this, StringTable.NL(), StringTable.CachedString50());
                lista?.Add(bl);
            }
            return bl;
        }

        private List<Blad> CheckLokalizacjaIPunktyGranicy(List<Blad> lista = null, bool xml = false)
        {
            List<Blad> bledyForX = new List<Blad>();
            // Relation constraints are checked whenever a relation exists, whatever the value of
            // the xml flag.
            if (lokalizacjaArkusza_relation != null)
            { bledyForX.AddRange(lokalizacjaArkusza_relation.CheckConstraints(xml)); }
            if (!xml)
            {
                if (lokalizacjaArkusza == null)
                {
                    bledyForX.Add(new Blad(KatalogBledow.BladKatalogowy(24002), this, StringTable.Nm(), StringTable.CachedString50()));
                }
                // A sheet boundary needs at least three points. For example, two linked points add
                // error 24003. The XML path applies the same minimum to the relation list.
                if (punktGranicyArkusza.Count < 3)
                {
                    bledyForX.Add(new Blad(KatalogBledow.BladKatalogowy(24003), this, StringTable.NN(), StringTable.CachedString50()));
                }
            }
            else
            {
                if (lokalizacjaArkusza_relation == null)
                {
                    bledyForX.Add(new Blad(KatalogBledow.BladKatalogowy(24002), this, StringTable.Nl(), StringTable.CachedString50()));
                }
                if (PunktGranicyArkusza_relation.Count < 3)
                {
                    bledyForX.Add(new Blad(KatalogBledow.BladKatalogowy(24003), this, StringTable.NM(), StringTable.CachedString50()));
                }
            }
            lista?.AddRange(bledyForX);
            return bledyForX;
        }

        /// <summary>
        /// Konverter na format XML
        /// </summary>
        /// <param name="xmlDocument">Główny obiekt drzewa XML</param>
        /// <returns>Efekt reprezentowany w postaci XML</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement to = base.ToXml(xmlDocument, migrateMode);
            XmlElement eot = (XmlElement)to.GetElementsByTagName(StringTable.Kt())[0];

            // Renames the element produced by the base class to this type's name before the fields
            // are appended to it. Appending happens after the rename.
            eot = eot.RenameNode(StringTable.CachedString60(), StringTable.CachedString1());

            eot.AppendXmlElement(StringTable.NJ(), idArkusza);
            eot.AppendXmlElement(StringTable.MJ(), geometria);
            // When there is no geometry, this attribute is removed from the element if the base
            // class added it.
            if (geometria == null && eot.Attributes[StringTable.CachedString31()] != null)
            {
                eot.Attributes.Remove(eot.Attributes[StringTable.CachedString31()]);
            }
            if (!migrateMode)
            {
                if (lokalizacjaArkusza != null)
                {
                    // Outside migrate mode, links are built as a prefix plus the Id of the live
                    // object. In migrate mode they are copied from the stored Href.
                    eot.AppendXmlElement(StringTable.Nj(), null, StringTable.CachedString52(), StringTable.Dx() + lokalizacjaArkusza.Id);
                }
                else
                {
                    eot.AppendXmlElement(StringTable.Nj());
                }

                if (punktGranicyArkusza != null && punktGranicyArkusza.Count > 0)
                {
                    // punktGranicyArkusza_nilReason is indexed with the same i where it reaches
                    // that far; otherwise a null point gets no nil reason.
                    for (int i = 0; i < punktGranicyArkusza.Count(); i++)
                    {
                        if (punktGranicyArkusza[i] != null)
                        {
                            eot.AppendXmlElement(StringTable.NK(), null, StringTable.CachedString52(), StringTable.Dx() + punktGranicyArkusza[i].Id);
                        }
                        else
                        {
                            // For a null point, one placeholder element carrying that point's nil
                            // reason is written, and the points after it follow.
                            XmlElement placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, i < punktGranicyArkusza_nilReason.Count ? punktGranicyArkusza_nilReason[i] : null);
                            // The same attribute removed from the sheet element when geometry is
                            // missing is also removed from the placeholder.
                            placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                        }
                    }
                }
                else
                {
                    // With no points at all, three placeholder elements with reason unknown are
                    // written. Three is the same count that the "fewer than three" check enforces.
                    XmlElement placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                    placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                    placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                }
            }
            else
            {
                if (lokalizacjaArkusza_relation != null)
                {
                    eot.AppendXmlElement(StringTable.Nj(), null, StringTable.CachedString52(), lokalizacjaArkusza_relation.Href);
                }
                else
                {
                    eot.AppendXmlElement(StringTable.Nj());
                }

                if (punktGranicyArkusza_relation != null && PunktGranicyArkusza_relation.Count > 0)
                {
                    for (int i = 0; i < punktGranicyArkusza_relation.Count(); i++)
                    {
                        // A relation without an Href is written as a nil placeholder instead of as
                        // a link.
                        if (punktGranicyArkusza_relation[i] != null && !string.IsNullOrEmpty(punktGranicyArkusza_relation[i].Href))
                        {
                            eot.AppendXmlElement(StringTable.NK(), null, StringTable.CachedString52(), punktGranicyArkusza_relation[i].Href);
                        }
                        else
                        {
                            // A null relation, or one without its own nil reason, yields a
                            // placeholder with no reason set.
                            NilReason? nilr = null;
                            if (punktGranicyArkusza_relation[i] != null)
                            {
                                if (punktGranicyArkusza_relation[i].NilReason != null)
                                {
                                    nilr = punktGranicyArkusza_relation[i].NilReason;
                                }
                            }
                            XmlElement placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, nilr);
                            placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                        }
                    }
                }
                else
                {
                    // Mirrors the non-migrate branch: an empty relation list still produces three
                    // placeholders with reason unknown.
                    XmlElement placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                    placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                    placeholder = eot.AppendXmlElement(StringTable.NK(), null, null, null, null, null, NilReason.unknown);
                    placeholder.Attributes.Remove(placeholder.Attributes[StringTable.CachedString31()]);
                }
            }
            return to;
        }

        /// <summary>
        /// Konwerter do wyrazu tekstowego
        /// </summary>
        /// <returns>Wyraz tekstowy reprezentujący efekt metodv</returns>
        public override string ToString()
        {
            string v = StringTable.CachedString50();
            // A null IdArkusza keeps the default label. Split always returns at least one
            // element, so the label is the last dot-separated segment. Example: "1234.5" gives
            // "5".
            if (this.IdArkusza == null)
            {
                return v;
            }
            String[] split = this.IdArkusza.Split('.');
            if (split.Count() > 0)
            {
                v = split[split.Count() - 1];
            }
            return v;
        }
    }
}
