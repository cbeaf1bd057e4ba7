/*
 * Runs numbered quality checks over EGiB register objects that the class keeps in keyed
 * collections: possession shares, management shares, land registry units and building registry
 * units. Each check method walks the values of one collection and builds a Blad from the catalog
 * entry carrying its own number. It passes that Blad to DopiszBlad together with the local list
 * and the addErrors flag, and returns the list. Along the way it raises MJNoticeForProcedure with
 * a running counter and the collection size as maximum. The checks share only those collections,
 * so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;

namespace ModelJakosci
{
public partial class MJ
{
#region MJEGIB sprawdzenia przeprowadzane przez model
/// <summary>
/// Skips archived possession shares. A share with no subject gets the value "brak", and a share
/// whose subject is archived gets that subject's Id as the reported value. The progress event fires
/// once per share, including archived ones.
/// </summary>
public List<Blad> MJEGiB_363(bool addErrors = true)
{
int maxNumber = udzialyWeWladaniu.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzial in udzialyWeWladaniu.Values) {
if (!udzial.Archiwalny) {

if (udzial.PrzedmiotUdzialuWladania == null) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(363), udzial, nameof(udzial.PrzedmiotUdzialuWladania), "brak"));
}

else if (udzial.PrzedmiotUdzialuWladania.Archiwalny) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(363), udzial, nameof(udzial.PrzedmiotUdzialuWladania), udzial.PrzedmiotUdzialuWladania.Id));
}
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Follows the same pattern as MJEGiB_363 but checks the holder (PodmiotUdzialuWeWladaniu) instead
/// of the subject of the possession share.
/// </summary>
public List<Blad> MJEGiB_364(bool addErrors = true)
{
int maxNumber = udzialyWeWladaniu.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzial in udzialyWeWladaniu.Values) {
if (!udzial.Archiwalny) {

if (udzial.PodmiotUdzialuWeWladaniu == null) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(364), udzial, nameof(udzial.PodmiotUdzialuWeWladaniu), "brak"));
}

else if (udzial.PodmiotUdzialuWeWladaniu.Archiwalny) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(364), udzial, nameof(udzial.PodmiotUdzialuWeWladaniu), udzial.PodmiotUdzialuWeWladaniu.Id));
}
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Flags a management share whose share fraction has a numerator larger than its denominator.
/// Archived shares are not excluded here.
/// </summary>
public List<Blad> MJEGiB_365(bool addErrors = true)
{
int maxNumber = udzialyGospodarowania.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzial in udzialyGospodarowania.Values) {
// Both parts of the fraction must be present; if either is missing the share is not checked at
// all.
if (udzial.LicznikUlamkaOkreslajacegoWartoscUdzialu.HasValue) {
if (udzial.MianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue) {

long licznik = udzial.LicznikUlamkaOkreslajacegoWartoscUdzialu.Value;
long mianownik = udzial.MianownikUlamkaOkreslajacegoWartoscUdzialu.Value;
// The comparison is strict, so 3/2 is reported while 2/2 passes. A zero denominator is not treated
// specially: 0/0 passes and 1/0 is reported.
if (licznik > mianownik) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(365), udzial, nameof(udzial.LicznikUlamkaOkreslajacegoWartoscUdzialu), licznik.ToString()){Uwagi = string.Format("licznik: {0}, mianownik: {1}", licznik, mianownik)});
}

}}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

#endregion //MJEGIB sprawdzenia przeprowadzane przez model


#region MJEGIB sprawdzenia powtarzalne dla duzego zbioru
/// <summary>
/// Checks that the combination of registry subgroup, owner status, type of right, manager status
/// and type of entitlement is one of the allowed pairs listed in the else-if chain. Any combination
/// not listed becomes error 366.
/// </summary>
public List<Blad> MJEGiB_366(bool addErrors = true)
{
int maxNumber = udzialyWeWladaniu.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzial in udzialyWeWladaniu.Values) {

//Pobieranie udziału własności
EGB_UdzialWlasnosci udzialWlasnosci = null;
// The while with an immediate break acts as an if. Because the foreach keeps going, the last
// EGB_UdzialWlasnosci among the incoming relations is the one kept.
foreach (FeatureMember obiektWhere in udzial.IncomingRelations) {
while (obiektWhere is EGB_UdzialWlasnosci) {
udzialWlasnosci = (EGB_UdzialWlasnosci) obiektWhere;
break;
}
}

//Pobieranie udziału gospodarowania z udziału określającego własność
EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzialGospodarowania = null;
// The management share is looked up from the ownership share's incoming relations, again keeping
// the last match. It stays null when no ownership share was found.
if (udzialWlasnosci != null) {
foreach (FeatureMember obiektWhere in udzialWlasnosci.IncomingRelations) {
while (obiektWhere is EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) {
udzialGospodarowania = (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) obiektWhere;
break;
}
}
}

// The check runs only when subgroup, possession type, holder, ownership share, owner and type of
// right are all present. A missing management share is not a precondition.
if (udzial.PodgrupaRej != null && udzial.RodzajWladania != null
&& udzial.PodmiotUdzialuWeWladaniu != null && udzialWlasnosci != null && udzialWlasnosci.PodmiotUdzialuWlasnosci != null
&& udzialWlasnosci.RodzajPrawa != null
) {

string podgrupaReg = Dictionaries.GetValue((Enum) udzial.PodgrupaRej);

EGB_RodzajWladania? statusWladania = udzial.RodzajWladania;
int? statusWladajacego = (int?)udzial.PodmiotUdzialuWeWladaniu?.Status;

int? rodzajPrawa = (int?)udzialWlasnosci.RodzajPrawa;
int? statusWlasciciela = (int?)udzialWlasnosci.PodmiotUdzialuWlasnosci?.Status;

// When no management share was found, both values below become null. In that case no allowed
// branch can match, so the record is reported.
int? rodzajUprawnien = (int?)udzialGospodarowania?.RodzajUprawnien;
int? statusGospodarujacego = (int?)udzialGospodarowania?.PodmiotUdzialuGZ?.Status;

// The empty bodies mark allowed combinations. For example, subgroup "1.1" with owner status 3,
// right 1, manager status 8 and entitlement 1 passes. The same record with manager status 9
// matches no branch and falls through to the error.
if (podgrupaReg == "1.1" && statusWlasciciela == 3 && rodzajPrawa == 1 && statusGospodarujacego == 8 && rodzajUprawnien == 1) {}
else if (podgrupaReg == "1.4" && statusWlasciciela == 3 && rodzajPrawa == 1 && (statusGospodarujacego == 18 || statusGospodarujacego == 19) && rodzajUprawnien == 2) {}
else if (podgrupaReg == "1.5" && statusWlasciciela == 3 && rodzajPrawa == 1 && statusGospodarujacego == 9 && rodzajUprawnien == 1) {}

else if (podgrupaReg == "1.6" && statusWlasciciela == 3 && rodzajPrawa == 1 && statusGospodarujacego == 10 && rodzajUprawnien == 1) {}
else if (podgrupaReg == "1.7" && statusWlasciciela == 3 && rodzajPrawa == 1 && (statusGospodarujacego == 42 || statusGospodarujacego == 43 || statusGospodarujacego == 45 || statusGospodarujacego == 46) && rodzajUprawnien == 3) {}
else if (podgrupaReg == "1.8" && statusWlasciciela == 3 && rodzajPrawa == 1 && (statusGospodarujacego == 44 || statusGospodarujacego == 11) && rodzajUprawnien == 4) {}

else if (podgrupaReg == "4.1" && statusWlasciciela == 4 && rodzajPrawa == 1 && statusGospodarujacego == 20 && rodzajUprawnien == 2) {}
else if (podgrupaReg == "4.3" && statusWlasciciela == 4 && rodzajPrawa == 1 && (statusGospodarujacego == 20 || statusGospodarujacego == 12) && rodzajUprawnien == 4) {}

else if (podgrupaReg == "11.1" && statusWlasciciela == 37 && rodzajPrawa == 1 && statusGospodarujacego == 21 && rodzajUprawnien == 2) {}
else if (podgrupaReg == "11.3" && statusWlasciciela == 37 && rodzajPrawa == 1 && (statusGospodarujacego == 21 || statusGospodarujacego == 13) && rodzajUprawnien == 4) {}

else if (podgrupaReg == "13.1" && statusWlasciciela == 36 && rodzajPrawa == 1 && statusGospodarujacego == 22 && rodzajUprawnien == 2) {}
else if (podgrupaReg == "13.3" && statusWlasciciela == 36 && rodzajPrawa == 1 && (statusGospodarujacego == 22 || statusGospodarujacego == 14) && rodzajUprawnien == 4) {}
else {
// The remarks list the subgroup, possession type, holder status, type of right and owner status as
// numbers. They do not include the manager status or the entitlement type that took part in the
// match.
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(366), udzial, nameof(udzial.PodgrupaRej), udzial.PodgrupaRej.ToString()){Uwagi = string.Format("podgrupa rejestrowa: {0}, rodzaj władania: {1}, status władającego: {2}, rodzaj prawa: {3}, status właściciela: {4}",
(int?)udzial.PodgrupaRej, (int?)udzial.RodzajWladania, statusWladajacego, rodzajPrawa, statusWlasciciela)});
}

}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Reports a management share whose validity start is not before its validity end. Equal dates are
/// also reported. The check runs only when both dates are set, and it covers archived shares too.
/// </summary>
public List<Blad> MJEGiB_367(bool addErrors = true)
{
int maxNumber = udzialyGospodarowania.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzial in udzialyGospodarowania.Values) {
if (udzial.WaznoscOd != null)
if (udzial.WaznoscDo != null)
if (udzial.WaznoscOd >= udzial.WaznoscDo) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(367), udzial, nameof(udzial.WaznoscOd), udzial.WaznoscOd.ToString()));
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Follows the same pattern as MJEGiB_363 for the subject (PrzedmiotUdzialuGZ1) of non-archived
/// management shares.
/// </summary>
public List<Blad> MJEGiB_368(bool addErrors = true)
{
int maxNumber = udzialyGospodarowania.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzial in udzialyGospodarowania.Values) {
if (!udzial.Archiwalny) {

if (udzial.PrzedmiotUdzialuGZ1 == null) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(368), udzial, nameof(udzial.PrzedmiotUdzialuGZ1), "brak"));
}

else if (udzial.PrzedmiotUdzialuGZ1.Archiwalny) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(368), udzial, nameof(udzial.PrzedmiotUdzialuGZ1), udzial.PrzedmiotUdzialuGZ1.Id));
}
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Follows the same pattern as MJEGiB_363 for the party (PodmiotUdzialuGZ) of non-archived
/// management shares.
/// </summary>
public List<Blad> MJEGiB_369(bool addErrors = true)
{
int maxNumber = udzialyGospodarowania.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzial in udzialyGospodarowania.Values) {
if (!udzial.Archiwalny) {

if (udzial.PodmiotUdzialuGZ == null) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(369), udzial, nameof(udzial.PodmiotUdzialuGZ), "brak"));
}

else if (udzial.PodmiotUdzialuGZ.Archiwalny) {
DopiszBlad(bledy, udzial, addErrors, new Blad(KatalogBledow.BladKatalogowy(369), udzial, nameof(udzial.PodmiotUdzialuGZ), udzial.PodmiotUdzialuGZ.Id));
}
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(udzial.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Finds land registry units that share an IIP local identifier but carry a different registry unit
/// identifier. Units without IdIIP are skipped.
/// </summary>
public List<Blad> MJEGiB_370(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweGruntow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();
// Maps each local identifier to the registry unit identifier first seen with it. A null local
// identifier is stored under "" and a null registry identifier as "", so null values are grouped
// together.
Dictionary<string, string> lokalneDane = new Dictionary<string, string>();

foreach (EGB_JednostkaRejestrowaGruntow jrg in jednostkiRejestroweGruntow.Values) {
if (jrg.IdIIP != null) {

string idJednostkiRejestrowej = jrg.IdJednostkiRejestrowej ?? "";
string lokalnyId = jrg.IdIIP.LokalnyId ?? "";

// Later units are compared only with the first stored value. For example, local id "A" first seen
// with "X.G1", then "A" with "X.G2", reports the second unit. A third "A" with "X.G1" passes.
if (!lokalneDane.ContainsKey(lokalnyId)) {
lokalneDane.Add(lokalnyId, idJednostkiRejestrowej);
} else {
if (lokalneDane[lokalnyId] != idJednostkiRejestrowej) {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(370), jrg, "idJednostkiRejestrowej", idJednostkiRejestrowej));
// The progress event here fires only for reported units, so the counter tracks errors rather than
// processed units.
MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrg.Id, i++, maxNumber));
}
}

}
}

return bledy;
}

/// <summary>
/// Reports non-archived land registry units whose identifier repeats an earlier one. The first
/// occurrence is accepted and each later occurrence is reported. Null identifiers count as "", so
/// two units without an identifier conflict.
/// </summary>
public List<Blad> MJEGiB_371(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweGruntow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();
HashSet<string> zbiorDanych = new HashSet<string>();

foreach (EGB_JednostkaRejestrowaGruntow jrg in jednostkiRejestroweGruntow.Values) {
if (!jrg.Archiwalny) {

string idJednostkiRejestrowej = jrg.IdJednostkiRejestrowej ?? "";

// As in MJEGiB_370, the progress event is raised only in the duplicate branch.
if (!zbiorDanych.Contains(idJednostkiRejestrowej)) {
zbiorDanych.Add(idJednostkiRejestrowej);
} else {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(371), jrg, "idJednostkiRejestrowej", idJednostkiRejestrowej));
MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrg.Id, i++, maxNumber));
}

}
}

return bledy;
}

/// <summary>
/// Requires the land registry unit identifier to begin with the identifier of the precinct
/// (IdObrebu) in its location. Units without LokalizacjaJRG are neither checked nor counted in
/// progress.
/// </summary>
public List<Blad> MJEGiB_372(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweGruntow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_JednostkaRejestrowaGruntow jrg in jednostkiRejestroweGruntow.Values) {
if (jrg.LokalizacjaJRG != null) {

string idJednostka = jrg.LokalizacjaJRG.IdObrebu ?? "";
string idJednostkiRejestrowej = jrg.IdJednostkiRejestrowej ?? "";
// A null precinct id becomes "", and every string starts with "", so such units always pass.
if (!idJednostkiRejestrowej.StartsWith(idJednostka)) {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(372), jrg, "idJednostkiRejestrowej", idJednostkiRejestrowej));
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrg.Id, i++, maxNumber));
}
}

return bledy;
}

/// <summary>
/// Checks the identifier format of every land registry unit, archived ones included. A null
/// identifier becomes "" and fails the pattern.
/// </summary>
public List<Blad> MJEGiB_373(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweGruntow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_JednostkaRejestrowaGruntow jrg in jednostkiRejestroweGruntow.Values) {
string idJednostkiRejestrowej = jrg.IdJednostkiRejestrowej ?? "";
// The pattern requires the text to end with ".G" followed by zero or more digits. "X.G12" and
// "X.G" match, while "X.B1" and "X.G1a" do not.
string pattern = @".*\.G\d*$";
if (!System.Text.RegularExpressions.Regex.IsMatch(idJednostkiRejestrowej, pattern)) {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(373), jrg, "idJednostkiRejestrowej", idJednostkiRejestrowej));
}
MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrg.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Follows the same pattern as MJEGiB_363 for the location (LokalizacjaJRG) of non-archived land
/// registry units.
/// </summary>
public List<Blad> MJEGiB_374(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweGruntow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();

foreach (EGB_JednostkaRejestrowaGruntow jrg in jednostkiRejestroweGruntow.Values) {
if (!jrg.Archiwalny) {

if (jrg.LokalizacjaJRG == null) {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(374), jrg, nameof(jrg.LokalizacjaJRG), "brak"));
}

else if (jrg.LokalizacjaJRG.Archiwalny) {
DopiszBlad(bledy, jrg, addErrors, new Blad(KatalogBledow.BladKatalogowy(374), jrg, nameof(jrg.LokalizacjaJRG), jrg.LokalizacjaJRG.Id));
}
}

MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrg.Id, i++, maxNumber));
}

return bledy;
}

/// <summary>
/// Applies the local-identifier consistency rule of MJEGiB_370 to building registry units, keeping
/// its own map for this run.
/// </summary>
public List<Blad> MJEGiB_375(bool addErrors = true)
{
int maxNumber = jednostkiRejestroweBudynkow.Count;
int i = 1;
List<Blad> bledy = new List<Blad>();
Dictionary<string, string> lokalneDane = new Dictionary<string, string>();

foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values) {
if (jrb.IdIIP != null) {

string idJednostkiRejestrowej = jrb.IdJednostkiRejestrowej ?? "";
string lokalnyId = jrb.IdIIP.LokalnyId ?? "";

if (!lokalneDane.ContainsKey(lokalnyId)) {
lokalneDane.Add(lokalnyId, idJednostkiRejestrowej);
} else {
// The progress event again fires only for reported building units.
if (lokalneDane[lokalnyId] != idJednostkiRejestrowej) {
DopiszBlad(bledy, jrb, addErrors, new Blad(KatalogBledow.BladKatalogowy(375), jrb, "idJednostkiRejestrowej", idJednostkiRejestrowej));
MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, maxNumber));
}
}

}
}

return bledy;
}

#endregion //MJEGIB sprawdzenia powtarzalne dla duzego zbioru

}
}
