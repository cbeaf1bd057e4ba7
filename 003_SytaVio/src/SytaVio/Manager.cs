/*
 * Loads GML documents into a keyed collection of typed feature objects, then links, checks and
 * writes them. Load reads the file in three passes (count, header, features) and builds each
 * feature through Create. ResolveRelations then turns relation ids into two-way object references,
 * CheckForErrors gathers schema, relation and constraint errors, SprawdzTypBazy records which
 * domains are present, and CheckLicense may clear it all. Save, ToXml and Eksportuj write the
 * collection out, and the GetFeatures overloads select subsets by type, name, bounding box or
 * relation graph.
 */
using SytaVio.BDOT500;
using SytaVio.BDOT500.Budowle;
using SytaVio.BDOT500.Inne;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.BDOT500.RzezbaTerenu;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EksportDanych;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using SytaVio.OS;
using SytaVio.OS.Obserwacje;
using SytaVio.OS.Osnowy;
using SytaVio.RCW;
using Hashing;
using LicenseManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using static global::Schema.StringTable;

namespace SytaVio
{
    public partial class Manager
    {
        /// <summary>
        /// The license file path is the directory of the executing assembly's CodeBase, after a
        /// Replace on that CodeBase string, combined with a fixed file name. SetValidateXSD uses
        /// the same directory rule for the schema files. exceptionMessage is static, so it already
        /// holds its value when this instance initializer runs.
        /// </summary>
        readonly License license = new License(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase.Replace(CachedString54(), CachedString50())), CachedString57()), exceptionMessage);
        /// <summary>
        /// Informacje o licencji
        /// </summary>
        public License License { get => license; }
        /// <summary>
        /// Load writes start lines, progress markers, unknown feature names and error summaries
        /// here unless noLog is set. Exception messages from Load are written even with noLog. New
        /// clears it.
        /// </summary>
        readonly Log log = new Log();
        /// <summary>
        /// Dzienniki zdarzeń wykonania operacji importu oraz eksportu danych.
        /// </summary>
        public Log Log { get => log; }
        /// <summary>
        /// One ProgressEventArgs instance is reused for every per-feature event in Load and Save.
        /// Count, Counter and CurrentFeature are overwritten before each FeatureReaded or
        /// FeatureSaved call, so a handler that keeps the reference sees later values. The one-off
        /// messages in Load, GetFeatureCount and ResolveRelations use fresh instances instead.
        /// </summary>
        private ProgressEventArgs ep = new ProgressEventArgs();
        /// <summary>
        /// Właściwość argumentów zdarzenia wykonania logowania.
        /// </summary>
        public ProgressEventArgs ProgressEventArgsProperty { get => ep; set => ep = value; }
        /// <summary>
        /// Event zdarzenia wczytania obiektu.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureReaded;

        /// <summary>
        /// Event zdarzenia zapisania obiektu.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureSaved;

        /// <summary>
        /// Uruchomienie zdarzenia wczytania obiektu.
        /// </summary>
        /// <param name="sender">obiekt wywołujący zdarzenie wczytania obiektu</param>
        /// <param name="e">argumenty przekazywae w ramach zdarzenia</param>
        public void FireFeatureRead(object sender, ProgressEventArgs e)
        {
            // C# lets only the declaring class raise an event, so these wrappers let other code
            // raise FeatureReaded and FeatureSaved through the same Fire helper this class uses.
            FeatureReaded.Fire(sender, e);
        }

        /// <summary>
        /// Uruchomienie zdarzenia zapisania obiektu.
        /// </summary>
        /// <param name="sender">obiekt wywołujący zdarzenie zapisania obiektu</param>
        /// <param name="e">argumenty przekazywae w ramach zdarzenia</param>
        public void FireFeatureSaved(object sender, ProgressEventArgs e)
        {
            FeatureSaved.Fire(sender, e);
        }

        /// <summary>
        /// Liczba obiektów w bieżącym wczytanym zbiorze danych.
        /// </summary>
        public int FeatureCount { get => featureCollection.Count; }
    

        /// <summary>
        /// Event zdarzenia wczytania pliku.
        /// </summary>
        public event EventHandler FileLoaded;

        /// <summary>
        /// All loading, resolving, checking and saving work on this collection. The public setter
        /// replaces it outright, which also changes what FeatureCount, GetFeatures and Save see.
        /// New clears it in place instead.
        /// </summary>
        private FeatureCollection featureCollection = new FeatureCollection();

        /// <summary>
        /// Bieżącaco kolekcja obiektów.
        /// </summary>
        public FeatureCollection FeatureCollection { get => featureCollection; set => featureCollection = value; }

        /// <summary>
        /// Manager-level error list. CheckForErrors, and Load when checkForErrors is false, rebuild
        /// it from featureCollection.Bledy plus each feature's own Bledy. It is a merged view, not
        /// the place where errors are first recorded.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        /// <summary>
        /// Kolekcja błędów.
        /// </summary>
        public List<Blad> Bledy { get => bledy; set => bledy = value; }

        /// <summary>
        /// Load stores the path it is given here before reading anything. Save falls back to it
        /// when called without a name, and New resets it to its initial value.
        /// </summary>
        private string fileName = CachedString50();

        /// <summary>
        /// Bieżąca nazwa pliku.
        /// </summary>
        public string FileName { get => fileName; set => fileName = value; }


        /// <summary>
        /// Nazwa licencjobiorcy.
        /// </summary>
        public string Licencjobiorca { get => license.Licencjobiorca; }

        /// <summary>
        /// Domain flags computed by SprawdzTypBazy. CreateBT reads them while parsing, and Save and
        /// ToXml use them to decide which namespace pieces to emit, so stale flags affect both
        /// parsing and output.
        /// </summary>
        BT_Baza baza;

        /// <summary>
        /// Pole bitowe podsumowujące rodzaj bazy danych jaki reprezentuje plik GML wczytany do tej pory.
        /// </summary>
        public BT_Baza Baza { get => baza; set => baza = value; }

        /// <summary>
        /// Leaves the collection empty; Load or AddFeature fill it afterwards.
        /// </summary>
        public Manager()
        {


        }

        public Manager(string fileName) : this()
        {
            // Loads immediately with every optional Load argument at its default: all features,
            // logging on, relations resolved, XSD validation, error checks and the license check.
            Load(fileName);
        }

        public Manager(string fileName, List<string> featureNames) : this()
        {
            // Same as the single-argument constructor, but only wrappers whose feature element
            // name appears in featureNames produce features.
            Load(fileName, featureNames);
        }

        public BT_Baza SprawdzTypBazy()
        {
            // Starts from Null on every call, so the flag of a domain no longer present
            // disappears. The result replaces baza instead of being merged into it. Example: a
            // collection holding one EGB object and one OS object ends with EGiB | BDSOG.
            BT_Baza baza = BT_Baza.Null;
            foreach (FeatureMember featureMember in FeatureCollection.Values)
            {
                // Only the five base types below set a flag, and features of any other type add
                // nothing. The PRG and PRNG flags tested in ToXml are never set here.
                switch (featureMember)
                {
                    case EGB_ReferencyjnyObiektPrzestrzenny eGB_ReferencyjnyObiektPrzestrzenny:
                        baza |= BT_Baza.EGiB;
                        break;
                    case GES_ReferencyjnyObiektPrzestrzenny gES_ReferencyjnyObiektPrzestrzenny:
                        baza |= BT_Baza.GESUT;
                        break;
                    case BDZ_ReferencyjnyObiektPrzestrzenny bDZ_ReferencyjnyObiektPrzestrzenny:
                        baza |= BT_Baza.BDOT500;
                        break;
                    case OS_ReferencyjnyObiektPrzestrzenny oS_ReferencyjnyObiektPrzestrzenny:
                        baza |= BT_Baza.BDSOG;
                        break;
                    case RCW_ReferencyjnyObiektPrzestrzenny rCW_ReferencyjnyObiektPrzestrzenny:
                        baza |= BT_Baza.RCiWN;
                        break;
                    default:
                        break;
                }
            }
            this.baza = baza;
            return baza;
        }

        /// <summary>
        /// Tworzy obiekt z jego atrybutami i relacjami określając jego typ po przekazanej z dokumentu gml nazwie.
        /// </summary>
        /// <param name="xmlElementChild">
        /// Węzeł XML na podstawie którego tworzony jest obiekt.
        /// </param>
        /// <returns>
        /// Prawda jeżeli nazwa węzła została rozpoznana i obiekt został utworzony.
        /// </returns>
        public bool CreateEGB(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // The hash code computed here is not compared with anything. Every case is a discard
            // pattern, so matching rests entirely on the when guards, which are tested top to
            // bottom; the first guard equal to the element name picks the class. An unlisted name
            // reaches default, leaves featureMember unchanged and returns false. The other Create
            // methods use the same scheme.
            switch (name.GetHashCode())
            {
                case var _ when name == CachedString58():
                    featureMember = new EGB_JednostkaEwidencyjna(xmlElementChild);
                    break;
                case var _ when name == CachedString59():
                    featureMember = new EGB_ObrebEwidencyjny(xmlElementChild);
                    break;
                case var _ when name == CachedString60():
                    featureMember = new EGB_ArkuszEwidencyjny(xmlElementChild);
                    break;
                case var _ when name == CachedString61():
                    featureMember = new EGB_PunktGraniczny(xmlElementChild);
                    break;
                case var _ when name == CachedString62():
                    // This name, routed through the EGB prefix, yields a Change object. Resolve
                    // handles Change in a branch separate from EGB_OgolnyObiekt.
                    featureMember = new Change(xmlElementChild);
                    break;
                case var _ when name == CachedString63():
                    featureMember = new EGB_OperatTechniczny(xmlElementChild);
                    break;
                case var _ when name == CachedString64():
                    featureMember = new EGB_Adres(xmlElementChild);
                    break;
                case var _ when name == CachedString65():
                    featureMember = new EGB_KonturUzytkuGruntowego(xmlElementChild);
                    break;
                case var _ when name == CachedString66():
                    featureMember = new EGB_KonturKlasyfikacyjny(xmlElementChild);
                    break;
                case var _ when name == CachedString67():
                    featureMember = new EGB_Klasouzytek(xmlElementChild);
                    break;
                case var _ when name == CachedString68():
                    featureMember = new EGB_OsobaFizyczna(xmlElementChild);
                    break;
                case var _ when name == CachedString69():
                    featureMember = new EGB_Instytucja(xmlElementChild);
                    break;
                case var _ when name == CachedString70():
                    featureMember = new EGB_Malzenstwo(xmlElementChild);
                    break;
                case var _ when name == CachedString71():
                    featureMember = new EGB_PodmiotGrupowy(xmlElementChild);
                    break;
                case var _ when name == CachedString72():
                    featureMember = new EGB_ZarzadSpolkiWspolnotyGruntowej(xmlElementChild);
                    break;
                case var _ when name == CachedString73():
                    featureMember = new EGB_JednostkaRejestrowaGruntow(xmlElementChild);
                    break;
                case var _ when name == CachedString74():
                    featureMember = new EGB_JednostkaRejestrowaBudynkow(xmlElementChild);
                    break;
                case var _ when name == CachedString75():
                    featureMember = new EGB_JednostkaRejestrowaLokali(xmlElementChild);
                    break;
                case var _ when name == CachedString76():
                    featureMember = new EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(xmlElementChild);
                    break;
                case var _ when name == CachedString77():
                    featureMember = new EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(xmlElementChild);
                    break;
                case var _ when name == CachedString78():
                    featureMember = new EGB_UdzialWlasnosci(xmlElementChild);
                    break;
                case var _ when name == CachedString79():
                    featureMember = new EGB_UdzialDzierzawy(xmlElementChild);
                    break;
                case var _ when name == CachedString80():
                    featureMember = new EGB_Dzierzawa(xmlElementChild);
                    break;
                case var _ when name == CachedString81():
                    featureMember = new EGB_DzialkaEwidencyjna(xmlElementChild);
                    break;
                case var _ when name == CachedString82():
                    featureMember = new EGB_BlokBudynku(xmlElementChild);
                    break;
                case var _ when name == CachedString83():
                    featureMember = new EGB_PomieszczeniePrzynalezneDoLokalu(xmlElementChild);
                    break;
                case var _ when name == CachedString84():
                    featureMember = new EGB_ObiektTrwaleZwiazanyZBudynkiem(xmlElementChild);
                    break;
                case var _ when name == CachedString85():
                    featureMember = new EGB_LokalSamodzielny(xmlElementChild);
                    break;
                case var _ when name == CachedString86():
                    featureMember = new EGB_Budynek(xmlElementChild);
                    break;
                default:
                    isExist = false;
                    break;
            }
            return isExist;
        }

        public bool CreateGES(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // Same guard-only switch. Create ignores the boolean result, so an unmatched name
            // simply leaves featureMember holding whatever it held before.
            switch (name.GetHashCode())
            {
                case var _ when name == CachedString87():
                    featureMember = new GES_KorytarzPrzesylowy(xmlElementChild);
                    break;
                case var _ when name == CachedString88():
                    featureMember = new GES_PunktOOkreslonejWysokosci(xmlElementChild);
                    break;
                case var _ when name == CachedString89():
                    featureMember = new GES_BudowlaPodziemna(xmlElementChild);
                    break;
                case var _ when name == CachedString90():
                    featureMember = new GES_UrzadzenieTechniczneZwiazaneZSiecia(xmlElementChild);
                    break;
                case var _ when name == CachedString91():
                    featureMember = new GES_ObudowaPrzewodu(xmlElementChild);
                    break;
                case var _ when name == CachedString92():
                    featureMember = new GES_SlupIMaszt(xmlElementChild);
                    break;
                case var _ when name == CachedString93():
                    featureMember = new GES_PrzewodBenzynowy(xmlElementChild);
                    break;
                case var _ when name == CachedString94():
                    featureMember = new GES_PrzewodCieplowniczy(xmlElementChild);
                    break;
                case var _ when name == CachedString95():
                    featureMember = new GES_PrzewodElektroenergetyczny(xmlElementChild);
                    break;
                case var _ when name == CachedString96():
                    featureMember = new GES_PrzewodGazowy(xmlElementChild);
                    break;
                case var _ when name == CachedString97():
                    featureMember = new GES_PrzewodKanalizacyjny(xmlElementChild);
                    break;
                case var _ when name == CachedString98():
                    featureMember = new GES_PrzewodNaftowy(xmlElementChild);
                    break;
                case var _ when name == CachedString99():
                    featureMember = new GES_PrzewodWodociagowy(xmlElementChild);
                    break;
                case var _ when name == CachedString100():
                    featureMember = new GES_PrzewodNiezidentyfikowany(xmlElementChild);
                    break;
                case var _ when name == CachedString101():
                    featureMember = new GES_PrzewodInny(xmlElementChild);
                    break;
                case var _ when name == CachedString102():
                    featureMember = new GES_PrzewodTelekomunikacyjny(xmlElementChild);
                    break;
                default:
                    isExist = false;
                    break;
            }
            return isExist;
        }

        public bool CreateBT(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // BT-prefixed names also cover the cartographic KR_ classes. Create tests this prefix
            // before all the others.
            switch (name.GetHashCode())
            {

                case var _ when name == CachedString103():
                    featureMember = new BT_Dokument(xmlElementChild);
                    break;
                case var _ when name == CachedString104():
                    // The same element name produces OS_OperatTech if it links control points
                    // (the element OS_OperatTech always writes) or if the BDSOG flag is already
                    // set. That flag comes from SprawdzTypBazy of an earlier load, not from the
                    // current file while it is being parsed.
                    if (baza.HasFlag(BT_Baza.BDSOG) || xmlElementChild[hR()] != null)
                    {
                        featureMember = new OS_OperatTech(xmlElementChild);
                    }
                    else
                    {
                        featureMember = new BT_OperatTech(xmlElementChild);
                    }
                    break;
                case var _ when name == CachedString105():
                    featureMember = new BT_ZbiorDanychPrzestrzennych(xmlElementChild);
                    break;
                case var _ when name == CachedString106():
                    featureMember = new KR_Opis(xmlElementChild);
                    break;
                case var _ when name == CachedString107():
                    // The KR_ constructors take a second argument, which is passed as null here
                    // for all three cartographic classes.
                    featureMember = new KR_ObiektKarto(xmlElementChild, null);
                    break;
                case var _ when name == CachedString108():
                    featureMember = new KR_LiniaWys(xmlElementChild, null);
                    break;
                case var _ when name == CachedString109():
                    featureMember = new KR_PktWys(xmlElementChild, null);
                    break;
                default:
                    isExist = false;
                    break;
            }

            return isExist;
        }

        public bool CreateBDZ(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // BDOT500 element names. As in the other Create methods, a false return does not clear
            // featureMember.
            switch (name.GetHashCode())
            {
                case var _ when name == CachedString110():
                    featureMember = new BDZ_BudowlaHydrotechniczna(xmlElementChild);
                    break;
                case var _ when name == CachedString111():
                    featureMember = new BDZ_BudowlaInzynierska(xmlElementChild);
                    break;
                case var _ when name == CachedString112():
                    featureMember = new BDZ_BudowlaSportowa(xmlElementChild);
                    break;
                case var _ when name == CachedString113():
                    featureMember = new BDZ_BudowlaZiemna(xmlElementChild);
                    break;
                case var _ when name == CachedString114():
                    featureMember = new BDZ_InnaBudowla(xmlElementChild);
                    break;
                case var _ when name == CachedString115():
                    featureMember = new BDZ_UmocnienieDrogoweKolejoweLubWodne(xmlElementChild);
                    break;
                case var _ when name == CachedString116():
                    featureMember = new BDZ_UrzadzenieTransportowe(xmlElementChild);
                    break;
                case var _ when name == CachedString117():
                    featureMember = new BDZ_WysokaBudowlaTechniczna(xmlElementChild);
                    break;
                case var _ when name == CachedString118():
                    featureMember = new BDZ_ZbiornikTechniczny(xmlElementChild);
                    break;
                case var _ when name == CachedString119():
                    featureMember = new BDZ_Mokradlo(xmlElementChild);
                    break;
                case var _ when name == CachedString120():
                    featureMember = new BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(xmlElementChild);
                    break;
                case var _ when name == CachedString121():
                    featureMember = new BDZ_ObiektPrzyrodniczy(xmlElementChild);
                    break;
                case var _ when name == CachedString122():
                    featureMember = new BDZ_Szuwary(xmlElementChild);
                    break;
                case var _ when name == CachedString123():
                    featureMember = new BDZ_CiagRuchuPieszegoIRowerowego(xmlElementChild);
                    break;
                case var _ when name == CachedString124():
                    featureMember = new BDZ_Jezdnia(xmlElementChild);
                    break;
                case var _ when name == CachedString125():
                    featureMember = new BDZ_Kraweznik(xmlElementChild);
                    break;
                case var _ when name == CachedString126():
                    featureMember = new BDZ_ObiektZwiazanyZKomunikacja(xmlElementChild);
                    break;
                case var _ when name == CachedString127():
                    featureMember = new BDZ_Plac(xmlElementChild);
                    break;
                case var _ when name == CachedString128():
                    featureMember = new BDZ_Przeprawa(xmlElementChild);
                    break;
                case var _ when name == CachedString129():
                    featureMember = new BDZ_Tor(xmlElementChild);
                    break;
                case var _ when name == CachedString130():
                    featureMember = new BDZ_Ulica(xmlElementChild);
                    break;
                case var _ when name == CachedString131():
                    featureMember = new BDZ_Cmentarz(xmlElementChild);
                    break;
                case var _ when name == CachedString132():
                    featureMember = new BDZ_Row(xmlElementChild);
                    break;
                case var _ when name == CachedString133():
                    featureMember = new BDZ_TerenLesnyZadrzewionyLubZakrzewiony(xmlElementChild);
                    break;
                case var _ when name == CachedString134():
                    featureMember = new BDZ_TerenUprawTrwalychITrawnik(xmlElementChild);
                    break;
                case var _ when name == CachedString135():
                    featureMember = new BDZ_WodaPowierzchniowa(xmlElementChild);
                    break;
                case var _ when name == CachedString136():
                    featureMember = new BDZ_PunktOOkreslonejWysokosci(xmlElementChild);
                    break;
                default:
                    isExist = false;
                    break;
            }
            return isExist;
        }

        public bool CreateOS(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // Control-network element names. The BT branch also yields OS_OperatTech for one
            // element name, so not every OS class is created by this method.
            switch (name.GetHashCode())
            {
                case var _ when name == CachedString137():
                    featureMember = new OS_OdcinekLiniiNiwelacyjnej(xmlElementChild);
                    break;
                case var _ when name == CachedString138():
                    featureMember = new OS_LiniaNiwelacyjna(xmlElementChild);
                    break;
                case var _ when name == CachedString139():
                    featureMember = new OS_PrzesloGrawimetryczne(xmlElementChild);
                    break;
                case var _ when name == CachedString140():
                    featureMember = new OS_PunktKierunkowy(xmlElementChild);
                    break;
                case var _ when name == CachedString141():
                    featureMember = new OS_PunktOsnowyGrawimetrycznej(xmlElementChild);
                    break;
                case var _ when name == CachedString142():
                    featureMember = new OS_PunktOsnowyMagnetycznej(xmlElementChild);
                    break;
                case var _ when name == CachedString143():
                    featureMember = new OS_PunktOsnowyPoziomej(xmlElementChild);
                    break;
                case var _ when name == CachedString144():
                    featureMember = new OS_PunktOsnowyWysokosciowej(xmlElementChild);
                    break;
                case var _ when name == CachedString145():
                    featureMember = new OS_WektorGNSS(xmlElementChild);
                    break;
                case var _ when name == CachedString146():
                    featureMember = new OS_ObserwacjaAzymutu(xmlElementChild);
                    break;
                case var _ when name == CachedString147():
                    featureMember = new OS_ObserwacjaGrawimetrycznaPrzeslo(xmlElementChild);
                    break;
                case var _ when name == CachedString148():
                    featureMember = new OS_ObserwacjaGrawimetrycznaPunkt(xmlElementChild);
                    break;
                case var _ when name == CachedString149():
                    featureMember = new OS_ObserwacjaKata(xmlElementChild);
                    break;
                case var _ when name == CachedString150():
                    featureMember = new OS_ObserwacjaKierunku(xmlElementChild);
                    break;
                case var _ when name == CachedString151():
                    featureMember = new OS_ObserwacjaMagnetyczna(xmlElementChild);
                    break;
                case var _ when name == CachedString152():
                    featureMember = new OS_ObserwacjaOdleglosci(xmlElementChild);
                    break;
                default:
                    isExist = false;
                    break;
            }
            return isExist;
        }

        public bool CreateRCW(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            bool isExist = true;
            string name = xmlElementChild.Name;

            // Six RCW classes. Any other name under the RCW prefix returns false.
            switch (name.GetHashCode())
            {
                case var _ when name == CachedString153():
                    featureMember = new RCW_Nieruchomosc(xmlElementChild);
                    break;
                case var _ when name == CachedString154():
                    featureMember = new RCW_OpisBudynku(xmlElementChild);
                    break;
                case var _ when name == CachedString155():
                    featureMember = new RCW_OpisDzialki(xmlElementChild);
                    break;
                case var _ when name == CachedString156():
                    featureMember = new RCW_OpisLokalu(xmlElementChild);
                    break;
                case var _ when name == CachedString157():
                    featureMember = new RCW_Transakcja(xmlElementChild);
                    break;
                case var _ when name == CachedString158():
                    featureMember = new RCW_Wycena(xmlElementChild);
                    break;
                default:
                    isExist = false;
                    break;
            }

            return isExist;
        }

        public FeatureMember Create(XmlElement xmlElement)
        {
            // Stays null when no child element is recognised, and Load reports that case as error
            // 11004.
            FeatureMember featureMember = null;

            // iterate through child <Features> elements
            foreach (XmlElement xmlElementChild in xmlElement.OfType<XmlElement>())
            {
                // The wrapper's child elements are routed by name prefix in a fixed order, and the
                // first prefix that matches wins. Return values are discarded, and each recognised
                // child overwrites featureMember, so with several recognised children only the
                // last one is returned.
                if (xmlElementChild.Name.StartsWith(CachedString2())) _ = CreateBT(xmlElementChild, ref featureMember);
                else if (xmlElementChild.Name.StartsWith(CachedString0())) _ = CreateEGB(xmlElementChild, ref featureMember);
                else if (xmlElementChild.Name.StartsWith(CachedString4())) _ = CreateGES(xmlElementChild, ref featureMember);
                else if (xmlElementChild.Name.StartsWith(CachedString6())) _ = CreateBDZ(xmlElementChild, ref featureMember);
                else if (xmlElementChild.Name.StartsWith(CachedString8())) _ = CreateOS(xmlElementChild, ref featureMember);
                else if (xmlElementChild.Name.StartsWith(CachedString10())) _ = CreateRCW(xmlElementChild, ref featureMember);
            }
            return featureMember;
        }

        T ResolveReference<T>(FeatureMember featureMember, string wiadomosci, Relation relation) where T : FeatureMember
        {
            // A relation counts only when it exists and has an Href. Otherwise null is returned
            // and no error is recorded. The lookup itself uses relation.Id, not Href.
            if (relation != null && relation.Href != null)
            {
                string _id = relation.Id;

                // A missing id and a target of the wrong type both fall through to the same error
                // below.
                if (featureCollection.ContainsKey(_id))
                {
                    T feature2 = featureCollection[_id] as T;
                    if (feature2 != null)
                    {
                        // The link is stored in both directions: OutgoingRelations on the
                        // referring feature and IncomingRelations on the target. The graph walks
                        // in GetFeatures and the counts in CheckRelations depend on this pairing.
                        featureMember.OutgoingRelations.Add(feature2);
                        feature2.IncomingRelations.Add(featureMember);
                        return feature2;
                    }
                }
                // Error 11003 (critical, category brakObiektu) goes to the referring feature's own
                // Bledy list. The Manager itself is passed as the erroneous object, and
                // CheckForErrors later replaces it with the feature.
                featureMember.Bledy.Add(new Blad(11003, this, wiadomosci, exceptionMessage, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, CachedString159()));
            }
            return null;
        }

        T ResolveReference<T>(FeatureMember featureMember, string wiadomosci, Relation relation, out NilReason? nilReason) where T : FeatureMember
        {
            // Cleared first, so every return path sets it. It only gets a value when the relation
            // exists but has no Href.
            nilReason = null;
            if (relation != null && relation.Href != null)
            {
                string _id = relation.Id;

                if (featureCollection.Contains(_id))
                {
                    T feature2 = featureCollection[_id] as T;
                    if (feature2 != null)
                    {
                        featureMember.OutgoingRelations.Add(feature2);
                        feature2.IncomingRelations.Add(featureMember);
                        return feature2;
                    }
                }

                featureMember.Bledy.Add(new Blad(11003, this, wiadomosci, exceptionMessage, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, CachedString159()));
            }
            else if (relation != null)
            {
                // A relation without Href may carry a NilReason explaining the absence. It is
                // copied out without recording an error, and null is returned.
                if (relation.NilReason.HasValue)
                {
                    nilReason = relation.NilReason;
                }
            }
            return null;
        }


        List<T> ResolveReference<T>(FeatureMember featureMember, string wwiadomosci, List<Relation> relations) where T : FeatureMember
        {
            // Each entry resolves independently. Failed entries are left out of the result and
            // each records its own 11003 error, so the list can be shorter than relations.
            // Example: three relations with one unknown id give a list of two.
            List<T> result = new List<T>();
            foreach (Relation referencedFeatureMemberRef in relations)
            {
                T feature2 = ResolveReference<T>(featureMember, wwiadomosci, referencedFeatureMemberRef);
                if (feature2 != null)
                {
                    result.Add(feature2);
                }
            }
            return result;
        }


        void Resolve(EGB_ReferencyjnyObiektPrzestrzenny feature)
        {
            // Every EGB_OgolnyObiekt first gets its three common links (creation basis, deletion
            // basis, document). After that, at most one type-specific branch runs: the first type
            // test in the else-if chain that matches.
            if (feature is EGB_OgolnyObiekt ogolnyObiekt)
            {
                // The out variable declared here is reused later by the EGB_UdzialWlasnosci
                // branch.
                ogolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu = ResolveReference<Change>(ogolnyObiekt, CachedString160(), ogolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_relation, out NilReason? nilReason);
                ogolnyObiekt.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason = nilReason;
                ogolnyObiekt.PodstawaPrawnaUsunieciaObiektu = ResolveReference<Change>(ogolnyObiekt, CachedString161(), ogolnyObiekt.PodstawaPrawnaUsunieciaObiektu_relation);
                ogolnyObiekt.Dokument2 = ResolveReference<BT_Dokument>(ogolnyObiekt, CachedString162(), ogolnyObiekt.Dokument2_relation);
                if (ogolnyObiekt is EGB_ObrebEwidencyjny obrebEwidencyjny)
                {
                    obrebEwidencyjny.LokalizacjaObrebu = ResolveReference<EGB_JednostkaEwidencyjna>(obrebEwidencyjny, CachedString163(), obrebEwidencyjny.LokalizacjaObrebu_relation);
                    List<NilReason?> nilReasons4 = new List<NilReason?>();
                    obrebEwidencyjny.PunktGranicyObrebu = ResolveReference<EGB_PunktGraniczny>(obrebEwidencyjny, CachedString164(), obrebEwidencyjny.PunktGranicyObrebu_relation, out nilReasons4, 3);
                    obrebEwidencyjny.PunktGranicyObrebu_nilReason = nilReasons4;
                }
                else if (ogolnyObiekt is EGB_JednostkaEwidencyjna jednostkaEwidencyjna)
                {
                    List<NilReason?> nilReasons6 = new List<NilReason?>();
                    jednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej = ResolveReference<EGB_PunktGraniczny>(jednostkaEwidencyjna, CachedString165(), jednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej_relation, out nilReasons6, 3);
                    jednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej_nilReason = nilReasons6;
                }
                else if (ogolnyObiekt is EGB_ArkuszEwidencyjny arkuszEwidencyjny)
                {
                    arkuszEwidencyjny.LokalizacjaArkusza = ResolveReference<EGB_ObrebEwidencyjny>(arkuszEwidencyjny, CachedString166(), arkuszEwidencyjny.LokalizacjaArkusza_relation);
                    List<NilReason?> nilReasons6 = new List<NilReason?>();
                    arkuszEwidencyjny.PunktGranicyArkusza = ResolveReference<EGB_PunktGraniczny>(arkuszEwidencyjny, CachedString167(), arkuszEwidencyjny.PunktGranicyArkusza_relation, out nilReasons6, 3);
                    arkuszEwidencyjny.PunktGranicyArkusza_nilReason = nilReasons6;
                }
                else if (ogolnyObiekt is EGB_KonturUzytkuGruntowego konturUzytkuGruntowego)
                {
                    konturUzytkuGruntowego.LokalizacjaUzytku = ResolveReference<EGB_ObrebEwidencyjny>(konturUzytkuGruntowego, CachedString168(), konturUzytkuGruntowego.LokalizacjaUzytku_relation);
                }
                else if (ogolnyObiekt is EGB_KonturKlasyfikacyjny konturKlasyfikacyjny)
                {
                    konturKlasyfikacyjny.LokalizacjaKonturu = ResolveReference<EGB_ObrebEwidencyjny>(konturKlasyfikacyjny, CachedString169(), konturKlasyfikacyjny.LokalizacjaKonturu_relation);
                }
                else if (ogolnyObiekt is EGB_OsobaFizyczna osobaFizyczna)
                {
                    osobaFizyczna.AdresOsobyFizycznej = ResolveReference<EGB_Adres>(osobaFizyczna, CachedString170(), osobaFizyczna.AdresOsobyFizycznej_relation);
                    osobaFizyczna.AdresDoKoresOsobyFiz = ResolveReference<EGB_Adres>(osobaFizyczna, CachedString171(), osobaFizyczna.AdresDoKoresOsobyFiz_relation);
                }
                else if (ogolnyObiekt is EGB_Instytucja instytucja)
                {
                    instytucja.AdresInstytucji = ResolveReference<EGB_Adres>(instytucja, CachedString172(), instytucja.AdresInstytucji_relation);
                    instytucja.AdresDoKoresInstytucji = ResolveReference<EGB_Adres>(instytucja, CachedString173(), instytucja.AdresDoKoresInstytucji_relation);
                }
                else if (ogolnyObiekt is EGB_Malzenstwo malzenstwo)
                {
                    malzenstwo.OsobaFizyczna2 = ResolveReference<EGB_OsobaFizyczna>(malzenstwo, CachedString174(), malzenstwo.OsobaFizyczna2_relation);
                    malzenstwo.OsobaFizyczna3 = ResolveReference<EGB_OsobaFizyczna>(malzenstwo, CachedString175(), malzenstwo.OsobaFizyczna3_relation);
                }
                else if (ogolnyObiekt is EGB_PodmiotGrupowy podmiotGrupowy)
                {
                    podmiotGrupowy.Instytucja = ResolveReference<EGB_Instytucja>(podmiotGrupowy, CachedString176(), podmiotGrupowy.Instytucja_relation);
                    podmiotGrupowy.OsobaFizyczna4 = ResolveReference<EGB_OsobaFizyczna>(podmiotGrupowy, CachedString177(), podmiotGrupowy.OsobaFizyczna4_relation);
                    podmiotGrupowy.Malzenstwo3 = ResolveReference<EGB_Malzenstwo>(podmiotGrupowy, CachedString178(), podmiotGrupowy.Malzenstwo3_relation);
                    podmiotGrupowy.AdresPodmiotuGrupowego = ResolveReference<EGB_Adres>(podmiotGrupowy, CachedString179(), podmiotGrupowy.AdresPodmiotuGrupowego_relation);
                    podmiotGrupowy.AdresDoKoresGrupy = ResolveReference<EGB_Adres>(podmiotGrupowy, CachedString180(), podmiotGrupowy.AdresDoKoresGrupy_relation);
                }
                else if (ogolnyObiekt is EGB_ZarzadSpolkiWspolnotyGruntowej zarzad)
                {
                    zarzad.WspolnotaGruntowa = ResolveReference<EGB_Instytucja>(zarzad, CachedString181(), zarzad.WspolnotaGruntowa_relation);
                    zarzad.OsobaFizyczna1 = ResolveReference<EGB_OsobaFizyczna>(zarzad, CachedString182(), zarzad.OsobaFizyczna1_relation);
                    zarzad.AdresZarzWspolGr = ResolveReference<EGB_Adres>(zarzad, CachedString183(), zarzad.AdresZarzWspolGr_relation);
                    zarzad.AdresDoKoresZarzWspolGr = ResolveReference<EGB_Adres>(zarzad, CachedString184(), zarzad.AdresDoKoresZarzWspolGr_relation);
                }
                else if (ogolnyObiekt is EGB_JednostkaRejestrowaGruntow jednostkaRejestrowaGruntow)
                {
                    jednostkaRejestrowaGruntow.LokalizacjaJRG = ResolveReference<EGB_ObrebEwidencyjny>(jednostkaRejestrowaGruntow, CachedString185(), jednostkaRejestrowaGruntow.LokalizacjaJRG_relation);
                }
                else if (ogolnyObiekt is EGB_JednostkaRejestrowaBudynkow jednostkaRejestrowaBudynkow)
                {
                    jednostkaRejestrowaBudynkow.LokalizacjaJRB = ResolveReference<EGB_ObrebEwidencyjny>(jednostkaRejestrowaBudynkow, CachedString186(), jednostkaRejestrowaBudynkow.LokalizacjaJRB_relation);
                    jednostkaRejestrowaBudynkow.JRGZwiazanaZJRB = ResolveReference<EGB_JednostkaRejestrowaGruntow>(jednostkaRejestrowaBudynkow, CachedString187(), jednostkaRejestrowaBudynkow.JRGZwiazanaZJRb_relation);
                }
                else if (ogolnyObiekt is EGB_JednostkaRejestrowaLokali jednostkaRejestrowaLokali)
                {
                    jednostkaRejestrowaLokali.LokalizacjaJRL = ResolveReference<EGB_ObrebEwidencyjny>(jednostkaRejestrowaLokali, CachedString188(), jednostkaRejestrowaLokali.LokalizacjaJRL_relation);
                    jednostkaRejestrowaLokali.JRGZwiazanaZJRL = ResolveReference<EGB_JednostkaRejestrowaGruntow>(jednostkaRejestrowaLokali, CachedString189(), jednostkaRejestrowaLokali.JRGZwiazanaZJRL_relation);
                    jednostkaRejestrowaLokali.NieruchomoscWspolnaDlaLokalu = ResolveReference<EGB_Budynek>(jednostkaRejestrowaLokali, CachedString190(), jednostkaRejestrowaLokali.NieruchomoscWspolnaDlaLokalu_relation);
                }
                else if (ogolnyObiekt is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzialWeWladaniu)
                {
                    // The PrzedmiotUdzialuWladania relations are resolved only when
                    // PodmiotUdzialuWeWladaniu is present. A null PrzedmiotUdzialuWladania is
                    // skipped.
                    if (udzialWeWladaniu.PodmiotUdzialuWeWladaniu != null)
                    {
                        udzialWeWladaniu.PodmiotUdzialuWeWladaniu.OsobaFizyczna5 = ResolveReference<EGB_OsobaFizyczna>(udzialWeWladaniu, CachedString191(), udzialWeWladaniu.PodmiotUdzialuWeWladaniu.OsobaFizyczna5_relation);
                        udzialWeWladaniu.PodmiotUdzialuWeWladaniu.Malzenstwo4 = ResolveReference<EGB_Malzenstwo>(udzialWeWladaniu, CachedString192(), udzialWeWladaniu.PodmiotUdzialuWeWladaniu.Malzenstwo4_relation);
                        udzialWeWladaniu.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1 = ResolveReference<EGB_PodmiotGrupowy>(udzialWeWladaniu, CachedString193(), udzialWeWladaniu.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1_relation);
                        udzialWeWladaniu.PodmiotUdzialuWeWladaniu.Instytucja3 = ResolveReference<EGB_Instytucja>(udzialWeWladaniu, CachedString194(), udzialWeWladaniu.PodmiotUdzialuWeWladaniu.Instytucja3_relation);
                        if (udzialWeWladaniu.PrzedmiotUdzialuWladania != null)
                        {
                            udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrg = ResolveReference<EGB_JednostkaRejestrowaGruntow>(udzialWeWladaniu, CachedString195(), udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrg_relation);
                            udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrb = ResolveReference<EGB_JednostkaRejestrowaBudynkow>(udzialWeWladaniu, CachedString196(), udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrb_relation);
                            udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrl = ResolveReference<EGB_JednostkaRejestrowaLokali>(udzialWeWladaniu, CachedString197(), udzialWeWladaniu.PrzedmiotUdzialuWladania.Jrl_relation);
                        }
                    }
                }
                else if (ogolnyObiekt is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzialGospodarowania)
                {
                    // Unlike the EGB_UdzialWeWladaniu branch, the subject and object parts are
                    // tested independently, so the object part resolves even when PodmiotUdzialuGZ
                    // is null. The four subject links share their message strings with the other
                    // share types.
                    if (udzialGospodarowania.PodmiotUdzialuGZ != null)
                    {
                        udzialGospodarowania.PodmiotUdzialuGZ.OsobaFizyczna5 = ResolveReference<EGB_OsobaFizyczna>(udzialGospodarowania, CachedString191(), udzialGospodarowania.PodmiotUdzialuGZ.OsobaFizyczna5_relation);
                        udzialGospodarowania.PodmiotUdzialuGZ.Malzenstwo4 = ResolveReference<EGB_Malzenstwo>(udzialGospodarowania, CachedString192(), udzialGospodarowania.PodmiotUdzialuGZ.Malzenstwo4_relation);
                        udzialGospodarowania.PodmiotUdzialuGZ.PodmiotGrupowy1 = ResolveReference<EGB_PodmiotGrupowy>(udzialGospodarowania, CachedString193(), udzialGospodarowania.PodmiotUdzialuGZ.PodmiotGrupowy1_relation);
                        udzialGospodarowania.PodmiotUdzialuGZ.Instytucja3 = ResolveReference<EGB_Instytucja>(udzialGospodarowania, CachedString194(), udzialGospodarowania.PodmiotUdzialuGZ.Instytucja3_relation);
                    }
                    if (udzialGospodarowania.PrzedmiotUdzialuGZ1 != null)
                    {
                        udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrg = ResolveReference<EGB_JednostkaRejestrowaGruntow>(udzialGospodarowania, CachedString195(), udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrg_relation);
                        udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrb = ResolveReference<EGB_JednostkaRejestrowaBudynkow>(udzialGospodarowania, CachedString196(), udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrb_relation);
                        udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrl = ResolveReference<EGB_JednostkaRejestrowaLokali>(udzialGospodarowania, CachedString197(), udzialGospodarowania.PrzedmiotUdzialuGZ1.Jrl_relation);
                    }
                }
                else if (ogolnyObiekt is EGB_UdzialWlasnosci udzialWlasnosci)
                {
                    if (udzialWlasnosci.PodmiotUdzialuWlasnosci != null)
                    {
                        udzialWlasnosci.PodmiotUdzialuWlasnosci.OsobaFizyczna5 = ResolveReference<EGB_OsobaFizyczna>(udzialWlasnosci, CachedString191(), udzialWlasnosci.PodmiotUdzialuWlasnosci.OsobaFizyczna5_relation);
                        udzialWlasnosci.PodmiotUdzialuWlasnosci.Malzenstwo4 = ResolveReference<EGB_Malzenstwo>(udzialWlasnosci, CachedString192(), udzialWlasnosci.PodmiotUdzialuWlasnosci.Malzenstwo4_relation);
                        udzialWlasnosci.PodmiotUdzialuWlasnosci.PodmiotGrupowy1 = ResolveReference<EGB_PodmiotGrupowy>(udzialWlasnosci, CachedString193(), udzialWlasnosci.PodmiotUdzialuWlasnosci.PodmiotGrupowy1_relation);
                        udzialWlasnosci.PodmiotUdzialuWlasnosci.Instytucja3 = ResolveReference<EGB_Instytucja>(udzialWlasnosci, CachedString194(), udzialWlasnosci.PodmiotUdzialuWlasnosci.Instytucja3_relation);
                    }
                    if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci != null)
                    {
                        udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg = ResolveReference<EGB_JednostkaRejestrowaGruntow>(udzialWlasnosci, CachedString195(), udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg_relation);
                        udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb = ResolveReference<EGB_JednostkaRejestrowaBudynkow>(udzialWlasnosci, CachedString196(), udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb_relation);
                        udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl = ResolveReference<EGB_JednostkaRejestrowaLokali>(udzialWlasnosci, CachedString197(), udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl_relation);
                    }
                    // Reuses nilReason from the top of this method. Each call overwrites it before
                    // it is copied, so no value carries over between the two relations.
                    udzialWlasnosci.UdzialWNieruchomosciWspolnej = ResolveReference<EGB_UdzialWlasnosci>(udzialWlasnosci, CachedString198(), udzialWlasnosci.UdzialWNieruchomosciWspolnej_relation, out nilReason);
                    udzialWlasnosci.UdzialWNieruchomosciWspolnej_nilReason = nilReason;
                    udzialWlasnosci.UdzialZwiazany = ResolveReference<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(udzialWlasnosci, CachedString199(), udzialWlasnosci.UdzialZwiazany_relation, out nilReason);
                    udzialWlasnosci.UdzialZwiazany_nilReason = nilReason;
                    udzialWlasnosci.UdzialWeWladaniuGruntem = ResolveReference<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(udzialWlasnosci, CachedString200(), udzialWlasnosci.UdzialWeWladaniuGruntem_relation);
                    udzialWlasnosci.UdzialGospNierSPLubJST = ResolveReference<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(udzialWlasnosci, CachedString201(), udzialWlasnosci.UdzialGospNierSPLubJST_relation);
                }
                else if (ogolnyObiekt is EGB_UdzialDzierzawy udzialDzierzawy)
                {
                    if (udzialDzierzawy.PodmiotUdzialuDzierzawy != null)
                    {
                        udzialDzierzawy.PodmiotUdzialuDzierzawy.OsobaFizyczna5 = ResolveReference<EGB_OsobaFizyczna>(udzialDzierzawy, CachedString191(), udzialDzierzawy.PodmiotUdzialuDzierzawy.OsobaFizyczna5_relation);
                        udzialDzierzawy.PodmiotUdzialuDzierzawy.Malzenstwo4 = ResolveReference<EGB_Malzenstwo>(udzialDzierzawy, CachedString192(), udzialDzierzawy.PodmiotUdzialuDzierzawy.Malzenstwo4_relation);
                        udzialDzierzawy.PodmiotUdzialuDzierzawy.PodmiotGrupowy1 = ResolveReference<EGB_PodmiotGrupowy>(udzialDzierzawy, CachedString193(), udzialDzierzawy.PodmiotUdzialuDzierzawy.PodmiotGrupowy1_relation);
                        udzialDzierzawy.PodmiotUdzialuDzierzawy.Instytucja3 = ResolveReference<EGB_Instytucja>(udzialDzierzawy, CachedString194(), udzialDzierzawy.PodmiotUdzialuDzierzawy.Instytucja3_relation);
                    }
                    // The leased object is resolved even when PodmiotUdzialuDzierzawy is null.
                    udzialDzierzawy.PrzedmiotUdzialuDzierzawy = ResolveReference<EGB_Dzierzawa>(udzialDzierzawy, CachedString202(), udzialDzierzawy.PrzedmiotUdzialuDzierzawy_relation);
                }
                else if (ogolnyObiekt is EGB_Dzierzawa dzierzawa)
                {
                    dzierzawa.BudynekObjetyDzierzawa = ResolveReference<EGB_Budynek>(dzierzawa, CachedString203(), dzierzawa.BudynekObjetyDzierzawa_relation);
                    dzierzawa.LokalObjetyDzierzawa = ResolveReference<EGB_LokalSamodzielny>(dzierzawa, CachedString204(), dzierzawa.LokalObjetyDzierzawa_relation);
                    dzierzawa.DzialkaObjetaDzierzawa = ResolveReference<EGB_DzialkaEwidencyjna>(dzierzawa, CachedString205(), dzierzawa.DzialkaObjetaDzierzawa_relation);
                    dzierzawa.CzescDzialkiObjetaDzierzawa = ResolveReference<EGB_DzialkaEwidencyjna>(dzierzawa, CachedString206(), dzierzawa.CzescDzialkiObjetaDzierzawa_relation);
                }
                else if (ogolnyObiekt is EGB_DzialkaEwidencyjna dzialkaEwidencyjna)
                {
                    // A parcel can be located through a sheet and directly in a precinct, and both
                    // links are resolved. GetFeatureMembers later prefers LokalizacjaDzialki2 when
                    // both are set.
                    dzialkaEwidencyjna.LokalizacjaDzialki1 = ResolveReference<EGB_ArkuszEwidencyjny>(dzialkaEwidencyjna, CachedString207(), dzialkaEwidencyjna.LokalizacjaDzialki1_relation);
                    dzialkaEwidencyjna.LokalizacjaDzialki2 = ResolveReference<EGB_ObrebEwidencyjny>(dzialkaEwidencyjna, CachedString208(), dzialkaEwidencyjna.LokalizacjaDzialki2_relation);
                    dzialkaEwidencyjna.Jrg2 = ResolveReference<EGB_JednostkaRejestrowaGruntow>(dzialkaEwidencyjna, CachedString209(), dzialkaEwidencyjna.Jrg2_relation);
                    dzialkaEwidencyjna.KlasouzytekWGranicachDzialki = ResolveReference<EGB_Klasouzytek>(dzialkaEwidencyjna, CachedString210(), dzialkaEwidencyjna.KlasouzytekWGranicachDzialki_relation);
                    dzialkaEwidencyjna.AdresDzialki = ResolveReference<EGB_Adres>(dzialkaEwidencyjna, CachedString211(), dzialkaEwidencyjna.AdresDzialki_relation);
                    List<NilReason?> nilReasons4 = new List<NilReason?>();
                    dzialkaEwidencyjna.PunktGranicyDzialki = ResolveReference<EGB_PunktGraniczny>(dzialkaEwidencyjna, CachedString212(), dzialkaEwidencyjna.PunktGranicyDzialki_relation, out nilReasons4, 3);
                    dzialkaEwidencyjna.PunktGranicyDzialki_nilReason = nilReasons4;
                }
                else if (ogolnyObiekt is EGB_BlokBudynku blokBudynku)
                {
                    blokBudynku.BudynekZWyodrebnionymBlokiemBudynku = ResolveReference<EGB_Budynek>(blokBudynku, CachedString213(), blokBudynku.BudynekZWyodrebnionymBlokiemBudynku_relation);
                }
                else if (ogolnyObiekt is EGB_PomieszczeniePrzynalezneDoLokalu pomieszczenie)
                {
                    pomieszczenie.LokalizacjaPomieszczeniaPrzynaleznego = ResolveReference<EGB_Budynek>(pomieszczenie, CachedString214(), pomieszczenie.LokalizacjaPomieszczeniaPrzynaleznego_relation);
                }
                else if (ogolnyObiekt is EGB_ObiektTrwaleZwiazanyZBudynkiem obiektTrwaleZwiazany)
                {
                    obiektTrwaleZwiazany.BudynekZElementamiTrwaleZwiazanymi = ResolveReference<EGB_Budynek>(obiektTrwaleZwiazany, CachedString215(), obiektTrwaleZwiazany.BudynekZElementamiTrwaleZwiazanymi_relation);
                }
                else if (ogolnyObiekt is EGB_LokalSamodzielny lokalSamodzielny)
                {
                    lokalSamodzielny.AdresLokalu = ResolveReference<EGB_Adres>(lokalSamodzielny, CachedString216(), lokalSamodzielny.AdresLokalu_relation);
                    lokalSamodzielny.JRdlaLokalu = ResolveReference<EGB_JednostkaRejestrowaLokali>(lokalSamodzielny, CachedString217(), lokalSamodzielny.JRdlaLokalu_relation);
                    lokalSamodzielny.BudynekZWyodrebnionymLokalem = ResolveReference<EGB_Budynek>(lokalSamodzielny, CachedString218(), lokalSamodzielny.BudynekZWyodrebnionymLokalem_relation);
                    lokalSamodzielny.PomieszczeniePrzynalezne2 = ResolveReference<EGB_PomieszczeniePrzynalezneDoLokalu>(lokalSamodzielny, CachedString219(), lokalSamodzielny.PomieszczeniePrzynalezne2_relation);
                }
                else if (ogolnyObiekt is EGB_Budynek budynek)
                {
                    budynek.AdresBudynku = ResolveReference<EGB_Adres>(budynek, CachedString220(), budynek.AdresBudynku_relation);
                    budynek.DzialkaZabudowanaBudynkiem = ResolveReference<EGB_DzialkaEwidencyjna>(budynek, CachedString221(), budynek.DzialkaZabudowanaBudynkiem_relation);
                    budynek.JRdlaBudynku = ResolveReference<EGB_JednostkaRejestrowaBudynkow>(budynek, CachedString222(), budynek.JRdlaBudynku_relation);
                }
            }
            else if (feature is Change change)
            {
                // Reached only when the feature is not an EGB_OgolnyObiekt. A Change gets just its
                // document link and its technical-file link.
                change.Dokument1 = ResolveReference<BT_Dokument>(change, CachedString223(), change.Dokument1_relation);
                change.OperatTechniczny = ResolveReference<EGB_OperatTechniczny>(change, CachedString224(), change.OperatTechniczny_relation);
            }
        }

        void Resolve(GES_ObiektGESUT feature)
        {
            // Every GESUT object resolves its corridor and height-point links. Only devices add
            // the chamber link, which CheckRelations later counts from the chamber's side.
            feature.KorytarzPrzesylowy = ResolveReference<GES_KorytarzPrzesylowy>(feature, CachedString225(), feature.KorytarzPrzesylowy_relation);
            feature.RodzajPunkt = ResolveReference<GES_PunktOOkreslonejWysokosci>(feature, CachedString226(), feature.RodzajPunkt_relation);
            if (feature is GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenie)
            {
                urzadzenie.WlazKomora = ResolveReference<GES_BudowlaPodziemna>(urzadzenie, CachedString227(), urzadzenie.WlazKomora_relation);
            }
        }

        void Resolve(BDZ_ObiektBDOT500 feature)
        {
            // BDOT500 objects resolve only the height-point link.
            feature.RodzajPunkt = ResolveReference<BDZ_PunktOOkreslonejWysokosci>(feature, CachedString226(), feature.RodzajPunkt_relation);
        }

        void Resolve(IConstrainedXmlObject feature)
        {
            // Control points first resolve their observations and technical file, then the branch
            // for their concrete kind. The remaining branches are tested in order, and only the
            // first matching one runs.
            if (feature is OS_OgolnyPunktOsnowy ogolnyPunktOsnowy)
            {
                ogolnyPunktOsnowy.Observations = ResolveReference<OS_Obserwacja>(ogolnyPunktOsnowy, CachedString228(), ogolnyPunktOsnowy.Obs1_relation);
                ogolnyPunktOsnowy.OperatTech = ResolveReference<OS_OperatTech>(ogolnyPunktOsnowy, CachedString229(), ogolnyPunktOsnowy.OperatTech_relation);
                if (ogolnyPunktOsnowy is OS_PunktOsnowyWysokosciowej punktOsnowyWysokosciowej)
                {
                    punktOsnowyWysokosciowej.OdcinekLiniiNiw2 = ResolveReference<OS_OdcinekLiniiNiwelacyjnej>(punktOsnowyWysokosciowej, CachedString230(), punktOsnowyWysokosciowej.OdcinekLiniiNiw2_relation);
                    punktOsnowyWysokosciowej.WektorGNSS1 = ResolveReference<OS_WektorGNSS>(punktOsnowyWysokosciowej, CachedString231(), punktOsnowyWysokosciowej.WektorGNSS1_relation);
                }
                else if (ogolnyPunktOsnowy is OS_PunktOsnowyPoziomej punktOsnowyPoziomej)
                {
                    punktOsnowyPoziomej.WektorGNSS2 = ResolveReference<OS_WektorGNSS>(punktOsnowyPoziomej, CachedString232(), punktOsnowyPoziomej.WektorGNSS2_relation);
                    punktOsnowyPoziomej.PktKier = ResolveReference<OS_PunktKierunkowy>(punktOsnowyPoziomej, CachedString233(), punktOsnowyPoziomej.PktKier_relation);
                }
                else if (ogolnyPunktOsnowy is OS_PunktOsnowyGrawimetrycznej punktOsnowyGrawimetrycznej)
                {
                    punktOsnowyGrawimetrycznej.PrzesloGraw = ResolveReference<OS_PrzesloGrawimetryczne>(punktOsnowyGrawimetrycznej, CachedString234(), punktOsnowyGrawimetrycznej.PrzesloGraw_relation);
                }
            }
            else if (feature is OS_LiniaNiwelacyjna liniaNiwelacyjna)
            {
                liniaNiwelacyjna.OdcinekLiniNiw1 = ResolveReference<OS_OdcinekLiniiNiwelacyjnej>(liniaNiwelacyjna, CachedString235(), liniaNiwelacyjna.OdcinekLiniNiw1_relation);
            }
            else if (feature is OS_OdcinekLiniiNiwelacyjnej odcinekLiniiNiwelacyjnej)
            {
                odcinekLiniiNiwelacyjnej.PktOsnWys1 = ResolveReference<OS_PunktOsnowyWysokosciowej>(odcinekLiniiNiwelacyjnej, CachedString236(), odcinekLiniiNiwelacyjnej.PktOsnWys1_relation);
                odcinekLiniiNiwelacyjnej.LiniaNiw = ResolveReference<OS_LiniaNiwelacyjna>(odcinekLiniiNiwelacyjnej, CachedString237(), odcinekLiniiNiwelacyjnej.LiniaNiw_relation);
            }
            else if (feature is OS_PrzesloGrawimetryczne przesloGrawimetryczne)
            {
                przesloGrawimetryczne.PktOsnowyGraw = ResolveReference<OS_PunktOsnowyGrawimetrycznej>(przesloGrawimetryczne, CachedString238(), przesloGrawimetryczne.PktOsnowyGraw_relation);
            }
            else if (feature is OS_PunktKierunkowy punktKierunkowy)
            {
                punktKierunkowy.HorizontalBasePoint = ResolveReference<OS_PunktOsnowyPoziomej>(punktKierunkowy, CachedString239(), punktKierunkowy.PktOsnPoz2_relation);
            }
            else if (feature is OS_WektorGNSS wektorGNSS)
            {
                wektorGNSS.PktOsnWys2 = ResolveReference<OS_PunktOsnowyWysokosciowej>(wektorGNSS, CachedString240(), wektorGNSS.PktOsnWys2_relation);
                wektorGNSS.PktOsnPoz1 = ResolveReference<OS_PunktOsnowyPoziomej>(wektorGNSS, CachedString241(), wektorGNSS.PktOsnPoz1_relation);
            }
            else if (feature is OS_Obserwacja obserwacja)
            {
                // WskazujeStanowisko is typed as the general control point, so a reference to any
                // point kind resolves. A gravimetric point observation also links its span
                // observation.
                obserwacja.WskazujeStanowisko = ResolveReference<OS_OgolnyPunktOsnowy>(obserwacja, CachedString242(), obserwacja.WskazujeStanowisko_relation);
                if (obserwacja is OS_ObserwacjaGrawimetrycznaPunkt obserwacjaGrawimetrycznaPunkt)
                {
                    obserwacjaGrawimetrycznaPunkt.ObsGrawPrzeslo = ResolveReference<OS_ObserwacjaGrawimetrycznaPrzeslo>(obserwacjaGrawimetrycznaPunkt, CachedString243(), obserwacjaGrawimetrycznaPunkt.ObsGrawPrzeslo_relation);
                }
            }
            else if (feature is OS_ObserwacjaGrawimetrycznaPrzeslo obserwacjaGrawimetrycznaPrzeslo)
            {
                obserwacjaGrawimetrycznaPrzeslo.ObsGrawPunkt = ResolveReference<OS_ObserwacjaGrawimetrycznaPunkt>(obserwacjaGrawimetrycznaPrzeslo, CachedString244(), obserwacjaGrawimetrycznaPrzeslo.ObsGrawPunkt_relation);
            }
            else if (feature is OS_OperatTech operatTech)
            {
                operatTech.OgPktOsnowy2 = ResolveReference<OS_OgolnyPunktOsnowy>(operatTech, CachedString245(), operatTech.OgPktOsnowy2_relation);
            }
        }

        void Resolve(RCW_OgolnyObiekt feature)
        {
            // The property descriptions link to EGB_Adres objects. Those addresses resolve only if
            // the EGB objects were loaded into the same collection; otherwise each link records an
            // 11003 error.
            if (feature is RCW_Nieruchomosc RCW_Nieruchomosc)
            {
                RCW_Nieruchomosc.OpisBudynku1 = ResolveReference<RCW_OpisBudynku>(RCW_Nieruchomosc, CachedString246(), RCW_Nieruchomosc.OpisBudynku1_relation);
                RCW_Nieruchomosc.OpisDzialki1 = ResolveReference<RCW_OpisDzialki>(RCW_Nieruchomosc, CachedString247(), RCW_Nieruchomosc.OpisDzialki1_relation);
                RCW_Nieruchomosc.OpisLokalu1 = ResolveReference<RCW_OpisLokalu>(RCW_Nieruchomosc, CachedString248(), RCW_Nieruchomosc.OpisLokalu1_relation);
            }
            else if (feature is RCW_OpisBudynku RCW_OpisBudynku)
            {
                RCW_OpisBudynku.AdresBudynku = ResolveReference<EGB_Adres>(RCW_OpisBudynku, CachedString220(), RCW_OpisBudynku.AdresBudynku_relation);
            }
            else if (feature is RCW_OpisDzialki RCW_OpisDzialki)
            {
                RCW_OpisDzialki.AdresDzialki = ResolveReference<EGB_Adres>(RCW_OpisDzialki, CachedString211(), RCW_OpisDzialki.AdresDzialki_relation);
            }
            else if (feature is RCW_OpisLokalu RCW_OpisLokalu)
            {
                RCW_OpisLokalu.AdresLokalu = ResolveReference<EGB_Adres>(RCW_OpisLokalu, CachedString216(), RCW_OpisLokalu.AdresLokalu_relation);
            }
            else if (feature is RCW_Transakcja RCW_Transakcja)
            {
                RCW_Transakcja.PodstawaPrawna1 = ResolveReference<BT_Dokument>(RCW_Transakcja, CachedString249(), RCW_Transakcja.PodstawaPrawna1_relation);
                RCW_Transakcja.Nieruchomosc1 = ResolveReference<RCW_Nieruchomosc>(RCW_Transakcja, CachedString250(), RCW_Transakcja.Nieruchomosc1_relation);
            }
            else if (feature is RCW_Wycena RCW_Wycena)
            {
                RCW_Wycena.PodstawaPrawna2 = ResolveReference<BT_Dokument>(RCW_Wycena, CachedString251(), RCW_Wycena.PodstawaPrawna2_relation);
                RCW_Wycena.Nieruchomosc2 = ResolveReference<RCW_Nieruchomosc>(RCW_Wycena, CachedString252(), RCW_Wycena.Nieruchomosc2_relation);
            }
        }

        /// <summary>
        /// Funkcja przegląda wszystkie obiekty w kolekcji i dla każdego odnajduje obiekty będące wartościami dla jego pól z którymi ma powiązaie, tylko
        /// te pole nie zostunie wypełnione dopóki nie zostaną utworzone wszystkie obiekty dostarczone z danymi.
        /// </summary>
        public void ResolveRelations()
        {
            // Must run after every feature is in featureCollection, because each lookup is by id
            // in that collection. Load calls it after the feature pass unless importMode is set. A
            // single progress event with counter 1 of 1 announces the step.
            FeatureReaded.Fire(this, new ProgressEventArgs(null, 1, 1, CachedString253()));

            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                // The BT-level tests are separate ifs, not an else-if chain, so one feature can
                // get several of them before the domain-specific step.
                if (featureMember is BT_Dokument bT_Dokument)
                {
                    bT_Dokument.ZalacznikDokumentu = ResolveReference<BT_Dokument>(bT_Dokument, CachedString254(), bT_Dokument.ZalacznikDokumentu_relation);
                }
                if (featureMember is BT_ObiektPrzestrzenny bT_ObiektPrzestrzenny)
                {
                    bT_ObiektPrzestrzenny.Zbior = ResolveReference<BT_ZbiorDanychPrzestrzennych>(bT_ObiektPrzestrzenny, CachedString255(), bT_ObiektPrzestrzenny.Zbior_relation);
                }
                if (featureMember is BT_ZbiorDanychPrzestrzennych bT_ZbiorDanychPrzestrzennych)
                {
                    bT_ZbiorDanychPrzestrzennych.Obiekt = ResolveReference<BT_ObiektPrzestrzenny>(bT_ZbiorDanychPrzestrzennych, CachedString256(), bT_ZbiorDanychPrzestrzennych.Obiekt_relation);
                }
                if (featureMember is IHref)
                {
                    if (featureMember is KR_ObiektKarto KR_ObiektKarto)
                    {
                        if (KR_ObiektKarto.ObiektPrzedstawiany != null)
                        {
                            foreach (BT_ReferencjaDoObiektu bT_ReferencjaDoObiektu in KR_ObiektKarto.ObiektPrzedstawiany)
                            {
                                // Each reference entry gets its own target, typed as any
                                // referential object. A failure records 11003 on the cartographic
                                // object, not on the entry.
                                bT_ReferencjaDoObiektu.Obiekt = ResolveReference<BT_ReferencyjnyObiektPrzestrzenny>(KR_ObiektKarto, CachedString257(), bT_ReferencjaDoObiektu.Obiekt_relation);
                            }
                        }
                        if (KR_ObiektKarto.ObiektPrzedstawiany1 != null)
                        {
                            KR_ObiektKarto.ObiektPrzedstawiany1.Obiekt = ResolveReference<BT_ReferencyjnyObiektPrzestrzenny>(KR_ObiektKarto, CachedString258(), KR_ObiektKarto.ObiektPrzedstawiany1.Obiekt_relation);
                        }
                    }
                    if (featureMember is KR_PktWys KR_PktWys)
                    {
                        if (KR_PktWys.ObiektPrzedstawiany2 != null)
                        {
                            foreach (BT_ReferencjaDoObiektu bT_ReferencjaDoObiektu in KR_PktWys.ObiektPrzedstawiany2)
                            {
                                bT_ReferencjaDoObiektu.Obiekt = ResolveReference<BT_ReferencyjnyObiektPrzestrzenny>(KR_PktWys, CachedString259(), bT_ReferencjaDoObiektu.Obiekt_relation);
                            }
                        }
                    }
                    if (featureMember is KR_LiniaWys KR_LiniaWys)
                    {
                        if (KR_LiniaWys.ObiektyReferencyjne != null)
                        {
                            foreach (BT_ReferencjaDoObiektu bT_ReferencjaDoObiektu in KR_LiniaWys.ObiektyReferencyjne)
                            {
                                bT_ReferencjaDoObiektu.Obiekt = ResolveReference<BT_ReferencyjnyObiektPrzestrzenny>(KR_LiniaWys, CachedString260(), bT_ReferencjaDoObiektu.Obiekt_relation);
                            }
                        }
                    }
                }
                // These calls pick the typed Resolve overloads at compile time from the pattern
                // variable's type. Only the first matching branch runs, so a feature matched as
                // EGB is not also resolved as OS or RCW.
                if (featureMember is EGB_ReferencyjnyObiektPrzestrzenny eGB_ReferencyjnyObiektPrzestrzenny)
                {
                    Resolve(eGB_ReferencyjnyObiektPrzestrzenny);
                }
                else if (featureMember is GES_ObiektGESUT gES_ObiektGESUT)
                {
                    Resolve(gES_ObiektGESUT);
                }
                else if (featureMember is BDZ_ObiektBDOT500 bDZ_ObiektBDOT500)
                {
                    Resolve(bDZ_ObiektBDOT500);
                }
                else if (featureMember is IConstrainedXmlObject constrainedXmlObject)
                {
                    Resolve(constrainedXmlObject);
                }
                else if (featureMember is RCW_OgolnyObiekt rCW_OgolnyObiekt)
                {
                    Resolve(rCW_OgolnyObiekt);
                }
            }
        }

        void InitializeReflexiveRelations<sourceFeature, resultTargetFeature>(sourceFeature sourceFeatureMember, Func<resultTargetFeature, sourceFeature> selector, string message,
            (int Priority, int ErrorNumber) dolnaGranica = default, (int Priority, int ErrorNumber) gornaGranica = default)
            where sourceFeature : FeatureMember
            where resultTargetFeature : FeatureMember
        {
            // Wraps the single-valued selector in a one-element list so the list-based routine
            // handles both cardinalities. A null selected value becomes a list holding one null.
            InitializeReflexiveRelationsList<sourceFeature, resultTargetFeature>(sourceFeatureMember, target =>
            {
                List<sourceFeature> sourceFeatures = new List<sourceFeature>
                {
                    selector(target)
                };

                return sourceFeatures;
            }, message, dolnaGranica, gornaGranica);
        }

        void Resolve(FeatureMember featureMember)
        {
            // CheckRelations passes a FeatureMember-typed variable, so it binds to this overload
            // rather than to the typed ones used by ResolveRelations. Each case registers, for the
            // listed target type, a selector that reads the referring feature's relation back to
            // it, together with a message string and the (Priority, ErrorNumber) tuples for
            // dolnaGranica and gornaGranica. (0, 0) fills a tuple that is not given. Unlisted
            // types get nothing.
            switch (featureMember)
            {
                case EGB_JednostkaRejestrowaLokali EGB_JednostkaRejestrowaLokali:
                    InitializeReflexiveRelations<EGB_JednostkaRejestrowaLokali, EGB_LokalSamodzielny>(EGB_JednostkaRejestrowaLokali, lokalSamodzielny => lokalSamodzielny.JRdlaLokalu, CachedString261(), (1, 11007), (1, 11008));
                    break;
                case EGB_PomieszczeniePrzynalezneDoLokalu EGB_PomieszczeniePrzynalezneDoLokalu:
                    InitializeReflexiveRelationsList<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_LokalSamodzielny>(EGB_PomieszczeniePrzynalezneDoLokalu, lokalSamodzielny => lokalSamodzielny.PomieszczeniePrzynalezne2, CachedString262(), (1, 11009), (1, 11010));
                    break;
                case EGB_JednostkaRejestrowaGruntow EGB_JednostkaRejestrowaGruntow:
                    // Land register units get two registrations, one against building register
                    // units and one against parcels, and each sets only one of its two tuples.
                    InitializeReflexiveRelationsList<EGB_JednostkaRejestrowaGruntow, EGB_JednostkaRejestrowaBudynkow>(EGB_JednostkaRejestrowaGruntow, jednostkaRejestrowaBudynkow => jednostkaRejestrowaBudynkow.JRGZwiazanaZJRB, CachedString263(), (0, 0), (1, 11006));
                    InitializeReflexiveRelations<EGB_JednostkaRejestrowaGruntow, EGB_DzialkaEwidencyjna>(EGB_JednostkaRejestrowaGruntow, dzialkaEwidencyjna => dzialkaEwidencyjna.Jrg2, CachedString264(), (1, 11024), (0, 0));
                    break;
                case EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST:
                    InitializeReflexiveRelationsList<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, EGB_UdzialWlasnosci>(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, udzialWlasnosci => udzialWlasnosci.UdzialGospNierSPLubJST, CachedString265(), (1, 11011), (1, 11012));
                    break;
                case EGB_UdzialWeWladaniuNieruchomosciaSPLubJST EGB_UdzialWeWladaniuNieruchomosciaSPLubJST:
                    InitializeReflexiveRelationsList<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST, EGB_UdzialWlasnosci>(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST, udzialWlasnosci => udzialWlasnosci.UdzialWeWladaniuGruntem, CachedString266(), (1, 11013), (1, 11014));
                    break;
                case EGB_Adres EGB_Adres:
                    InitializeReflexiveRelations<EGB_Adres, EGB_LokalSamodzielny>(EGB_Adres, lokalSamodzielny => lokalSamodzielny.AdresLokalu, CachedString267(), (0, 0), (1, 11019));
                    break;
                case BT_Dokument BT_Dokument:
                    InitializeReflexiveRelationsList<BT_Dokument, EGB_OgolnyObiekt>(BT_Dokument, ogolnyObiekt => ogolnyObiekt.Dokument2, CachedString268(), (0, 0), (1, 11021));
                    InitializeReflexiveRelationsList<BT_Dokument, Change>(BT_Dokument, change => change.Dokument1, CachedString269(), (1, 11022), (0, 0));
                    break;
                case EGB_JednostkaEwidencyjna EGB_JednostkaEwidencyjna:
                    InitializeReflexiveRelations<EGB_JednostkaEwidencyjna, EGB_ObrebEwidencyjny>(EGB_JednostkaEwidencyjna, egB_ObrebEwidencyjny => egB_ObrebEwidencyjny.LokalizacjaObrebu, CachedString270(), (1, 11023), (0, 0));
                    break;
                case EGB_ArkuszEwidencyjny EGB_ArkuszEwidencyjny:
                    InitializeReflexiveRelations<EGB_ArkuszEwidencyjny, EGB_DzialkaEwidencyjna>(EGB_ArkuszEwidencyjny, egB_DzialkaEwidencyjna => egB_DzialkaEwidencyjna.LokalizacjaDzialki1, CachedString271(), (1, 11025), (0, 0));
                    break;
                case EGB_ObrebEwidencyjny EGB_ObrebEwidencyjny:
                    InitializeReflexiveRelations<EGB_ObrebEwidencyjny, EGB_DzialkaEwidencyjna>(EGB_ObrebEwidencyjny, egB_DzialkaEwidencyjna => egB_DzialkaEwidencyjna.LokalizacjaDzialki2, CachedString272(), (1, 11026), (0, 0));
                    // Second precinct registration. A parcel without a direct precinct falls back
                    // to the precinct of its sheet, and null-conditional access yields null when
                    // the sheet is missing.
                    InitializeReflexiveRelations<EGB_ObrebEwidencyjny, EGB_DzialkaEwidencyjna>(EGB_ObrebEwidencyjny, egB_DzialkaEwidencyjna => egB_DzialkaEwidencyjna.LokalizacjaDzialki2 ?? egB_DzialkaEwidencyjna.LokalizacjaDzialki1?.LokalizacjaArkusza, CachedString273(), (1, 11026), (0, 0));
                    InitializeReflexiveRelations<EGB_ObrebEwidencyjny, EGB_JednostkaRejestrowaGruntow>(EGB_ObrebEwidencyjny, eGB_JednostkaRejestrowaGruntow => eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG, CachedString272(), (1, 11028), (0, 0));
                    break;
                case EGB_JednostkaRejestrowaBudynkow EGB_JednostkaRejestrowaBudynkow:
                    InitializeReflexiveRelations<EGB_JednostkaRejestrowaBudynkow, EGB_Budynek>(EGB_JednostkaRejestrowaBudynkow, budynek => budynek.JRdlaBudynku, CachedString274(), (1, 11027), (0, 0));
                    break;
                case EGB_OperatTechniczny EGB_OperatTechniczny:
                    InitializeReflexiveRelationsList<EGB_OperatTechniczny, Change>(EGB_OperatTechniczny, change => change.OperatTechniczny, CachedString275(), (1, 11033), (0, 0));
                    break;
                case EGB_Dzierzawa EGB_Dzierzawa:
                    InitializeReflexiveRelations<EGB_Dzierzawa, EGB_UdzialDzierzawy>(EGB_Dzierzawa, eGB_UdzialDzierzawy => eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy, CachedString276(), (1, 11034), (0, 0));
                    break;
                case EGB_DzialkaEwidencyjna EGB_DzialkaEwidencyjna:
                    InitializeReflexiveRelationsList<EGB_DzialkaEwidencyjna, EGB_Dzierzawa>(EGB_DzialkaEwidencyjna, eGB_Dzierzawa => eGB_Dzierzawa.DzialkaObjetaDzierzawa, CachedString277(), (0, 0), (1, 11035));
                    break;
                case GES_BudowlaPodziemna GES_BudowlaPodziemna:
                    // Error number 11201 appears here, in the BDZ height-point case and in the
                    // chamber count in CheckRelations.
                    InitializeReflexiveRelations<GES_BudowlaPodziemna, GES_UrzadzenieTechniczneZwiazaneZSiecia>(GES_BudowlaPodziemna, gES_UrzadzenieTechniczneZwiazaneZSiecia => gES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora, CachedString278(), (1, 11200), (1, 11201));
                    break;
                case GES_PunktOOkreslonejWysokosci GES_PunktOOkreslonejWysokosci:
                    InitializeReflexiveRelationsList<GES_PunktOOkreslonejWysokosci, GES_ObiektGESUT>(GES_PunktOOkreslonejWysokosci, gES_ObiektGESUT => gES_ObiektGESUT.RodzajPunkt, CachedString279(), (1, 11202), (1, 11203));
                    break;
                case GES_KorytarzPrzesylowy GES_KorytarzPrzesylowy:
                    InitializeReflexiveRelations<GES_KorytarzPrzesylowy, GES_ObiektGESUT>(GES_KorytarzPrzesylowy, gES_ObiektGESUT => gES_ObiektGESUT.KorytarzPrzesylowy, CachedString280(), (0, 0), (1, 11204));
                    break;
                case BDZ_PunktOOkreslonejWysokosci BDZ_PunktOOkreslonejWysokosci:
                    InitializeReflexiveRelationsList<BDZ_PunktOOkreslonejWysokosci, BDZ_ObiektBDOT500>(BDZ_PunktOOkreslonejWysokosci, bDZ_ObiektBDOT500 => bDZ_ObiektBDOT500.RodzajPunkt, CachedString279(), (0, 0), (1, 11201));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sprawdzenie czy wprowadzone relacje są odwracalne oraz czy nie ma braków.
        /// </summary>
        public void CheckRelations()
        {
            // pkt is reset before each counting block, so its value never carries over between
            // features or between the two checks.
            int pkt = 0;
            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                Resolve(featureMember);
                // Every land, building or premises register unit is expected to be the object of
                // at least one EGB_UdzialWlasnosci. Those shares are looked up among the
                // IncomingRelations that ResolveRelations filled.
                if (featureMember is EGB_JednostkaRejestrowaGruntow || featureMember is EGB_JednostkaRejestrowaBudynkow || featureMember is EGB_JednostkaRejestrowaLokali)
                {
                    EGB_UdzialWlasnosci eGB_UdzialWlasnosci = null;


                    pkt = 0;
                    // Only the variable that matches the actual type is non-null, so each
                    // comparison below can succeed only for that kind of unit.
                    EGB_JednostkaRejestrowaGruntow feature4 = null;
                    EGB_JednostkaRejestrowaBudynkow feature5 = null;
                    EGB_JednostkaRejestrowaLokali feature6 = null;
                    if (featureMember is EGB_JednostkaRejestrowaGruntow) feature4 = (EGB_JednostkaRejestrowaGruntow)featureMember;
                    if (featureMember is EGB_JednostkaRejestrowaBudynkow) feature5 = (EGB_JednostkaRejestrowaBudynkow)featureMember;
                    if (featureMember is EGB_JednostkaRejestrowaLokali) feature6 = (EGB_JednostkaRejestrowaLokali)featureMember;
                    EGB_OgolnyObiekt eGB_OgolnyObiekt = (EGB_OgolnyObiekt)featureMember;
                    foreach (object resultFeatureMemberRelation in eGB_OgolnyObiekt.IncomingRelations)
                    {
                        if (resultFeatureMemberRelation is EGB_UdzialWlasnosci)
                        {
                            eGB_UdzialWlasnosci = (EGB_UdzialWlasnosci)resultFeatureMemberRelation;
                            if (eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci != null)
                            {
                                // The non-null test keeps a share with no land unit from matching
                                // while feature4 is null.
                                if (eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg != null && eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg == feature4)
                                {
                                    pkt = pkt + 1;
                                }
                                if (eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb != null && eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb == feature5)
                                {
                                    pkt = pkt + 1;
                                }
                                if (eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl != null && eGB_UdzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl == feature6)
                                {
                                    pkt = pkt + 1;
                                }
                            }
                        }
                    }
                    // Example: a building register unit whose incoming relations hold only
                    // buildings leaves pkt at 0. It then gets error 11029 in the collection-level
                    // list, with pkt's text as the value.
                    if (pkt == 0)
                    {
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11029), eGB_OgolnyObiekt, CachedString281(), pkt.ToString()));
                    }
                }
                // Counts the devices among the chamber's OutgoingRelations whose WlazKomora is
                // this chamber.
                if (featureMember is GES_BudowlaPodziemna gES_BudowlaPodziemna)
                {
                    GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia = null;

                    pkt = 0;
                    foreach (object targetFeatureMemberRelation in gES_BudowlaPodziemna.OutgoingRelations)
                    {
                        if (targetFeatureMemberRelation is GES_UrzadzenieTechniczneZwiazaneZSiecia)
                        {
                            gES_UrzadzenieTechniczneZwiazaneZSiecia = (GES_UrzadzenieTechniczneZwiazaneZSiecia)targetFeatureMemberRelation;
                            if (gES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora != null && gES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora == gES_BudowlaPodziemna)
                            {
                                pkt = pkt + 1;
                            }
                        }
                    }
                    // More than one match adds error 11201 twice: once for the chamber and once
                    // for the device matched last in the loop. Example: two matching devices give
                    // pkt 2 and two entries carrying that count.
                    if (pkt > 1)
                    {
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11201), gES_BudowlaPodziemna, CachedString278(), pkt.ToString()));
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11201), gES_UrzadzenieTechniczneZwiazaneZSiecia, CachedString278(), pkt.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Funkcja zwraca liczbę obiektów bieżącej kolekcji o podanych nazwach.
        /// </summary>
        /// <param name="featureNames">Lista nazw obiektów.</param>
        /// <returns>Liczba obiektów.</returns>
        public int GetFeatureCount(List<string> featureNames)
        {
            // Counts the loaded collection, not a file.
            return FeatureCollection.GetFeatureCount(featureNames);
        }

        /// <summary>
        /// Funkcja przepytuje plik GML i zwraca informację o ilości obiektów znalezionych w pliku GML.
        /// </summary>
        /// <param name="fileName">Nazwa i ścieżka dostępu do pliku GML.</param>
        /// <param name="featureNames">Lista obiektów jakie mają być wczytane z pliku gml, jeżeli null to wczytywane są wszystkie dane.</param>
        /// <returns>Liczba obiektów w pliku GML.</returns>
        int GetFeatureCount(string fileName, List<string> featureNames = null)
        {
            // First of the three passes over the file in Load. It only counts wrapper elements, so
            // progress events can report a total.
            FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, CachedString282()));
            using (StreamReader sr = new StreamReader(fileName))
            {
                // A null or empty name list counts every wrapper element. Otherwise each wrapper
                // has to be parsed to read its feature name.
                if (featureNames != null && featureNames.Count > 0)
                    return CountSelectedFeatures(sr, featureNames);
                else
                    return CountAllFeatures(sr);
            }
        }

        /// <summary>
        /// Funkcja przepytuje plik GML i zwraca informację o ilości obiektów znalezionych w pliku GML.
        /// </summary>
        /// <param name="positionStream">Strumień danych pliku GML.</param>
        /// <param name="featureNames">Lista obiektów jakie mają być wczytane z pliku gml, jeżeli null to wczytywane są wszystkie dane.</param>
        /// <returns>Liczba obiektów w pliku GML.</returns>
        int GetFeatureCount(StreamReader positionStream, List<string> featureNames = null)
        {
            int result;
            // Same choice as the file-based overload, but reading from a reader the caller
            // supplies.
            FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, CachedString282()));

            if (featureNames != null && featureNames.Count > 0)
                result = CountSelectedFeatures(positionStream, featureNames);
            else
                result = CountAllFeatures(positionStream);

            return result;
        }

        int CountAllFeatures(StreamReader sr)
        {
            int featureCount = 0;
            using (XmlTextReader xmlTextReader = new XmlTextReader(sr))
            {
                // A null XmlResolver stops the reader from fetching external resources such as
                // DTDs.
                xmlTextReader.XmlResolver = null;
                // Each ReadToFollowing moves to the next element with this name anywhere in the
                // document.
                while (xmlTextReader.ReadToFollowing(CachedString283()))
                {
                    featureCount++;
                }
            }
            return featureCount;
        }

        int CountSelectedFeatures(StreamReader sr, List<string> featureNames)
        {
            int featureCount = 0;
            using (XmlTextReader xmlTextReader = new XmlTextReader(sr))
            {
                xmlTextReader.XmlResolver = null;
                XmlDocument xmlDocument1 = new XmlDocument();
                // ReadOuterXml leaves the reader on the node right after the element it read, and
                // that node may already be the next wrapper. The first clause counts that wrapper
                // instead of letting ReadToFollowing jump past it to the one after.
                while ((xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == CachedString283())
                    || xmlTextReader.ReadToFollowing(CachedString283()))
                {
                    xmlDocument1.LoadXml(xmlTextReader.ReadOuterXml());
                    // The feature name is taken from the wrapper's first child node. Whitespace is
                    // not preserved in this document, whereas Load takes the last child element.
                    string featureName = xmlDocument1.DocumentElement.FirstChild.Name;
                    if (featureNames.Contains(featureName))
                        featureCount++;
                }
            }

            return featureCount;
        }

        void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings become non-critical errors and everything else becomes critical. Both use
            // error number 0, which Load's summary counts as schema validation errors.
            if (e.Severity == XmlSeverityType.Warning)
                featureCollection.Bledy.Add(new Blad(0, null, CachedString50(), CachedString50(), KategoriaBledu.bladWalidacjiXSD, WagaBledu.niekrytyczny, e.Message, CachedString284(), CachedString285() + e.Exception.LineNumber.ToString() + CachedString286() + e.Exception.LinePosition.ToString()));
            else
                featureCollection.Bledy.Add(new Blad(0, null, CachedString50(), CachedString50(), KategoriaBledu.bladWalidacjiXSD, WagaBledu.krytyczny, e.Message, CachedString284(), CachedString285() + e.Exception.LineNumber.ToString() + CachedString286() + e.Exception.LinePosition.ToString()));
        }

        /// <summary>
        /// Sprawdza relacje oraz więzy integralności obiektów i dodaje znalezione błędy do listy błędów bieżącej kolekcji obiektów.
        /// </summary>
        /// <param name="migrateMode">flaga trybu migracji</param>
        public void CheckForErrors(bool migrateMode = false)
        {
            // Only the Manager-level list is cleared here; featureCollection.Bledy and each
            // feature's Bledy keep their entries.
            Bledy.Clear();
            if (!migrateMode)
            {
                // migrateMode skips the relation checks. Constraint checks still run and receive
                // the flag.
                CheckRelations();
            }
            // Collection-level errors come first: schema validation, header envelope, unknown
            // features and the CheckRelations results.
            Bledy.AddRange(FeatureCollection.bledy);
            foreach (FeatureMember feature in featureCollection.Values)
            {
                // Constraint errors are appended to the feature's own list, which may already hold
                // 11003 relation errors from ResolveRelations.
                feature.Bledy.AddRange(feature.CheckConstraints(migrateMode));

                // Skrócenie nazwy błędnego atrybutu do części po ostatnim separatorze.
                foreach (Blad blad in feature.Bledy)
                {
                    // Errors whose object is null or is not a feature, such as those recorded with
                    // the Manager as object, are attributed to the feature that holds them.
                    if (blad.BlednyObiekt == null || !(blad.BlednyObiekt is FeatureMember))
                    {
                        blad.BlednyObiekt = feature;
                    }
                    if (blad.BlednyAtrybut != null)
                        for (int i = 0; i < blad.BlednyAtrybut.Count; i++)
                        {
                            // Example: an attribute path whose separator is last found at index 7
                            // keeps the text from index 8 on. A match at index 0, or no match,
                            // leaves the name unchanged.
                            int poz = blad.BlednyAtrybut[i].LastIndexOf(CachedString287());
                            if (poz > 0)
                                blad.BlednyAtrybut[i] = blad.BlednyAtrybut[i].Substring(poz + 1);
                        }
                }
                Bledy.AddRange(feature.Bledy);
            }
        }

        /// <summary>
        /// Ustawienie walidacji schematu GML.
        /// </summary>
        /// <returns>Schemat walidacji.</returns>
        public XmlReaderSettings SetValidateXSD()
        {

            XmlSchemaSet schemas = new XmlSchemaSet();
            // Same directory rule as the license path, so the schema files are expected next to
            // the assembly.
            string workingDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase.Replace(CachedString54(), CachedString50()));

            // Five schemas are registered by target namespace, and four of these namespace strings
            // also appear in ToXml. A missing or invalid schema file throws, and Load's catch
            // turns that into a log line.
            schemas.Add(CachedString1(), Path.Combine(workingDirectory, CachedString288()));
            schemas.Add(CachedString5(), Path.Combine(workingDirectory, CachedString289()));
            schemas.Add(CachedString7(), Path.Combine(workingDirectory, CachedString290()));
            schemas.Add(CachedString9(), Path.Combine(workingDirectory, CachedString291()));
            schemas.Add(CachedString11(), Path.Combine(workingDirectory, CachedString292()));
            // Compile checks the set as a whole before any reader uses it.
            schemas.Compile();
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings
            {
                Schemas = schemas,
                ValidationType = ValidationType.Schema
            };
            // Inline schemas are processed and warnings are reported, so warnings reach
            // ValidationEventHandler as non-critical errors instead of being dropped.
            xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            // The handler writes into featureCollection.Bledy, so errors land in whichever
            // collection is current while the reader runs. This covers both reading passes that
            // use these settings.
            xmlReaderSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);
            return xmlReaderSettings;
        }

        /// <summary>
        /// Static, so it is initialised before the instance license field. It is also passed to
        /// every 11003 error.
        /// </summary>
        private static readonly string exceptionMessage = CachedString348();

        /// <summary>
        /// Czyta zasób GML z dysku (plik z rozszerzeniem .gml), ewentualnie waliduje go wedle podanej definicji XSD, 
        /// wypełnia kolekcję <see cref="FeatureCollection"/> obiektami zdefiniowanymi w pliku GML, wypełnia kolekcję <see cref="Bledy"/> wszystkimi napotkanymi błędami związanymi ze strukturą GML lub złymi danymi
        /// (naruszeniami więzów integralności, niespójnymi relacjami).
        /// </summary>
        /// <param name="fileName">Nazwa pliku gml.</param>
        /// <param name="featureNames">Lista nazw obiektów do wczytania, jeżeli null to wczytywane są wszystkie obiekty.</param>
        /// <param name="noLog">Flaga wyłączająca zapis do dziennika zdarzeń.</param>
        /// <param name="importMode">Flaga trybu importu, w którym nie są rozwiązywane relacje.</param>
        /// <param name="validateXSD">Flaga określająca czy ma być walidowany plik GML z zasobami XSD.</param>
        /// <param name="checkForErrors">Flaga określająca czy ma być sprawdzane występowanie wszystkich zdefiniowanych
        /// więzów integralności w pliku GML.</param>
        /// <param name="checkLicense">Flaga określająca czy ma być sprawdzana licencja.</param>
        public void Load(string fileName
            , List<string> featureNames = null
            , bool noLog = false
            , bool importMode = false
            , bool validateXSD = true
            , bool checkForErrors = true
            , bool checkLicense = true)
        {
            // Load adds to the current collection without clearing it; New empties it. The name is
            // stored before any reading, so it changes even when loading fails.
            this.fileName = fileName;
            try
            {
                if (!noLog)
                {
                    log.WriteLine(CachedString293() + fileName);
                }
                // The total used in the progress events counts only wrappers matching
                // featureNames.
                int featureCount = GetFeatureCount(fileName, featureNames);
                XmlReaderSettings settings = new XmlReaderSettings();
                // Without validation the default XmlReaderSettings are used, and no schema errors
                // are recorded.
                if (validateXSD)
                {
                    FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, CachedString294()));
                    settings = SetValidateXSD();
                }


                FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, CachedString295()));

                // Second pass. Only header data is read here (GmlId, SchemaLocation and the
                // envelope), and the pass stops at the first feature wrapper.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    using (XmlReader xmlPositionreader = XmlReader.Create(sr, settings))
                    {
                        // Moves to the first element with a fixed name and reads two of its
                        // attributes into the collection. GetAttribute gives null for an absent
                        // attribute.
                        xmlPositionreader.ReadToFollowing(CachedString296());
                        featureCollection.GmlId = xmlPositionreader.GetAttribute(CachedString297());
                        featureCollection.SchemaLocation = xmlPositionreader.GetAttribute(CachedString298());
                        XmlDocument xmlDocument = new XmlDocument();
                        XmlElement docEle = null;
                        while (xmlPositionreader.Read())
                        {
                            // An empty header element, or one without the expected child, leaves
                            // BoundedBy unchanged. Otherwise the envelope is parsed once and the
                            // loop ends.
                            if (xmlPositionreader.NodeType.Equals(XmlNodeType.Element) && xmlPositionreader.Name.Equals(CachedString299()))
                            {
                                xmlDocument.LoadXml(xmlPositionreader.ReadOuterXml());
                                docEle = xmlDocument.DocumentElement;
                                if (!docEle.HasChildNodes)
                                {
                                    break;
                                }
                                NilReason? nilReason = null;
                                // FirstOrDefault() returns null when the header element has no
                                // child with the expected name, and the null check below then
                                // stops reading the header.
                                XmlElement envelopeEle = docEle.ChildNodes.OfType<XmlElement>().FirstOrDefault(element => element.Name == CachedString407());
                                if (envelopeEle == null)
                                {
                                    break;
                                }
                                // The envelope parser receives the collection's error list by ref,
                                // so its findings land there directly.
                                featureCollection.BoundedBy = new Envelope(envelopeEle, ref nilReason, ref featureCollection.bledy, false, true, true);
                                break;
                            }
                            // Reaching a feature wrapper before any header element means there is
                            // no envelope to read.
                            if (xmlPositionreader.NodeType.Equals(XmlNodeType.Element) && xmlPositionreader.Name.Equals(CachedString283()))
                                break;
                        }
                    }
                }
                int nrCechy = 0;

                // Third pass. Every wrapper element is parsed into its own small document and
                // turned into a feature.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    using (XmlReader xmlfeaturereader = XmlReader.Create(sr, settings))
                    {
                        XmlDocument xmlDocument = new XmlDocument { PreserveWhitespace = true };
                        // Same loop condition as CountSelectedFeatures. ReadOuterXml may stop on
                        // the next wrapper, and the first clause processes that wrapper instead of
                        // skipping it.
                        while ((xmlfeaturereader.NodeType == XmlNodeType.Element && xmlfeaturereader.Name == CachedString283())
                            || xmlfeaturereader.ReadToFollowing(CachedString283()))
                        {
                            string xml = xmlfeaturereader.ReadOuterXml();
                            XmlNodeType typNoduXml = xmlfeaturereader.NodeType;
                            string wartoscWezla = xmlfeaturereader.Value;
                            xmlDocument.LoadXml(xml);
                            XmlElement docEle = xmlDocument.DocumentElement;
                            string featureName = CachedString50();
                            // With whitespace preserved, child nodes include text nodes, so only
                            // element children are looked at. The name kept is the last child
                            // element's name, which is the same element Create returns when it
                            // recognises several.
                            foreach (XmlElement xmlElementChild in docEle.ChildNodes.OfType<XmlElement>())
                            {
                                featureName = xmlElementChild.Name;
                            }
                            HashSet<string> featureNamesHashSet = featureNames == null ? new HashSet<string>() : new HashSet<string>(featureNames);
                            // A null featureNames means every wrapper is taken. With a list,
                            // wrappers whose feature name is not in it are skipped silently and
                            // not counted.
                            if (featureNames == null || (featureNames != null && featureNamesHashSet.Contains(featureName)))
                            {
                                FeatureMember featureMember = Create(docEle);
                                if (featureMember != null)
                                {
                                    // importMode is passed to the collection's Add as its second
                                    // argument, while AddFeature always passes false.
                                    featureCollection.Add(featureMember, importMode);

                                    // Counter counts only created features. Example: for 10
                                    // matching wrappers with one unknown name, the last event
                                    // shows Counter 9 of Count 10.
                                    ProgressEventArgsProperty.Count = featureCount;
                                    ProgressEventArgsProperty.Counter = ++nrCechy;
                                    ProgressEventArgsProperty.CurrentFeature = featureMember;

                                    FeatureReaded.Fire(this, ProgressEventArgsProperty);
                                }
                                else
                                {
                                    // Error 11004 (critical, category nieznanyAtrybut) records the
                                    // unrecognised feature name in the collection-level list.
                                    featureCollection.Bledy.Add(new Blad(11004, this, CachedString300(), featureName, KategoriaBledu.nieznanyAtrybut, WagaBledu.krytyczny, CachedString301()));
                                    if (!noLog) log.WriteLine(CachedString302() + featureName);
                                }
                            }
                        }
                    }
                }

                // importMode skips ResolveRelations, so no references are linked and no 11003
                // errors are recorded during this load.
                if (!importMode)
                {
                    if (!noLog) log.Write(CachedString303());
                    ResolveRelations();
                    if (!noLog) log.WriteLine(CachedString304());
                }
                // FileLoaded is raised after linking but before error checking and before the
                // domain flags are recomputed.
                FileLoaded.Fire(this);

                if (!noLog) log.WriteLine(CachedString305() + nrCechy.ToString() + CachedString306());
                // Without the checks, the Manager-level list still receives the collection-level
                // errors, schema errors included.
                if (checkForErrors)
                {
                    CheckForErrors();
                }
                else
                {
                    Bledy.Clear();
                    Bledy.AddRange(featureCollection.bledy);
                }
                if (!noLog)
                {
                    // These counts only feed the log. A schema error has number 0 and also a
                    // severity, so it is counted both as a validation error and as critical or
                    // non-critical. Example: two XSD errors and one 11003 error give 2 validation
                    // errors and 3 critical ones.
                    int blBraWal = 0;
                    int blNKryt = 0;
                    int blKryt = 0;
                    foreach (Blad bl in Bledy)
                    {
                        if (bl.WagaBledu == WagaBledu.krytyczny)
                            blKryt++;
                        else if (bl.WagaBledu == WagaBledu.niekrytyczny)
                            blNKryt++;
                        if (bl.NrBledu == 0)
                            blBraWal++;
                    }
                    if (validateXSD | checkForErrors)
                    {
                        log.WriteLine(Environment.NewLine + CachedString307());
                        if (validateXSD) log.WriteLine(CachedString308() + blBraWal.ToString());
                        if (checkForErrors)
                        {
                            log.WriteLine(CachedString309() + blKryt.ToString());
                            log.WriteLine(CachedString310() + blNKryt.ToString());
                        }

                        log.WriteLine();
                    }
                }
                // The domain flags are recomputed only when loading succeeds. An earlier exception
                // leaves baza as it was before this load.
                SprawdzTypBazy();
            }
            catch (Exception e)
            {
                // Any exception ends the load with only its message logged, even when noLog is
                // set. Features added before the failure stay in the collection.
                log.WriteLine(e.Message);
            }
            finally
            {
                if (checkLicense)
                {
                    // Runs even after a failed load, so the license check sees whatever was loaded
                    // up to that point.
                    CheckLicense();
                }
            }
        }

        void CheckLicense()
        {
            Envelope boundedBy = null;
            // Starting with MaxValue minimums and MinValue maximums means the first bound found
            // replaces both corners. With no geometry at all, they stay inverted and are passed to
            // IsValid as they are.
            PointLicense minPoint = new PointLicense(double.MaxValue, double.MaxValue);
            PointLicense maxPoint = new PointLicense(double.MinValue, double.MinValue);
            HashSet<string> namespaceHashSet = new HashSet<string>();
            foreach (FeatureMember feature in featureCollection.Values)
            {
                // Each distinct namespace of the referential objects' IdIIP is collected once.
                if (feature is BT_ReferencyjnyObiektPrzestrzenny bt_referencyjnyObiektPrzestrzenny && !namespaceHashSet.Contains(bt_referencyjnyObiektPrzestrzenny.IdIIP.PrzestrzenNazw))
                    namespaceHashSet.Add(bt_referencyjnyObiektPrzestrzenny.IdIIP.PrzestrzenNazw);

                // Only the first geometry's bound of each feature contributes. Example: bounds
                // (10,20)-(30,40) and (5,25)-(15,50) give minPoint (5,20) and maxPoint (30,50).
                if (feature is IGeom geom && geom.Geom != null && geom.Geom.Count > 0 && geom.Geom[0] != null && geom.Geom[0].Bound != null)
                {
                    boundedBy = geom.Geom[0].Bound;
                    minPoint.X = Math.Min(minPoint.X, boundedBy.LowerCorner.X);
                    minPoint.Y = Math.Min(minPoint.Y, boundedBy.LowerCorner.Y);
                    maxPoint.X = Math.Max(maxPoint.X, boundedBy.UpperCorner.X);
                    maxPoint.Y = Math.Max(maxPoint.Y, boundedBy.UpperCorner.Y);
                }
            }

            string namespaceStr = CachedString50();
            // Every namespace is checked against the same extent. With no referential objects the
            // loop does not run and nothing is checked.
            foreach (string @namespace in namespaceHashSet)
            {
                namespaceStr = @namespace;
                if (!license.IsValid(null, namespaceStr, minPoint, maxPoint))
                {
                    // The first failing namespace clears the log, collection, errors and file
                    // name. It then shows the license info in an error message box and stops
                    // checking.
                    this.New();
                    MessageBox.Show(license.Info, CachedString56(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
        }

        /// <summary>
        /// Funkcja zapisuje GML o zadanej nazwie w trybie migracji albo nie, oraz filtruje na bazie <paramref name="featureNames"/> zapisywane dane.
        /// </summary>
        /// <param name="fileName">Nazwa pliku.</param>
        /// <param name="featureNames">Lista nazw klas.</param>
        /// <param name="listaObrebow">Lista obrębów.</param>
        /// <param name="migrateMode">Ustawienie trybu migracji.</param>
        public void Save(string fileName = null
            , List<string> featureNames = null
            , List<string> listaObrebow = null
            , bool migrateMode = false)
        {
            // With a non-empty precinct list, only the features selected by
            // GetFeatures(listaObrebow) are written, and the header uses that subset's GmlId,
            // SchemaLocation and BoundedBy.
            FeatureCollection f = featureCollection;
            if (listaObrebow != null && listaObrebow.Count > 0)
            {
                f = GetFeatures(listaObrebow);
            }

            // A null or empty name writes back to the file last loaded.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = this.fileName;
            }

            // Flags are recomputed from the whole collection, not from the subset, before the root
            // element is written.
            SprawdzTypBazy();

            using (StreamWriter stream = new StreamWriter(fileName))
            {
                stream.WriteLine(CachedString311());
                // The root element is written as text: a fixed start plus one piece for each
                // domain flag that is set.
                stream.Write(CachedString312()
                    + ((baza.HasFlag(BT_Baza.EGiB)) ? CachedString313() : CachedString50())
                    + ((baza.HasFlag(BT_Baza.GESUT)) ? CachedString314() : CachedString50())
                    + ((baza.HasFlag(BT_Baza.BDOT500)) ? CachedString315() : CachedString50())
                    + ((baza.HasFlag(BT_Baza.BDSOG)) ? CachedString316() : CachedString50())
                    + ((baza.HasFlag(BT_Baza.RCiWN)) ? CachedString317() : CachedString50())
                    );
                // GmlId and SchemaLocation are written as they were read. Null values become empty
                // text in the concatenation.
                stream.WriteLine(CachedString318() + f.GmlId + CachedString319() + f.SchemaLocation + CachedString320());
                XmlDocument xmlDocument6 = new XmlDocument();
                // The envelope block is written only when BoundedBy exists.
                if (f.BoundedBy != null)
                {
                    stream.WriteLine(CachedString321());
                    stream.WriteLine(f.BoundedBy.ToXml(xmlDocument6, false).ToXml());
                    stream.WriteLine(CachedString322());
                }

                int nrCechy = 0;
                // The progress total comes from the whole collection filtered by featureNames, not
                // from the subset being written.
                int featureCount = GetFeatureCount(featureNames);
                foreach (FeatureMember feature in f.Values)
                {
                    // Class names are turned into prefixed element names by adding a prefix chosen
                    // from the name's start, so featureNames can be matched against prefixed
                    // element names.
                    string featureGMLName = feature.GetType().Name;
                    if (featureGMLName.StartsWith(CachedString323()))
                        featureGMLName = CachedString0() + featureGMLName;
                    if (featureGMLName.StartsWith(CachedString324()) || featureGMLName.StartsWith(CachedString325()))
                        featureGMLName = CachedString2() + featureGMLName;
                    if (featureGMLName.StartsWith(CachedString326()))
                        featureGMLName = CachedString4() + featureGMLName;
                    if (featureGMLName.StartsWith(CachedString327()))
                        featureGMLName = CachedString8() + featureGMLName;
                    if (featureGMLName.StartsWith(CachedString328()))
                        featureGMLName = CachedString10() + featureGMLName;
                    // A null featureNames writes every feature. Otherwise unlisted features are
                    // skipped and not counted.
                    if (featureNames == null || (featureNames != null && featureNames.Contains(featureGMLName)))
                    {
                        // All features share one XmlDocument as node factory, and each one is
                        // turned into text immediately.
                        stream.WriteLine(feature.ToXml(xmlDocument6, migrateMode).ToXml());
                        ProgressEventArgsProperty.Count = featureCount;
                        ProgressEventArgsProperty.Counter = ++nrCechy;
                        ProgressEventArgsProperty.CurrentFeature = feature;
                        FeatureSaved.Fire(this, ProgressEventArgsProperty);
                    }
                }
                stream.WriteLine(CachedString329());
                stream.Flush();
                stream.Close();
            }
        }

        /// <summary>
        /// Funkcja zwraca dokument Xml zawierający dane pliku GML.
        /// </summary>
        /// <param name="sprawdzTypBazy">flaga określająca czy przed utworzeniem dokumentu ma być ustalone pole bitowe Baza w tym obiekcie klasy <see cref="SytaVio.Manager"/>.</param>
        /// <returns>Dokument Xml</returns>
        public XmlDocument ToXml(bool sprawdzTypBazy = false)
        {
            // With the flag false, the namespaces below follow baza as it stands.
            if (sprawdzTypBazy)
            {
                SprawdzTypBazy();
            }
            XmlDocument xmldoc = new XmlDocument();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmldoc.NameTable);
            // These nine pairs, and one more below, are always registered. The domain namespaces
            // are added only when their flag is set.
            nsmgr.AddNamespace(CachedString34(), CachedString330());
            nsmgr.AddNamespace(CachedString36(), CachedString3());
            nsmgr.AddNamespace(CachedString37(), CachedString331());
            nsmgr.AddNamespace(CachedString38(), CachedString332());
            nsmgr.AddNamespace(CachedString39(), CachedString333());
            nsmgr.AddNamespace(CachedString40(), CachedString334());
            nsmgr.AddNamespace(CachedString41(), CachedString335());
            nsmgr.AddNamespace(CachedString42(), CachedString336());
            nsmgr.AddNamespace(CachedString43(), CachedString337());
            if (baza.HasFlag(BT_Baza.EGiB))
            {
                nsmgr.AddNamespace(CachedString44(), CachedString1());
            }
            if (baza.HasFlag(BT_Baza.GESUT))
            {
                nsmgr.AddNamespace(CachedString45(), CachedString5());
            }
            if (baza.HasFlag(BT_Baza.BDOT500))
            {
                nsmgr.AddNamespace(CachedString46(), CachedString7());
            }
            nsmgr.AddNamespace(CachedString338(), CachedString339());
            // SprawdzTypBazy never sets PRG or PRNG, so these entries appear only when Baza was
            // set from outside.
            if (baza.HasFlag(BT_Baza.PRG))
            {
                nsmgr.AddNamespace(CachedString340(), CachedString341());
            }
            if (baza.HasFlag(BT_Baza.PRNG))
            {
                nsmgr.AddNamespace(CachedString342(), CachedString343());
            }

            if (baza.HasFlag(BT_Baza.BDSOG))
                nsmgr.AddNamespace(CachedString47(), CachedString9());

            // The document holds an XML declaration followed by the whole collection, not a
            // subset.
            xmldoc.AppendChild(xmldoc.CreateXmlDeclaration(CachedString344(), CachedString345(), null));
            xmldoc.AppendChild(featureCollection.ToXml(xmldoc, false));

            return xmldoc;
        }

        /// <summary>
        /// Eksportuje dane do pliku XLS lub CSV w zależności od nazwy pliku.
        /// </summary>
        /// <param name="fileName">Plik do którego mają byc zapisane dane.</param>
        /// <returns>Nazwa pliku z danymi lub null, jeżeli format pliku nie został rozpoznany.</returns>
        public string Eksportuj(string fileName)
        {
            IEksporter eksporter;
            // The test is a substring search on the lower-cased name, and the first matching case
            // wins. A name containing both markers gets the first exporter.
            switch (fileName)
            {
                case string _ when fileName.ToLower().Contains(CachedString346()):
                    eksporter = new EksporterXLS(this);
                    break;
                case string _ when fileName.ToLower().Contains(CachedString347()):
                    eksporter = new EksporterCSV(this);
                    break;
                default:

                    // An unrecognised format returns null before any exporter is created.
                    return null;
            }
            // This adds the FeatureSaved delegate as it is at this moment. Handlers subscribed
            // afterwards do not receive this exporter's progress.
            eksporter.FeatureProcessed += FeatureSaved;
            string resultFileName = eksporter.Eksportuj(fileName, null);
            return resultFileName;
        }



        /// <summary>
        /// Funkcja kasuje dane zawarte w kolekcji <see cref="FeatureCollection"/> i listy <see cref="Bledy"/>.
        /// </summary>
        public void New()
        {
            // baza and the shared progress arguments are left as they are.
            log.Clear();
            featureCollection.Clear();
            bledy.Clear();
            fileName = CachedString50();
        }

        /// <summary>
        /// Funkcja dodaje obiekt do aktualnej bazy <see cref="featureCollection"/>.
        /// </summary>
        /// <param name="featureMember"></param>
        public void AddFeature(FeatureMember featureMember)
        {
            // Passes false as the second argument, as Load does when importMode is off. The added
            // feature's relations are not resolved here.
            featureCollection.Add(featureMember, false);
        }

        /// <summary>
        /// Funkcja dodaje do aktualnej bazy podane obiekty.
        /// </summary>
        /// <param name="features"></param>
        public void AddFeatures(params FeatureMember[] features)
        {
            foreach (FeatureMember feature in features)
            {
                AddFeature(feature);
            }
        }

        /// <summary>
        /// Funkcja kasuje obiekt z aktualnej bazy <see cref="featureCollection"/>.
        /// </summary>
        /// <param name="featureMember"></param>
        public void RemoveFeature(FeatureMember featureMember)
        {
            // Removal is by Id only. References held in other features' relation lists and
            // properties are left in place.
            featureCollection.Remove(featureMember.Id);
        }

        /// <summary>
        /// Funkcja pobiera obiekt z aktualnej bazy <see cref="featureCollection"/>.
        /// </summary>
        /// <param name="id">Identyfikator obiektu.</param>
        public FeatureMember GetFeatureMember(string id)
        {
            // Indexes the collection by id and casts the value to FeatureMember.
            return (FeatureMember)featureCollection[id];
        }

        /// <summary>
        /// Funkcja zwraca kolekcję obiektów z aktualnej bazy <see cref="featureCollection"/>.
        /// </summary>
        /// <returns>Kolekcja obiektów</returns>
        public FeatureCollection GetFeatures()
        {
            return featureCollection;
        }

        /// <summary>
        /// Funkcja zwraca kolekcję obiektów z aktualnej bazy <see cref="featureCollection"/> dotyczącą obrebów określonych w argumencie funkcji.
        /// </summary>
        /// <param name="listaObrebow"></param>
        /// <returns></returns>
        public FeatureCollection GetFeatures(List<string> listaObrebow)
        {
            FeatureCollection result = new FeatureCollection();
            // Each current territorial unit is expanded to its precincts through the relation
            // walk. For each precinct in the list, everything reachable from it is added, and the
            // unit itself once.
            foreach (EGB_JednostkaEwidencyjna jednostkaEwidencyjna in GetFeatures<EGB_JednostkaEwidencyjna>().Values)
            {
                foreach (EGB_ObrebEwidencyjny EGB_ObrebEwidencyjny in GetFeatures<EGB_ObrebEwidencyjny>(jednostkaEwidencyjna).Values)
                {
                    if (listaObrebow.Contains(EGB_ObrebEwidencyjny.Id))
                    {
                        // GetFeatures<FeatureMember> accepts every type, so the walk returns all
                        // features reachable from the precinct.
                        result.AddRange(GetFeatures<FeatureMember>(EGB_ObrebEwidencyjny), false);
                        // The unit is added once, even when several of its precincts are listed.
                        if (!result.ContainsKey(jednostkaEwidencyjna.Id))
                        {
                            result.Add(jednostkaEwidencyjna, false);
                        }
                    }
                }
            }
            // Only GmlId is copied to the subset.
            result.GmlId = featureCollection.GmlId;
            return result;
        }

        public FeatureCollection GetFeatures<T>(bool aktualne = true) where T : FeatureMember
        {
            FeatureCollection result = new FeatureCollection();
            foreach (DictionaryEntry featureMemberEntry in featureCollection)
            {
                FeatureMember feature = (FeatureMember)featureMemberEntry.Value;
                if (feature is T)
                {
                    if (feature is IObiektWersjonowany obiektWersjonowany)
                    {
                        // With aktualne, versioned features marked archival are skipped. Features
                        // without versioning are always included.
                        if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                        {
                            result.Add(feature, false);
                        }
                    }
                    else
                    {
                        result.Add(feature, false);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Walks IncomingRelations recursively. The archived test looks at the feature currently
        /// being visited, not at the neighbour. Each feature is visited at most once per walk.
        /// </summary>
        void ZnajdzArkuszeObrebyJednostki<T>(FeatureMember featureMember, FeatureCollection result, bool aktualne = true) where T : FeatureMember
        {
            // Starts each walk with an empty visited set.
            ZnajdzArkuszeObrebyJednostki<T>(featureMember, result, aktualne, new HashSet<FeatureMember>());
        }

        void ZnajdzArkuszeObrebyJednostki<T>(FeatureMember featureMember, FeatureCollection result, bool aktualne, HashSet<FeatureMember> odwiedzone) where T : FeatureMember
        {
            // HashSet.Add returns false for a feature already visited, which ends that branch and
            // keeps cycles from recursing forever.
            if (featureMember == null || !odwiedzone.Add(featureMember)) return;
            // With aktualne, an archival versioned feature is neither added nor expanded further,
            // so the walk does not pass through it. Features that are not T are still expanded.
            if (featureMember is T && !result.ContainsValue(featureMember)
                && (!aktualne || !(featureMember is IObiektWersjonowany wersjonowany && wersjonowany.Archiwalny)))
            {
                result.Add(featureMember, false);
            }
            // IncomingRelations lead from a target to the features that refer to it. Example: from
            // a precinct the walk reaches parcels whose LokalizacjaDzialki2 points to it, and from
            // those parcels the buildings whose DzialkaZabudowanaBudynkiem points to them.
            foreach (FeatureMember incomeFeature in featureMember.IncomingRelations)
            {
                if (featureMember is IObiektWersjonowany obiektWersjonowany)
                {
                    if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                    {
                        ZnajdzArkuszeObrebyJednostki<T>(incomeFeature, result, aktualne, odwiedzone);
                    }
                }
                else
                {
                    ZnajdzArkuszeObrebyJednostki<T>(incomeFeature, result, aktualne, odwiedzone);
                }
            }
        }

        void ZnajdzArkuszeObrebyJednostki2<T>(FeatureMember featureMember, FeatureCollection result, bool aktualne = true) where T : FeatureMember
        {
            // Walks OutgoingRelations, from a feature to what it refers to.
            if (featureMember == null) return;
            if (featureMember is T && !result.ContainsValue(featureMember))
            {
                result.Add(featureMember, false);
            }
            foreach (FeatureMember outgoingFeatureMember in featureMember.OutgoingRelations)
            {
                // A non-versioned feature keeps following outgoing links. A versioned, current one
                // switches to the IncomingRelations walk from each target, and an archival one
                // with aktualne stops.
                if (featureMember is IObiektWersjonowany obiektWersjonowany)
                {
                    if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                    {
                        ZnajdzArkuszeObrebyJednostki<T>(outgoingFeatureMember, result, aktualne);
                    }
                }
                else
                {
                    ZnajdzArkuszeObrebyJednostki2<T>(outgoingFeatureMember, result, aktualne);
                }
            }
        }

        /// <summary>
        /// Funkcja zwraca wszystkie obiekty na podstawie zadanego obiektu w nowej kolekcji obiektów.
        /// </summary>
        /// <typeparam name="T">Typ szukanego obiektu.</typeparam>
        /// <param name="featureMember">Obiekt na podstawie którego bazuje poszukiwanie obiektów powiązanych.</param>
        /// <param name="aktualne">Jeżeli true to filtruje obiekty archiwalne</param>
        /// <returns>Kolekcja obiektów powiązanych z zadanym.</returns>
        public FeatureCollection GetFeatures<T>(FeatureMember featureMember, bool aktualne = true) where T : FeatureMember
        {
            FeatureCollection result = new FeatureCollection();

            // First collects the T features reachable backwards from featureMember.
            ZnajdzArkuszeObrebyJednostki<T>(featureMember, result, aktualne);

            FeatureCollection.GetFeatures<EGB_ObrebEwidencyjny>();
            // Then repeats full passes over the collection, adding any T feature that has a
            // referrer already in the result, until a pass adds nothing. Example: the walk finds
            // parcel P. In pass one a T-typed X that P refers to is added, in pass two a T-typed Y
            // that X refers to, and pass three adds nothing, which ends the loop.
            bool change = true;
            while (change)
            {
                change = false;
                foreach (FeatureMember feature in featureCollection.Values)
                {
                    if (feature is T)
                    {
                        foreach (FeatureMember incomeFeatureMember in feature.IncomingRelations)
                        {
                            // Each candidate is tested against the result as it grows during the
                            // pass, so a chain can advance more than one step in one pass,
                            // depending on collection order.
                            if (result.ContainsValue(incomeFeatureMember) && !result.ContainsValue(feature))
                            {
                                if (feature is IObiektWersjonowany obiektWersjonowany)
                                {
                                    if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                                    {
                                        result.Add(feature, false);
                                        change = true;
                                    }
                                }
                                else
                                {
                                    result.Add(feature, false);
                                    change = true;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Funkcja zwraca wszystkie obiekty na podstawie zadanego prostokąta w nowej kolekcji obiektów.
        /// </summary>
        /// <typeparam name="T">Typ szukanego obiektu.</typeparam>
        /// <param name="bound">Prostokąt na podstawie którego bazuje poszukiwanie obiektów powiązanych.</param>
        /// <param name="aktualne">Jeżeli true to filtruje obiekty archiwalne</param>
        /// <returns>Kolekcja obiektów powiązanych z zadanym.</returns>
        public FeatureCollection GetFeatures<T>(Envelope bound, bool aktualne = true) where T : IGeom
        {
            FeatureCollection result = new FeatureCollection();
            foreach (FeatureMember feature in featureCollection.Values)
            {
                // T is constrained to IGeom. Each of the feature's geometries is tested, and Add
                // is called once for every overlapping geometry.
                if (feature is IGeom && feature is T)
                {
                    foreach (GM_Object geometria in ((IGeom)feature).Geom)
                    {
                        // Inclusive bounding-box overlap, where touching edges count and shapes
                        // themselves are not compared. Example: bound (0,0)-(10,10) and geometry
                        // box (10,5)-(20,15) overlap, since 10 >= 10, 10 >= 5, 0 <= 20 and 0 <=
                        // 15.
                        if (bound.UpperCorner.X >= geometria.Bound.LowerCorner.X
                                && bound.UpperCorner.Y >= geometria.Bound.LowerCorner.Y
                                && bound.LowerCorner.X <= geometria.Bound.UpperCorner.X
                                && bound.LowerCorner.Y <= geometria.Bound.UpperCorner.Y)
                        {
                            if (feature is IObiektWersjonowany obiektWersjonowany)
                            {
                                if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                                {
                                    result.Add(feature, false);
                                }
                            }
                            else
                            {
                                result.Add(feature, false);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Funkcja zwraca wszystkie działki, obręby, arkusze oraz zależne obiekty na podstawie zadanego obiektu typu <see cref="EGB_JednostkaRejestrowaGruntow"/> w nowej kolekcji obiektów.
        /// </summary>
        /// <param name="jrg"> Jeden z obiektów typu <see cref="EGB_JednostkaRejestrowaGruntow"/> wybrany z FeatureCollection.</param>
        /// <returns>Kolekcja obiektów powiązanych z zadanym.</returns>
        public FeatureCollection GetFeatureMembers(EGB_JednostkaRejestrowaGruntow jrg)
        {
            FeatureCollection result = new FeatureCollection();
            // Parcels reachable from the land unit through the backward walk and the repeated
            // passes.
            FeatureCollection dzialki = GetFeatures<EGB_DzialkaEwidencyjna>(jrg);
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                result.Add(dzialka, false);
            }

            FeatureCollection dzialkiAaa = new FeatureCollection();
            foreach (var featureMember in dzialki.Values)
            {
                // Parcels found by walking back from each boundary point of the unit's parcels are
                // gathered as well.
                foreach (EGB_PunktGraniczny pktGraniczny in ((EGB_DzialkaEwidencyjna)featureMember).PunktGranicyDzialki)
                {
                    dzialkiAaa.AddRange(GetFeatures<EGB_DzialkaEwidencyjna>(pktGraniczny), false);
                }
            }

            // New parcels go into both result and dzialki, so the building, contour, address and
            // point steps below also cover them.
            foreach (EGB_DzialkaEwidencyjna d in dzialkiAaa.Values)
            {
                if (!result.Contains(d))
                {
                    result.Add(d, false);
                    dzialki.Add(d, false);
                }
            }

            // Buildings reachable backwards from each parcel are added once.
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                foreach (EGB_Budynek budynek in GetFeatures<EGB_Budynek>(dzialka).Values)
                {
                    if (!result.Contains(budynek))
                    {
                        result.Add(budynek, false);
                    }
                }
            }

            // Classification contours are chosen by bounding-box overlap with each parcel
            // geometry, not through relations, so a contour whose box only touches a parcel's box
            // is included.
            FeatureCollection KlasyfikacyjnyForDzialki = new FeatureCollection();
            foreach (var featureMember in dzialki.Values)
            {
                foreach (GM_Object geometria in ((EGB_DzialkaEwidencyjna)featureMember).Geom)
                {
                    KlasyfikacyjnyForDzialki.AddRange(GetFeatures<EGB_KonturKlasyfikacyjny>(geometria.Bound), false);
                }
            }
            foreach (EGB_KonturKlasyfikacyjny dzialka in KlasyfikacyjnyForDzialki.Values)
            {
                if (!result.Contains(dzialka))
                {
                    result.Add(dzialka, false);
                }
            }

            // Same bounding-box selection for land-use contours.
            FeatureCollection konturUzytkuGruntForDzialki = new FeatureCollection();
            foreach (var featureMember in dzialki.Values)
                foreach (GM_Object geometria in ((EGB_DzialkaEwidencyjna)featureMember).Geom)
                    konturUzytkuGruntForDzialki.AddRange(GetFeatures<EGB_KonturUzytkuGruntowego>(geometria.Bound), false);

            foreach (EGB_KonturUzytkuGruntowego uzytkGruntForDzialki in konturUzytkuGruntForDzialki.Values)
            {
                if (!result.Contains(uzytkGruntForDzialki))
                {
                    result.Add(uzytkGruntForDzialki, false);
                }
            }


            // Precinct data comes from the first parcel only. The sheet's precinct is taken and
            // the sheet is added, then a direct LokalizacjaDzialki2 replaces that precinct. The
            // precinct's territorial unit is added after it.
            EGB_DzialkaEwidencyjna dzialkaEwidencyjna = dzialki.First<EGB_DzialkaEwidencyjna>(null);
            EGB_ObrebEwidencyjny obrebEwidencyjny = null;
            if (dzialkaEwidencyjna != null && dzialkaEwidencyjna.LokalizacjaDzialki1 != null && dzialkaEwidencyjna.LokalizacjaDzialki1.LokalizacjaArkusza != null)
            {
                obrebEwidencyjny = dzialkaEwidencyjna.LokalizacjaDzialki1.LokalizacjaArkusza;
                result.Add(dzialkaEwidencyjna.LokalizacjaDzialki1, false);
            }
            if (dzialkaEwidencyjna != null && dzialkaEwidencyjna.LokalizacjaDzialki2 != null)
            {
                obrebEwidencyjny = dzialkaEwidencyjna.LokalizacjaDzialki2;
            }
            if (obrebEwidencyjny != null)
            {
                result.Add(obrebEwidencyjny, false);
            }
            if (obrebEwidencyjny != null && obrebEwidencyjny.LokalizacjaObrebu != null)
            {
                result.Add(obrebEwidencyjny.LokalizacjaObrebu, false);
            }
            // Building addresses are collected separately first, so result is not changed while
            // its Values are being enumerated.
            FeatureCollection result2 = new FeatureCollection();
            foreach (object item in result.Values)
            {
                if (item is EGB_Budynek budynek && budynek.AdresBudynku != null)
                {
                    foreach (EGB_Adres budynekAdres in budynek.AdresBudynku)
                    {
                        result2.Add(budynekAdres, false);
                    }
                }
            }
            result.AddRange(result2, false);
            // Parcel addresses and non-null boundary points are added directly, because these
            // loops enumerate dzialki, not result.
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.AdresDzialki != null)
                {
                    foreach (EGB_Adres adresDzialki in dzialka.AdresDzialki)
                    {
                        result.Add(adresDzialki, false);
                    }
                }
            }
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka.PunktGranicyDzialki != null)
                {
                    foreach (EGB_PunktGraniczny pktGraniczny in dzialka.PunktGranicyDzialki)
                    {
                        if (pktGraniczny != null) result.Add(pktGraniczny, false);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Funkcja zwraca kolekcję na podstawie podanej nazwy obiektu.
        /// </summary>
        /// <param name="name">Nazwa obiektu do filtracji danych.</param>
        /// <param name="stringComparison">Określenie sposobu porównywania wielkości liter w ciągach znaków.</param>
        /// <returns>Kolekcja obiektów zawierajaca tylko podane obiekty.</returns>
        public FeatureCollection GetFeatures(string name, StringComparison stringComparison = StringComparison.Ordinal)
        {
            FeatureCollection result = new FeatureCollection();

            foreach (FeatureMember feature in featureCollection.Values)
            {
                // Compares the CLR type name, without the prefix Save adds, using the given
                // comparison. The default is Ordinal, so case must match.
                if (feature.GetType().Name.Equals(name, stringComparison))
                {
                    result.Add(feature, false);
                }
            }

            return result;
        }

    }
}
