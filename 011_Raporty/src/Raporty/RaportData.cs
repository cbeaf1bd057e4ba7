/*
 * Turns quality-model settings into MigraDocCore report sections, and also holds the parameter
 * container, enum helpers for report parts and quality flags, and a progress aggregator.
 * GenerateSections builds a ModelParamsRaport and calls Generate, which always adds a
 * main-parameters section. When ParametryModelu is set, Generate also adds a section with one
 * table row per enabled template entry. RaportProgressSynchronizer keeps per-report progress in a
 * concurrent dictionary and recomputes an overall percentage on every event. Each report has two
 * keys there: its path for generation and its path plus "RENDER" for rendering.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using SytaVio;
using SytaVio.ModelPodstawowy;
using SytaVio.EGiB;
using ModelJakosci;
using SytaVio.OS;

namespace Raporty
{
    /// <summary>
    /// Builds the PDF sections listing the quality-model parameters from one RaportModelDefinition.
    /// Each instance is used once, through GenerateSections or Generate.
    /// </summary>
    class ModelParamsRaport
    {
        /// <summary>
        /// Source of every value printed in both sections; it is read but never changed here.
        /// </summary>
        private RaportModelDefinition modelDefinition;
        /// <summary>
        /// Optional, and read only by GenerateGMLMetadataTable, which takes the file path from it;
        /// that table therefore needs a non-null manager.
        /// </summary>
        private Manager gmlManager;
        public ModelParamsRaport(RaportModelDefinition modelDefinition, Manager gmlManager = null)
        {
            this.modelDefinition = modelDefinition;
            this.gmlManager = gmlManager;
        }

        #region Generowanie głównej sekcji

        /// <summary>
        /// Wypełnia poszczególne sekcje raportu parametrów modelu jakości danych.
        /// </summary>
        /// <returns>Lista uzupełnionych obiektów MigraDocCore.DocumentObjectModel.Section</returns>
        public List<MigraDocCore.DocumentObjectModel.Section> Generate()
        {
            // The list always holds at least the main-parameters section, whatever the definition
            // contains.
            List<MigraDocCore.DocumentObjectModel.Section> sections = new List<MigraDocCore.DocumentObjectModel.Section>();
            MigraDocCore.DocumentObjectModel.Section section = new MigraDocCore.DocumentObjectModel.Section();
            FillMainParamsSection(section);
            sections.Add(section);

            // The error-definition section is added only when a template is present, because
            // GenerateModelParamsTable enumerates ParametryModelu.Values and needs a non-null
            // template.
            if (modelDefinition.ParametryModelu != null)
            {
                section = new MigraDocCore.DocumentObjectModel.Section();
                FillModelParamsSection(section);
                sections.Add(section);
            }

            return sections;
        }

        /// <summary>
        /// Metoda generuje sekcję zawierającą informację o podstawowych parametrach modelu jakości
        /// </summary>
        private void FillMainParamsSection(MigraDocCore.DocumentObjectModel.Section pdfSection)
        {
            // "TYTUL" is a paragraph style name that the target document must define; Level1
            // outline makes the heading appear in the PDF outline.
            var title = pdfSection.AddParagraph("Zastosowane parametry modelu jakości danych", "TYTUL");
            title.Format.OutlineLevel = MigraDocCore.DocumentObjectModel.OutlineLevel.Level1;
            title.Format.Font.Size = 14;
            title.Format.Font.Bold = true;
            title.AddBookmark("Zastosowane parametry modelu jakości danych");
            // The 2 cm gap after the heading separates it from the table that follows.
            title.Format.SpaceAfter = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(2);

            pdfSection.Add(GenerateMainParamsTable());
        }

        /// <summary>
        /// Builds a three-column table describing the GML file: SHA256, creation date, modification
        /// date and size, with the first column shaded as labels. The file is read twice, once for
        /// its metadata and once in full to hash it, so it must exist and be readable.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Tables.Table GenerateGMLMetadataTable()
        {
            MigraDocCore.DocumentObjectModel.Tables.Table table = new MigraDocCore.DocumentObjectModel.Tables.Table();
            table.Borders.Width = 0.5;

            table.AddColumn("30mm").Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
            table.AddColumn("25mm");
            table.AddColumn("85mm");

            // FileInfo.Length throws if the file does not exist, so this table cannot be built for
            // a missing file.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(gmlManager.FileName);
            var size = fileInfo.Length;

            MigraDocCore.DocumentObjectModel.Tables.Row taskRow = table.AddRow();
            taskRow.Cells[0].AddParagraph("SHA256");
            // The hash is 64 hex characters, so MergeRight spans it over the value and empty third
            // column (25 + 85 mm) instead of squeezing it into 25 mm.
            taskRow.Cells[1].AddParagraph(CalculateFileSHA256HAsh(gmlManager.FileName));
            taskRow.Cells[1].MergeRight = 1;

            MigraDocCore.DocumentObjectModel.Tables.Row creationRow = table.AddRow();
            creationRow.Cells[0].AddParagraph("Data utworzenia");
            creationRow.Cells[1].AddParagraph(fileInfo.CreationTime.ToShortDateString());
            // Rows other than the hash row leave the third cell empty and drop its border, so only
            // the label and value cells are outlined.
            creationRow.Cells[2].Borders.Width = 0;

            MigraDocCore.DocumentObjectModel.Tables.Row modifyRow = table.AddRow();
            modifyRow.Cells[0].AddParagraph("Data modyfikacji");
            modifyRow.Cells[1].AddParagraph(fileInfo.LastWriteTime.ToShortDateString());
            modifyRow.Cells[2].Borders.Width = 0;

            MigraDocCore.DocumentObjectModel.Tables.Row sizeRow = table.AddRow();
            sizeRow.Cells[0].AddParagraph("Rozmiar pliku");
            // Size is in decimal megabytes with two decimals, using the current culture. For
            // example, 2,500,000 bytes gives 2.5, printed as "2.50" or "2,50" followed by " mb".
            sizeRow.Cells[1].AddParagraph((size / 1000000.0).ToString("F2") + " mb");
            sizeRow.Cells[2].Borders.Width = 0;
            return table;
        }

        /// <summary>
        /// Streams the whole file through SHA-256, writes each of the 32 hash bytes as two
        /// lowercase hex digits, then upper-cases the result. The output is always 64 characters,
        /// for example a first byte 0x0A becomes "0A".
        /// </summary>
        private string CalculateFileSHA256HAsh(string filepath)
        {
            StringBuilder hashString = new StringBuilder();
            using (System.Security.Cryptography.SHA256CryptoServiceProvider CryptoService = new System.Security.Cryptography.SHA256CryptoServiceProvider())
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The return value is not used: after ComputeHash the same bytes are available
                    // through the Hash property, which the loop below reads.
                    CryptoService.ComputeHash(fileStream);
                }
                for (int i = 0; i < CryptoService.Hash.Length; i++)
                {
                    hashString.Append(CryptoService.Hash[i].ToString("x2"));
                }
            }
            // Upper-casing here, not in the "x2" format, gives the same result as formatting with
            // "X2".
            return hashString.ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Builds the main parameter table: a shaded header row, then one row per parameter with
        /// its value in F2 format and its unit. The zone row has no unit, so its value spans two
        /// columns.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Tables.Table GenerateMainParamsTable()
        {
            MigraDocCore.DocumentObjectModel.Tables.Table table = new MigraDocCore.DocumentObjectModel.Tables.Table();
            table.Borders.Width = 0.5;

            table.AddColumn("35mm").Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
            table.AddColumn("25mm");
            table.AddColumn("20mm");

            MigraDocCore.DocumentObjectModel.Tables.Row row = table.AddRow();
            row.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
            row.Cells[0].AddParagraph("Parametr");
            row.Cells[1].AddParagraph("Wartość");
            row.Cells[2].AddParagraph("Jednostka");
            // Centring is set on the header row only; data rows keep the default alignment.
            row.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;


            var zoneHeader = table.AddRow();
            zoneHeader.Cells[0].AddParagraph("Strefa układu 2000");
            zoneHeader.Cells[1].MergeRight = 1;
            // A zone of 0 is shown as "Automatyczna"; any other number is printed as is. The value
            // cell merges into the unit column because a zone has no unit.
            zoneHeader.Cells[1].AddParagraph(modelDefinition.StrefaUkladu == 0 ? "Automatyczna" : modelDefinition.StrefaUkladu.ToString());

            var minSurface = table.AddRow();
            minSurface.Cells[0].AddParagraph("minimalna powierzchnia");
            minSurface.Cells[1].AddParagraph(modelDefinition.MinimalnaPowierzchnia.ToString("F2"));
            // "m" followed by a superscript "2" renders as square metres; the unit is built from
            // two runs because the cell holds a paragraph, not a single string.
            minSurface.Cells[2].AddParagraph("m").AddFormattedText("2").Superscript = true;

            var minInaccuracyLimit = table.AddRow();
            minInaccuracyLimit.Cells[0].AddParagraph("mała powierzchnia");
            minInaccuracyLimit.Cells[1].AddParagraph(modelDefinition.MalaPowierzchnia.ToString("F2"));
            minInaccuracyLimit.Cells[2].AddParagraph("m").AddFormattedText("2").Superscript = true;

            var minimalneOdleglosci = table.AddRow();
            minimalneOdleglosci.Cells[0].AddParagraph("minimalna odległosc");
            minimalneOdleglosci.Cells[1].AddParagraph(modelDefinition.MinimalnaOdleglosc.ToString("F2"));
            minimalneOdleglosci.Cells[2].AddParagraph("m");

            var minimalkGranic = table.AddRow();
            minimalkGranic.Cells[0].AddParagraph("minimalny kąt");
            minimalkGranic.Cells[1].AddParagraph(modelDefinition.MinimalnyKat.ToString("F2"));
            // An empty paragraph gets a superscript "O" that stands in the unit column as a degree
            // sign.
            minimalkGranic.Cells[2].AddParagraph().AddFormattedText("O").Superscript = true;

            var top = table.AddRow();
            top.Cells[0].AddParagraph("tolerancja powierzchni");
            // The value is printed unscaled with the percent sign in the unit column, so 5 shows
            // as "5.00" next to "%".
            top.Cells[1].AddParagraph(modelDefinition.ProcentPowierzchni.ToString("F2"));
            top.Cells[2].AddParagraph("%");

            var topProc = table.AddRow();
            topProc.Cells[0].AddParagraph("tolerancja odległości do kontroli topologii");
            topProc.Cells[1].AddParagraph(modelDefinition.TolerancjaOdleglosci.ToString("F2"));
            topProc.Cells[2].AddParagraph("m");

            return table;
        }
        #endregion
        #region Sekcja bledów modelu jakości danych
        /// <summary>
        /// Writes the second section: a heading, a line naming the template file, and the table of
        /// enabled checks. It is called by Generate only when ParametryModelu is non-null.
        /// </summary>
        private void FillModelParamsSection(MigraDocCore.DocumentObjectModel.Section pdfSection)
        {
            var title = pdfSection.AddParagraph("Definicja modelu jakośći danych", "TYTUL");
            title.Format.SpaceAfter = MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(2);
            title.Format.OutlineLevel = MigraDocCore.DocumentObjectModel.OutlineLevel.Level1;
            title.Format.Font.Bold = true;
            title.Format.Font.Size = 14;
            title.AddBookmark("Definicja modelu jakosci danych");
            // Only the bare file name is shown; for example "szablony/wzor.xml" becomes "wzor".
            // NazwaModelu comes from Szablon.FileName when built from MJParams.
            pdfSection.AddParagraph("Szablon modelu jakości danych: " + System.IO.Path.GetFileNameWithoutExtension(modelDefinition.NazwaModelu));
            pdfSection.Add(GenerateModelParamsTable());
        }


        /// <summary>
        /// Four columns adding up to 180 mm: number, severity, description with object class, and
        /// details.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Tables.Table GenerateModelParamsTable()
        {
            MigraDocCore.DocumentObjectModel.Tables.Table table = new MigraDocCore.DocumentObjectModel.Tables.Table();
            table.Borders.Width = 0.5;

            table.AddColumn("10mm");
            table.AddColumn("25mm");
            table.AddColumn("80mm");
            table.AddColumn("65mm");

            MigraDocCore.DocumentObjectModel.Tables.Row headerrow = table.AddRow();
            headerrow.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;
            // HeadingFormat makes MigraDoc repeat this header row at the top of every page the
            // table spans.
            headerrow.HeadingFormat = true;
            headerrow.Format.Alignment = MigraDocCore.DocumentObjectModel.ParagraphAlignment.Center;
            headerrow.Format.Font.Bold = true;
            headerrow.Cells[0].AddParagraph("Nr błędu");
            headerrow.Cells[1].AddParagraph("Waga błędu");
            headerrow.Cells[2].AddParagraph("Opis błędu");
            headerrow.Cells[3].AddParagraph("Szczegóły błędu");
            // Disabled entries are skipped entirely, and rows appear in the order the template's
            // Values enumerate.
            foreach (SzablonPoz kontrola in modelDefinition.ParametryModelu.Values)
            {
                if (kontrola.Enabled)
                {
                    AddModelParamsRow(table, kontrola);
                }
            }

            return table;
        }

        /// <summary>
        /// Adds one row for a template entry, taking the texts from the error catalogue by error
        /// number. The bookmark flag defaults to false, and GenerateModelParamsTable does not pass
        /// it, so number cells there get no outline level.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Tables.Row AddModelParamsRow(MigraDocCore.DocumentObjectModel.Tables.Table table, SzablonPoz kontrola, bool bookmark = false)
        {
            MigraDocCore.DocumentObjectModel.Tables.Row row = table.AddRow();
            // The catalogue entry is dereferenced below without a check, so every enabled error
            // number must resolve to a catalogue entry.
            BladKatalogowy bladKatalogowy = KatalogBledow.BladKatalogowy(kontrola.NrBledu);

            var n = row.Cells[0].AddParagraph(kontrola.NrBledu.ToString());
            if (bookmark)
            {
                n.Format.OutlineLevel = MigraDocCore.DocumentObjectModel.OutlineLevel.Level1;
            }

            n = row.Cells[1].AddParagraph(kontrola.WagaBledu.ToString());
            // Severity is coloured red for ERROR, dark orange for WARNING and dark green for INFO;
            // any other value keeps the default font colour.
            if (kontrola.WagaBledu == WagaBledu.ERROR)
            {
                n.Format.Font.Color = MigraDocCore.DocumentObjectModel.Colors.Red;
            }
            else if (kontrola.WagaBledu == WagaBledu.WARNING)
            {
                n.Format.Font.Color = MigraDocCore.DocumentObjectModel.Colors.DarkOrange;
            }
            else if (kontrola.WagaBledu == WagaBledu.INFO)
            {
                n.Format.Font.Color = MigraDocCore.DocumentObjectModel.Colors.DarkGreen;
            }
            // The description cell is formatted as "[object class] full description", so the
            // affected class is visible in front of the message.
            n = row.Cells[2].AddParagraph("[" + bladKatalogowy.klasaObiektu + "] " + bladKatalogowy.opisPelnyBledu);
            n = row.Cells[3].AddParagraph(bladKatalogowy.szczegolyBledu);

            // Only the two long text columns are shrunk to 7 pt; number and severity keep the
            // default size.
            row.Cells[2].Format.Font.Size = 7;
            row.Cells[3].Format.Font.Size = 7;
            return row;
        }

        #endregion Sekcja bledow modelu jakości danych

        /// <summary>
        /// Entry point: a shortcut for building a ModelParamsRaport and generating its sections in
        /// one call. The manager argument is optional, as in the constructor.
        /// </summary>
        public static List<MigraDocCore.DocumentObjectModel.Section> GenerateSections(RaportModelDefinition rmd, Manager gmlManager = null)
        {
            return new ModelParamsRaport(rmd, gmlManager).Generate();
        }
    }

    /// <summary>
    /// Holds the parameters printed by ModelParamsRaport, either set one by one or copied from
    /// MJParams.
    /// </summary>
    public class RaportModelDefinition
    {
        private int strefaUkladu;
        private double minimalnaPowierzchnia;
        private double minimalnaOdleglosc;
        private double minimalnyKat;
        private double procentPowierzchni;
        private string nazwaModelu;
        private Szablon parametryModelu;
        private double malaPowierzchnia;
        private double tolerancjaOdleglosci;

        /// <summary>
        /// This constructor has no tolerance argument, so TolerancjaOdleglosci stays 0 unless the
        /// property is set afterwards.
        /// </summary>
        public RaportModelDefinition(int strefaUkladu, double minimalnaPowierzchnia, double minimalnaOdleglosc, double minimalnyKat, double procentPowierzchni, string nazwaModelu, double malaPowierzchnia, Szablon parametryModelu)
        {
            this.strefaUkladu = strefaUkladu;
            this.minimalnaPowierzchnia = minimalnaPowierzchnia;
            this.minimalnaOdleglosc = minimalnaOdleglosc;
            this.minimalnyKat = minimalnyKat;
            this.procentPowierzchni = procentPowierzchni;
            this.nazwaModelu = nazwaModelu;
            this.parametryModelu = parametryModelu;
            this.malaPowierzchnia = malaPowierzchnia;
        }

        /// <summary>
        /// Copies the settings from MJParams. DPMax becomes ProcentPowierzchni, TolerancjaTopologii
        /// becomes TolerancjaOdleglosci, and the model name is the template's FileName. mj.Szablon
        /// is dereferenced here, so it must not be null.
        /// </summary>
        public RaportModelDefinition(MJParams mj)
        {
            this.strefaUkladu = mj.StrefaUkladu2000;
            this.minimalnaPowierzchnia = mj.MinimalnaPowierzchnia;
            this.minimalnaOdleglosc = mj.MinimalnaOdleglosc;
            this.minimalnyKat = mj.MinimalnyKat;
            this.procentPowierzchni = mj.DPMax;
            this.parametryModelu = mj.Szablon;
            this.nazwaModelu = mj.Szablon.FileName;
            this.malaPowierzchnia = mj.MalaPowierzchnia;
            this.tolerancjaOdleglosci = mj.TolerancjaTopologii;
        }


        public int StrefaUkladu
        {
            get { return strefaUkladu; }
            set { strefaUkladu = value; }
        }

        public double MinimalnaPowierzchnia
        {
            get { return minimalnaPowierzchnia; }
            set { minimalnaPowierzchnia = value; }
        }

        public double MinimalnaOdleglosc
        {
            get { return minimalnaOdleglosc; }
            set { minimalnaOdleglosc = value; }
        }

        public double MinimalnyKat
        {
            get { return minimalnyKat; }
            set { minimalnyKat = value; }
        }

        public double ProcentPowierzchni
        {
            get { return procentPowierzchni; }
            set { procentPowierzchni = value; }
        }

        public string NazwaModelu
        {
            get { return nazwaModelu; }
            set { nazwaModelu = value; }
        }

        public Szablon ParametryModelu
        {
            get { return parametryModelu; }
            set { parametryModelu = value; }
        }

        public double MalaPowierzchnia
        {
            get { return malaPowierzchnia; }
            set { malaPowierzchnia = value; }
        }

        public double TolerancjaOdleglosci
        {
            get { return tolerancjaOdleglosci; }
            set { tolerancjaOdleglosci = value; }
        }
    }

    /// <summary>
    /// Extension and helper methods over RaportPart and RaportModelJakosci, used to classify report
    /// parts and quality flags.
    /// </summary>
    public static class EnumMethods
    {
        /// <summary>
        /// Maps each EGiB part and BT_Dokument to its data-model type. XSD, Bledy_Inne and every
        /// other value, including all GES, BDZ and OS parts, give null, so callers must handle
        /// null.
        /// </summary>
        public static Type GetGMLType(this RaportPart t)
        {
            switch (t)
            {
                case RaportPart.BT_Dokument: return typeof(SytaVio.ModelPodstawowy.BT_Dokument);
                case RaportPart.EGB_Adres: return typeof(SytaVio.EGiB.Adres.EGB_Adres);
                case RaportPart.EGB_ArkuszEwidencyjny: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny);
                case RaportPart.EGB_BlokBudynku: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku);
                case RaportPart.EGB_Budynek: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek);
                case RaportPart.EGB_DzialkaEwidencyjna: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna);
                case RaportPart.EGB_Dzierzawa: return typeof(SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa);
                case RaportPart.EGB_Instytucja: return typeof(SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja);
                case RaportPart.EGB_JednostkaEwidencyjna: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna);
                case RaportPart.EGB_JednostkaRejestrowaBudynkow: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow);
                case RaportPart.EGB_JednostkaRejestrowaGruntow: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow);
                case RaportPart.EGB_JednostkaRejestrowaLokali: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali);
                case RaportPart.EGB_Klasouzytek: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_Klasouzytek);
                case RaportPart.EGB_KonturKlasyfikacyjny: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny);
                case RaportPart.EGB_KonturUzytkuGruntowego: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego);
                case RaportPart.EGB_LokalSamodzielny: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny);
                case RaportPart.EGB_Malzenstwo: return typeof(SytaVio.EGiB.DanePodmiotowe.EGB_Malzenstwo);
                case RaportPart.EGB_ObiektTrwaleZwiazanyZBudynkiem: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_ObiektTrwaleZwiazanyZBudynkiem);
                case RaportPart.EGB_ObrebEwidencyjny: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny);
                case RaportPart.EGB_OperatTechniczny: return typeof(SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny);
                case RaportPart.EGB_OsobaFizyczna: return typeof(SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna);
                case RaportPart.EGB_PodmiotGrupowy: return typeof(SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy);
                case RaportPart.EGB_PomieszczeniePrzynalezneDoLokalu: return typeof(SytaVio.EGiB.DanePrzedmiotowe.EGB_PomieszczeniePrzynalezneDoLokalu);
                case RaportPart.EGB_PunktGraniczny: return typeof(SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny);
                case RaportPart.EGB_UdzialDzierzawy: return typeof(SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy);
                case RaportPart.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST);
                case RaportPart.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST);
                case RaportPart.EGB_UdzialWlasnosci: return typeof(SytaVio.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci);
                case RaportPart.EGB_ZarzadSpolkiWspolnotyGruntowej: return typeof(SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej);
                case RaportPart.EGB_Zmiana: return typeof(SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana);
                case RaportPart.XSD: return null;
                case RaportPart.Bledy_Inne: return null;
                default: return null;
            }
        }

        /// <summary>
        /// True for seven listed EGiB parts and for any part whose enum name contains "GES_Przewod"
        /// or "BDZ_". For example, GES_PrzewodGazowy is true but GES_SlupIMaszt is false, because
        /// the name test is by substring.
        /// </summary>
        public static bool IsMapable(this RaportPart t)
        {
            return t == RaportPart.EGB_ArkuszEwidencyjny ||
                t == RaportPart.EGB_BlokBudynku ||
                t == RaportPart.EGB_Budynek ||
                t == RaportPart.EGB_DzialkaEwidencyjna ||
                t == RaportPart.EGB_KonturKlasyfikacyjny ||
                t == RaportPart.EGB_KonturUzytkuGruntowego ||
                t == RaportPart.EGB_PunktGraniczny ||
                t.ToString().Contains("GES_Przewod") ||
                t.ToString().Contains("BDZ_");
        }

        /// <summary>
        /// Every list helper below builds a new list on each call, so a caller may change the
        /// returned list without affecting later calls.
        /// </summary>
        public static List<RaportPart> GetBasicRaportParts()
        {
            return new List<RaportPart> { RaportPart.BT_Dokument, RaportPart.XSD, RaportPart.Bledy_Inne };
        }

        /// <summary>
        /// Sixteen GESUT parts; only the GES_Przewod ones among them pass IsMapable.
        /// </summary>
        public static List<RaportPart> GetAllGESUTParts()
        {
            return new List<RaportPart>
            {
            RaportPart.GES_BudowlaPodziemna,
            RaportPart.GES_KorytarzPrzesylowy,
            RaportPart.GES_ObudowaPrzewodu,
            RaportPart.GES_PrzewodBenzynowy,
            RaportPart.GES_PrzewodCieplowniczy,
            RaportPart.GES_PrzewodElektroenergetyczny,
            RaportPart.GES_PrzewodGazowy,
            RaportPart.GES_PrzewodInny,
            RaportPart.GES_PrzewodKanalizacyjny,
            RaportPart.GES_PrzewodNaftowy,
            RaportPart.GES_PrzewodNiezidentyfikowany,
            RaportPart.GES_PrzewodTelekomunikacyjny,
            RaportPart.GES_PrzewodWodociagowy,
            RaportPart.GES_PunktOOkreslonejWysokosci,
            RaportPart.GES_SlupIMaszt,
            RaportPart.GES_UrzadzenieTechniczneZwiazaneZSiecia
            };

        }



        /// <summary>
        /// The BDOT group ends with BT_OperatTech, which has no BDZ_ prefix and so is not mapable
        /// by the name test in IsMapable.
        /// </summary>
        public static List<RaportPart> GetAllBDOTParts()
        {
            return new List<RaportPart>
            {
                RaportPart.BDZ_BudowlaHydrotechniczna,
                RaportPart.BDZ_BudowlaInzynierska,
                RaportPart.BDZ_BudowlaSportowa,
                RaportPart.BDZ_BudowlaZiemna,
                RaportPart.BDZ_InnaBudowla,
                RaportPart.BDZ_UmocnienieDrogoweKolejoweLubWodne,
                RaportPart.BDZ_UrzadzenieTransportowe,
                RaportPart.BDZ_WysokaBudowlaTechniczna,
                RaportPart.BDZ_ZbiornikTechniczny,
                RaportPart.BDZ_Mokradlo,
                RaportPart.BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie,
                RaportPart.BDZ_ObiektPrzyrodniczy,
                RaportPart.BDZ_Szuwary,
                RaportPart.BDZ_CiagRuchuPieszegoIRowerowego,
                RaportPart.BDZ_Jezdnia,
                RaportPart.BDZ_Kraweznik,
                RaportPart.BDZ_ObiektZwiazanyZKomunikacja,
                RaportPart.BDZ_Plac,
                RaportPart.BDZ_Przeprawa,
                RaportPart.BDZ_Tor,
                RaportPart.BDZ_Ulica,
                RaportPart.BDZ_Cmentarz,
                RaportPart.BDZ_Row,
                RaportPart.BDZ_TerenLesnyZadrzewionyLubZakrzewiony,
                RaportPart.BDZ_TerenUprawTrwalychITrawnik,
                RaportPart.BDZ_WodaPowierzchniowa,
                RaportPart.BDZ_PunktOOkreslonejWysokosci,
                RaportPart.BT_OperatTech
            };

        }

        /// <summary>
        /// The 29 EGiB parts, each of which GetGMLType maps to a model type.
        /// </summary>
        public static List<RaportPart> GetEGiBParts()
        {
            return new List<RaportPart>
            {
            RaportPart.EGB_Adres,
            RaportPart.EGB_ArkuszEwidencyjny,
            RaportPart.EGB_BlokBudynku,
            RaportPart.EGB_Budynek,
            RaportPart.EGB_DzialkaEwidencyjna,
            RaportPart.EGB_Dzierzawa,
            RaportPart.EGB_Instytucja,
            RaportPart.EGB_JednostkaEwidencyjna,
            RaportPart.EGB_JednostkaRejestrowaBudynkow,
            RaportPart.EGB_JednostkaRejestrowaGruntow,
            RaportPart.EGB_JednostkaRejestrowaLokali,
            RaportPart.EGB_Klasouzytek,
            RaportPart.EGB_KonturKlasyfikacyjny,
            RaportPart.EGB_KonturUzytkuGruntowego,
            RaportPart.EGB_LokalSamodzielny,
            RaportPart.EGB_Malzenstwo,
            RaportPart.EGB_ObiektTrwaleZwiazanyZBudynkiem,
            RaportPart.EGB_ObrebEwidencyjny,
            RaportPart.EGB_OperatTechniczny,
            RaportPart.EGB_OsobaFizyczna,
            RaportPart.EGB_PodmiotGrupowy,
            RaportPart.EGB_PomieszczeniePrzynalezneDoLokalu,
            RaportPart.EGB_PunktGraniczny,
            RaportPart.EGB_UdzialDzierzawy,
            RaportPart.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST,
            RaportPart.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST,
            RaportPart.EGB_UdzialWlasnosci,
            RaportPart.EGB_ZarzadSpolkiWspolnotyGruntowej,
            RaportPart.EGB_Zmiana
            };
        }


        /// <summary>
        /// The 17 OS parts; GetGMLType returns null for all of them, and IsMapable returns false.
        /// </summary>
        public static List<RaportPart> GetOsParts()
        {
            return new List<RaportPart>
            {
                RaportPart.OS_Obserwacja,
                RaportPart.OS_ObserwacjaAzymutu,
                RaportPart.OS_ObserwacjaGrawimetrycznaPrzeslo,
                RaportPart.OS_ObserwacjaGrawimetrycznaPunkt,
                RaportPart.OS_ObserwacjaKata,
                RaportPart.OS_ObserwacjaKierunku,
                RaportPart.OS_ObserwacjaMagnetyczna,
                RaportPart.OS_ObserwacjaOdleglosci,
                RaportPart.OS_RINEXFile,
                RaportPart.OS_LiniaNiwelacyjna,
                RaportPart.OS_OdcinekLiniiNiwelacyjnej,
                RaportPart.OS_PrzesloGrawimetryczne,
                RaportPart.OS_PunktOsnowyGrawimetrycznej,
                RaportPart.OS_PunktOsnowyMagnetycznej,
                RaportPart.OS_PunktOsnowyPoziomej,
                RaportPart.OS_PunktOsnowyWysokosciowej,
                RaportPart.OS_WektorGNSS
            };
        }

        /// <summary>
        /// Tests positions 0, 1 and 2 of mj through Tools.IsbitSet and adds one label for each that
        /// reports true, in that order. Only the third label includes the given model name, so the
        /// list has between zero and three entries.
        /// </summary>
        public static List<string> GetMJName(this RaportModelJakosci mj, string nazwaModeluJakosci)
        {
            List<string> names = new List<string>();
            if (Tools.IsbitSet(mj, 0))
            {
                names.Add("Zgodność ze schematem XSD");
            }
            if (Tools.IsbitSet(mj, 1))
            {
                names.Add("Zgodność z modelem pojęciowym");
            }
            if (Tools.IsbitSet(mj, 2))
            {
                names.Add("Model jakości danych: " + nazwaModeluJakosci);
            }
            return names;
        }

        /// <summary>
        /// Decides whether error number n belongs to an enabled check group. Null is never
        /// included; 0 belongs to position 0; 1 to 9999 belong to position 2; numbers above 10000
        /// belong to position 1. Exactly 10000 and negative numbers match no group, so n = 10000 is
        /// false even with all positions set, while n = 10001 is true when position 1 is set.
        /// </summary>
        public static bool IsErrorInMJ(this RaportModelJakosci mj, int? n)
        {
            if (n == null)
            {
                return false;
            }

            if (Tools.IsbitSet(mj, 0) && n == 0)
            {
                return true;
            }
            if (Tools.IsbitSet(mj, 1) && n > 10000)
            {
                return true;
            }
            if (Tools.IsbitSet(mj, 2) && 0 < n && n <= 9999)
            {
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Combines progress events from several report generations into one overall value. Each report
    /// is stored under two keys, its path for generation and its path plus "RENDER" for rendering.
    /// Each incoming event replaces the entry for its key, then a combined event is raised.
    /// </summary>
    public class RaportProgressSynchronizer
    {
        /// <summary>
        /// Expected number of reports; when non-zero it sets the denominator in UpdateProgress. It
        /// is changed only through the increment and reset methods.
        /// </summary>
        private int itemCount;
        private int prevPercentage;
        private int renderCount;
        /// <summary>
        /// Holds the latest event per key; a repeated event for the same key replaces the earlier
        /// one instead of adding to the sum.
        /// </summary>
        ConcurrentDictionary<string, RaportProviderProgresEventArgs> progressValuesDict = new ConcurrentDictionary<string, RaportProviderProgresEventArgs>();
        /// <summary>
        /// Adds n to the expected report count; with no lock, calls from several threads at once
        /// are not serialized.
        /// </summary>
        public void IncrementItemCount(int n)
        {
            itemCount += n;
        }

        private void ResetCount()
        {
            itemCount = 0;
        }

        /// <summary>
        /// Sets the expected count to exactly n by clearing it first and then adding n.
        /// </summary>
        private void ResetCount(int n)
        {
            ResetCount();
            IncrementItemCount(n);
        }
        /// <summary>
        /// Clears the count and all stored progress, so the next UpdateProgress divides by the
        /// number of entries until the count is set again.
        /// </summary>
        public void Reset()
        {
            ResetCount();
            progressValuesDict.Clear();
        }

        public void Reset(int n)
        {
            ResetCount(n);
            progressValuesDict.Clear();
        }

        /// <summary>
        /// Marks both the generation and the render entry of the finished report as complete,
        /// adding them if no event arrived earlier, then raises the combined progress.
        /// </summary>
        public void OnRaportFinished(object sender, RaportFinishedEventArgs e)
        {

            string s_path = e.RaportPath;
            string s_renderpath = e.RaportPath + "RENDER";
            if (!progressValuesDict.ContainsKey(s_path))
            {
                progressValuesDict.TryAdd(s_path, new RaportProviderProgresEventArgs(100, 100, false, e.RaportPath));
            }
            else
            {
                // TryUpdate replaces the entry only if it still equals the value just read from
                // the dictionary; if another thread changed it in between, this update is skipped.
                progressValuesDict.TryUpdate(s_path, new RaportProviderProgresEventArgs(100, 100, false, e.RaportPath), progressValuesDict[s_path]);
            }
            if (!progressValuesDict.ContainsKey(s_renderpath))
            {
                progressValuesDict.TryAdd(s_renderpath, new RaportProviderProgresEventArgs(100, 100, true, e.RaportPath));
            }
            else
            {
                progressValuesDict.TryUpdate(s_renderpath, new RaportProviderProgresEventArgs(100, 100, true, e.RaportPath), progressValuesDict[s_renderpath]);
            }
            UpdateProgress();

        }
        /// <summary>
        /// Raised from UpdateProgress with this synchronizer as sender and the combined progress as
        /// arguments.
        /// </summary>
        public event SyncRaportProgressEventHandler RaportProgressEvent;
        /// <summary>
        /// Stores the event under its path, with "RENDER" appended for render events, so generation
        /// and render progress of one report never overwrite each other.
        /// </summary>
        public void OnRaportProgressEvent(object sender, RaportProviderProgresEventArgs e)
        {
            string s_path = e.Path;
            if (e.CzyRender)
            {
                s_path += "RENDER";
            }
            if (!progressValuesDict.ContainsKey(s_path))
            {
                progressValuesDict.TryAdd(s_path, e);
            }
            else
            {
                progressValuesDict.TryUpdate(s_path, e, progressValuesDict[s_path]);
            }
            UpdateProgress();
        }
        /// <summary>
        /// Sums the stored percentages and divides by twice the expected report count, or by the
        /// entry count when no count is set, with 0 raised to 1. For example, with two reports and
        /// entries 100, 100, 50 and 0, the result is 250 / 4 = 62 in integer division.
        /// </summary>
        private void UpdateProgress()
        {
            int percentage = 0;
            int renderCount = 0;
            foreach (var item in progressValuesDict.Values)
            {
                percentage += item.Percentage;
                // This local counts 2 for each render entry and is separate from the renderCount
                // field.
                renderCount += item.CzyRender ? 2 : 0;
            }
            int den;
            if (itemCount == 0)
            {
                den = progressValuesDict.Count;
            }
            else
            {
                // Two entries per expected report, one for generation and one for rendering, give
                // the full denominator even before every report has sent an event.
                den = 2 * itemCount;
            }
            if (den == 0)
            {
                den++;
            }
            // The render flag is set once render entries outnumber half the denominator; with two
            // reports, one render entry gives 2 < 2, which is false, and two give 2 < 4, which is
            // true. The combined event carries an empty path.
            RaportProviderProgresEventArgs args = new RaportProviderProgresEventArgs(100, percentage / den, den / 2 < renderCount, "");
            RaportProgressEvent?.Invoke(this, args);
        }
    }

    /// <summary>
    /// Carries the path of a finished report to OnRaportFinished; the path is read-only after
    /// construction.
    /// </summary>
    public class RaportFinishedEventArgs : EventArgs
    {
        private string raportPath;

        public string RaportPath
        {
            get { return raportPath; }

        }

        /// <summary>
        /// The path is stored exactly as given; OnRaportFinished uses it both as a key and as the
        /// base for the "RENDER" key.
        /// </summary>
        public RaportFinishedEventArgs(string path)
        {
            raportPath = path;
        }
    }
}
