/*
 * Scans each feature in the shared manager's feature collection and reports every string attribute
 * that is present but exactly empty, using catalog error 476. One method does all the work. It
 * runs one independent test for reference spatial objects, then an if/else-if chain over types
 * from the EGiB and ModelPodstawowy namespaces, and each branch checks its own fixed list of
 * fields. Each hit builds a Blad carrying the object, the field name and "pusty", and hands it to
 * DopiszBlad together with the result list and the caller's addErrors flag. After each feature a
 * progress notice is raised, and the list is returned at the end.
 */
using System.Collections.Generic;
using SytaVio;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Only values equal to string.Empty count. A property that is null, or that holds only
        /// spaces, raises nothing here. The addErrors flag is never read in this method; it is only
        /// passed on to DopiszBlad, so its effect lies there. The returned list is the one built in
        /// this call.
        /// </summary>
        public List<Blad> MJEGiB_476(bool addErrors = true)
        {
            // The count is read once, before the loop, and is sent as the total in every progress
            // notice. For 3 features the notices carry (1,3), (2,3) and (3,3).
            var rec = manager.FeatureCollection.Count;
            // This is the 1-based position of the current feature. It is advanced only inside the
            // notice call at the end of each pass.
            int loop = 1;
            // A new list is made on each call, so results from earlier runs never carry over into
            // this one.
            List<Blad> bledy = new List<Blad>();            
            // The loop goes over the dictionary's values in enumeration order. Every element gets
            // exactly one progress notice, whether or not it matched any branch below.
            foreach (SytaVio.GML.FeatureMember elem in manager.FeatureCollection.Values)
            {
                // This test stands apart from the chain that follows. An object that is a
                // BT_ReferencyjnyObiektPrzestrzenny and also one of the later types is therefore
                // checked by both this test and its matching branch.
                if (elem is SytaVio.ModelPodstawowy.BT_ReferencyjnyObiektPrzestrzenny rop)
                {
                    // The identifier is a nested object. When it is null, neither of its parts is
                    // checked and its absence raises no error.
                    if (rop.IdIIP != null)
                    {
                        // The two parts are tested separately, so an identifier whose namespace
                        // and local id are both empty gives two errors for the same object.
                        if (rop.IdIIP.PrzestrzenNazw == string.Empty)
                            DopiszBlad(bledy, rop, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), rop, "PrzestrzenNazw", "pusty"));
                        if (rop.IdIIP.LokalnyId == string.Empty)
                            DopiszBlad(bledy, rop, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), rop, "LokalnyId", "pusty"));
                    } //End if not null
                } //End BT_ReferencyjnyObiektPrzestrzenny

                // The type chain starts here: for each element only the first matching branch
                // runs. If one class passed two of these type tests, moving a branch would change
                // which fields get checked.
                if (elem is SytaVio.EGiB.Adres.EGB_Adres adr)
                {
                    // Each address field has its own test. An address with an empty Ulica and an
                    // empty NrLokalu gets two separate errors, each naming its field.
                    if (adr.Gmina == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Gmina", "pusty"));
                    if (adr.KodPocztowy == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "KodPocztowy", "pusty"));
                    if (adr.Kraj == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Kraj", "pusty"));
                    if (adr.Miejscowosc == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Miejscowosc", "pusty"));
                    if (adr.NazwaWlasna == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "NazwaWlasna", "pusty"));
                    if (adr.NrLokalu == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "NrLokalu", "pusty"));
                    if (adr.NumerPorzadkowy == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "NumerPorzadkowy", "pusty"));
                    if (adr.Powiat == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Powiat", "pusty"));
                    if (adr.TerytMiejscowosci == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "TerytMiejscowosci", "pusty"));
                    if (adr.TerytUlicy == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "TerytUlicy", "pusty"));
                    if (adr.Ulica == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Ulica", "pusty"));
                    if (adr.Wojewodztwo == string.Empty)
                        DopiszBlad(bledy, adr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), adr, "Wojewodztwo", "pusty"));
                } //End EGB_Adres                
                else if (elem is SytaVio.EGiB.DanePodmiotowe.EGB_Instytucja bpw)
                {
                    // The institution's names, registry data, Nip and Regon are each checked
                    // alone; a null value in any of them passes.
                    if (bpw.NazwaPelna == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "NazwaPelna", "pusty"));
                    if (bpw.NazwaRejestruOsobPrawnych == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "NazwaRejestruOsobPrawnych", "pusty"));
                    if (bpw.NazwaSkrocona == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "NazwaSkrocona", "pusty"));
                    if (bpw.Nip == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "Nip", "pusty"));
                    if (bpw.NrRejestruOsobPrawnych == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "NrRejestruOsobPrawnych", "pusty"));
                    if (bpw.Regon == string.Empty)
                        DopiszBlad(bledy, bpw, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bpw, "Regon", "pusty"));                    
                } //End EGB_Instytucja
                else if (elem is SytaVio.EGiB.DanePodmiotowe.EGB_OsobaFizyczna osf)
                {
                    // Only fields set to an empty string are flagged. A null InformacjaOSmierci or
                    // DrugieImie passes without an error.
                    if (osf.InformacjaOSmierci == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "InformacjaOSmierci", "pusty"));
                    if (osf.PierwszeImie == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "PierwszeImie", "pusty"));
                    if (osf.DrugieImie == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "DrugieImie", "pusty"));
                    if (osf.ImieMatki == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "ImieMatki", "pusty"));
                    if (osf.ImieOjca == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "ImieOjca", "pusty"));
                    if (osf.PierwszyCzlonNazwiska == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "PierwszyCzlonNazwiska", "pusty"));
                    if (osf.DrugiCzlonNazwiska == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "DrugiCzlonNazwiska", "pusty"));
                    if (osf.Pesel == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "Pesel", "pusty"));
                    if (osf.OznDokumentuStwierdzajacegoTozsamosc == string.Empty)
                        DopiszBlad(bledy, osf, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), osf, "OznDokumentuStwierdzajacegoTozsamosc", "pusty"));                    
                } //End EGB_OsobaFizyczna
                else if (elem is SytaVio.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy bdg)
                {
                    // A group subject gets the same name, Nip and Regon checks as an institution,
                    // minus the legal-persons registry fields.
                    if (bdg.NazwaPelna == string.Empty)
                        DopiszBlad(bledy, bdg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bdg, "NazwaPelna", "pusty"));
                    if (bdg.NazwaSkrocona == string.Empty)
                        DopiszBlad(bledy, bdg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bdg, "NazwaSkrocona", "pusty"));
                    if (bdg.Nip == string.Empty)
                        DopiszBlad(bledy, bdg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bdg, "Nip", "pusty"));
                    if (bdg.Regon == string.Empty)
                        DopiszBlad(bledy, bdg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), bdg, "Regon", "pusty"));
                    
                } //EGB_PodmiotGrupowy
                else if (elem is SytaVio.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej zarg)
                {
                    // This branch checks a single field of the land-community management body.
                    if (zarg.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa == string.Empty)
                        DopiszBlad(bledy, zarg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), zarg, "NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa", "pusty"));                    
                } //EGB_ZarzadSpolkiWspolnotyGruntowej
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_ArkuszEwidencyjny ark)
                {
                    // Only the sheet identifier is checked for this type.
                    if (ark.IdArkusza == string.Empty)
                        DopiszBlad(bledy, ark, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), ark, "IdArkusza", "pusty"));                    
                } 
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_BlokBudynku blokb)
                {
                    // Only the block designation is checked for a building block.
                    if (blokb.OznaczenieBloku == string.Empty)
                        DopiszBlad(bledy, blokb, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), blokb, "OznaczenieBloku", "pusty"));                    
                } 
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_Budynek budynek)
                {
                    // Text fields of a building are flagged when empty. The list fields further
                    // down are checked entry by entry.
                    if (budynek.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "DodatkoweInformacje", "pusty"));
                    // An empty building identifier is reported under IdBudynku against the
                    // building itself.
                    if (budynek.IdBudynku == string.Empty)
                        DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "IdBudynku", "pusty"));
                    if (budynek.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "DodatkoweInformacje", "pusty"));
                    // An empty heritage-register number is flagged; a null one passes.
                    if (budynek.NumerRejestruZabytkow == string.Empty)
                        DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "NumerRejestruZabytkow", "pusty"));
                    // A null or empty list is skipped. Otherwise each empty entry adds its own
                    // error under the same field name, so a list of "", "X", "" gives two
                    // NumerElektronicznejKW errors for this building.
                    if (budynek.NumerElektronicznejKW != null && budynek.NumerElektronicznejKW.Count > 0)
                        foreach (string s in budynek.NumerElektronicznejKW)
                            if(s == string.Empty)
                                DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "NumerElektronicznejKW", "pusty"));
                    // Same entry-by-entry rule for the NumerKW list: one error per empty string,
                    // none for null entries.
                    if (budynek.NumerKW != null && budynek.NumerKW.Count > 0)
                        foreach (string s in budynek.NumerKW)
                            if (s == string.Empty)
                                DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "NumerKW", "pusty"));
                    if (budynek.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "DodatkoweInformacje", "pusty"));
                    // The building's parts are not separate features here. An empty
                    // OznaczenieCzesciBudynku is reported against the building, one error per
                    // offending part. Each listed part must be non-null, because its field is read
                    // directly.
                    if (budynek.InformacjaDotyczacaCzesciBudynku != null && budynek.InformacjaDotyczacaCzesciBudynku.Count > 0)
                        foreach (SytaVio.EGiB.DanePrzedmiotowe.EGB_InfOCzesciBudynku infocz in budynek.InformacjaDotyczacaCzesciBudynku)
                            if(infocz.OznaczenieCzesciBudynku == string.Empty)
                                DopiszBlad(bledy, budynek, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), budynek, "OznaczenieCzesciBudynku", "pusty"));
                } //EGB_Budynek
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna dzew)
                {
                    // The parcel's identifier and text fields are checked alone, and its two
                    // number lists are checked entry by entry, as for buildings.
                    if (dzew.IdDzialki == string.Empty)
                        DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "IdDzialki", "pusty"));
                    // Each empty string in this list gives one error against the parcel, so
                    // repeated empty entries repeat the error.
                    if (dzew.NumerElektronicznejKW != null && dzew.NumerElektronicznejKW.Count > 0)
                        foreach (string s in dzew.NumerElektronicznejKW)
                            if (s == string.Empty)
                                DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "NumerElektronicznejKW", "pusty"));
                    // Same rule for NumerKW: a null or empty list raises nothing, and each empty
                    // entry raises one error.
                    if (dzew.NumerKW != null && dzew.NumerKW.Count > 0)
                        foreach (string s in dzew.NumerKW)
                            if (s == string.Empty)
                                DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "NumerKW", "pusty"));
                    // The text fields below are independent, so any mix of them can be reported
                    // for one parcel.
                    if (dzew.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "DodatkoweInformacje", "pusty"));                    
                    if (dzew.IdRejonuStatystycznego == string.Empty)
                        DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "IdRejonuStatystycznego", "pusty"));
                    if (dzew.NrRejestruZabytkow == string.Empty)
                        DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "NrRejestruZabytkow", "pusty"));
                    // An empty parcel number is flagged separately from an empty IdDzialki, so a
                    // parcel can be reported for both.
                    if (dzew.NrDzialki == string.Empty)
                        DopiszBlad(bledy, dzew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzew, "NrDzialki", "pusty"));
                }
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_JednostkaEwidencyjna jedew)
                {
                    // A registration unit needs both a non-empty identifier and a non-empty own
                    // name to pass.
                    if (jedew.IdJednostkiEwid == string.Empty)
                        DopiszBlad(bledy, jedew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), jedew, "IdJednostkiEwid", "pusty"));
                    if (jedew.NazwaWlasna == string.Empty)
                        DopiszBlad(bledy, jedew, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), jedew, "NazwaWlasna", "pusty"));
                } //EGB_JednostkaEwidencyjna
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturKlasyfikacyjny konkr)
                {
                    // Only the contour identifier is checked for a classification contour.
                    if (konkr.IdKonturu == string.Empty)
                        DopiszBlad(bledy, konkr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), konkr, "IdKonturu", "pusty"));
                } //EGB_KonturKlasyfikacyjny
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_KonturUzytkuGruntowego konugruc)
                {
                    // Only the identifier is checked for a land-use contour.
                    if (konugruc.IdUzytku == string.Empty)
                        DopiszBlad(bledy, konugruc, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), konugruc, "IdUzytku", "pusty"));
                } //EGB_KonturUzytkuGruntowego
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_LokalSamodzielny loks)
                {
                    // A premises unit is checked like a building: its id and extra information
                    // first, then its two number lists entry by entry.
                    if (loks.IdLokalu == string.Empty)
                        DopiszBlad(bledy, loks, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), loks, "IdLokalu", "pusty"));
                    if (loks.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, loks, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), loks, "DodatkoweInformacje", "pusty"));
                    // Each empty entry yields one NumerElektronicznejKW error against the premises
                    // unit.
                    if (loks.NumerElektronicznejKW != null && loks.NumerElektronicznejKW.Count > 0)
                        foreach (string s in loks.NumerElektronicznejKW)
                            if (s == string.Empty)
                                DopiszBlad(bledy, loks, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), loks, "NumerElektronicznejKW", "pusty"));
                    // Each empty entry yields one NumerKW error; a null list raises nothing.
                    if (loks.NumerKW != null && loks.NumerKW.Count > 0)
                        foreach (string s in loks.NumerKW)
                            if (s == string.Empty)
                                DopiszBlad(bledy, loks, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), loks, "NumerKW", "pusty"));
                } //EGB_LokalSamodzielny
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_ObrebEwidencyjny obrewid)
                {
                    // A precinct is checked for an empty identifier and an empty own name,
                    // independently.
                    if (obrewid.IdObrebu == string.Empty)
                        DopiszBlad(bledy, obrewid, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), obrewid, "IdObrebu", "pusty"));
                    if (obrewid.NazwaWlasna == string.Empty)
                        DopiszBlad(bledy, obrewid, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), obrewid, "NazwaWlasna", "pusty"));
                } 
                else if (elem is SytaVio.EGiB.DanePrzedmiotowe.EGB_PomieszczeniePrzynalezneDoLokalu pom)
                {
                    // For an accessory room only the additional-information text is checked.
                    if (pom.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, pom, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), pom, "DodatkoweInformacje", "pusty"));
                }//EGB_PomieszczeniePrzynalezneDoLokalu
                else if (elem is SytaVio.EGiB.Dzierzawa.EGB_Dzierzawa dzier)
                {
                    // A lease's identifier and description of the leased object are checked
                    // independently.
                    if (dzier.IdDzierzawy == string.Empty)
                        DopiszBlad(bledy, dzier, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzier, "IdDzierzawy", "pusty"));
                    if (dzier.OpisPrzedmiotuDzierzawy == string.Empty)
                        DopiszBlad(bledy, dzier, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), dzier, "OpisPrzedmiotuDzierzawy", "pusty"));
                } //EGB_Dzierzawa
                else if (elem is SytaVio.EGiB.Dzierzawa.EGB_UdzialDzierzawy udzdz)
                {
                    // The share is held as a string here, so only an exactly empty value is
                    // reported, not a malformed one.
                    if (udzdz.Udzial == string.Empty)
                        DopiszBlad(bledy, udzdz, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), udzdz, "Udzial", "pusty"));
                } //EGB_UdzialDzierzawy
                else if (elem is SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny optec)
                {
                    // These are three independent text checks for a technical survey record.
                    if (optec.NazwaTworcy == string.Empty)
                        DopiszBlad(bledy, optec, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), optec, "NazwaTworcy", "pusty"));
                    if (optec.OpisOperatu == string.Empty)
                        DopiszBlad(bledy, optec, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), optec, "OpisOperatu", "pusty"));
                    if (optec.IdentyfikatorOperatuWgPZGIK == string.Empty)
                        DopiszBlad(bledy, optec, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), optec, "IdentyfikatorOperatuWgPZGIK", "pusty"));
                } //EGB_OperatTechniczny
                else if (elem is SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana zm)
                {
                    // A change record is checked for an empty number and an empty description.
                    if (zm.NrZmiany == string.Empty)
                        DopiszBlad(bledy, zm, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), zm, "NrZmiany", "pusty"));
                    if (zm.OpisZmiany == string.Empty)
                        DopiszBlad(bledy, zm, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), zm, "OpisZmiany", "pusty"));
                } //EGB_Zmiana
                else if (elem is SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaBudynkow jedrejb)
                {
                    // The three registration-unit types (buildings, land, premises) each check the
                    // same IdJednostkiRejestrowej field in their own branch.
                    if (jedrejb.IdJednostkiRejestrowej == string.Empty)
                        DopiszBlad(bledy, jedrejb, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), jedrejb, "IdJednostkiRejestrowej", "pusty"));
                } //EGB_JednostkaRejestrowaBudynkow
                else if (elem is SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaGruntow jedrejg)
                {
                    if (jedrejg.IdJednostkiRejestrowej == string.Empty)
                        DopiszBlad(bledy, jedrejg, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), jedrejg, "IdJednostkiRejestrowej", "pusty"));
                } //EGB_JednostkaRejestrowaGruntow
                else if (elem is SytaVio.EGiB.PrawaDoNieruchomosci.EGB_JednostkaRejestrowaLokali jedrejl)
                {
                    if (jedrejl.IdJednostkiRejestrowej == string.Empty)
                        DopiszBlad(bledy, jedrejl, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), jedrejl, "IdJednostkiRejestrowej", "pusty"));
                } //EGB_JednostkaRejestrowaLokali
                else if (elem is SytaVio.EGiB.PunktGraniczny.EGB_PunktGraniczny puntgr)
                {
                    // A boundary point is checked for empty extra information, an empty identifier
                    // and an empty source-material designation.
                    if (puntgr.DodatkoweInformacje == string.Empty)
                        DopiszBlad(bledy, puntgr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), puntgr, "DodatkoweInformacje", "pusty"));
                    if (puntgr.IdPunktu == string.Empty)
                        DopiszBlad(bledy, puntgr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), puntgr, "IdPunktu", "pusty"));
                    if (puntgr.OznWMaterialeZrodlowym == string.Empty)
                        DopiszBlad(bledy, puntgr, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), puntgr, "OznWMaterialeZrodlowym", "pusty"));
                }
                else if (elem is SytaVio.ModelPodstawowy.BT_Dokument btd)
                {
                    // The five text fields of a document are each tested on their own; a null
                    // field passes.
                    if (btd.NazwaTworcyDokumentu == string.Empty)
                        DopiszBlad(bledy, btd, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), btd, "NazwaTworcyDokumentu", "pusty"));
                    if (btd.OpisDokumentu == string.Empty)
                        DopiszBlad(bledy, btd, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), btd, "OpisDokumentu", "pusty"));
                    if (btd.OznKancelaryjneDokumentu == string.Empty)
                        DopiszBlad(bledy, btd, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), btd, "OznKancelaryjneDokumentu", "pusty"));
                    if (btd.SygnaturaDokumentu == string.Empty)
                        DopiszBlad(bledy, btd, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), btd, "SygnaturaDokumentu", "pusty"));
                    if (btd.Tytul == string.Empty)
                        DopiszBlad(bledy, btd, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), btd, "Tytul", "pusty"));
                } //BT_DOKUMENT
                else if (elem is SytaVio.ModelPodstawowy.KR_ObiektKarto krobkar)
                {
                    // The cartographic object's own code, remarks and layer are checked before its
                    // labels.
                    if (krobkar.KodKarto == string.Empty)
                        DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "KodKarto", "pusty"));
                    if (krobkar.Uwagi == string.Empty)
                        DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "Uwagi", "pusty"));
                    if (krobkar.Warstwa == string.Empty)
                        DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "Warstwa", "pusty"));                    
                    // Labels are not separate features. Every label error is attached to krobkar,
                    // so an empty KodKarto on the object and one on a label are reported under the
                    // same field name, once per label.
                    if (krobkar.Etykieta != null && krobkar.Etykieta.Count > 0)
                        foreach (SytaVio.ModelPodstawowy.KR_Etykieta etyk in krobkar.Etykieta)
                        {
                            // Each label's code and text are checked, so an object with two blank
                            // labels gets four errors.
                            if (etyk.KodKarto == string.Empty)
                                DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "KodKarto", "pusty"));
                            if (etyk.Tekst == string.Empty)
                                DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "Tekst", "pusty"));
                            // The font is optional, and its name is read only when a font object
                            // exists. A label without a font raises no NazwaCzcionki error.
                            if (etyk.Czcionka != null && etyk.Czcionka.NazwaCzcionki == string.Empty)
                                DopiszBlad(bledy, krobkar, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krobkar, "NazwaCzcionki", "pusty"));
                        }
                }
                else if (elem is SytaVio.ModelPodstawowy.KR_Opis krop)
                {
                    // A description object's identifier, code and text are checked independently.
                    if (krop.IdOpisu == string.Empty)
                        DopiszBlad(bledy, krop, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krop, "IdOpisu", "pusty"));
                    if (krop.KodKarto == string.Empty)
                        DopiszBlad(bledy, krop, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krop, "KodKarto", "pusty"));
                    if (krop.Opis == string.Empty)
                        DopiszBlad(bledy, krop, addErrors, new Blad(SytaVio.KatalogBledow.BladKatalogowy(476), krop, "Opis", "pusty"));
                }
                // The notice is raised after every check for the element, whichever branch
                // matched. The ?. operator skips it when nothing is subscribed. loop++ sends the
                // current position first and then advances it.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(elem.Id, loop++, rec));
            } //End foreach

            // The list is empty when no empty field was found or when DopiszBlad added nothing to
            // it.
            return bledy;
        }
    } //End MJ

} //End namespace ModelJakosci
