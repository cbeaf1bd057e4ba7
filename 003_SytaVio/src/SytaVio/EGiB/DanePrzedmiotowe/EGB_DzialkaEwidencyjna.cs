/*
 * Holds one land parcel record: its identifier, its area, its attributes (most paired with a nil
 * reason), its geometry and its links to related objects. The identifier setter splits the
 * identifier into a number and its numerator and denominator parts. An instance is filled in one
 * of two ways: the argument constructor sets object references, and the XML constructor sets only
 * Relation entries. CheckConstraints and ToXml each pick which of these two sets to use, through
 * the xml flag and the migrateMode flag. CheckConstraints returns a fresh list of Blad errors each
 * time it is called, and ToXml appends this object's elements to the element that the base class
 * builds.
 */
using Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SytaVio.EGiB.Adres;
using SytaVio.GML.Geometry;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using System.Xml;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    public class EGB_DzialkaEwidencyjna : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// Returns the surface when there is one, otherwise the georeferencja point, otherwise an
        /// empty collection. If both are set, only the surface comes back;
        /// Czy_geometria_Georeferencja_jednoczesnie reports that case.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                if (geometria != null)
                    return new GeometryCollection { geometria };
                else if (georeferencja != null)
                    return new GeometryCollection { georeferencja };
                return new GeometryCollection();
            }
        }

        /// <summary>
        /// Gives the text after the last dot of idDzialki. For example, "a.b.12/3" gives "12/3",
        /// and an id with no dot is returned whole.
        /// </summary>
        public string Label
        {
            get
            {
                string label = idDzialki;
                var parts = idDzialki.Split('.');
                if (parts.Length > 0)
                    label = parts[parts.Length - 1];
                return label;
            }
        }

        /// <summary>
        /// Backing value for IdDzialki. Assign through the property so that nrDzialki and the two
        /// numeric parts stay in step with it.
        /// </summary>
        string idDzialki;
        public string IdDzialki
        {
            get { return idDzialki; }
            set
            {
                idDzialki = value;
                // LastIndexOf returns -1 when there is no dot, so Substring(0, Length) keeps the
                // whole id. Otherwise it keeps the characters after the last dot. For
                // "x.0001.12/3" the dot is at 6, so the substring is taken from 7 with length 11 -
                // 1 - 6 = 4, which gives "12/3".
                int idx = idDzialki.LastIndexOf('.');
                nrDzialki = idDzialki.Substring(idx + 1, idDzialki.Length - 1 - idx);
                // "12/3" splits into numerator 12 and denominator 3. "12" gives 12 and 0. Text
                // that does not parse yields 0, because TryParse writes 0 on failure. Parts after
                // the second slash are ignored.
                var parts = nrDzialki.Split('/');
                if (parts.Length == 1)
                {
                    int.TryParse(nrDzialki, out nrDzialkiLicznik);
                    nrDzialkiMianownik = 0;
                }
                else
                { 
                    int.TryParse(parts[0], out nrDzialkiLicznik);
                    int.TryParse(parts[1], out nrDzialkiMianownik);
                }
            }
        }

        /// <summary>
        /// Read-only. It is set only by the IdDzialki setter and is what ToString returns.
        /// </summary>
        string nrDzialki;
        public string NrDzialki
        {
            get { return nrDzialki; }
        }

        int nrDzialkiLicznik;
        public int NrDzialkiLicznik
        {
            get { return nrDzialkiLicznik; }
        }

        int nrDzialkiMianownik;
        public int NrDzialkiMianownik
        {
            get { return nrDzialkiMianownik; }
        }

        string dodatkoweInformacje;
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }
        
        /// <summary>
        /// Point location, used as the alternative to geometria. Validation requires exactly one of
        /// the two to be set.
        /// </summary>
        Point georeferencja;
        public Point Georeferencja { get => georeferencja; set => georeferencja = value; }

        /// <summary>
        /// Setters of this kind turn null into an empty list. The checks and ToXml loop over these
        /// lists without testing them for null.
        /// </summary>
        private List<string> numerElektronicznejKW = new List<string> ();
        public List<string> NumerElektronicznejKW
        {
            get => numerElektronicznejKW;
            set
            {
                if (value == null)
                    value = new List<string>();
                numerElektronicznejKW = value;
            }
        }
        private List<string> numerKW = new List<string>();
        public List<string> NumerKW
        {
            get => numerKW;
            set
            {
                if (value == null)
                    value = new List<string>();
                numerKW = value;
            }
        }  

        Area powierzchniaEwidencyjna;
        public Area PowierzchniaEwidencyjna { get => powierzchniaEwidencyjna; set => powierzchniaEwidencyjna = value; }
        
        /// <summary>
        /// Most attributes from here on come as a value plus a NilReason. A nil reason with no
        /// value counts as present for the Czy_wystepuje_/Czy_ checks, and ToXml passes both to
        /// AppendXmlElement.
        /// </summary>
        DateTime? dataWyceny;
        public DateTime? DataWyceny { get => dataWyceny; set => dataWyceny = value; }
        NilReason? dataWyceny_nilReason;
        public NilReason? DataWyceny_nilReason { get => dataWyceny_nilReason; set => dataWyceny_nilReason = value; }

        bool? dzialkaObjetaFormaOchronyPrzyrody;
        public bool? DzialkaObjetaFormaOchronyPrzyrody { get => dzialkaObjetaFormaOchronyPrzyrody; set => dzialkaObjetaFormaOchronyPrzyrody = value; }
        NilReason? dzialkaObjetaFormaOchronyPrzyrody_nilReason;
        public NilReason? DzialkaObjetaFormaOchronyPrzyrody_nilReason { get => dzialkaObjetaFormaOchronyPrzyrody_nilReason; set => dzialkaObjetaFormaOchronyPrzyrody_nilReason = value; }

        GM_Surface geometria;
        public GM_Surface Geometria { get => geometria; set => geometria = value; }
        NilReason? geometria_nilReason;
        public NilReason? Geometria_nilReason { get => geometria_nilReason; set => geometria_nilReason = value; }

        string idRejonuStatystycznego;
        public string IdRejonuStatystycznego { get => idRejonuStatystycznego; set => idRejonuStatystycznego = value; }
        NilReason? idRejonuStatystycznego_nilReason;
        public NilReason? IdRejonuStatystycznego_nilReason { get => idRejonuStatystycznego_nilReason; set => idRejonuStatystycznego_nilReason = value; }

        EGB_ReprezentacjaPowDzialki? informacjaODokladnReprezentacjiPola;
        public EGB_ReprezentacjaPowDzialki? InformacjaODokladnReprezentacjiPola { get => informacjaODokladnReprezentacjiPola; set => informacjaODokladnReprezentacjiPola = value; }
        NilReason? informacjaODokladnReprezentacjiPola_nilReason;
        public NilReason? InformacjaODokladnReprezentacjiPola_nilReason { get => informacjaODokladnReprezentacjiPola_nilReason; set => informacjaODokladnReprezentacjiPola_nilReason = value; }

        string nrRejestruZabytkow;
        public string NrRejestruZabytkow { get => nrRejestruZabytkow; set => nrRejestruZabytkow = value; }
        NilReason? nrRejestruZabytkow_nilReason;
        public NilReason? NrRejestruZabytkow_nilReason { get => nrRejestruZabytkow_nilReason; set => nrRejestruZabytkow_nilReason = value; }

        decimal? wartoscGruntu;
        public decimal? WartoscGruntu { get => wartoscGruntu; set => wartoscGruntu = value; }
        NilReason? wartoscGruntu_nilReason;
        public NilReason? WartoscGruntu_nilReason { get => wartoscGruntu_nilReason; set => wartoscGruntu_nilReason = value; }

        DateTime? waznoscOd;
        public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd = value; }
        NilReason? waznoscOd_nilReason;
        public NilReason? WaznoscOd_nilReason { get => waznoscOd_nilReason; set => waznoscOd_nilReason = value; }

        DateTime? waznoscDo;
        public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo = value; }
        NilReason? waznoscDo_nilReason;
        public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason = value; }

        /// <summary>
        /// Each link has two forms: an object reference, filled by the argument constructor, and a
        /// Relation, filled by the XML constructor. CheckConstraints(xml) and ToXml(migrateMode)
        /// select between them.
        /// </summary>
        EGB_JednostkaRejestrowaGruntow jrg2;
        public EGB_JednostkaRejestrowaGruntow Jrg2 { get => jrg2; set => jrg2 = value; }
        Relation jrg2_relation;
        public Relation Jrg2_relation { get => jrg2_relation; set => jrg2_relation = value; }
        
        EGB_ArkuszEwidencyjny lokalizacjaDzialki1;
        public EGB_ArkuszEwidencyjny LokalizacjaDzialki1 { get => lokalizacjaDzialki1; set => lokalizacjaDzialki1 = value; }
        Relation lokalizacjaDzialki1_relation;
        public Relation LokalizacjaDzialki1_relation { get => lokalizacjaDzialki1_relation; set => lokalizacjaDzialki1_relation = value; }
        EGB_ObrebEwidencyjny lokalizacjaDzialki2;
        public EGB_ObrebEwidencyjny LokalizacjaDzialki2 { get => lokalizacjaDzialki2; set => lokalizacjaDzialki2 = value; }
        Relation lokalizacjaDzialki2_relation;
        public Relation LokalizacjaDzialki2_relation { get => lokalizacjaDzialki2_relation; set => lokalizacjaDzialki2_relation = value; }

        private List<EGB_Klasouzytek> klasouzytekWGranicachDzialki = new List<EGB_Klasouzytek>();
        public List<EGB_Klasouzytek> KlasouzytekWGranicachDzialki
        {
            get => klasouzytekWGranicachDzialki;
            set
            {
                if (value == null)
                    value = new List<EGB_Klasouzytek>();
                klasouzytekWGranicachDzialki = value;
            }
        }
        /// <summary>
        /// This setter stores null as given. Validate and the migrateMode branch of ToXml test for
        /// null before they iterate.
        /// </summary>
        private List<Relation> klasouzytekWGranicachDzialki_relation = new List<Relation>();
        public List<Relation> KlasouzytekWGranicachDzialki_relation { get => klasouzytekWGranicachDzialki_relation; set => klasouzytekWGranicachDzialki_relation = value; }

        private List<EGB_PunktGraniczny> punktGranicyDzialki = new List<EGB_PunktGraniczny>();
        public List<EGB_PunktGraniczny> PunktGranicyDzialki
        {
            get => punktGranicyDzialki;
            set
            {
                if (value == null)
                    value = new List<EGB_PunktGraniczny>();
                punktGranicyDzialki = value;
            }
        }
        /// <summary>
        /// Indexed in parallel with punktGranicyDzialki. When the point at index i is null, ToXml
        /// takes entry i as its nil reason. A shorter list gives a null reason.
        /// </summary>
        private List<NilReason?> punktGranicyDzialki_nilReason = new List<NilReason?>();
        public List<NilReason?> PunktGranicyDzialki_nilReason
        {
            get => punktGranicyDzialki_nilReason;
            set
            {
                if (value == null)
                    value = new List<NilReason?>();
                punktGranicyDzialki_nilReason = value;
            }
        }
        private List<Relation> punktGranicyDzialki_relation = new List<Relation>();
        public List<Relation> PunktGranicyDzialki_relation { get => punktGranicyDzialki_relation; set => punktGranicyDzialki_relation = value; }

        /// <summary>
        /// Unlike most list setters here, this one keeps null. ToXml tests adresDzialki for null
        /// before writing addresses.
        /// </summary>
        private List<EGB_Adres> adresDzialki =  new List<EGB_Adres>();
        public List<EGB_Adres> AdresDzialki
        {
            get => adresDzialki;
            set => adresDzialki = value;
        }
        private List<Relation> adresDzialki_relation = new List<Relation>();
        public List<Relation> AdresDzialki_relation { get => adresDzialki_relation; set => adresDzialki_relation = value; }

        /// <summary>
        /// Konstruktor tworzący nowy obiekt dla aplikacji deweloperskiej
        /// </summary>
        public EGB_DzialkaEwidencyjna(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string idDzialki,
            Area powierzchniaEwidencyjna,
            DateTime? dataWyceny,
            NilReason? dataWyceny_nilReason,
            bool? dzialkaObjetaFormaOchronyPrzyrody,
            NilReason? dzialkaObjetaFormaOchronyPrzyrody_nilReason,
            GM_Surface geometria,
            NilReason? geometria_nilReason,
            string idRejonuStatystycznego,
            NilReason? idRejonuStatystycznego_nilReason,
            EGB_ReprezentacjaPowDzialki? informacjaODokladnReprezentacjiPola,
            NilReason? informacjaODokladnReprezentacjiPola_nilReason,
            string nrRejestruZabytkow,
            NilReason? nrRejestruZabytkow_nilReason,
            decimal? wartoscGruntu,
            NilReason? wartoscGruntu_nilReason,
            DateTime? waznoscOd,
            NilReason? waznoscOd_nilReason,
            DateTime? waznoscDo,
            NilReason? waznoscDo_nilReason,
            EGB_JednostkaRejestrowaGruntow jrg2,
            List<EGB_Klasouzytek> klasouzytekWGranicachDzialki,
            List<EGB_PunktGraniczny> punktGranicyDzialki,
            List<NilReason?> punktGranicyDzialki_nilReason,
            EGB_ArkuszEwidencyjny lokalizacjaDzialki1 = null,
            EGB_ObrebEwidencyjny lokalizacjaDzialki2 = null,
            List<EGB_Adres> adresDzialki = null,
            string dodatkoweInformacje = null,
            Point georeferencja = null,
            List<string> numerElektronicznejKW = null,
            List<string> numerKW = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            Change podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            Change podstawaPrawnaUsunieciaObiektu = null,
            List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt,
                  koniecObiekt, koniecWersjaObiekt,
                  podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                  podstawaPrawnaUsunieciaObiektu,
                  dokument2)
        {
            // Goes through the property rather than the field, so that nrDzialki, NrDzialkiLicznik
            // and NrDzialkiMianownik are derived from the id at construction.
            this.IdDzialki = idDzialki;
            this.powierzchniaEwidencyjna = powierzchniaEwidencyjna;
            // Values and nil reasons are stored as given. Nothing here stops both from being set
            // or both from being null. CheckConstraints reports the missing case.
            this.dataWyceny_nilReason = dataWyceny_nilReason;
            this.dataWyceny = dataWyceny;
            this.dzialkaObjetaFormaOchronyPrzyrody_nilReason = dzialkaObjetaFormaOchronyPrzyrody_nilReason;
            this.dzialkaObjetaFormaOchronyPrzyrody = dzialkaObjetaFormaOchronyPrzyrody;
            this.geometria_nilReason = geometria_nilReason;
            this.geometria = geometria;
            this.idRejonuStatystycznego_nilReason = idRejonuStatystycznego_nilReason;
            this.idRejonuStatystycznego = idRejonuStatystycznego;
            this.informacjaODokladnReprezentacjiPola_nilReason = informacjaODokladnReprezentacjiPola_nilReason;
            this.informacjaODokladnReprezentacjiPola = informacjaODokladnReprezentacjiPola;
            this.nrRejestruZabytkow_nilReason = nrRejestruZabytkow_nilReason;
            this.nrRejestruZabytkow = nrRejestruZabytkow;
            this.wartoscGruntu_nilReason = wartoscGruntu_nilReason;
            this.wartoscGruntu = wartoscGruntu;
            this.waznoscOd_nilReason = waznoscOd_nilReason;
            this.waznoscOd = waznoscOd;
            this.waznoscDo_nilReason = waznoscDo_nilReason;
            this.waznoscDo = waznoscDo;
            this.jrg2 = jrg2;
            // A null list argument becomes an empty list, so the Count and foreach calls in the
            // checks and in ToXml always have a list to use.
            if (klasouzytekWGranicachDzialki != null)
                this.klasouzytekWGranicachDzialki = klasouzytekWGranicachDzialki;
            else
                this.klasouzytekWGranicachDzialki = new List<EGB_Klasouzytek>();
           
            // Both locations are optional here.
            // Czy_lokalizacja_dzialki__1_i_lokalizacja_dzialki__2_kompletne requires at least one
            // of them when xml is false.
            this.lokalizacjaDzialki1 = lokalizacjaDzialki1;
            this.lokalizacjaDzialki2 = lokalizacjaDzialki2;
            this.dodatkoweInformacje = dodatkoweInformacje;
            // Both geometria and georeferencja can be passed. Having both, or neither, is reported
            // by validation, not rejected here.
            this.georeferencja = georeferencja;
            if (numerElektronicznejKW != null)
                this.numerElektronicznejKW = numerElektronicznejKW;
            else
                this.numerElektronicznejKW = new List<string>();
            if (numerKW != null)
                this.numerKW = numerKW;
            else
                this.numerKW = new List<string>();
            // The *_relation lists are never filled by this constructor and stay empty. Validation
            // with xml true, or ToXml with migrateMode true, therefore sees no links for an object
            // built this way.
            if (punktGranicyDzialki_nilReason != null)
                this.punktGranicyDzialki_nilReason = punktGranicyDzialki_nilReason;
            else
                this.punktGranicyDzialki_nilReason = new List<NilReason?>();
            if (punktGranicyDzialki != null)
                this.punktGranicyDzialki = punktGranicyDzialki;
            else
                this.punktGranicyDzialki = new List<EGB_PunktGraniczny>();
            if (adresDzialki != null)
                this.adresDzialki = adresDzialki;
            else
                this.adresDzialki = new List<EGB_Adres>();
        }

        /// <summary>
        /// Konstruktor tworzący obiekt na podstawie obiektu XmlElement
        /// </summary>
        /// <param name="xmlElement">Element xml</param>
        public EGB_DzialkaEwidencyjna(XmlElement xmlElement) : base(xmlElement)
        {
            // tmp collects nil reasons for elements whose nil reason is not kept. The same
            // variable is passed by ref to each such parser, and its content is never read here.
            NilReason? tmp;
            tmp = null;
            // OfType keeps only element children, so text and comment nodes between elements are
            // skipped.
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = item.Name;
                // Children with these names are passed over silently, so they never reach the
                // final else that records error 50000-series code 50028.
                if (name == StringTable.Hj() || name == StringTable.iT()
                    || name == StringTable.JY() || name == StringTable.Jy()
                    || name == StringTable.JZ() || name == StringTable.Jz()
                    || name == StringTable.KR() || name == StringTable.Kr()
                    || name == StringTable.KS())
                    continue;

                // Uses the property so the parcel number and its numerator and denominator are
                // derived while parsing.
                if (name == StringTable.OM())
                    IdDzialki = item.GetStringFromXml(ref tmp, ref bledy);
                else if (name == StringTable.MF())
                    dodatkoweInformacje = item.GetStringFromXml(ref tmp, ref bledy);
                else if (name == StringTable.Nu())
                {
                    // Only children named by FE are parsed as the point. Each such child
                    // overwrites georeferencja, so the last one wins. Any other child is recorded
                    // as error 50000 under the point's label.
                    XmlElement posc_childpoint = item;
                    foreach (XmlElement item_position in posc_childpoint.ChildNodes.OfType<XmlElement>())
                    {
                        if (item_position.Name == StringTable.FE())
                            georeferencja = new Point(item_position, ref tmp, ref bledy);
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50000), item, StringTable.no(), item_position.Name));
                    }
                }
                else if (name == StringTable.NX())
                    NumerElektronicznejKW.Add(item.GetStringFromXml(ref tmp, ref bledy));
                else if (name == StringTable.Nx())
                    NumerKW.Add(item.GetStringFromXml(ref tmp, ref bledy));
                else if (name == StringTable.Om())
                    powierzchniaEwidencyjna = new Area(item, ref tmp, ref bledy);
                else if (name == StringTable.ne())
                    dataWyceny = item.GetDateTimeFromXml(ref dataWyceny_nilReason, ref bledy);
                else if (name == StringTable.ON())
                    dzialkaObjetaFormaOchronyPrzyrody = item.GetBoolFromXml(ref dzialkaObjetaFormaOchronyPrzyrody_nilReason, ref bledy);
                else if (name == StringTable.MJ())
                {
                    // Errors from reading the nil-reason attribute go to a local list that is then
                    // dropped, so they never reach bledy.
                    var reasonBledy = new List<Blad>();
                    geometria_nilReason = item.GetNilReasonAttributeFromXml(ref reasonBledy);
                    // A geometry element that carries a nil reason is not searched for shapes. The
                    // continue moves on to the next child of xmlElement.
                    if (geometria_nilReason != null)
                        continue;
                    // A surface and a polygon both land in the same GM_Surface field. If several
                    // shape children are present, the last one parsed is kept. Unknown children
                    // give error 50001.
                    foreach (XmlElement geom in item.ChildNodes.OfType<XmlElement>())
                    {
                        if (geom.Name == StringTable.Ff())
                            geometria = new Surface(geom, ref tmp, ref bledy);
                        else if (geom.Name == StringTable.FH())
                            geometria = new Polygon(geom, ref tmp, ref bledy);
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50001), this, StringTable.jU(), geom.Name));
                    }
                }
                else if (name == StringTable.On())
                    idRejonuStatystycznego = item.GetStringFromXml(ref idRejonuStatystycznego_nilReason, ref bledy);
                else if (name == StringTable.OO())
                    informacjaODokladnReprezentacjiPola = (EGB_ReprezentacjaPowDzialki?)item.GetEnumFromXml(ref informacjaODokladnReprezentacjiPola_nilReason, ref bledy);
                else if (name == StringTable.Oo())
                    nrRejestruZabytkow = item.GetStringFromXml(ref nrRejestruZabytkow_nilReason, ref bledy);
                else if (name == StringTable.OP())
                    wartoscGruntu = (decimal?)item.GetDoubleFromXml(ref wartoscGruntu_nilReason, ref bledy);
                else if (name == StringTable.me())
                    waznoscOd = item.GetDateTimeFromXml(ref waznoscOd_nilReason, ref bledy);
                else if (name == StringTable.mF())
                    waznoscDo = item.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
                else if (name == StringTable.Op())
                    lokalizacjaDzialki1_relation = new Relation(item, ref bledy);
                else if (name == StringTable.OQ())
                    lokalizacjaDzialki2_relation = new Relation(item, ref bledy);
                else if (name == StringTable.Oq())
                    jrg2_relation = new Relation(item, ref bledy);
                else if (name == StringTable.OR())
                    klasouzytekWGranicachDzialki_relation.Add(new Relation(item, ref bledy));
                else if (name == StringTable.Or())
                    punktGranicyDzialki_relation.Add(new Relation(item, ref bledy));
                else if (name == StringTable.OS())
                    adresDzialki_relation.Add(new Relation(item, ref bledy));
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50028), this, StringTable.Os(), item.Name));
            }
        }

        /// <summary>
        /// Metoda sprawdza poprawność parametrów obiektu
        /// </summary>
        /// <returns>Lista wykrytych problemów, jesli brak bledow parametr jest zwracany pusty</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The result list starts with the base-class errors. The order of the calls below is
            // the order of the errors in the result.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // xml is passed through to the nested CheckConstraints calls, and it also selects
            // relations or object references in the completeness check that follows.
            Validate(xml, bledy);
            Czy_lokalizacja_dzialki__1_i_lokalizacja_dzialki__2_kompletne(xml, bledy);
            Czy_wystepuje_IdDzialki(bledy);
            Czy_wystepuje_PowierzchniaEwidencyjna(bledy);
            Czy_DataWyceny(bledy);
            Czy_DzialkaObjetaFormaOchronyPrzyrody(bledy);
            Czy_wystepuje_IdRejonuStatystycznego(bledy);
            Czy_wystepuje_InformacjaODokladnReprezentacjiPola(bledy);
            Czy_wystepuje_NrRejestruZabytkow(bledy);
            Czy_wystepuje_WartoscGruntu(bledy);
            Czy_wystepuje_WaznoscDo(bledy);
            Czy_wystepuje_WaznoscOd(bledy);
            Czy_DodatkoweInformacje(bledy);
            Czy_idDzialki(bledy);
            Czy_NumerElektronicznejKW_Pusty(bledy);
            Czy_NumerKW(bledy);
            Czy_IdRejonuStatystycznego(bledy);
            Czy_NrRejestruZabytkow(bledy);
            Czy_wystepuje_zapis_wartosci(bledy);
            Czy_typ_Powierzchnia(bledy);
            Czy_Powierzchnia(bledy);
            Czy_występuje_BRAK_VALUE_Wartość_ekonomiczna(bledy);
            Czy_geometria_Georeferencja_jednoczesnie(bledy);
            Czy_NumerElektronicznejKW(bledy);
            Czy_Klasouzytek_Informacja_gloabalna_poprawne(bledy);
            return bledy;
        }

        /// <summary>
        /// Only a unit that is set and not hectares is reported. A missing unit, or a missing area,
        /// passes this check.
        /// </summary>
        void Czy_typ_Powierzchnia(List<Blad> bledy)
        {
            if (powierzchniaEwidencyjna != null
                && powierzchniaEwidencyjna.Uom != null
                && powierzchniaEwidencyjna.Uom != UOM.ha)  // Czy powierzchnia jest z ha
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50021), this, StringTable.OT(), powierzchniaEwidencyjna.Uom.ToString()));
        }

        /// <summary>
        /// An area below 0.01 must use four decimal places; 0.0001 ha is 1 m². For example, 0.005
        /// at another precision gives error 50022, 0.005 at four places passes, and 0.01 is never
        /// reported.
        /// </summary>
        void Czy_Powierzchnia(List<Blad> bledy)
        {
            if (powierzchniaEwidencyjna != null && powierzchniaEwidencyjna.Value != null
                && powierzchniaEwidencyjna.Value < 0.01
                && powierzchniaEwidencyjna.Precyzja != Precyzja.czteryMiejscaPoPrzecinku)   // powierzchnia poniżej 0.01ha z dokładnością 1m2
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50022), this, StringTable.OT(), powierzchniaEwidencyjna.ToString()));
        }

        /// <summary>
        /// Only negative values are reported. Zero passes, and so does a missing value.
        /// </summary>
        void Czy_wystepuje_zapis_wartosci(List<Blad> bledy)
        {
            if (wartoscGruntu.HasValue && wartoscGruntu < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50020), this, StringTable.Ot(), wartoscGruntu.ToString()));
        }

        /// <summary>
        /// The valuation date and the land value must both be set or both be absent. For example, a
        /// date with a null value gives error 50024. Nil reasons play no part in this check.
        /// </summary>
        void Czy_występuje_BRAK_VALUE_Wartość_ekonomiczna(List<Blad> bledy)
        {
            if ((dataWyceny != null && wartoscGruntu == null) || (wartoscGruntu != null && dataWyceny == null))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50024), this, new List<string> { StringTable.Oa(), StringTable.Ot() }, new List<string> { StringTable.Ob() + dataWyceny, StringTable.OU() + wartoscGruntu }));
        }

        /// <summary>
        /// Exactly one of geometria and georeferencja is required: both set gives 50025, neither
        /// gives 50026. A geometry read with a nil reason has geometria null, so it counts as
        /// absent here.
        /// </summary>
        void Czy_geometria_Georeferencja_jednoczesnie(List<Blad> bledy)
        {
            if (geometria != null && georeferencja != null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50025), this,
                    new List<string> { StringTable.jU(), StringTable.no() },
                    new List<string> { StringTable.nV() + geometria, StringTable.nv() + georeferencja }));
            else if (geometria == null && georeferencja == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50026), this,
                    new List<string> { StringTable.jU(), StringTable.no() },
                    new List<string> ()));
        }

        /// <summary>
        /// Each electronic number is tested on its own against the pattern from StringTable.nU(),
        /// and every entry that fails adds its own 50027 error.
        /// </summary>
        void Czy_NumerElektronicznejKW(List<Blad> bledy)
        {
            foreach (var item in NumerElektronicznejKW)
                if (!Regex.IsMatch(item, StringTable.nU()))
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50027), this, StringTable.Ou(), item));
        }

        /// <summary>
        /// Reports land-use entries that repeat an earlier entry's label. The label is built from
        /// the entry's OFU, OZU and OZK values looked up in Dictionaries. With one entry or none,
        /// nothing is checked.
        /// </summary>
        void Czy_Klasouzytek_Informacja_gloabalna_poprawne(List<Blad> bledy)
        {
            if (klasouzytekWGranicachDzialki != null &&
                klasouzytekWGranicachDzialki.Count > 1)
            {
                // Maps an entry Id to its label, for the first entry that has each label. For
                // example, labels A, B, A store the first two entries only.
                var etykiety = new Dictionary<string, string>();
                foreach (var item in klasouzytekWGranicachDzialki)
                {
                    string etykieta = StringTable.CachedString50();
                    if (item.OznaczenieKlasouzytku.OFU != null)
                        etykieta += Dictionaries.GetValue(item.OznaczenieKlasouzytku.OFU);
                    if (item.OznaczenieKlasouzytku.OZU != null)
                        etykieta += StringTable.fq() + Dictionaries.GetValue(item.OznaczenieKlasouzytku.OZU);
                    if (item.OznaczenieKlasouzytku.OZK != null)
                        etykieta += Dictionaries.GetValue(item.OznaczenieKlasouzytku.OZK);
                    // ContainsValue scans every stored label, so an entry is kept only when its
                    // label is new. The Id of a later duplicate is never stored.
                    if (!etykiety.ContainsValue(etykieta))
                        etykiety.Add(item.Id, etykieta);
                }
                // The second pass rebuilds the same label for the error text. Every entry whose Id
                // was not stored in the first pass gets error 50029. In the A, B, A example, that
                // is the third entry.
                foreach (var item in klasouzytekWGranicachDzialki)
                {
                    string etykieta = StringTable.CachedString50();
                    if (item.OznaczenieKlasouzytku.OFU != null)
                        etykieta += Dictionaries.GetValue(item.OznaczenieKlasouzytku.OFU);
                    if (item.OznaczenieKlasouzytku.OZU != null)
                        etykieta += StringTable.fq() + Dictionaries.GetValue(item.OznaczenieKlasouzytku.OZU);
                    if (item.OznaczenieKlasouzytku.OZK != null)
                        etykieta += Dictionaries.GetValue(item.OznaczenieKlasouzytku.OZK); ;
                    if (!etykiety.ContainsKey(item.Id))
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50029), this, StringTable.OV(), etykieta));
                }
            }
        }

        /// <summary>
        /// null means absent and is handled by Czy_wystepuje_NrRejestruZabytkow. Only a value that
        /// is present but empty is reported here.
        /// </summary>
        void Czy_NrRejestruZabytkow(List<Blad> bledy)
        {
            if (nrRejestruZabytkow != null && nrRejestruZabytkow == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50019), this, StringTable.Ov(), StringTable.CachedString50()));
        }

        /// <summary>
        /// As with the register number, only a present but empty identifier is reported. null is
        /// left to the presence check.
        /// </summary>
        void Czy_IdRejonuStatystycznego(List<Blad> bledy)
        {
            if (idRejonuStatystycznego != null && idRejonuStatystycznego == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50018), this, StringTable.OW(), StringTable.CachedString50()));
        }

        /// <summary>
        /// Each empty entry adds its own 50017 error, so two empty numbers give two errors.
        /// </summary>
        void Czy_NumerKW(List<Blad> bledy)
        {
            foreach (var item in numerKW)
                if (item == string.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50017), this, StringTable.Ow(), StringTable.CachedString50()));
        }

        /// <summary>
        /// Same rule as for the land-register numbers, applied to the electronic numbers with code
        /// 50016. The pattern check runs separately, later in CheckConstraints.
        /// </summary>
        void Czy_NumerElektronicznejKW_Pusty(List<Blad> bledy)
        {
            foreach (var item in NumerElektronicznejKW)
                if (item == string.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50016), this, StringTable.Ou(), StringTable.CachedString50()));
        }

        /// <summary>
        /// Only an empty id is reported here. A null id is reported as 50002 by
        /// Czy_wystepuje_IdDzialki.
        /// </summary>
        void Czy_idDzialki(List<Blad> bledy)
        {
            if (idDzialki != null && idDzialki == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50015), this, StringTable.OX(), StringTable.CachedString50()));
        }

        /// <summary>
        /// dodatkoweInformacje is optional, so null passes. Only an empty string is reported.
        /// </summary>
        void Czy_DodatkoweInformacje(List<Blad> bledy)
        {
            if (dodatkoweInformacje != null && dodatkoweInformacje == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50014), this, StringTable.Mn(), StringTable.CachedString50()));
        }

        /// <summary>
        /// An attribute counts as given when it has a value or a nil reason. The error comes only
        /// when both are null. The same rule holds in the checks down to Czy_DataWyceny.
        /// </summary>
        void Czy_wystepuje_WaznoscOd(List<Blad> bledy)
        {
            if (waznoscOd == null && waznoscOd_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50013), this, StringTable.mk(), StringTable.CachedString51()));
        }

        void Czy_wystepuje_WaznoscDo(List<Blad> bledy)
        {
            if (waznoscDo == null && waznoscDo_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50012), this, StringTable.mK(), StringTable.CachedString51()));
        }

        void Czy_wystepuje_WartoscGruntu(List<Blad> bledy)
        {
            if (wartoscGruntu == null && wartoscGruntu_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50011), this, StringTable.Ot(), StringTable.CachedString51()));
        }

        void Czy_wystepuje_NrRejestruZabytkow(List<Blad> bledy)
        {
            if (nrRejestruZabytkow == null && nrRejestruZabytkow_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50010), this, StringTable.Ov(), StringTable.CachedString51()));
        }

        void Czy_wystepuje_InformacjaODokladnReprezentacjiPola(List<Blad> bledy)
        {
            if (informacjaODokladnReprezentacjiPola == null && informacjaODokladnReprezentacjiPola_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50009), this, StringTable.Ox(), StringTable.CachedString51()));
        }

        void Czy_wystepuje_IdRejonuStatystycznego(List<Blad> bledy)
        {
            if (idRejonuStatystycznego == null && idRejonuStatystycznego_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50008), this, StringTable.OW(), StringTable.CachedString51()));
        }

        void Czy_DzialkaObjetaFormaOchronyPrzyrody(List<Blad> bledy)
        {
            if (dzialkaObjetaFormaOchronyPrzyrody == null && dzialkaObjetaFormaOchronyPrzyrody_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50007), this, StringTable.OY(), StringTable.CachedString51()));
        }

        void Czy_DataWyceny(List<Blad> bledy)
        {
            if (dataWyceny == null && dataWyceny_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50006), this, StringTable.Oa(), StringTable.CachedString51()));
        }

        /// <summary>
        /// The area has no nil-reason alternative, so it is required outright.
        /// </summary>
        void Czy_wystepuje_PowierzchniaEwidencyjna(List<Blad> bledy)
        {
            if (powierzchniaEwidencyjna == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50003), this, StringTable.OT(), StringTable.CachedString50()));
        }

        /// <summary>
        /// Reported only when the id was never set. An empty id is caught instead by Czy_idDzialki.
        /// </summary>
        void Czy_wystepuje_IdDzialki(List<Blad> bledy)
        {
            if (idDzialki == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50002), this, StringTable.OX(), StringTable.CachedString50()));
        }

        /// <summary>
        /// With xml true, the Relation fields filled by the XML constructor are checked. With xml
        /// false, the object references filled by the argument constructor are checked. Each branch
        /// needs at least one land-use entry, the jrg2 link, and at least one of the two locations.
        /// </summary>
        void Czy_lokalizacja_dzialki__1_i_lokalizacja_dzialki__2_kompletne(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (klasouzytekWGranicachDzialki_relation.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50004), this, StringTable.Oy(), StringTable.CachedString50())); // Czy klasouzytek przypisany
                if (jrg2_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50005), this, StringTable.OZ(), StringTable.CachedString50()));  // Czy jrg2 przypisany
                if (lokalizacjaDzialki1_relation == null && lokalizacjaDzialki2_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50023), this, StringTable.Oz(), StringTable.CachedString50()));
            }
            else
            {
                if (klasouzytekWGranicachDzialki.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50004), this, StringTable.OV(), StringTable.CachedString50())); // Czy klasouzytek przypisany
                if (jrg2 == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50005), this, StringTable.oA(), StringTable.CachedString50()));  // Czy jrg2 przypisany
                if (lokalizacjaDzialki1 == null && lokalizacjaDzialki2 == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50023), this, StringTable.oa(), StringTable.CachedString50()));
            }
        }
        /// <summary>
        /// Collects errors from nested values and from every stored Relation. Referenced objects
        /// such as jrg2 or the land-use entries are not validated here.
        /// </summary>
        void Validate(bool xml, List<Blad> bledy)
        {
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));
            if (georeferencja != null)
                bledy.AddRange(georeferencja.CheckConstraints(xml));
            if (powierzchniaEwidencyjna != null)
                bledy.AddRange(powierzchniaEwidencyjna.CheckConstraints(xml));
            if (jrg2_relation != null)
                bledy.AddRange(jrg2_relation.CheckConstraints(xml));
            if (lokalizacjaDzialki1_relation != null)
                bledy.AddRange(lokalizacjaDzialki1_relation.CheckConstraints(xml));
            if (lokalizacjaDzialki2_relation != null)
                bledy.AddRange(lokalizacjaDzialki2_relation.CheckConstraints(xml));
            if (klasouzytekWGranicachDzialki_relation != null)
                foreach (var item in klasouzytekWGranicachDzialki_relation)
                    bledy.AddRange(item.CheckConstraints(xml));
            if (punktGranicyDzialki_relation != null)
                foreach (var item in punktGranicyDzialki_relation)
                    bledy.AddRange(item.CheckConstraints(xml));
            if (adresDzialki_relation != null)
                foreach (var item in adresDzialki_relation)
                    bledy.AddRange(item.CheckConstraints(xml));
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the element, and the first descendant with the Kt tag name becomes
            // this parcel's element after renaming.
            var el = base.ToXml(xmlDocument, migrateMode);
            var EGB_DzialkaEwidencyjna = (XmlElement)el.GetElementsByTagName(StringTable.Kt())[0];
            // The variable is reassigned because every later append must go to the node that
            // RenameNode returns.
            EGB_DzialkaEwidencyjna = EGB_DzialkaEwidencyjna.RenameNode(StringTable.CachedString81(), StringTable.CachedString1());
            // Appends are written in the order of the calls below. The XML constructor matches
            // children by name, so it does not rely on that order when reading.
            if (georeferencja != null)
                EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Nu(), georeferencja);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OM(), idDzialki);
            // uom stays null when there is no area. ToString on an empty Nullable does not throw,
            // so the call works in that case.
            UOM? uom = null;
            if (powierzchniaEwidencyjna != null)
                uom = powierzchniaEwidencyjna.Uom;
            // The area is appended even when powierzchniaEwidencyjna is null, with the unit text
            // passed as an attribute value.
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Om(), powierzchniaEwidencyjna, StringTable.CachedString30(), uom.ToString());

            if (numerKW != null)
                foreach (var item in numerKW)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Nx(), item);
            if (numerElektronicznejKW != null)
                foreach (var item in numerElektronicznejKW)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.NX(), item);
            if (dodatkoweInformacje != null)
                EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.MF(), dodatkoweInformacje);
            // The geometry is written with its nil reason. The attribute named by CachedString31
            // is then removed when AppendXmlElement has added it.
            var geometria_el = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.MJ(), geometria, null, null, null, null, geometria_nilReason);
            if (geometria_el.Attributes[StringTable.CachedString31()] != null)
                geometria_el.Attributes.Remove(geometria_el.Attributes[StringTable.CachedString31()]);
            // These elements are appended even when the value is null, with the paired nil reason
            // passed along.
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.me(), waznoscOd.Krotka(), null, null, null, null, waznoscOd_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.mF(), waznoscDo.Krotka(), null, null, null, null, waznoscDo_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OP(), wartoscGruntu, null, null, null, null, wartoscGruntu_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.ne(), dataWyceny.Krotka(), null, null, null, null, dataWyceny_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OO(), informacjaODokladnReprezentacjiPola, null, null, null, null, informacjaODokladnReprezentacjiPola_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Oo(), nrRejestruZabytkow, null, null, null, null, nrRejestruZabytkow_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.On(), idRejonuStatystycznego, null, null, null, null, idRejonuStatystycznego_nilReason);
            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.ON(), dzialkaObjetaFormaOchronyPrzyrody, null, null, null, null, dzialkaObjetaFormaOchronyPrzyrody_nilReason);
            // migrateMode false writes links built from the referenced objects' Id prefixed with
            // Dx(). migrateMode true writes the stored Relation Href values unchanged.
            if (!migrateMode)
            {
                if (lokalizacjaDzialki1 != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Op(), null, StringTable.CachedString52(), StringTable.Dx() + lokalizacjaDzialki1.Id);
                if (lokalizacjaDzialki2 != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OQ(), null, StringTable.CachedString52(), StringTable.Dx() + lokalizacjaDzialki2.Id);
                // With no jrg2, an empty element is still written in its place.
                if (jrg2 != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Oq(), null, StringTable.CachedString52(), StringTable.Dx() + jrg2.Id);
                else
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Oq());
                // With no land-use entries, a single empty element stands in for them.
                if (klasouzytekWGranicachDzialki != null && klasouzytekWGranicachDzialki.Count > 0)
                    foreach (var item in klasouzytekWGranicachDzialki)
                        EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OR(), null, StringTable.CachedString52(), StringTable.Dx() + item.Id);
                else
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OR());
                // Null points are kept in position as nil placeholders, so the index of each point
                // matches its place in the output.
                if (punktGranicyDzialki != null && punktGranicyDzialki.Count > 0)
                    for (int i = 0; i < punktGranicyDzialki.Count; i++)
                    {
                        if (punktGranicyDzialki[i] != null)
                            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(), null, StringTable.CachedString52(), StringTable.Dx() + punktGranicyDzialki[i].Id);
                        else
                        {
                            // A null boundary point is written as one nil placeholder element,
                            // and the points after it follow. The nil reason is read from
                            // punktGranicyDzialki_nilReason at the same index when that list
                            // reaches it.
                            XmlElement _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                               null, null, null, null, null, i < punktGranicyDzialki_nilReason.Count ? punktGranicyDzialki_nilReason[i] : null);
                            // The attribute named by CachedString31 is stripped from the
                            // placeholder. AppendXmlElement must have added it, because
                            // Attributes.Remove on a missing attribute gets null here.
                            _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                        }
                    }
                else
                {
                    // With no boundary points at all, exactly three placeholders with the unknown
                    // nil reason are written, each with the CachedString31 attribute removed.
                    XmlElement _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                    _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                    _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                }
                // Addresses are optional. Nothing is written when the list is empty.
                if (adresDzialki != null)
                    foreach (var item in adresDzialki)
                        EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OS(), null, StringTable.CachedString52(), StringTable.Dx() + item.Id);
            }
            else
            {
                // Same layout as the branch above, but built from the stored Relation objects.
                if (lokalizacjaDzialki1_relation != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Op(), null, StringTable.CachedString52(), lokalizacjaDzialki1_relation.Href);
                if (lokalizacjaDzialki2_relation != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OQ(), null, StringTable.CachedString52(), lokalizacjaDzialki2_relation.Href);
                if (jrg2_relation != null)
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Oq(), null, StringTable.CachedString52(), jrg2_relation.Href);
                else
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Oq());
                if (klasouzytekWGranicachDzialki_relation != null && klasouzytekWGranicachDzialki_relation.Count > 0)
                    foreach (var item in klasouzytekWGranicachDzialki_relation)
                        EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OR(), null, StringTable.CachedString52(), item.Href);
                else
                    EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OR());
                if (punktGranicyDzialki_relation != null && punktGranicyDzialki_relation.Count > 0)
                    for (int i = 0; i < punktGranicyDzialki_relation.Count; i++)
                    {
                        // A Relation that is null, or whose Href is null or empty, is written as a
                        // nil placeholder.
                        if (punktGranicyDzialki_relation[i] != null && !string.IsNullOrEmpty(punktGranicyDzialki_relation[i].Href))
                            EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(), null, StringTable.CachedString52(), punktGranicyDzialki_relation[i].Href);
                        else
                        {
                            // The nil reason comes from the Relation itself, and is null when the
                            // Relation is missing.
                            var nil = punktGranicyDzialki_relation[i] != null ? punktGranicyDzialki_relation[i].NilReason : null;
                            XmlElement _punktGranicyDzialki_relation_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                               null, null, null, null, null, nil);
                            _punktGranicyDzialki_relation_nilReason.Attributes.Remove(_punktGranicyDzialki_relation_nilReason.Attributes[StringTable.CachedString31()]);
                        }
                    }
                else
                {
                    // As in the other branch, an empty or missing list of point relations yields
                    // three unknown placeholders.
                    XmlElement _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                    _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                    _punktGranicyDzialki_nilReason = EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.Or(),
                       null, null, null, null, null, NilReason.unknown);
                    _punktGranicyDzialki_nilReason.Attributes.Remove(_punktGranicyDzialki_nilReason.Attributes[StringTable.CachedString31()]);
                }
                if (adresDzialki_relation != null)
                    foreach (var item in adresDzialki_relation)
                        EGB_DzialkaEwidencyjna.AppendXmlElement(StringTable.OS(), null, StringTable.CachedString52(), item.Href);
            }
            return el;
        }
        /// <summary>
        /// Przedstawia klasę w formie tekstowej
        /// </summary>
        /// <returns>tekst</returns>
        public override string ToString()
        {
            // Returns the part of the id after its last dot, or null when IdDzialki was never set.
            return nrDzialki;
        }
    }
}
