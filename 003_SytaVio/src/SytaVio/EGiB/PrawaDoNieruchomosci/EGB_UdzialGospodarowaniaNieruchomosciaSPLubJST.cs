/*
 * Holds a share fraction (numerator and denominator) together with a registration subgroup, a
 * rights kind, two validity dates with their nil reasons, and references to an EGB_Podmiot and an
 * EGB_JednostkaRejestrowa, on top of the common object data of EGB_OgolnyObiekt. Objects are built
 * either from explicit values or from an XmlElement. In the XmlElement case, child elements are
 * matched by name and parsed, and reading problems are added to the inherited bledy list.
 * CheckConstraints then reports missing values, dates lacking both value and nil reason, and
 * out-of-range fraction parts as Blad entries. ToXml writes the same fields back into the element
 * built by the base class, and ToString renders the fraction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
public class EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST : EGB_OgolnyObiekt
{
/// <summary>
/// Both fraction parts stay null until set. CheckConstraints reports null parts, a negative
/// numerator and a denominator of zero or below, but never compares the numerator with the
/// denominator.
/// </summary>
private long? licznikUlamkaOkreslajacegoWartoscUdzialu;
private long? mianownikUlamkaOkreslajacegoWartoscUdzialu;
private EGB_PodgrupaRej? podgrupaRej;
private EGB_RodzajUprawnien? rodzajUprawnien;
/// <summary>
/// Each validity date is paired with a nil reason. The pair passes CheckConstraints when either
/// half is set, and ToXml writes the nil reason next to the date.
/// </summary>
private DateTime? waznoscOd;
private NilReason? waznoscOd_nilReason;
private DateTime? waznoscDo;
private NilReason? waznoscDo_nilReason;
/// <summary>
/// Referenced objects are parsed by their own constructors and written after all scalar fields in
/// ToXml.
/// </summary>
private EGB_Podmiot podmiotUdzialuGZ;
private EGB_JednostkaRejestrowa przedmiotUdzialuGZ1;

public long? LicznikUlamkaOkreslajacegoWartoscUdzialu { get => licznikUlamkaOkreslajacegoWartoscUdzialu; set => licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
public long? MianownikUlamkaOkreslajacegoWartoscUdzialu { get => mianownikUlamkaOkreslajacegoWartoscUdzialu; set => mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
public EGB_PodgrupaRej? PodgrupaRej { get => podgrupaRej; set => podgrupaRej = value; }
public EGB_RodzajUprawnien? RodzajUprawnien { get => rodzajUprawnien; set => rodzajUprawnien = value; }
public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd = value; }
public NilReason? WaznoscOd_nilReason { get => waznoscOd_nilReason; set => waznoscOd_nilReason = value; }
public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo = value; }
public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason = value; }
public EGB_Podmiot PodmiotUdzialuGZ { get => podmiotUdzialuGZ; set => podmiotUdzialuGZ = value; }
public EGB_JednostkaRejestrowa PrzedmiotUdzialuGZ1 { get => przedmiotUdzialuGZ1; set => przedmiotUdzialuGZ1 = value; }

/// <summary>
/// Stores every argument as given without validation. Required arguments may still be null, which
/// only CheckConstraints reports, and the common object arguments go straight to EGB_OgolnyObiekt.
/// </summary>
public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, long? licznikUlamkaOkreslajacegoWartoscUdzialu, long? mianownikUlamkaOkreslajacegoWartoscUdzialu, EGB_PodgrupaRej? podgrupaRej, EGB_RodzajUprawnien? rodzajUprawnien, EGB_Podmiot podmiotUdzialuGZ, EGB_JednostkaRejestrowa przedmiotUdzialuGZ1, DateTime? waznoscOd = null, NilReason? waznoscOd_nilReason = null, DateTime? waznoscDo = null, NilReason? waznoscDo_nilReason = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
: base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
{
this.licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
this.mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
this.podgrupaRej = podgrupaRej;
this.rodzajUprawnien = rodzajUprawnien;
this.podmiotUdzialuGZ = podmiotUdzialuGZ;
this.przedmiotUdzialuGZ1 = przedmiotUdzialuGZ1;
this.waznoscOd_nilReason = waznoscOd_nilReason;
this.waznoscOd = waznoscOd;
this.waznoscDo_nilReason = waznoscDo_nilReason;
this.waznoscDo = waznoscDo;
}

/// <summary>
/// The base constructor reads the shared object data first. This loop then visits only direct child
/// elements, so nested content is left to the EGB_Podmiot and EGB_JednostkaRejestrowa constructors.
/// </summary>
public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(XmlElement xmlElement)
: base(xmlElement)
{
// Scratch nil reason shared by the fraction and enum readers. The date readers write straight into
// the matching nil reason fields instead, so the pair checks in CheckConstraints can see them.
NilReason? nilReason = null;
foreach (var element in xmlElement.ChildNodes.OfType<XmlElement>())
{
switch (element.Name)
{
// These nine names are skipped here so they never reach the default branch and get reported as
// foreign elements.
case var name when name == StringTable.ElementBazowy1()
|| name == StringTable.ElementBazowy2()
|| name == StringTable.ElementBazowy3()
|| name == StringTable.ElementBazowy4()
|| name == StringTable.ElementBazowy5()
|| name == StringTable.ElementBazowy6()
|| name == StringTable.ElementBazowy7()
|| name == StringTable.ElementBazowy8()
|| name == StringTable.ElementBazowy9():
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu():
LicznikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref nilReason, ref bledy);
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu():
MianownikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref nilReason, ref bledy);
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej():
// podgrupaRej is read by its XML value, the counterpart of Dictionaries.GetValue in ToXml. The
// code 44000, this object and the field label are passed along to the reader.
PodgrupaRej = element.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref nilReason, ref bledy, 44000, this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej_Nazwa());
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_rodzajUprawnien():
// rodzajUprawnien uses the plain enum reader, and the result is cast to the nullable enum.
RodzajUprawnien = (EGB_RodzajUprawnien?)element.GetEnumFromXml(ref nilReason, ref bledy);
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscOd():
WaznoscOd = element.GetDateTimeFromXml(ref waznoscOd_nilReason, ref bledy);
break;
case var name when name == StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscDo():
WaznoscDo = element.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
break;
case var name when name == StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ():
PodmiotUdzialuGZ = new EGB_Podmiot(element, ref bledy);
break;
case var name when name == StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ():
PrzedmiotUdzialuGZ1 = new EGB_JednostkaRejestrowa(element, ref bledy);
break;
default:
// Any other child adds catalogue error 44011 carrying the element's name, and parsing continues
// with the next child.
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44011), this, StringTable.XML_Obcy(), element.Name));
break;
}
}
}

/// <summary>
/// Fills a fresh local list in a fixed order: base-class errors first, then presence checks, then
/// the date pair checks, then the two range checks. Each call returns a new, independent list.
/// </summary>
public override List<Blad> CheckConstraints(bool xml = false)
{
List<Blad> bledy = new List<Blad>();
bledy.AddRange(base.CheckConstraints(xml));
LicznikUlamkaOkreslajacegoWartoscUdzialuMusiBycWypelniony(bledy);
MianownikUlamkaOkreslajacegoWartoscUdzialuMusiBycWypelniony(bledy);
PodgrupaRejMusiBycWypelniony(bledy);
RodzajUprawnienMusiBycWypelniony(bledy);
PodmiotUdzialuGZMusiBycWypelniony(bledy);
PrzedmiotUdzialuGZ1MusiBycWypelniony(bledy);
WaznoscOdMusiBycWypelnionaAlboDostepnyJejPowod(bledy);
WaznoscDoMusiBycWypelnionaAlboDostepnyJejPowod(bledy);
LicznikUlamkaOkreslajacegoWartoscUdzialuMusiBycWiekszyOdZera(bledy);
MianownikUlamkaOkreslajacegoWartoscUdzialuAlboJestObiektemJST(bledy);
return bledy;
}

/// <summary>
/// Each presence check adds at most one error for its own field, using codes 44001 to 44006 in the
/// order called below.
/// </summary>
private void LicznikUlamkaOkreslajacegoWartoscUdzialuMusiBycWypelniony(List<Blad> bledy)
{
if (licznikUlamkaOkreslajacegoWartoscUdzialu == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44001), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu_Nazwa(), StringTable.CachedString50()));
}

private void MianownikUlamkaOkreslajacegoWartoscUdzialuMusiBycWypelniony(List<Blad> bledy)
{
if (mianownikUlamkaOkreslajacegoWartoscUdzialu == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44002), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu_Nazwa(), StringTable.CachedString50()));
}

private void PodgrupaRejMusiBycWypelniony(List<Blad> bledy)
{
if (podgrupaRej == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44003), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej_Nazwa(), StringTable.CachedString50()));
}

private void RodzajUprawnienMusiBycWypelniony(List<Blad> bledy)
{
if (rodzajUprawnien == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44004), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_rodzajUprawnien_Nazwa(), StringTable.CachedString50()));
}

private void PodmiotUdzialuGZMusiBycWypelniony(List<Blad> bledy)
{
if (podmiotUdzialuGZ == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44005), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ(), StringTable.CachedString50()));
}

private void PrzedmiotUdzialuGZ1MusiBycWypelniony(List<Blad> bledy)
{
if (przedmiotUdzialuGZ1 == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44006), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ(), StringTable.CachedString50()));
}

/// <summary>
/// Only when both the date and its nil reason are null is 44008 added. The waznoscOd check below
/// does the same with 44007, and CheckConstraints runs that one first.
/// </summary>
private void WaznoscDoMusiBycWypelnionaAlboDostepnyJejPowod(List<Blad> bledy)
{
if (waznoscDo == null && waznoscDo_nilReason == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44008), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscDo_Nazwa(), StringTable.CachedString51()));
}

private void WaznoscOdMusiBycWypelnionaAlboDostepnyJejPowod(List<Blad> bledy)
{
if (waznoscOd == null && waznoscOd_nilReason == null)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44007), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscOd_Nazwa(), StringTable.CachedString51()));
}

/// <summary>
/// The comparison on a nullable long is false for null, so a missing denominator is reported only
/// by the presence check. A value such as 0 or -3 adds 44010 with the value as text.
/// </summary>
private void MianownikUlamkaOkreslajacegoWartoscUdzialuAlboJestObiektemJST(List<Blad> bledy)
{
if (mianownikUlamkaOkreslajacegoWartoscUdzialu <= 0)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44010), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu_Nazwa(), mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
}

/// <summary>
/// Only strictly negative numerators are reported, so 0 passes and -1 adds 44009 carrying "-1".
/// Null is again left to the presence check.
/// </summary>
private void LicznikUlamkaOkreslajacegoWartoscUdzialuMusiBycWiekszyOdZera(List<Blad> bledy)
{
if (licznikUlamkaOkreslajacegoWartoscUdzialu < 0)
bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44009), this, StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu_Nazwa(), licznikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
}

/// <summary>
/// The base class builds the element first. Then the first descendant carrying this class's tag
/// name is renamed, and the fields are appended to it. The append order here differs from nothing
/// the XML constructor needs, since that constructor matches children by name.
/// </summary>
public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
{
var wynik = base.ToXml(xmlDocument, migrateMode);

XmlElement obiektBudynkowy2 = (XmlElement)wynik.GetElementsByTagName(StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST())[0];
// The node returned by RenameNode is kept, and all the following appends go to it.
obiektBudynkowy2 = obiektBudynkowy2.RenameNode(StringTable.CachedString77(), StringTable.CachedString1());
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_rodzajUprawnien(), rodzajUprawnien);
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu(), licznikUlamkaOkreslajacegoWartoscUdzialu);
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu(), mianownikUlamkaOkreslajacegoWartoscUdzialu);
// podgrupaRej is written through Dictionaries.GetValue, mirroring the by-value enum reader in the
// XML constructor.
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej(), Dictionaries.GetValue(podgrupaRej));
// Dates are written in the form produced by Krotka, and each carries its nil reason alongside.
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscOd(), waznoscOd.Krotka(), nilReason: waznoscOd_nilReason);
obiektBudynkowy2.AppendXmlElement(StringTable.UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscDo(), waznoscDo.Krotka(), nilReason: waznoscDo_nilReason);
// The two branches differ only in whether migrateMode is forwarded when the referenced objects are
// appended.
if (!migrateMode)
{
obiektBudynkowy2.AppendXmlElement(StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ(), przedmiotUdzialuGZ1);
obiektBudynkowy2.AppendXmlElement(StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ(), podmiotUdzialuGZ);
}
else
{
obiektBudynkowy2.AppendXmlElement(StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ(), przedmiotUdzialuGZ1, migrateMode: true);
obiektBudynkowy2.AppendXmlElement(StringTable.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ(), podmiotUdzialuGZ, migrateMode: true);
}
return wynik;
}

public override string ToString()
{
// Starts from StringTable.CachedString50 and appends the numerator if it is set. If a denominator
// is set, the Ukosnik1 separator and the denominator follow. For 3 and 4 this gives the prefix,
// "3", the separator and "4". With only a denominator, just the separator and "4" follow the
// prefix.
string wynik = StringTable.CachedString50();
if (LicznikUlamkaOkreslajacegoWartoscUdzialu != null)
wynik += LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
if (MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
wynik += StringTable.Ukosnik1() + MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();
return wynik;
}
}
}
