/*
 * Shows a read-only grid of the objects of one class, picked in the toolbar combo box, taken from
 * the main form's Manager and optionally limited to a date range. The constructor puts two date
 * pickers into the toolbar, fills the combo box from the KlasaObiektu values and selects the first
 * one, which loads the grid through Odswiez. Odswiez runs again whenever the class changes, the
 * filter button is toggled, or either picker changes while the filter is on. A mouse click on a
 * row, an Up/Down key or a successful toolbar search passes the row's FeatureMember to the main
 * form's Wyszukaj. The two Find overloads that take objects move the grid's current row to a given
 * object by Id; the string overload searches text. The Wykaz button exports the grid to a CSV file
 * once the licence check passes.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using GMLRejestrGruntow.Prezentacja;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// Formularz okna kartoteki.
    /// </summary>
    public partial class FormKartoteka : Form
    {
        /// <summary>
        /// Main window that owns this form. It supplies the Manager with the data, the licence
        /// check, Wyszukaj and row height adjustment. It must not be null: Odswiez reads its
        /// Manager with no null check.
        /// </summary>
        readonly FormRejestrGruntow formRejestrGruntow;

        /// <summary>
        /// The two bounds of the date filter. They are created in code and hosted in the toolbar by
        /// the constructor. Their values are read only while toolStripButtonDateFilter is checked.
        /// </summary>
        readonly DateTimePicker dataOdDateTimePicker = new DateTimePicker();
        readonly DateTimePicker dataDoDateTimePicker = new DateTimePicker();

        #region Konstruktor

        /// <summary>
        /// Konstruktor klasy FormKartoteka
        /// </summary>
        /// <param name="formRejestrGruntow"></param>
        public FormKartoteka(FormRejestrGruntow formRejestrGruntow)
        {
            InitializeComponent();
            // Both pickers share one handler, so a change to either bound reloads the grid in the
            // same way.
            dataOdDateTimePicker.ValueChanged += DataOdDateTimePicker_ValueChanged;
            dataDoDateTimePicker.ValueChanged += DataOdDateTimePicker_ValueChanged;
            // ToolStripControlHost is what lets an ordinary WinForms control, here a
            // DateTimePicker, sit among ToolStrip items; the width is set on the hosted control.
            var dataOdToolStripControlHost = new ToolStripControlHost(dataOdDateTimePicker);
            dataOdDateTimePicker.Width = 140;
            var dataDoToolStripControlHost = new ToolStripControlHost(dataDoDateTimePicker);
            dataDoDateTimePicker.Width = 140;
            // Layout is suspended so that the two insertions cause a single layout pass at
            // ResumeLayout.
            toolStrip.SuspendLayout();
            // The hosts go on either side of the "-" label. With the designer order, the label is
            // at index 5. Inserting the "od" host at 5 pushes the label to 6 and the filter button
            // to 7. Inserting the "do" host at 5 + 2 = 7 places it right after the label, giving:
            // od picker, "-", do picker, filter button.
            var colIndex = toolStrip.Items.IndexOf(toolStripLabelOdDo);
            toolStrip.Items.Insert(colIndex, dataOdToolStripControlHost);
            toolStrip.Items.Insert(colIndex + 2, dataDoToolStripControlHost);
            toolStrip.ResumeLayout();

            // Adds one display string per enum member, in the order Enum.GetValues returns them
            // (sorted by underlying value). Odswiez turns the selected string back into an enum
            // name with Dictionaries.GetNameByAttributeValue, so the two lookups must map to each
            // other.
            foreach (KlasaObiektu klasaObiektu in Enum.GetValues(typeof(KlasaObiektu)))
            {
                toolStripComboBoxObiekty.Items.Add(Dictionaries.GetValue(klasaObiektu));
            }

            // Must be assigned before SelectedIndex is set below, because that assignment raises
            // SelectedIndexChanged, and its handler calls Odswiez, which reads
            // formRejestrGruntow.Manager.
            this.formRejestrGruntow = formRejestrGruntow;

            // Changing the index from -1 to 0 fires ToolStripComboBoxObiekty_SelectedIndexChanged,
            // so the first class is loaded here through the event. Adding items above did not
            // change the selection.
            toolStripComboBoxObiekty.SelectedIndex = 0;

            Odswiez();

            // KeyUp is routed to ExDataGridView_KeyDown. When KeyUp arrives, the grid has already
            // handled the arrow key's KeyDown and moved its current row, so the handler reads the
            // row the user just reached.
            exDataGridView.CellClick += new DataGridViewCellEventHandler(ExDataGridView_CellClick);
            exDataGridView.KeyUp += new KeyEventHandler(ExDataGridView_KeyDown);
        }

        #endregion

        #region Funkcje

        /// <summary>
        /// Odświeża dane w formularzu
        /// </summary>
        public void Odswiez()
        {
            // With no Manager or no selected class there is nothing to list, and the grid is
            // cleared in the else branch.
            if (formRejestrGruntow.Manager != null && toolStripComboBoxObiekty?.SelectedItem != null)
            {
                // The default range MinValue..MaxValue passes every object, so with the filter off
                // the Where clauses below keep everything. Both bounds are inclusive.
                DateTime dataOd = DateTime.MinValue;
                DateTime dataDo = DateTime.MaxValue;
                // With the filter on, the picker values are used as they are, time of day
                // included. For example, if dataDo carries 14:30 on a given day, an object
                // starting at 16:00 that same day is left out. If dataOd is later than dataDo, no
                // object passes.
                if (toolStripButtonDateFilter.Checked)
                {
                    dataOd = dataOdDateTimePicker.Value;
                    dataDo = dataDoDateTimePicker.Value;
                }

                // Turns the shown text back into a KlasaObiektu: GetNameByAttributeValue gives the
                // member name and Enum.Parse gives the value. Enum.Parse throws if that name is
                // null or not a member of the enum.
                switch ((KlasaObiektu)Enum.Parse(typeof(KlasaObiektu), Dictionaries.GetNameByAttributeValue(typeof(KlasaObiektu), toolStripComboBoxObiekty.SelectedItem?.ToString())))
                {
                    // Every case follows the same chain. GetFeatures<T>(true) fetches the
                    // features, and each element is cast to T to read its start date. Only
                    // elements inside [dataOd, dataDo] are kept. Each kept element is cast to the
                    // matching Rej wrapper type. The list is then wrapped in an ExBindingList and
                    // a BindingSource with no data member, and ChangeDataSource puts it on the
                    // grid.
                    case KlasaObiektu.EGB_JednostkaEwidencyjna:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_JednostkaEwidencyjna>(formRejestrGruntow.Manager.GetFeatures<EGB_JednostkaEwidencyjna>(true).Where(x => ((EGB_JednostkaEwidencyjna)x).StartWersjaObiekt >= dataOd && ((EGB_JednostkaEwidencyjna)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_JednostkaEwidencyjna)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_ObrebEwidencyjny:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_ObrebEwidencyjny>(formRejestrGruntow.Manager.GetFeatures<EGB_ObrebEwidencyjny>(true).Where(x => ((EGB_ObrebEwidencyjny)x).StartWersjaObiekt >= dataOd && ((EGB_ObrebEwidencyjny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_ObrebEwidencyjny)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_ArkuszEwidencyjny:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_ArkuszEwidencyjny>(formRejestrGruntow.Manager.GetFeatures<EGB_ArkuszEwidencyjny>(true).Where(x => ((EGB_ArkuszEwidencyjny)x).StartWersjaObiekt >= dataOd && ((EGB_ArkuszEwidencyjny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_ArkuszEwidencyjny)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_DzialkaEwidencyjna:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_DzialkaEwidencyjna>(formRejestrGruntow.Manager.GetFeatures<EGB_DzialkaEwidencyjna>(true).Where(x => ((EGB_DzialkaEwidencyjna)x).StartWersjaObiekt >= dataOd && ((EGB_DzialkaEwidencyjna)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_DzialkaEwidencyjna)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_Budynek:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Budynek>(formRejestrGruntow.Manager.GetFeatures<EGB_Budynek>(true).Where(x => ((EGB_Budynek)x).StartWersjaObiekt >= dataOd && ((EGB_Budynek)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Budynek)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_BlokBudynku:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_BlokBudynku>(formRejestrGruntow.Manager.GetFeatures<EGB_BlokBudynku>(true).Where(x => ((EGB_BlokBudynku)x).StartWersjaObiekt >= dataOd && ((EGB_BlokBudynku)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_BlokBudynku)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_ObiektTrwaleZwiazanyZBudynkiem:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_ObiektTrwaleZwiazanyZBudynkiem>(formRejestrGruntow.Manager.GetFeatures<EGB_ObiektTrwaleZwiazanyZBudynkiem>(true).Where(x => ((EGB_ObiektTrwaleZwiazanyZBudynkiem)x).StartWersjaObiekt >= dataOd && ((EGB_ObiektTrwaleZwiazanyZBudynkiem)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_ObiektTrwaleZwiazanyZBudynkiem)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_LokalSamodzielny:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_LokalSamodzielny>(formRejestrGruntow.Manager.GetFeatures<EGB_LokalSamodzielny>(true).Where(x => ((EGB_LokalSamodzielny)x).StartWersjaObiekt >= dataOd && ((EGB_LokalSamodzielny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_LokalSamodzielny)x)), null), true);
                        // Runs after ChangeDataSource because the columns come from the new
                        // source. The string indexer of DataGridViewColumnCollection returns null
                        // when no column has that name, hence the check. Cases without this step
                        // leave the Geometria column as ChangeDataSource set it.
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_PomieszczeniePrzynalezneDoLokalu:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_PomieszczeniePrzynalezneDoLokalu>(formRejestrGruntow.Manager.GetFeatures<EGB_PomieszczeniePrzynalezneDoLokalu>(true).Where(x => ((EGB_PomieszczeniePrzynalezneDoLokalu)x).StartWersjaObiekt >= dataOd && ((EGB_PomieszczeniePrzynalezneDoLokalu)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_PomieszczeniePrzynalezneDoLokalu)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_PunktGraniczny:
                        // The feature type is written with its full namespace because
                        // SytaVio.EGiB.PunktGraniczny is not among the usings. The same holds for
                        // Adres, Dzierzawa and UdzialDzierzawy below.
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_PunktGraniczny>(formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny>(true).Where(x => ((SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny)x).StartWersjaObiekt >= dataOd && ((SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_PunktGraniczny)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_KonturKlasyfikacyjny:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_KonturKlasyfikacyjny>(formRejestrGruntow.Manager.GetFeatures<EGB_KonturKlasyfikacyjny>(true).Where(x => ((EGB_KonturKlasyfikacyjny)x).StartWersjaObiekt >= dataOd && ((EGB_KonturKlasyfikacyjny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_KonturKlasyfikacyjny)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_KonturUzytkuGruntowego:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_KonturUzytkuGruntowego>(formRejestrGruntow.Manager.GetFeatures<EGB_KonturUzytkuGruntowego>(true).Where(x => ((EGB_KonturUzytkuGruntowego)x).StartWersjaObiekt >= dataOd && ((EGB_KonturUzytkuGruntowego)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_KonturUzytkuGruntowego)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_Adres:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Adres>(formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.Adres.EGB_Adres>(true).Where(x => ((SytaVio.EGiB.Adres.EGB_Adres)x).StartWersjaObiekt >= dataOd && ((SytaVio.EGiB.Adres.EGB_Adres)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Adres)x)), null), true);
                        break;

                    case KlasaObiektu.EGB_JednostkaRejestrowaGruntow:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_JednostkaRejestrowaGruntow>(formRejestrGruntow.Manager.GetFeatures<EGB_JednostkaRejestrowaGruntow>(true).Where(x => ((EGB_JednostkaRejestrowaGruntow)x).StartWersjaObiekt >= dataOd && ((EGB_JednostkaRejestrowaGruntow)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_JednostkaRejestrowaGruntow)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_JednostkaRejestrowaBudynkow:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_JednostkaRejestrowaBudynkow>(formRejestrGruntow.Manager.GetFeatures<EGB_JednostkaRejestrowaBudynkow>(true).Where(x => ((EGB_JednostkaRejestrowaBudynkow)x).StartWersjaObiekt >= dataOd && ((EGB_JednostkaRejestrowaBudynkow)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_JednostkaRejestrowaBudynkow)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_JednostkaRejestrowaLokali:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_JednostkaRejestrowaLokali>(formRejestrGruntow.Manager.GetFeatures<EGB_JednostkaRejestrowaLokali>(true).Where(x => ((EGB_JednostkaRejestrowaLokali)x).StartWersjaObiekt >= dataOd && ((EGB_JednostkaRejestrowaLokali)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_JednostkaRejestrowaLokali)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_Klasouzytek:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Klasouzytek>(formRejestrGruntow.Manager.GetFeatures<EGB_Klasouzytek>(true).Where(x => ((EGB_Klasouzytek)x).StartWersjaObiekt >= dataOd && ((EGB_Klasouzytek)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Klasouzytek)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_Dzierzawa:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Dzierzawa>(formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa>(true).Where(x => ((SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa)x).StartWersjaObiekt >= dataOd && ((SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Dzierzawa)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_UdzialDzierzawy:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_UdzialDzierzawy>(formRejestrGruntow.Manager.GetFeatures<SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy>(true).Where(x => ((SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy)x).StartWersjaObiekt >= dataOd && ((SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_UdzialDzierzawy)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_OsobaFizyczna:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_OsobaFizyczna>(formRejestrGruntow.Manager.GetFeatures<EGB_OsobaFizyczna>(true).Where(x => ((EGB_OsobaFizyczna)x).StartWersjaObiekt >= dataOd && ((EGB_OsobaFizyczna)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_OsobaFizyczna)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_Malzenstwo:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Malzenstwo>(formRejestrGruntow.Manager.GetFeatures<EGB_Malzenstwo>(true).Where(x => ((EGB_Malzenstwo)x).StartWersjaObiekt >= dataOd && ((EGB_Malzenstwo)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Malzenstwo)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_Instytucja:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Instytucja>(formRejestrGruntow.Manager.GetFeatures<EGB_Instytucja>(true).Where(x => ((EGB_Instytucja)x).StartWersjaObiekt >= dataOd && ((EGB_Instytucja)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Instytucja)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_PodmiotGrupowy:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_PodmiotGrupowy>(formRejestrGruntow.Manager.GetFeatures<EGB_PodmiotGrupowy>(true).Where(x => ((EGB_PodmiotGrupowy)x).StartWersjaObiekt >= dataOd && ((EGB_PodmiotGrupowy)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_PodmiotGrupowy)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_ZarzadSpolkiWspolnotyGruntowej:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_ZarzadSpolkiWspolnotyGruntowej>(formRejestrGruntow.Manager.GetFeatures<EGB_ZarzadSpolkiWspolnotyGruntowej>(true).Where(x => ((EGB_ZarzadSpolkiWspolnotyGruntowej)x).StartWersjaObiekt >= dataOd && ((EGB_ZarzadSpolkiWspolnotyGruntowej)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_ZarzadSpolkiWspolnotyGruntowej)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_UdzialWlasnosci:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_UdzialWlasnosci>(formRejestrGruntow.Manager.GetFeatures<EGB_UdzialWlasnosci>(true).Where(x => ((EGB_UdzialWlasnosci)x).StartWersjaObiekt >= dataOd && ((EGB_UdzialWlasnosci)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_UdzialWlasnosci)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(formRejestrGruntow.Manager.GetFeatures<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(true).Where(x => ((EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)x).StartWersjaObiekt >= dataOd && ((EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(formRejestrGruntow.Manager.GetFeatures<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(true).Where(x => ((EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)x).StartWersjaObiekt >= dataOd && ((EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_Zmiana:
                        // This class is filtered on StartObiekt, not StartWersjaObiekt, so for
                        // EGB_Zmiana the date range applies to a different property than for the
                        // other classes.
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_Zmiana>(formRejestrGruntow.Manager.GetFeatures<EGB_Zmiana>(true).Where(x => ((EGB_Zmiana)x).StartObiekt >= dataOd && ((EGB_Zmiana)x).StartObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_Zmiana)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    case KlasaObiektu.EGB_OperatTechniczny:
                        exDataGridView.ChangeDataSource(new BindingSource(new ExBindingList<RejEGB_OperatTechniczny>(formRejestrGruntow.Manager.GetFeatures<EGB_OperatTechniczny>(true).Where(x => ((EGB_OperatTechniczny)x).StartWersjaObiekt >= dataOd && ((EGB_OperatTechniczny)x).StartWersjaObiekt <= dataDo).ToList().ConvertAll(x => (RejEGB_OperatTechniczny)x)), null), true);
                        if (exDataGridView.Columns["Geometria"] != null)
                        {
                            exDataGridView.Columns["Geometria"].Visible = false;
                        }

                        break;

                    // Any KlasaObiektu value without a case above leaves the grid empty.
                    default:
                        exDataGridView.DataSource = null;
                        break;
                }
            }
            else
            {
                // Cleared rather than left as it was, so the grid never keeps rows from a Manager
                // or class that no longer applies.
                exDataGridView.DataSource = null;
            }
        }

        /// <summary>
        /// Zaznacza obiekt w tabeli
        /// </summary>
        /// <param name="rejFeatureMember"></param>
        /// <returns></returns>
        public bool Find(RejFeatureMember rejFeatureMember)
        {
            // Unwraps the presentation object and searches by its FeatureMember. A null argument
            // passes null on, and the other overload then matches only a row whose bound item,
            // FeatureMember or Id is null.
            return Find(rejFeatureMember?.FeatureMember);
        }

        /// <summary>
        /// Zaznacza obiekt w tabeli
        /// </summary>
        /// <param name="featureMember"></param>
        /// <returns></returns>
        public bool Find(FeatureMember featureMember)
        {
            // Linear scan over the rows in display order; the first row whose bound FeatureMember
            // has the same Id wins, and later duplicates are never reached.
            foreach (DataGridViewRow dataGridViewRow in exDataGridView.Rows)
            {
                // The explicit cast throws InvalidCastException for a bound item that is not a
                // RejFeatureMember, unlike the `as` used in ExDataGridView_CellClick. The
                // null-conditionals cover a null bound item or a null FeatureMember.
                if (((RejFeatureMember)dataGridViewRow.DataBoundItem)?.FeatureMember?.Id == featureMember?.Id)
                {
                    // The current cell is moved to column 0 of the matching row only when another
                    // row is current. Setting CurrentCell in code does not go through
                    // ExDataGridView_CellClick, so the main form is not told about the move. The
                    // method returns true even when the row was already current.
                    if (exDataGridView.CurrentCell.RowIndex != dataGridViewRow.Index)
                    {
                        exDataGridView.CurrentCell = exDataGridView[0, dataGridViewRow.Index];
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Funkcja wyszukuje tekst w tabeli
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        bool Find(string text)
        {
            // Text search is done by ExDataGridView.Find. Its boolean result is what
            // ToolStripButtonFind_Click uses to choose between the "not found" message and passing
            // the row on to the main form.
            return exDataGridView.Find(text);
        }

        void ToolStripButtonWykaz_Click(object sender, EventArgs e)
        {
            // Without a registered licence the export ends here, and this handler itself shows
            // nothing.
            if (!formRejestrGruntow.CzyLicencjaZarejestrowana())
            {
                return;
            }

            // The filter limits the dialog to .csv files. The chosen path goes to
            // ExDataGridView.Export only when the user confirms with OK.
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "Pliki .csv (*.csv)|*.csv"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                exDataGridView.Export(dialog.FileName);
            }
        }

        /// <summary>
        /// Only Up and Down pass the new current row to the main form. Other navigation keys, such
        /// as Page Down or Home, move the row without telling the main form.
        /// </summary>
        void ExDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                // The key event args are passed as plain EventArgs; ExDataGridView_CellClick does
                // not use them.
                ExDataGridView_CellClick(sender, e);
            }
        }

        /// <summary>
        /// Shared by mouse clicks, arrow keys and successful toolbar searches. The bound item is
        /// read with `as`, so when there is no current row or the item is not a RejFeatureMember,
        /// null is passed to Wyszukaj.
        /// </summary>
        void ExDataGridView_CellClick(object sender, EventArgs e)
        {
            formRejestrGruntow.Wyszukaj((exDataGridView.CurrentRow?.DataBoundItem as RejFeatureMember)?.FeatureMember, true, true);
            // Focus is requested after Wyszukaj has run, so this form's request comes last,
            // whatever Wyszukaj did with window focus.
            this.Focus();
        }

        void ToolStripComboBoxObiekty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of class rebuilds the grid from scratch, date filter included.
            Odswiez();
        }

        void ToolStripTextBoxFind_TextChanged(object sender, EventArgs e)
        {
            // Search as you type: each edit calls Find, but the result is ignored. No message is
            // shown and the main form is not told about the row that was found.
            Find(toolStripTextBoxFind.Text);
        }

        void ToolStripButtonFind_Click(object sender, EventArgs e)
        {
            // On a miss the searched text is shown in a message. On a hit, the grid's current row
            // is passed to the main form in the same way as a mouse click.
            if (!Find(toolStripTextBoxFind.Text))
            {
                MessageBox.Show($"Nie znaleziono szukanego tekstu {toolStripTextBoxFind.Text}", "Nie znaleziono", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ExDataGridView_CellClick(sender, e);
            }
        }

        void ToolStripTextBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box works like the search button, including the message on a
            // miss.
            if (e.KeyCode == Keys.Return)
            {
                ToolStripButtonFind_Click(sender, e);
            }
        }

        void ExDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Called just before each row is painted, so the main form sets the height of every
            // row as it comes into view, including rows reached by scrolling.
            formRejestrGruntow.DostosujWysokoscWiersza(exDataGridView.Rows[e.RowIndex]);
        }

        void ToolStripButtonDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the button applies the picker range. Unchecking reloads with the full
            // MinValue..MaxValue range.
            Odswiez();
        }

        /// <summary>
        /// Handler for both pickers. While the filter is off, picker changes do nothing until the
        /// button is checked, which then reloads with the current values.
        /// </summary>
        void DataOdDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (toolStripButtonDateFilter.Checked)
            {
                Odswiez();
            }
        }

        #endregion
    }
}
