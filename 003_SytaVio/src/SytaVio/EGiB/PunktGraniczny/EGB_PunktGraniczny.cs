using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SytaVio.EGiB.PunktGraniczny
{
    /// <summary>
    /// Punkt graniczny.
    /// </summary>
    public class EGB_PunktGraniczny : EGB_OgolnyObiekt, IGeom
    {
        #region Właściwości

        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public SytaVio.GML.Geometry.GeometryCollection Geom
        {
            get
            {
                // An empty collection is returned instead of null, so callers can enumerate the
                // geometry without a null check; a new collection is built on every read.
                if (geometria == null)
                {
                    return new SytaVio.GML.Geometry.GeometryCollection();
                }
                return new SytaVio.GML.Geometry.GeometryCollection { geometria };
            }
        }

        /// <summary>
        /// Etykieta przestrzenna.
        /// </summary>
        public string Label
        {
            get
            {
                // The label is the part after the last dot of IdPunktu, e.g. "A.B.12" gives "12"
                // and "12" gives "12"; a null IdPunktu gives null and an empty one gives an empty
                // string.
                string result = IdPunktu;
                string[] parts = IdPunktu?.Split('.') ?? new string[0];
                if (parts.Count() > 0)
                {
                    result = parts[parts.Count() - 1];
                }
                return result;
            }
        }

        private string dodatkoweInformacje;
        /// <summary>
        /// DodatkoweInformacje - Atrybut do przechowywania informacji uzupełniających.
        /// </summary>
        public string DodatkoweInformacje
        {
            get { return dodatkoweInformacje; }
            set { dodatkoweInformacje = value; }
        }

        private Point geometria;
        /// <summary>
        /// Geometria - położenie punktu granicznego.
        /// </summary>
        public Point Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

        private string idPunktu;
        /// <summary>
        /// IdPunktu - Atrybut do przechowywania identyfikatora przypisanego punktowi granicznemu podczas pomiaru geodezyjnego. Wypełnienie obowiązkowe gdy pole ZrodloDanychZRD nie przyjmuje wartości "nieokreslono".
        /// </summary>
        public string IdPunktu
        {
            get { return idPunktu; }
            set { idPunktu = value; }
        }

        private EGB_BladPolozeniaWzgledemOsnowy? bladPolozeniaWzgledemOsnowy;
        /// <summary>
        /// BladPolowzeniaWzgOsnowy - Atrybut przedstawia błąd oceny dokładności wyróżnionych klas punktów granicznych.
        /// </summary>
        public EGB_BladPolozeniaWzgledemOsnowy? BladPolozeniaWzgledemOsnowy
        {
            get { return bladPolozeniaWzgledemOsnowy; }
            set { bladPolozeniaWzgledemOsnowy = value; }
        }

        private NilReason? bladPolozeniaWzgledemOsnowy_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? BladPolozeniaWzgledemOsnowy_nilReason
        {
            get { return bladPolozeniaWzgledemOsnowy_nilReason; }
            set { bladPolozeniaWzgledemOsnowy_nilReason = value; }
        }

        private bool? czyPunktNalezyDoSpornejGranicy;
        /// <summary>
        /// CzyPunktNalezyDoSpornejGranicy - Atrybut deklaruje czy opisywany punkt graniczny należy do granicy obszarów dystrybucji różnych źródeł danych na mapie (terenowej i katastralnej).
        /// </summary>
        public bool? CzyPunktNalezyDoSpornejGranicy
        {
            get { return czyPunktNalezyDoSpornejGranicy; }
            set { czyPunktNalezyDoSpornejGranicy = value; }
        }

        private NilReason? czyPunktNalezyDoSpornejGranicy_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? CzyPunktNalezyDoSpornejGranicy_nilReason
        {
            get { return czyPunktNalezyDoSpornejGranicy_nilReason; }
            set { czyPunktNalezyDoSpornejGranicy_nilReason = value; }
        }

        private EGB_KodRzeduGranicy? kodRzeduGranicy;
        /// <summary>
        /// KodRzeduGranicy - Atrybut definiuje rząd granicy, do którego należy dany punkt, w przypadku gdy punkt ten należy do granicy. Może przyjmować wartość "nieokreslono" w przypadku gdy punkt nie należy do żadnej granicy.
        /// </summary>
        public EGB_KodRzeduGranicy? KodRzeduGranicy
        {
            get { return kodRzeduGranicy; }
            set { kodRzeduGranicy = value; }
        }

        private NilReason? kodRzeduGranicy_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? KodRzeduGranicy_nilReason
        {
            get { return kodRzeduGranicy_nilReason; }
            set { kodRzeduGranicy_nilReason = value; }
        }

        private EGB_KodStabilizacji? kodStabilizacji;
        /// <summary>
        /// KodStabilizacji - Atrybut definiujący sposób stabilizacji punktu. Informacja generowana jest na etapie eksportu z EGiB. Zależna od posiadanych informacji o stabilizacji (znaki graniczne).
        /// </summary>
        public EGB_KodStabilizacji? KodStabilizacji
        {
            get { return kodStabilizacji; }
            set { kodStabilizacji = value; }
        }

        private NilReason? kodStabilizacji_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? KodStabilizacji_nilReason
        {
            get { return kodStabilizacji_nilReason; }
            set { kodStabilizacji_nilReason = value; }
        }

        private string oznWMaterialeZrodlowym;
        /// <summary>
        /// OznWMaterialeZrodlowym - Atrybut do przechowywania informacji o identyfikatorze punktu (ID) w oryginalnym materiale. W przypadku identyfikatorów złożonych ze struktur tekstowych, atrybut ten zawiera część złożenia związaną z oznaczeniem punktu w materiale źródłowym. W przypadku formatu Shapefile identyfikator może nie znajdować się w pl.geoportal.gugik:EGB_PunktGraniczny.idPunktu a mimo to zawierać informację potrzebną do identyfikacji w materiale źródłowym.
        /// </summary>
        public string OznWMaterialeZrodlowym
        {
            get { return oznWMaterialeZrodlowym; }
            set { oznWMaterialeZrodlowym = value; }
        }

        private NilReason? oznWMaterialeZrodlowym_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? OznWMaterialeZrodlowym_nilReason
        {
            get { return oznWMaterialeZrodlowym_nilReason; }
            set { oznWMaterialeZrodlowym_nilReason = value; }
        }

        private EGB_ZrodloDanychZRD? zrodloDanychZRD;
        /// <summary>
        /// ZrodloDanychZRD - Atrybut informuje o sposobie wyznaczenia punktu. Dopuszczalne wartości to: pomiarGeodezyjny oraz interpretacjaPunktuDokumentu. Obowiązkowe dla obiektu EGB_PunktGraniczny.
        /// </summary>
        public EGB_ZrodloDanychZRD? ZrodloDanychZRD
        {
            get { return zrodloDanychZRD; }
            set { zrodloDanychZRD = value; }
        }

        private NilReason? zrodloDanychZRD_nilReason;
        /// <summary>
        /// <inheritdoc cref="EGB_PunktGraniczny"/>
        /// </summary>
        public NilReason? ZrodloDanychZRD_nilReason
        {
            get { return zrodloDanychZRD_nilReason; }
            set { zrodloDanychZRD_nilReason = value; }
        }

        #endregion

        /// <param name="gmlId">Wartość nadawana w celu wewnętrznego, tymczasowego identyfikowania obiektu w systemach przetwarzania danych, która nie wymaga unikalności. Po imporcie danych do systemu EGiB będzie wykorzystywana jako BT_Identyfikator.lokalnyId.</param>
        /// <param name="identifier">Identyfikator UUID zapisywany jako short.UUID lub long.UUID.</param>
        /// <param name="idIIP">Krajowy identyfikator IIP zbudowany z przestrzeni nazw i identyfikatora lokalnego EGiB.</param>
        /// <param name="startObiekt">StartObiekt - oznacza datę i czas wprowadzenia obiektu w postaci cyfrowej do bazy danych.</param>
        /// <param name="startWersjaObiekt">StartWersjaObiektu - oznacza datę i czas wprowadzenia danej wersji obiektu do bazy danych.</param>
        /// <param name="koniecObiekt">KoniecObiektu - oznacza datę i czas wymazania obiektu z bazy danych.</param>
        /// <param name="koniecWersjaObiekt">KoniecWersjaObiektu - Oznacza, że stan topologiczny [przestrzenny + atrybutowy] obiektu przestały obowiązywać z chwilą KoniecWersjaObiektu. Oznacza datę i czas archiwizacji wersji obiektu w bazie danych.</param>
        /// <param name="geometria">Geometria punktu granicznego.</param>
        /// <param name="idPunktu">IdPunktu - Atrybut do przechowywania identyfikatora przypisanego punktowi granicznemu podczas pomiaru geodezyjnego. Wypełnienie obowiązkowe gdy pole ZrodloDanychZRD nie przyjmuje wartości "nieokreslono".</param>
        /// <param name="bladPolozeniaWzgledemOsnowy">BladPolowzeniaWzgOsnowy - Atrybut przedstawia błąd oceny dokładności wyróżnionych klas punktów granicznych.</param>
        /// <param name="czyPunktNalezyDoSpornejGranicy">CzyPunktNalezyDoSpornejGranicy - Atrybut deklaruje czy opisywany punkt graniczny należy do granicy obszarów dystrybucji różnych źródeł danych na mapie (terenowej i katastralnej).</param>
        /// <param name="kodRzeduGranicy">KodRzeduGranicy - Atrybut definiuje rząd granicy, do którego należy dany punkt, w przypadku gdy punkt ten należy do granicy. Może przyjmować wartość "nieokreslono" w przypadku gdy punkt nie należy do żadnej granicy.</param>
        /// <param name="kodStabilizacji">KodStabilizacji - Atrybut definiujący sposób stabilizacji punktu. Informacja generowana jest na etapie eksportu z EGiB. Zależna od posiadanych informacji o stabilizacji (znaki graniczne).</param>
        /// <param name="oznWMaterialeZrodlowym">OznWMaterialeZrodlowym - Atrybut do przechowywania informacji o identyfikatorze punktu (ID) w oryginalnym materiale. W przypadku identyfikatorów złożonych ze struktur tekstowych, atrybut ten zawiera część złożenia związaną z oznaczeniem punktu w materiale źródłowym. W przypadku formatu Shapefile identyfikator może nie znajdować się w pl.geoportal.gugik:EGB_PunktGraniczny.idPunktu a mimo to zawierać informację potrzebną do identyfikacji w materiale źródłowym.</param>
        /// <param name="zrodloDanychZRD">ZrodloDanychZRD - Atrybut informuje o sposobie wyznaczenia punktu. Dopuszczalne wartości to: pomiarGeodezyjny oraz interpretacjaPunktuDokumentu. Obowiązkowe dla obiektu EGB_PunktGraniczny.</param>
        /// <param name="bladPolozeniaWzgledemOsnowy_nilReason"><inheritdoc cref="BladPolozeniaWzgledemOsnowy_nilReason"/></param>
        /// <param name="czyPunktNalezyDoSpornejGranicy_nilReason"><inheritdoc cref="CzyPunktNalezyDoSpornejGranicy_nilReason"/></param>
        /// <param name="kodRzeduGranicy_nilReason"><inheritdoc cref="KodRzeduGranicy_nilReason"/></param>
        /// <param name="kodStabilizacji_nilReason"><inheritdoc cref="KodStabilizacji_nilReason"/></param>
        /// <param name="oznWMaterialeZrodlowym_nilReason"><inheritdoc cref="OznWMaterialeZrodlowym_nilReason"/></param>
        /// <param name="zrodloDanychZRD_nilReason"><inheritdoc cref="ZrodloDanychZRD_nilReason"/></param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">PodstawaPrawnaUtworzeniaWersjiOiektu - Zawiera informację o podstawie prawnej utworzenia obiektu. Wartość powinna być równa wartości BT_Identyfikator.lokalnyId obiektu <see cref="Change"/>.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Wyjaśnienie wartości nil.</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">PodstawaPrawnaUsunieciaObiektu - Zawiera informację o podstawie prawnej zakończenia wersji obiektu. Wartość powinna być równa wartości BT_Identyfikator.lokalnyId obiektu <see cref="Change"/>.</param>
        /// <param name="dokument2">Lista obiektów <see cref="BT_Dokument"/>, które dokumentują sposób powstania obiektu dokumentu źródłowego.</param>
        /// <param name="dodatkoweInformacje">DodatkoweInformacje - Atrybut do przechowywania informacji uzupełniających.</param>
        public EGB_PunktGraniczny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, Point geometria, string idPunktu, EGB_BladPolozeniaWzgledemOsnowy? bladPolozeniaWzgledemOsnowy, bool? czyPunktNalezyDoSpornejGranicy, EGB_KodRzeduGranicy? kodRzeduGranicy, EGB_KodStabilizacji? kodStabilizacji, string oznWMaterialeZrodlowym, EGB_ZrodloDanychZRD? zrodloDanychZRD, NilReason? bladPolozeniaWzgledemOsnowy_nilReason = null, NilReason? czyPunktNalezyDoSpornejGranicy_nilReason = null, NilReason? kodRzeduGranicy_nilReason = null, NilReason? kodStabilizacji_nilReason = null, NilReason? oznWMaterialeZrodlowym_nilReason = null, NilReason? zrodloDanychZRD_nilReason = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null, string dodatkoweInformacje = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.idPunktu = idPunktu;
            this.dodatkoweInformacje = dodatkoweInformacje;

            this.bladPolozeniaWzgledemOsnowy_nilReason = bladPolozeniaWzgledemOsnowy_nilReason;
            this.bladPolozeniaWzgledemOsnowy = bladPolozeniaWzgledemOsnowy;

            this.czyPunktNalezyDoSpornejGranicy_nilReason = czyPunktNalezyDoSpornejGranicy_nilReason;
            this.czyPunktNalezyDoSpornejGranicy = czyPunktNalezyDoSpornejGranicy;

            this.kodRzeduGranicy_nilReason = kodRzeduGranicy_nilReason;
            this.kodRzeduGranicy = kodRzeduGranicy;

            this.kodStabilizacji_nilReason = kodStabilizacji_nilReason;
            this.kodStabilizacji = kodStabilizacji;

            this.oznWMaterialeZrodlowym_nilReason = oznWMaterialeZrodlowym_nilReason;
            this.oznWMaterialeZrodlowym = oznWMaterialeZrodlowym;

            this.zrodloDanychZRD_nilReason = zrodloDanychZRD_nilReason;
            this.zrodloDanychZRD = zrodloDanychZRD;
        }

        /// <param name="xmlElement">Element XmlElement, który zostanie sparsowany na obiekt typu <typeparamref name="EGB_PunktGraniczny"/></param>
        public EGB_PunktGraniczny(XmlElement xmlElement) : base(xmlElement)
        {
            // This nil reason is shared by the fields that have no nil-reason field of their own
            // (IdPunktu, DodatkoweInformacje, geometry), so the reasons read for them are not
            // kept.
            NilReason? defaultNilReason = null;
            foreach (XmlElement xmlValues in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlValues.Name)
                {
                    // These elements are already read by the base constructors; listing them here
                    // keeps them from being reported as unknown by the default branch.
                    case GeneratedConstants.GML_identifier:
                    case GeneratedConstants.GML_metaDataProperty:
                    case GeneratedConstants.EGB_Obiekt_StartObiekt:
                    case GeneratedConstants.EGB_Obiekt_StartWersjaObiektu:
                    case GeneratedConstants.EGB_Obiekt_KoniecObiektu:
                    case GeneratedConstants.EGB_Obiekt_KoniecWersjaObiektu:
                    case GeneratedConstants.EGB_OgolnyObiekt_PodstawaPrawnaUtworzeniaWersjiObiektu:
                    case GeneratedConstants.EGB_OgolnyObiekt_PodstawaPrawnaUsunieciaObiektu:
                    case GeneratedConstants.EGB_OgolnyObiekt_Dokument2:
                        break;
                    case GeneratedConstants.EGB_OgolnyObiekt_DodatkoweInformacje:
                        this.DodatkoweInformacje = xmlValues.GetStringFromXml(ref defaultNilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_IdPunktu:
                        this.IdPunktu = xmlValues.GetStringFromXml(ref defaultNilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_OgolnyObiekt_OznWMaterialeZrodlowym:
                        // Attributes that have a nil-reason field read it by reference, so an
                        // element given as nil is stored as a null value together with its reason.
                        this.OznWMaterialeZrodlowym = xmlValues.GetStringFromXml(ref this.oznWMaterialeZrodlowym_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_OgolnyObiekt_ZrodloDanychZRD:
                        this.ZrodloDanychZRD = (EGB_ZrodloDanychZRD?)xmlValues.GetEnumFromXml(ref this.zrodloDanychZRD_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_BladPolowzeniaWzgOsnowy:
                        this.BladPolozeniaWzgledemOsnowy = (EGB_BladPolozeniaWzgledemOsnowy?)xmlValues.GetEnumFromXml(ref this.bladPolozeniaWzgledemOsnowy_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_KodStabilizacji:
                        this.KodStabilizacji = (EGB_KodStabilizacji?)xmlValues.GetEnumFromXml(ref this.kodStabilizacji_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_KodRzeduGranicy:
                        this.KodRzeduGranicy = (EGB_KodRzeduGranicy?)xmlValues.GetEnumFromXml(ref this.kodRzeduGranicy_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_CzyPunktNalezyDoSpornejGranicy:
                        this.CzyPunktNalezyDoSpornejGranicy = xmlValues.GetBoolFromXml(ref this.czyPunktNalezyDoSpornejGranicy_nilReason, ref this.bledy);
                        break;
                    case GeneratedConstants.EGB_PunktGraniczny_geometria:
                        // Only a gml:Point is accepted as geometry; any other geometry element is
                        // reported and ignored, and when several points are given the last one
                        // wins.
                        foreach (XmlElement geometryElement in xmlValues.ChildNodes.OfType<XmlElement>())
                        {
                            switch (geometryElement.Name)
                            {
                                case GeneratedConstants.GML_Point:
                                    this.geometria = new Point(geometryElement, ref defaultNilReason, ref this.bledy, true, true, true);
                                    break;
                                default:
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42000), this, GeneratedConstants.EGB_PunktGraniczny_geometria, geometryElement.Name));
                                    break;
                            }
                        }
                        break;
                    default:
                        // Any element not listed above is reported as unexpected for a boundary
                        // point instead of being silently dropped.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(42012), this, GeneratedConstants.EGB_PunktGraniczny, xmlValues.Name));
                        break;
                }
            }
        }

        /// <param name="xml">True, jeżeli sprawdzanie ma odbywać się pod kątem eksportu do XML.</param>
        /// <returns>Lista <see cref="Blad"/></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Geometry errors come first, then missing values, then nil reasons, then empty
            // strings; anything that reads the list relies on this order.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            this.GeometriaSprawdzenie(xml, bledy);
            this.GeometriaNullSprawdzenie(xml, bledy);
            this.IdPunktuNullSprawdzenie(bledy);
            // An optional attribute must have either a value or a nil reason; both being null is
            // reported.
            this.BladPolozeniaWzgledemOsnowy_nilReasonSprawdzenie(bledy);
            this.CzyPunktNalezyDoSpornejGranicy_nilReasonSprawdzenie(bledy);
            this.KodRzeduGranicy_nilReasonSprawdzenie(bledy);
            this.KodStabilizacji_nilReasonSprawdzenie(bledy);
            this.OznWMaterialeZrodlowy_nilReasonSprawdzenie(bledy);
            this.ZrodloDanychZRD_nilReasonSprawdzenie(bledy);
            // These tests report a value that is present but empty, which the null checks above do
            // not cover.
            this.DodatkoweInformacjeEmptyTest(bledy);
            this.IdPunktuEmptyTest(bledy);
            this.OznWMaterialeZrodlowyEmptyTest(bledy);
            return bledy;
        }

        /// <summary>
        /// The xml flag is accepted for the same signature as the other geometry check but does not
        /// change the result.
        /// </summary>
        private Blad GeometriaNullSprawdzenie(bool xml, List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42001), this, GeneratedConstants.EGB_PunktGraniczny_geometria, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad IdPunktuNullSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Only null is reported here; an empty IdPunktu is reported separately by
            // IdPunktuEmptyTest.
            if (this.idPunktu == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42002), this, GeneratedConstants.EGB_PunktGraniczny_IdPunktu, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad BladPolozeniaWzgledemOsnowy_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            // A nil reason alone is accepted, so a value left out on purpose is not reported.
            if (this.bladPolozeniaWzgledemOsnowy == null && this.bladPolozeniaWzgledemOsnowy_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42003), this, GeneratedConstants.EGB_PunktGraniczny_BladPolowzeniaWzgOsnowy, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CzyPunktNalezyDoSpornejGranicy_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.czyPunktNalezyDoSpornejGranicy == null && this.czyPunktNalezyDoSpornejGranicy_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42004), this, GeneratedConstants.EGB_PunktGraniczny_CzyPunktNalezyDoSpornejGranicy, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad KodRzeduGranicy_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.kodRzeduGranicy == null && this.kodRzeduGranicy_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42005), this, GeneratedConstants.EGB_PunktGraniczny_KodRzeduGranicy, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad KodStabilizacji_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.kodStabilizacji == null && this.kodStabilizacji_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42006), this, GeneratedConstants.EGB_PunktGraniczny_KodStabilizacji, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad OznWMaterialeZrodlowy_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.oznWMaterialeZrodlowym == null && this.oznWMaterialeZrodlowym_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42007), this, GeneratedConstants.EGB_OgolnyObiekt_OznWMaterialeZrodlowym, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad ZrodloDanychZRD_nilReasonSprawdzenie(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.zrodloDanychZRD == null && this.zrodloDanychZRD_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42008), this, GeneratedConstants.EGB_OgolnyObiekt_ZrodloDanychZRD, GeneratedConstants.nilReason);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad DodatkoweInformacjeEmptyTest(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The null test comes first, so a missing value is left to the other checks and only a
            // present empty string is reported here.
            if (this.dodatkoweInformacje != null && this.dodatkoweInformacje == GeneratedConstants.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42009), this, GeneratedConstants.EGB_OgolnyObiekt_DodatkoweInformacje, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad IdPunktuEmptyTest(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.idPunktu != null && this.idPunktu == GeneratedConstants.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42010), this, GeneratedConstants.EGB_PunktGraniczny_IdPunktu, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad OznWMaterialeZrodlowyEmptyTest(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.oznWMaterialeZrodlowym != null && this.oznWMaterialeZrodlowym == GeneratedConstants.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(42011), this, GeneratedConstants.EGB_OgolnyObiekt_OznWMaterialeZrodlowym, GeneratedConstants.Empty);
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad GeometriaSprawdzenie(bool xml, List<Blad> bledy = null)
        {
            Blad blad = null;
            // The point's own checks are added to the list; the method itself always returns null.
            if (this.geometria != null)
            {
                bledy.AddRange(this.geometria.CheckConstraints(xml));
            }
            return blad;
        }

        /// <param name="xmlDocument">Referencja do istniejącego dokumentu XmlDocument, którego częścią będzie róche element Xml</param>
        /// <param name="migrateMode">True, gdy eksport ma być używany podczas migracji.</param>
        /// <returns><see cref="XmlElement"/></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the versioned-object content; the point attributes are appended to
            // the inner element with this tag after it.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement child = (XmlElement)xmlElement.GetElementsByTagName(GeneratedConstants.EGB_PunktGraniczny_en)[0];
            // RenameNode returns a new node, so the reference has to be replaced before anything
            // is appended to it.
            child = child.RenameNode(GeneratedConstants.EGiB_, GeneratedConstants.App);

            // Geometry and IdPunktu are written even when null; DodatkoweInformacje is written
            // only when set.
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_geometria, geometria);
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_IdPunktu, this.idPunktu);

            if (dodatkoweInformacje != null)
                child.AppendXmlElement(GeneratedConstants.EGB_OgolnyObiekt_DodatkoweInformacje, dodatkoweInformacje);

            // The remaining attributes are written with their nil reasons, so a missing value can
            // still go out as a nil element with its reason.
            child.AppendXmlElement(GeneratedConstants.EGB_OgolnyObiekt_OznWMaterialeZrodlowym, oznWMaterialeZrodlowym, oznWMaterialeZrodlowym_nilReason);
            child.AppendXmlElement(GeneratedConstants.EGB_OgolnyObiekt_ZrodloDanychZRD, zrodloDanychZRD, zrodloDanychZRD_nilReason);
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_BladPolowzeniaWzgOsnowy, bladPolozeniaWzgledemOsnowy, bladPolozeniaWzgledemOsnowy_nilReason);
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_KodStabilizacji, kodStabilizacji, kodStabilizacji_nilReason);
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_KodRzeduGranicy, kodRzeduGranicy, kodRzeduGranicy_nilReason);
            child.AppendXmlElement(GeneratedConstants.EGB_PunktGraniczny_CzyPunktNalezyDoSpornejGranicy, czyPunktNalezyDoSpornejGranicy, czyPunktNalezyDoSpornejGranicy_nilReason);

            return xmlElement;
        }

        /// <returns><see cref="EGB_PunktGraniczny.IdPunktu"/></returns>
        public override string ToString()
        {
            // An object without IdPunktu shows as an empty string rather than null.
            return this.IdPunktu != null ? this.IdPunktu : GeneratedConstants.Empty;
        }
    }
}
