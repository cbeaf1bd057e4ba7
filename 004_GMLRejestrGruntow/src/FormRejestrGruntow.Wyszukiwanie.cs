/*
 * Moves the register form to a given land-register object. Wyszukaj checks the runtime type of a
 * FeatureMember and passes it to the matching Find overload, and each Find selects that object in
 * the form's combo boxes or grids. An object held inside another is reached by finding its
 * container first with the tab switch off, then searching the container's grid rows by Id. That
 * chains the lookups from unit to building to parcel to land register unit. When znajdzWKartotece
 * is true a found object is also passed to formKartoteka, and point and contour lookups go to the
 * map preview forms while those are open.
 */
using System;
using System.Windows.Forms;
using SytaVio.GML;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.Adres;
using SharpMap.Layers;
using ModelJakosci;
using Resources;
using Raporty;
using ExControls;
using OknoMapy;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PodstawaPrawna;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        /// <summary>
        /// Picks the Find overload by the argument's runtime type; the first matching check wins,
        /// and the object goes on cast to that type with both flags unchanged. selectTab decides
        /// whether the matching tab page is brought forward, and znajdzWKartotece whether
        /// formKartoteka is also asked to find the object. A null argument fails every is test, so
        /// it falls through to false, as does any type not listed.
        /// </summary>
        public bool Wyszukaj(FeatureMember reatureMember, bool selectTab = true, bool znajdzWKartotece = true)
        {
            if (reatureMember is EGB_PunktGraniczny)
            {
                return Find(reatureMember as EGB_PunktGraniczny, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_JednostkaEwidencyjna)
            {
                return Find(reatureMember as EGB_JednostkaEwidencyjna, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_ObrebEwidencyjny)
            {
                return Find(reatureMember as EGB_ObrebEwidencyjny, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_ArkuszEwidencyjny)
            {
                return Find(reatureMember as EGB_ArkuszEwidencyjny, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_DzialkaEwidencyjna)
            {
                return Find(reatureMember as EGB_DzialkaEwidencyjna, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_KonturKlasyfikacyjny)
            {
                return Find(reatureMember as EGB_KonturKlasyfikacyjny, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_KonturUzytkuGruntowego)
            {
                return Find(reatureMember as EGB_KonturUzytkuGruntowego, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Budynek)
            {
                return Find(reatureMember as EGB_Budynek, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_ObiektTrwaleZwiazanyZBudynkiem)
            {
                return Find(reatureMember as EGB_ObiektTrwaleZwiazanyZBudynkiem, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_BlokBudynku)
            {
                return Find(reatureMember as EGB_BlokBudynku, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_LokalSamodzielny)
            {
                return Find(reatureMember as EGB_LokalSamodzielny, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_PomieszczeniePrzynalezneDoLokalu)
            {
                return Find(reatureMember as EGB_PomieszczeniePrzynalezneDoLokalu, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Adres)
            {
                return Find(reatureMember as EGB_Adres, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_JednostkaRejestrowaGruntow)
            {
                return Find(reatureMember as EGB_JednostkaRejestrowaGruntow, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_JednostkaRejestrowaBudynkow)
            {
                return Find(reatureMember as EGB_JednostkaRejestrowaBudynkow, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_JednostkaRejestrowaLokali)
            {
                return Find(reatureMember as EGB_JednostkaRejestrowaLokali, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Klasouzytek)
            {
                return Find(reatureMember as EGB_Klasouzytek, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Dzierzawa)
            {
                return Find(reatureMember as EGB_Dzierzawa, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_OsobaFizyczna)
            {
                return Find(reatureMember as EGB_OsobaFizyczna, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Malzenstwo)
            {
                return Find(reatureMember as EGB_Malzenstwo, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Instytucja)
            {
                return Find(reatureMember as EGB_Instytucja, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_PodmiotGrupowy)
            {
                return Find(reatureMember as EGB_PodmiotGrupowy, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_ZarzadSpolkiWspolnotyGruntowej)
            {
                return Find(reatureMember as EGB_ZarzadSpolkiWspolnotyGruntowej, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_UdzialWlasnosci)
            {
                return Find(reatureMember as EGB_UdzialWlasnosci, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
            {
                return Find(reatureMember as EGB_UdzialWeWladaniuNieruchomosciaSPLubJST, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
            {
                return Find(reatureMember as EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_UdzialDzierzawy)
            {
                return Find(reatureMember as EGB_UdzialDzierzawy, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_Zmiana)
            {
                return Find(reatureMember as EGB_Zmiana, selectTab, znajdzWKartotece);
            }
            else if (reatureMember is EGB_OperatTechniczny)
            {
                return Find(reatureMember as EGB_OperatTechniczny, selectTab, znajdzWKartotece);
            }
            // Reached for null or an unlisted type; no form state has been touched.
            return false;
        }
        /// <summary>
        /// Unwraps the register object; a null wrapper becomes a null EGB object, which the
        /// overload below turns into false without touching the form.
        /// </summary>
        public bool Find(RejEGB_JednostkaRejestrowaGruntow rejEGB_JednostkaRejestrowaGruntow, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_JednostkaRejestrowaGruntow?.eGB_JednostkaRejestrowaGruntow, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntow, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // A null argument is the only failure here; past this check the method returns true
            // even if none of the combo boxes accepted its value.
            if (eGB_JednostkaRejestrowaGruntow != null)
            {
                RejEGB_JednostkaRejestrowaGruntow rejeGB_JednostkaRejestrowaGruntow = (RejEGB_JednostkaRejestrowaGruntow)eGB_JednostkaRejestrowaGruntow;
                // Selection runs from the widest area down: territorial unit, then precinct, then
                // the land register unit, and each Refresh runs only when its Set call reports
                // success. Both location levels must be non-null for this first step; if
                // LokalizacjaJRG is null both location steps are skipped and only the register
                // unit combo is set.
                if (eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG != null &&
                    eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG.LokalizacjaObrebu != null)
                {
                    RejEGB_JednostkaEwidencyjna rejEGB_JednostkaEwidencyjna = (RejEGB_JednostkaEwidencyjna)eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG.LokalizacjaObrebu;
                    if (SetComboBoxJednostkiEwidencyjne(rejEGB_JednostkaEwidencyjna))
                    {
                        RefreshJEW(rejEGB_JednostkaEwidencyjna);
                    }
                }
                // LokalizacjaJRG is converted to the precinct register type, so the same reference
                // whose LokalizacjaObrebu picked the territorial unit above now picks the
                // precinct.
                if (eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG != null)
                {
                    RejEGB_ObrebEwidencyjny rejEGB_ObrebEwidencyjny = (RejEGB_ObrebEwidencyjny)eGB_JednostkaRejestrowaGruntow.LokalizacjaJRG;
                    if (SetComboBoxObrebyEwidencyjne(rejEGB_ObrebEwidencyjny))
                    {
                        RefreshOBR(rejEGB_ObrebEwidencyjny);
                    }
                }
                if (SetComboBoxJednostkiRejestroweGruntowe((RejEGB_JednostkaRejestrowaGruntow)eGB_JednostkaRejestrowaGruntow))
                {
                    // The second argument is false here, while the building and unit register
                    // lookups below pass true to their Refresh calls.
                    RefreshJRG(rejeGB_JednostkaRejestrowaGruntow, false);
                }
                // Focus goes to the land register unit combo after the parcel tab is shown, so
                // keyboard input lands on the selected unit.
                if (selectTab)
                {
                    tabControlPrzedmioty.SelectTab(tabPageDzialki);
                    comboBoxJednostkiRejestroweGruntowe.Focus();
                }
                return true;
            }
            return false;
        }
        public bool Find(RejEGB_JednostkaRejestrowaBudynkow rejEGB_JednostkaRejestrowaBudynkow, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_JednostkaRejestrowaBudynkow?.eGB_JednostkaRejestrowaBudynkow, selectTab, znajdzWKartotece);
        }
        /// <summary>
        /// There is no null check and no tab switch here; the method reports true whether or not
        /// the combo box accepted the unit, and neither flag is read.
        /// </summary>
        public bool Find(EGB_JednostkaRejestrowaBudynkow jrb, bool selectTab = true, bool znajdzWKartotece = true)
        {
            if (SetComboBoxJednostkiRejestroweBudynkowe((RejEGB_JednostkaRejestrowaBudynkow)jrb))
            {
                RefreshJRB((RejEGB_JednostkaRejestrowaBudynkow)jrb, true);
            }
            return true;
        }
        public bool Find(RejEGB_JednostkaRejestrowaLokali rejEGB_JednostkaRejestrowaLokali, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_JednostkaRejestrowaLokali?.eGB_JednostkaRejestrowaLokali, selectTab, znajdzWKartotece);
        }
        /// <summary>
        /// Same shape as the building register lookup: set the unit register combo, refresh with
        /// true on success, and return true in every case.
        /// </summary>
        public bool Find(EGB_JednostkaRejestrowaLokali jrl, bool selectTab = true, bool znajdzWKartotece = true)
        {
            if (SetComboBoxJednostkiRejestroweLokalowe((RejEGB_JednostkaRejestrowaLokali)jrl))
            {
                RefreshJRL((RejEGB_JednostkaRejestrowaLokali)jrl, true);
            }
            return true;
        }
        /// <summary>
        /// Unwraps the parcel; the EGB overload below handles a null result.
        /// </summary>
        public bool Find(RejEGB_DzialkaEwidencyjna rejEGB_DzialkaEwidencyjna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_DzialkaEwidencyjna?.eGB_DzialkaEwidencyjna, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_DzialkaEwidencyjna eGB_DzialkaEwidencyjna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // The parcel's land register unit is found first with the tab switch off, so the
            // combos are moved to that unit before the parcel grid is scanned; the result of that
            // call is ignored.
            Find(eGB_DzialkaEwidencyjna?.Jrg2, false, znajdzWKartotece);
            foreach (DataGridViewRow row in exDataGridViewDzialki.Rows)
            {
                // Rows are matched on Id through each row's bound item; the null-conditionals make
                // a row with no bound item or no EGB object compare as null instead of throwing.
                if (((RejEGB_DzialkaEwidencyjna)row.DataBoundItem)?.eGB_DzialkaEwidencyjna?.Id == eGB_DzialkaEwidencyjna?.Id)
                {
                    // Setting CurrentCell to column 0 of the matching row selects that parcel in
                    // the grid.
                    exDataGridViewDzialki.CurrentCell = exDataGridViewDzialki[0, row.Index];
                    if (selectTab)
                    {
                        tabControlPrzedmioty.SelectTab(tabPageDzialki);
                        comboBoxJednostkiRejestroweGruntowe.Focus();
                    }
                    if (znajdzWKartotece)
                        formKartoteka?.Find(eGB_DzialkaEwidencyjna);
                    // The first row with an equal Id wins. If no row matches, false comes back and
                    // neither the tab nor kartoteka changes, though the register unit lookup above
                    // may already have moved the combos.
                    return true;
                }
            }
            return false;
        }
        public bool Find(RejEGB_ObrebEwidencyjny rejEGB_ObrebEwidencyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_ObrebEwidencyjny?.eGB_ObrebEwidencyjny, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_ObrebEwidencyjny eGB_ObrebEwidencyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Only precincts already listed in comboBoxObrebyEwidencyjne can be found. Matching is
            // on Id, not reference, so a different instance of the same precinct still matches.
            foreach (RejEGB_ObrebEwidencyjny found in comboBoxObrebyEwidencyjne.Items)
            {
                if (found.eGB_ObrebEwidencyjny.Id == eGB_ObrebEwidencyjny.Id)
                {
                    if (SetComboBoxObrebyEwidencyjne(found))
                    {
                        // The commit handler is called directly with null sender and arguments, so
                        // the same follow-up work runs as when the user picks an entry.
                        ComboBoxObrebyEwidencyjne_SelectionChangeCommitted(null, null);
                        if (znajdzWKartotece)
                            formKartoteka?.Find(eGB_ObrebEwidencyjny);
                    }
                    // Returns true for an Id match even when SetComboBoxObrebyEwidencyjne returns
                    // false; in that case the handler and kartoteka are skipped.
                    return true;
                }
            }
            return false;
        }
        public bool Find(RejEGB_ArkuszEwidencyjny rejEGB_ArkuszEwidencyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_ArkuszEwidencyjny?.eGB_ArkuszEwidencyjny, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_ArkuszEwidencyjny eGB_ArkuszEwidencyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // A sheet is located through the precinct that holds it: each listed precinct is
            // compared with the Id of LokalizacjaArkusza, and on a match the sheet's own precinct
            // reference is converted and selected.
            foreach (RejEGB_ObrebEwidencyjny found in comboBoxObrebyEwidencyjne.Items)
            {
                if (found.eGB_ObrebEwidencyjny.Id == eGB_ArkuszEwidencyjny?.LokalizacjaArkusza.Id)
                {
                    if (SetComboBoxObrebyEwidencyjne((RejEGB_ObrebEwidencyjny)eGB_ArkuszEwidencyjny?.LokalizacjaArkusza))
                    {
                        ComboBoxObrebyEwidencyjne_SelectionChangeCommitted(null, null);
                        // Only kartoteka receives the sheet itself; the combo box shows its
                        // precinct.
                        if (znajdzWKartotece)
                            formKartoteka?.Find(eGB_ArkuszEwidencyjny);
                    }
                    return true;
                }
            }
            return false;
        }
        public bool Find(RejEGB_JednostkaEwidencyjna rejEGB_JednostkaEwidencyjna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_JednostkaEwidencyjna?.eGB_JednostkaEwidencyjna, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_JednostkaEwidencyjna eGB_JednostkaEwidencyjna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Works like the precinct lookup but on the territorial unit combo and its own commit
            // handler; returns true on an Id match and false when the unit is not listed.
            foreach (RejEGB_JednostkaEwidencyjna found in comboBoxJednostkiEwidencyjne.Items)
            {
                if (found.eGB_JednostkaEwidencyjna.Id == eGB_JednostkaEwidencyjna.Id)
                {
                    if (SetComboBoxJednostkiEwidencyjne((RejEGB_JednostkaEwidencyjna)eGB_JednostkaEwidencyjna))
                    {
                        ComboBoxJednostkiEwidencyjne_SelectionChangeCommitted(null, null);
                        if (znajdzWKartotece)
                            formKartoteka?.Find(eGB_JednostkaEwidencyjna);
                    }
                    return true;
                }
            }
            return false;
        }
        public bool Find(RejEGB_Budynek rejEGB_Budynek, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Budynek?.eGB_Budynek, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_Budynek eGB_Budynek, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // A building is reached through the first parcel it stands on; a missing or empty
            // parcel list shows a warning box and returns false.
            if (eGB_Budynek?.DzialkaZabudowanaBudynkiem != null && eGB_Budynek?.DzialkaZabudowanaBudynkiem.Count > 0)
            {
                // The parcel lookup runs with selectTab false, so the view does not jump to the
                // parcel tab before the building tab is chosen below.
                Find(eGB_Budynek?.DzialkaZabudowanaBudynkiem[0], false, znajdzWKartotece);
                foreach (DataGridViewRow row in exDataGridViewBudynki.Rows)
                {
                    if (((RejEGB_Budynek)row.DataBoundItem).eGB_Budynek.Id == eGB_Budynek.Id)
                    {
                        exDataGridViewBudynki.CurrentCell = exDataGridViewBudynki[0, row.Index];
                        // The selection handler is invoked directly with null arguments so its
                        // work runs for this row as soon as CurrentCell is set.
                        ExDataGridViewBudynki_SelectionChanged(exDataGridViewBudynki, null);
                        if (selectTab)
                        {
                            tabControlPrzedmioty.SelectTab(tabPageBudynki);
                            // The building register combo is set, and given focus, only when the
                            // building names a register unit; otherwise the tab is shown without
                            // changing that combo.
                            if (eGB_Budynek.JRdlaBudynku != null)
                            {
                                SetComboBoxJednostkiRejestroweBudynkowe((RejEGB_JednostkaRejestrowaBudynkow)eGB_Budynek?.JRdlaBudynku);
                                comboBoxJednostkiRejestroweBudynkowe.Focus();
                            }
                        }
                        if (znajdzWKartotece)
                            formKartoteka?.Find(eGB_Budynek);
                        // Falls to false when the building does not appear in
                        // exDataGridViewBudynki after its parcel was found.
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Brak działki dla budynku", "Błąd referencji", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return false;
        }
        public bool Find(RejEGB_BlokBudynku rejEGB_BlokBudynku, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_BlokBudynku?.eGB_BlokBudynku, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_BlokBudynku eGB_BlokBudynku, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // A block is found through the building it belongs to; that building lookup is called
            // with its default flag values.
            return Find(eGB_BlokBudynku?.BudynekZWyodrebnionymBlokiemBudynku);
        }
        public bool Find(RejEGB_ObiektTrwaleZwiazanyZBudynkiem rejEGB_ObiektTrwaleZwiazanyZBudynkiem, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_ObiektTrwaleZwiazanyZBudynkiem?.eGB_ObiektTrwaleZwiazanyZBudynkiem, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_ObiektTrwaleZwiazanyZBudynkiem eGB_ObiektTrwaleZwiazanyZBudynkiem, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // An object tied to a building is found the same way, through the building in
            // BudynekZElementamiTrwaleZwiazanymi, with default flag values.
            return Find(eGB_ObiektTrwaleZwiazanyZBudynkiem?.BudynekZElementamiTrwaleZwiazanymi);
        }
        public bool Find(RejEGB_PomieszczeniePrzynalezneDoLokalu rejEGB_PomieszczeniePrzynalezneDoLokalu, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_PomieszczeniePrzynalezneDoLokalu?.eGB_PomieszczeniePrzynalezneDoLokalu, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_PomieszczeniePrzynalezneDoLokalu eGB_PomieszczeniePrzynalezneDoLokalu, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Passes LokalizacjaPomieszczeniaPrzynaleznego to the Find overload matching its type,
            // with default flag values.
            return Find(eGB_PomieszczeniePrzynalezneDoLokalu?.LokalizacjaPomieszczeniaPrzynaleznego);
        }
        public bool Find(RejEGB_LokalSamodzielny rejEGB_LokalSamodzielny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_LokalSamodzielny?.eGB_LokalSamodzielny, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_LokalSamodzielny eGB_LokalSamodzielny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Mirrors the building lookup one level down: the building is located first with the
            // tab switch off, then exDataGridViewLokale is scanned by Id. A unit with no building
            // shows a warning and returns false.
            if (eGB_LokalSamodzielny?.BudynekZWyodrebnionymLokalem != null)
            {
                Find(eGB_LokalSamodzielny?.BudynekZWyodrebnionymLokalem, false, znajdzWKartotece);
                foreach (DataGridViewRow row in exDataGridViewLokale.Rows)
                {
                    if (((RejEGB_LokalSamodzielny)row.DataBoundItem).eGB_LokalSamodzielny.Id == eGB_LokalSamodzielny.Id)
                    {
                        exDataGridViewLokale.CurrentCell = exDataGridViewLokale[0, row.Index];
                        ExDataGridViewLokale_SelectionChanged(exDataGridViewLokale, null);
                        if (selectTab)
                        {
                            tabControlPrzedmioty.SelectTab(tabPageLokale);
                            // The unit register combo is set to JRdlaLokalu and focused, so the
                            // tab opens on the unit's register unit.
                            SetComboBoxJednostkiRejestroweLokalowe((RejEGB_JednostkaRejestrowaLokali)eGB_LokalSamodzielny?.JRdlaLokalu);
                            comboBoxJednostkiRejestroweLokalowe.Focus();
                        }
                        if (znajdzWKartotece)
                            formKartoteka?.Find(eGB_LokalSamodzielny);
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Brak budynku dla lokalu", "Błąd referencji", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return false;
        }
        public bool Find(RejEGB_PunktGraniczny rejEGB_PunktGraniczny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_PunktGraniczny?.eGB_PunktGraniczny, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_PunktGraniczny eGB_PunktGraniczny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // A boundary point has no grid of its own. The user picks one of the objects that
            // refer to it (IncomingRelations) in FormObiektyPowiazane, and the form moves to that
            // object instead.
            FormObiektyPowiazane formObiektyPowiazane = new FormObiektyPowiazane(this, eGB_PunktGraniczny?.IncomingRelations);
            RejFeatureMember rejfeatureMember = formObiektyPowiazane.Wybierz();
            // A chosen parcel is handled here so the point can then be highlighted in the boundary
            // point form; any other result goes through Wyszukaj, which returns false without
            // action for null.
            if (rejfeatureMember is RejEGB_DzialkaEwidencyjna rejEGB_DzialkaEwidencyjna)
            {
                if (Find(rejEGB_DzialkaEwidencyjna?.eGB_DzialkaEwidencyjna, false, znajdzWKartotece))
                {
                    // formPunktyGraniczne is used only while it exists and has not been disposed,
                    // so a closed form is skipped.
                    if (formPunktyGraniczne != null && !formPunktyGraniczne.IsDisposed)
                        formPunktyGraniczne?.Find(eGB_PunktGraniczny);
                    if (znajdzWKartotece)
                        formKartoteka?.Find(eGB_PunktGraniczny);
                }
            }
            else
            {
                Wyszukaj(rejfeatureMember, selectTab, znajdzWKartotece);
            }
            // Whatever the user chose, the preview is moved to the point's bounds widened by
            // ExtendBound with 10, and the method returns true in every case.
            FormPodlgad?.Find(ExtendBound(eGB_PunktGraniczny?.Geom?.Bound, 10));
            return true;
        }
        public bool Find(RejEGB_KonturKlasyfikacyjny rejEGB_KonturKlasyfikacyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_KonturKlasyfikacyjny?.eGB_KonturKlasyfikacyjny, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_KonturKlasyfikacyjny eGB_KonturKlasyfikacyjny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Contours are shown only in the map preview. When that form is missing or disposed
            // nothing happens, and true is returned either way.
            if (formPodglad != null && !formPodglad.IsDisposed)
                formPodglad?.Find(eGB_KonturKlasyfikacyjny);
            return true;
        }
        public bool Find(RejEGB_KonturUzytkuGruntowego rejEGB_KonturUzytkuGruntowego, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_KonturUzytkuGruntowego?.eGB_KonturUzytkuGruntowego, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_KonturUzytkuGruntowego eGB_KonturUzytkuGruntowego, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Same as the classification contour: preview only, always true.
            if (formPodglad != null && !formPodglad.IsDisposed)
                formPodglad?.Find(eGB_KonturUzytkuGruntowego);
            return true;
        }
        public bool Find(RejEGB_Instytucja rejEGB_Instytucja, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Instytucja?.eGB_Instytucja, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_Instytucja eGB_Instytucja, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // The user first picks a related object to go to, then the shares grid is filled for
            // the institution.
            FormObiektyPowiazane formObiektyPowiazane = new FormObiektyPowiazane(this, eGB_Instytucja?.IncomingRelations);
            Wyszukaj(formObiektyPowiazane.Wybierz(), selectTab, znajdzWKartotece);
            // The non-short-circuit & makes SetDataGridViewUdzialy run even when znajdzWKartotece
            // is false. Example: grid filled (true) with znajdzWKartotece false gives false and
            // leaves kartoteka alone; both true runs the kartoteka lookup and gives true.
            if (SetDataGridViewUdzialy(eGB_Instytucja) & znajdzWKartotece)
            {
                formKartoteka?.Find(eGB_Instytucja);
                return true;
            }
            return false;
        }
        public bool Find(RejEGB_PodmiotGrupowy rejEGB_PodmiotGrupowy, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_PodmiotGrupowy?.eGB_PodmiotGrupowy, selectTab, znajdzWKartotece);
        }
        public bool Find(EGB_PodmiotGrupowy eGB_PodmiotGrupowy, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Same flow as the institution lookup, for a group subject: pick a related object, go
            // to it, fill the shares grid, and report true only when that grid was set and a
            // kartoteka lookup was asked for.
            FormObiektyPowiazane formObiektyPowiazane = new FormObiektyPowiazane(this, eGB_PodmiotGrupowy?.IncomingRelations);
            Wyszukaj(formObiektyPowiazane.Wybierz(), selectTab, znajdzWKartotece);
            if (SetDataGridViewUdzialy(eGB_PodmiotGrupowy) & znajdzWKartotece)
            {
                formKartoteka?.Find(eGB_PodmiotGrupowy);
                return true;
            }
            return false;
        }
        public bool Find(RejEGB_OsobaFizyczna rejEGB_OsobaFizyczna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            // Unwraps the natural person and passes both flags to the EGB_OsobaFizyczna overload.
            return Find(rejEGB_OsobaFizyczna?.eGB_OsobaFizyczna, selectTab, znajdzWKartotece);
        }
    }
}
