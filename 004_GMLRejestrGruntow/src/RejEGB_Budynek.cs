/*
 * Wraps one EGB_Budynek building record and exposes its attributes as read-only strings for
 * System.ComponentModel-based display, such as a PropertyGrid. Every property reads through the
 * public eGB_Budynek field on each access, so nothing is cached and changes to the wrapped record
 * appear on the next read. Most single-valued properties follow one rule: if the value is present,
 * show it, passing coded fields through Dictionaries.GetAlias; otherwise show the matching
 * _nilReason text; otherwise return null. Multi-valued attributes are joined with
 * Environment.NewLine, one entry per line. Instances come from the explicit conversion or the
 * constructor, and CompareTo sorts them by building number.
 */
using ExControls;
using SytaVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Adres;
using OknoMapy;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show a building as an expandable node that
    /// lists its browsable properties; DisplayName and Category supply the node's caption and
    /// group.
    /// </summary>
    [DisplayName("Budynek")]
    [Category("Dane przedmiotowe")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RejEGB_Budynek : RejFeatureMember, SytaVio.GML.Geometry.IGeom
    {
        /// <summary>
        /// The wrapped building record that every property below reads on demand. It may be null
        /// for the display properties, which all use ?. on it, but CompareTo dereferences it
        /// directly.
        /// </summary>
        public EGB_Budynek eGB_Budynek;

        /// <summary>
        /// Hands the wrapped record to the RejFeatureMember base as its feature member; hidden from
        /// the grid.
        /// </summary>
        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember => eGB_Budynek;

        /// <summary>
        /// Text label built from NrBudynku, so it follows the same conversion as the displayed
        /// number.
        /// </summary>
        [Browsable(false)]
        public string Label => NrBudynku.ToString();


        /// <summary>
        /// Typed access to the building's registration unit, obtained by casting the record's
        /// JRdlaBudynku; null when there is no record or no unit.
        /// </summary>
        [Browsable(false)]
        public RejEGB_JednostkaRejestrowaBudynkow Jrb => (RejEGB_JednostkaRejestrowaBudynkow)eGB_Budynek?.JRdlaBudynku;

        /// <summary>
        /// Checks for null before casting, so a missing unit yields null rather than a cast of
        /// nothing; when present, the unit's own ToString supplies the text.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Jednostka rejestrowa")]
        [Description("Jednostka rejestrowa budynków")]
        [ColumnWidth(80)]
        public string JRdlaBudynku => eGB_Budynek?.JRdlaBudynku == null
                    ? null
                    : ((RejEGB_JednostkaRejestrowaBudynkow)eGB_Budynek?.JRdlaBudynku)?.ToString();

        /// <summary>
        /// Null only when no record is wrapped, because the ?. short-circuits the whole chain,
        /// including ToString.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer budynku")]
        [ColumnWidth(80)]
        public string NrBudynku => eGB_Budynek?.NrBudynku.ToString() ?? null;

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Identyfikator budynku")]
        [ColumnWidth(150)]
        public string IdBudynku => eGB_Budynek?.IdBudynku;

        /// <summary>
        /// Lists the IdDzialki of every parcel linked to the building, one per line, in the order
        /// the record holds them.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Działka")]
        [Description("Id działki")]
        [ColumnWidth(150)]
        public string DzialkaZabudowanaBudynkiem => string.Join(Environment.NewLine, eGB_Budynek?.DzialkaZabudowanaBudynkiem?.Select(x => x.IdDzialki));

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Numer KW")]
        [Description("Numer księgi wieczystej")]
        [ColumnWidth(120)]
        public string NumerKW
        {
            get
            {
                string kw = "";
                // Electronic land-register numbers come first, then the other numbers, each
                // followed by a line break. Both collections must be non-null here, because
                // foreach over a null sequence throws.
                foreach (string nkw in eGB_Budynek?.NumerElektronicznejKW)
                {
                    kw += $"{nkw}" + Environment.NewLine;
                }
                foreach (string nkw in eGB_Budynek?.NumerKW)
                {
                    kw += $"{nkw}" + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(kw))
                {
                    // Drops the last two characters, which are the Windows line break after the
                    // final entry. For example, "A\r\nB\r\n" becomes "A\r\nB". When both lists are
                    // empty, kw stays empty and is returned as is.
                    kw = kw.Substring(0, kw.Length - 2);
                }
                return kw;
            }
        }
        /// <summary>
        /// The status code is shown as its dictionary alias rather than the raw code.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Status")]
        [Description("Status budynku")]
        [ColumnWidth(100)]
        public string StatusBudynku => Dictionaries.GetAlias(eGB_Budynek?.StatusBudynku);

        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Rodzaj wg KŚT")]
        [Description("Rodzaj wg KŚT")]
        [ColumnWidth(200)]
        public string RodzajWgKST => Dictionaries.GetAlias(eGB_Budynek?.RodzajWgKST);

        /// <summary>
        /// Shows the alias of the PKOB class when one is set; otherwise shows the nil reason
        /// explaining why it is absent. Null when both are missing. The same pattern repeats in
        /// most properties below.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("Klasa wg PKOB")]
        [Description("Klasa wg PKOB")]
        [ColumnWidth(200)]
        public string KlasaWgPKOB => (eGB_Budynek?.KlasaWgPKOB != null
                    ? Dictionaries.GetAlias(eGB_Budynek?.KlasaWgPKOB)
                    : eGB_Budynek?.KlasaWgPKOB_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("Główna funkcja")]
        [Description("Główna funkcja budynku")]
        [ColumnWidth(200)]
        public string GlownaFunkcjaBudynku => (eGB_Budynek?.GlownaFunkcjaBudynku != null
                    ? Dictionaries.GetAlias(eGB_Budynek?.GlownaFunkcjaBudynku)
                    : eGB_Budynek?.GlownaFunkcjaBudynku_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("Inne funkcje")]
        [Description("Inne funkcje budynku")]
        [ColumnWidth(200)]
        public string InnaFunkcjaBudynku
        {
            get
            {
                string value = "";
                // Writes each function's enum Value as text, not a dictionary alias as
                // GlownaFunkcjaBudynku does. Each item must hold a value, because .Value on an
                // empty nullable throws. The collection itself must not be null.
                foreach (EGB_FunkcjaBudynku? item in eGB_Budynek?.InnaFunkcjaBudynku)
                {
                    value += $"{item.Value}" + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(value))
                {
                    // Removes the trailing two-character line break the loop left after the last
                    // function, as in NumerKW.
                    value = value.Substring(0, value.Length - 2);
                }
                return value;
            }
        }
        /// <summary>
        /// Count of disclosed separate units, or the nil reason when the count is absent.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(21)]
        [Category("Atrybuty")]
        [DisplayName("Liczba lokali")]
        [Description("Liczba lokali w budynku")]
        [ColumnWidth(50)]
        public string LiczbaUjawnionychSamodzielnychLokali => (eGB_Budynek?.LiczbaUjawnionychSamodzielnychLokali != null
                    ? eGB_Budynek?.LiczbaUjawnionychSamodzielnychLokali?.ToString()
                    : eGB_Budynek?.LiczbaUjawnionychSamodzielnychLokali_nilReason?.ToString());

        /// <summary>
        /// No nil-reason fallback here or in the next property; each is null when the area is
        /// absent.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(22)]
        [Category("Atrybuty")]
        [DisplayName("Pow. uż. lok. niew.")]
        [Description("Łączna powierzchnia użytkowa lokali niewyodrebnionych")]
        [ColumnWidth(50)]
        public string LacznaPowUzytkLokaliNiewyodrebnionych => eGB_Budynek?.LacznaPowUzytkLokaliNiewyodrebnionych?.ToString();

        [Browsable(true)]
        [DisplayIndex(23)]
        [Category("Atrybuty")]
        [DisplayName("Pow. uż. lok. wyodr.")]
        [Description("Łączna powierzchnia użytkowa lokali wyodrebnionych")]
        [ColumnWidth(50)]
        public string LacznaPowUzytkLokaliWyodrebnionych => eGB_Budynek?.LacznaPowUzytkowaLokaliWyodrebnionych?.ToString();

        [Browsable(true)]
        [DisplayIndex(24)]
        [Category("Atrybuty")]
        [DisplayName("Liczba lokali o określonej liczbie izb")]
        [Description("Liczba lokali o określonej liczbie izb")]
        [ColumnWidth(80)]
        public string LiczbaLokaliOOkreslonejLiczbieIzb => (eGB_Budynek?.LiczbaLokaliOOkreslonejLiczbieIzb != null
                    ? eGB_Budynek?.LiczbaLokaliOOkreslonejLiczbieIzb?.ToString()
                    : eGB_Budynek?.LiczbaLokaliOOkreslonejLiczbieIzb_nilReason?.ToString());

        /// <summary>
        /// Converts each address to RejEGB_Adres and joins them with line breaks, so every address
        /// appears as its RejEGB_Adres.ToString text on its own line.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(25)]
        [Category("Atrybuty")]
        [DisplayName("Adres")]
        [Description("Adres budynku")]
        [ColumnWidth(300)]
        public string AdresBudynku => String.Join(Environment.NewLine, eGB_Budynek?.AdresBudynku?.ConvertAll(x=>(RejEGB_Adres)x));

        /// <summary>
        /// The wall material uses plain ToString, not Dictionaries.GetAlias, so the raw value text
        /// is shown.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(26)]
        [Category("Atrybuty")]
        [DisplayName("Mat. scian zew.")]
        [Description("Materiał ścian zewnętrznych budynku")]
        [ColumnWidth(50)]
        public string MaterialScianZewn => (eGB_Budynek?.MaterialScianZewn != null
                    ? eGB_Budynek?.MaterialScianZewn?.ToString()
                    : eGB_Budynek?.MaterialScianZewn_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(27)]
        [Category("Atrybuty")]
        [DisplayName("Liczba kond. nz")]
        [Description("Liczba kondygnacji nadziemnych budynku")]
        [ColumnWidth(50)]
        public string LiczbaKondygnacjiNadziemnych => (eGB_Budynek?.LiczbaKondygnacjiNadziemnych != null
                    ? eGB_Budynek?.LiczbaKondygnacjiNadziemnych?.ToString()
                    : eGB_Budynek?.LiczbaKondygnacjiNadziemnych_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(28)]
        [Category("Atrybuty")]
        [DisplayName("Liczba kond. pz")]
        [Description("Liczba kondygnacji podziemnych budynku")]
        [ColumnWidth(50)]
        public string LiczbaKondygnacjiPodziemnych => (eGB_Budynek?.LiczbaKondygnacjiPodziemnych != null
                    ? eGB_Budynek?.LiczbaKondygnacjiPodziemnych?.ToString()
                    : eGB_Budynek?.LiczbaKondygnacjiPodziemnych_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(29)]
        [Category("Atrybuty")]
        [DisplayName("Pow. zab.")]
        [Description("Powierzchnia zabudowy")]
        [ColumnWidth(80)]
        public string PowZabudowy
        {
            get
            {
                string value = "";
                // The value text comes first, then the unit of measure in brackets if one is set.
                // For example, if ToString yields 120.5 and Uom is m2, the result is "120.5 [m2]".
                // Without a value, the nil reason is returned instead.
                if (eGB_Budynek?.PowZabudowy != null)
                {
                    value += eGB_Budynek?.PowZabudowy?.ToString();
                    if (eGB_Budynek?.PowZabudowy?.Uom != null)
                    {
                        value += " [" + eGB_Budynek?.PowZabudowy?.Uom + "]";
                    }
                }
                else
                {
                    value = eGB_Budynek?.PowZabudowy_nilReason?.ToString();
                }
                return value;
            }
        }
        [Browsable(true)]
        [DisplayIndex(30)]
        [Category("Atrybuty")]
        [DisplayName("Pow. uż. z projektu")]
        [Description("Powierzchnia użytkowa z projektu budowlanego")]
        [ColumnWidth(80)]
        public string PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego
        {
            get
            {
                string value = "";
                // Requires both the measure object and its Value to be set. Otherwise the result
                // is an empty string, with no nil-reason fallback, unlike PowZabudowy.
                if (eGB_Budynek?.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null && eGB_Budynek?.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Value != null)
                {
                    value += eGB_Budynek?.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.ToString();
                    if (eGB_Budynek?.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.Uom != null)
                    {
                        value += " [" + eGB_Budynek?.PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego?.Uom + "]";
                    }
                }
                return value;
            }
        }
        [Browsable(true)]
        [DisplayIndex(31)]
        [Category("Atrybuty")]
        [DisplayName("Pow. uż. z obmiarów")]
        [Description("Powierzchnia użytkowa z obmiarów")]
        [ColumnWidth(80)]
        public string PowierzchniaUzytkowaBudynkuZObmiarow
        {
            get
            {
                string value = "";
                // Same rule as the design-based area: value plus bracketed unit, or an empty
                // string when the value is missing.
                if (eGB_Budynek?.PowierzchniaUzytkowaBudynkuZObmiarow != null && eGB_Budynek?.PowierzchniaUzytkowaBudynkuZObmiarow.Value != null)
                {
                    value += eGB_Budynek?.PowierzchniaUzytkowaBudynkuZObmiarow?.ToString();
                    if (eGB_Budynek?.PowierzchniaUzytkowaBudynkuZObmiarow?.Uom != null)
                    {
                        value += " [" + eGB_Budynek?.PowierzchniaUzytkowaBudynkuZObmiarow?.Uom + "]";
                    }
                }
                return value;
            }
        }
        [Browsable(true)]
        [DisplayIndex(32)]
        [Category("Atrybuty")]
        [DisplayName("Pow. pom. przynal.")]
        [Description("Powierzchnia pomieszczeń przynależnych do lokali")]
        [ColumnWidth(80)]
        public string PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali
        {
            get
            {
                string value = "";
                // Same rule again for the area of rooms belonging to units: value plus bracketed
                // unit, or an empty string.
                if (eGB_Budynek?.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null && eGB_Budynek?.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Value != null)
                {
                    value += eGB_Budynek?.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.ToString();
                    if (eGB_Budynek?.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.Uom != null)
                    {
                        value += " [" + eGB_Budynek?.PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali?.Uom + "]";
                    }
                }
                return value;
            }
        }
        /// <summary>
        /// The completion year, or its nil reason when the year is absent.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(33)]
        [Category("Atrybuty")]
        [DisplayName("Rok budowy")]
        [Description("Rok budowy")]
        [ColumnWidth(80)]
        public string RokZakonczeniaBudowy => (eGB_Budynek?.RokZakonczeniaBudowy != null
                    ? eGB_Budynek?.RokZakonczeniaBudowy?.ToString()
                    : eGB_Budynek?.RokZakonczeniaBudowy_nilReason?.ToString());

        /// <summary>
        /// Null when the year is absent; this field has no nil reason to fall back on.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(34)]
        [Category("Atrybuty")]
        [DisplayName("Rok przebudowy")]
        [Description("Rok zakończenia przebudowy")]
        [ColumnWidth(80)]
        public string RokZakonczeniaPrzebudowy => eGB_Budynek?.RokZakonczeniaPrzebudowy?.ToString() ?? null;

        [Browsable(true)]
        [DisplayIndex(35)]
        [Category("Atrybuty")]
        [DisplayName("Wiek budowy")]
        [Description("Wiek zakończenia budowy")]
        [ColumnWidth(80)]
        public string WiekZakonczeniaBudowy => eGB_Budynek?.WiekZakonczeniaBudowy?.ToString() ?? null;

        /// <summary>
        /// The certainty level is shown as its alias, or as the nil reason when no level is
        /// recorded.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(36)]
        [Category("Atrybuty")]
        [DisplayName("St. pewn. ust. daty bud.")]
        [Description("Stopień pewności ustalenia daty budowy")]
        [ColumnWidth(100)]
        public string StopienPewnosciUstaleniaDatyBudowy => (eGB_Budynek?.StopienPewnosciUstaleniaDatyBudowy != null
                    ? Dictionaries.GetAlias(eGB_Budynek?.StopienPewnosciUstaleniaDatyBudowy)
                    : eGB_Budynek?.StopienPewnosciUstaleniaDatyBudowy_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(37)]
        [Category("Atrybuty")]
        [DisplayName("Wiek przebudowy")]
        [Description("Wiek przebudowy")]
        [ColumnWidth(80)]
        public string WiekZakonczeniaPrzebudowy => eGB_Budynek?.WiekZakonczeniaPrzebudowy?.ToString() ?? null;

        /// <summary>
        /// Coded value shown through its alias; there is no nil-reason fallback.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(38)]
        [Category("Atrybuty")]
        [DisplayName("Zakres przebudowy")]
        [Description("Zakres przebudowy")]
        [ColumnWidth(100)]
        public string ZakresPrzebudowy => Dictionaries.GetAlias(eGB_Budynek?.ZakresPrzebudowy);

        [Browsable(true)]
        [DisplayIndex(39)]
        [Category("Atrybuty")]
        [DisplayName("St. pewn. ust. daty przeb.")]
        [Description("Stopień pewności ustalenia daty przebudowy")]
        [ColumnWidth(100)]
        public string StopienPewnosciUstaleniaDatyPrzebudowy => Dictionaries.GetAlias(eGB_Budynek?.StopienPewnosciUstaleniaDatyPrzebudowy);

        [Browsable(true)]
        [DisplayIndex(40)]
        [Category("Atrybuty")]
        [DisplayName("Ozn. cz. bud.")]
        [Description("Informacja o części budynku - oznaczenie części budynku")]
        [ColumnWidth(120)]

        public string OznaczenieCzesciBudynku
        {
            get
            {
                // When the list of building parts is missing entirely, the building-level nil
                // reason for that list is shown instead of any per-part text.
                if (eGB_Budynek?.InformacjaDotyczacaCzesciBudynku != null)
                {
                    List<string> litem = new List<string>{ };
                    for (int i = 0; i < eGB_Budynek?.InformacjaDotyczacaCzesciBudynku?.Count(); i++)
                    {
                        // Adds exactly one entry per part, with null for a missing designation,
                        // and string.Join writes null as an empty line. This keeps line i of this
                        // column aligned with part i in the three part columns that follow.
                        litem.Add(eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.OznaczenieCzesciBudynku != null
                                    ? eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.OznaczenieCzesciBudynku
                                    : null);
                    }
                    return string.Join(Environment.NewLine, litem);
                }
                else
                {
                    return eGB_Budynek?.InformacjaDotyczacaCzesciBudynku_nilReason?.ToString() ?? null;
                }
            }
        }

        [Browsable(true)]
        [DisplayIndex(41)]
        [Category("Atrybuty")]
        [DisplayName("Data oddania do użytk. cz. bud.")]
        [Description("Informacja o części budynku - data oddania do użytkowania")]
        [ColumnWidth(120)]

        public string DataOddaniaDoUzytkowaniaCzesciBudynku
        {
            get
            {
                // Same structure as the part designation: one line per part, or the list's nil
                // reason when the list is absent.
                if (eGB_Budynek?.InformacjaDotyczacaCzesciBudynku != null)
                {
                    List<string> litem = new List<string>{ };
                    for (int i = 0; i < eGB_Budynek?.InformacjaDotyczacaCzesciBudynku.Count(); i++)
                    {
                        // A part without a handover date contributes an empty line, so the
                        // positions still match the other part columns.
                        litem.Add(eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.DataOddaniaDoUzytkowania != null
                                    ? eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.DataOddaniaDoUzytkowania?.ToString()
                                    : null);
                    }
                    return string.Join(Environment.NewLine, litem);
                }
                else
                {
                    return eGB_Budynek?.InformacjaDotyczacaCzesciBudynku_nilReason?.ToString() ?? null;
                }
            }
        }

        [Browsable(true)]
        [DisplayIndex(42)]
        [Category("Atrybuty")]
        [DisplayName("Data rozbiórki cz. bud.")]
        [Description("Informacja o części budynku - data rozbiórki części budynku")]
        [ColumnWidth(120)]

        public string DataRozbiorkiCzesciBudynku
        {
            get
            {
                if (eGB_Budynek?.InformacjaDotyczacaCzesciBudynku != null)
                {
                    List<string> litem = new List<string> { };
                    for (int i = 0; i < eGB_Budynek?.InformacjaDotyczacaCzesciBudynku?.Count(); i++)
                    {
                        // Unlike the two columns above, a part with no demolition date shows that
                        // part's own nil reason on its line.
                        litem.Add(eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.DataRozbiorki != null
                                    ? eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.DataRozbiorki?.ToString()
                                    : eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.DataRozbiorki_nilReason?.ToString());
                    }
                    return string.Join(Environment.NewLine, litem);
                }
                else
                {
                    return eGB_Budynek?.InformacjaDotyczacaCzesciBudynku_nilReason?.ToString() ?? null;
                }
            }
        }

        [Browsable(true)]
        [DisplayIndex(43)]
        [Category("Atrybuty")]
        [DisplayName("Przyczyna rozbiórki cz. bud.")]
        [Description("Informacja o części budynku - przyczyna rozbiórki części budynku")]
        [ColumnWidth(120)]
        public string PrzyczynaRozbiorkiCzesciBudynku
        {

            get
            {
                if (eGB_Budynek?.InformacjaDotyczacaCzesciBudynku != null)
                {
                    List<string> litem = new List<string> { };
                    for (int i = 0; i < eGB_Budynek?.InformacjaDotyczacaCzesciBudynku?.Count(); i++)
                    {
                        // A part with no demolition reason shows that part's nil reason on its
                        // line, keeping one line per part.
                        litem.Add(eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.PrzyczynaRozbiorki != null
                                    ? eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.PrzyczynaRozbiorki?.ToString()
                                    : eGB_Budynek?.InformacjaDotyczacaCzesciBudynku[i]?.PrzyczynaRozbiorki_nilReason?.ToString());
                    }
                    return string.Join(Environment.NewLine, litem);
                }
                else
                {
                    return eGB_Budynek?.InformacjaDotyczacaCzesciBudynku_nilReason?.ToString() ?? null;
                }
            }
        }

        [Browsable(true)]
        [DisplayIndex(44)]
        [Category("Atrybuty")]
        [DisplayName("Wartość")]
        [Description("Wartość budynku")]
        [ColumnWidth(120)]
        public string WartoscBudynku => (eGB_Budynek?.WartoscBudynku != null
                    ? eGB_Budynek?.WartoscBudynku.ToString() + " [pln]"
                    : eGB_Budynek?.WartoscBudynku_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(45)]
        [Category("Atrybuty")]
        [DisplayName("Data wyceny")]
        [Description("Data wyceny budynku")]
        [ColumnWidth(120)]
        public string DataWyceny => (eGB_Budynek?.DataWyceny != null
                    ? eGB_Budynek?.DataWyceny?.ToString()
                    : eGB_Budynek?.DataWyceny_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(46)]
        [Category("Atrybuty")]
        [DisplayName("Rejestr zabytków")]
        [Description("Numer rejestru zabytków")]
        [ColumnWidth(120)]
        public string NumerRejestruZabytkow => (eGB_Budynek?.NumerRejestruZabytkow != null
                    ? eGB_Budynek?.NumerRejestruZabytkow?.ToString()
                    : eGB_Budynek?.NumerRejestruZabytkow_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(47)]
        [Category("Atrybuty")]
        [DisplayName("Stan użytkowania")]
        [Description("Stan użytkowania budynku")]
        [ColumnWidth(250)]
        public string StanUzytkowaniaBudynku => (eGB_Budynek?.StanUzytkowaniaBudynku != null
                    ? Dictionaries.GetAlias(eGB_Budynek?.StanUzytkowaniaBudynku)
                    : eGB_Budynek?.StanUzytkowaniaBudynku_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(48)]
        [Category("Atrybuty")]
        [DisplayName("Data oddania do użytkow.")]
        [Description("Data oddania do użytkow. budynku")]
        [ColumnWidth(120)]
        public string DataOddaniaDoUzytkowaniaBudynku => (eGB_Budynek?.DataOddaniaDoUzytkowaniaBudynku != null
                    ? eGB_Budynek?.DataOddaniaDoUzytkowaniaBudynku?.ToString()
                    : eGB_Budynek?.DataOddaniaDoUzytkowaniaBudynku_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(49)]
        [Category("Atrybuty")]
        [DisplayName("Data rozbiórki")]
        [Description("Data rozbiórki budynku")]
        [ColumnWidth(120)]
        public string DataRozbiorkiBudynku => (eGB_Budynek?.DataRozbiorkiBudynku != null
                    ? eGB_Budynek?.DataRozbiorkiBudynku?.ToString()
                    : eGB_Budynek?.DataRozbiorkiBudynku_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(50)]
        [Category("Atrybuty")]
        [DisplayName("Przyczyna rozbiórki")]
        [Description("Przyczyna rozbiórki budynku")]
        [ColumnWidth(250)]
        public string PrzyczynaRozbiorkiBudynku => (eGB_Budynek?.PrzyczynaRozbiorkiBudynku != null
                    ? Dictionaries.GetAlias(eGB_Budynek?.PrzyczynaRozbiorkiBudynku)
                    : eGB_Budynek?.PrzyczynaRozbiorkiBudynku_nilReason?.ToString());

        /// <summary>
        /// This property and CzyWiata carry no Browsable attribute, so the ComponentModel default
        /// applies, and that default is browsable.
        /// </summary>
        [DisplayIndex(51)]
        [Category("Atrybuty")]
        [DisplayName("Liczba izb")]
        [Description("Liczba izb")]
        [ColumnWidth(80)]
        public string LacznaLiczbaIzbWBudynku => (eGB_Budynek?.LacznaLiczbaIzbWBudynku != null
                    ? eGB_Budynek?.LacznaLiczbaIzbWBudynku.ToString()
                    : eGB_Budynek?.LacznaLiczbaIzbWBudynku_nilReason?.ToString());

        [DisplayIndex(52)]
        [Category("Atrybuty")]
        [DisplayName("Czy wiata")]
        [Description("Czy wiata")]
        [ColumnWidth(80)]
        public string CzyWiata => (eGB_Budynek?.CzyWiata != null
                    ? (eGB_Budynek?.CzyWiata == true ? "Tak" : "Nie")
                    : eGB_Budynek?.CzyWiata_nilReason?.ToString());

        [Browsable(true)]
        [DisplayIndex(53)]
        [Category("Atrybuty")]
        [DisplayName("Bud. got. na szybki internet")]
        [Description("Budynek gotowy na szybki internet")]
        [ColumnWidth(80)]
        public string BudynekGotowyNaSzybkiInternet => (eGB_Budynek?.BudynekGotowyNaSzybkiInternet == null 
                    ? string.Empty 
                    : (eGB_Budynek?.BudynekGotowyNaSzybkiInternet == true ? "Tak" : "Nie"));

        [Browsable(true)]
        [DisplayIndex(54)]
        [Category("Atrybuty")]
        [DisplayName("Uwagi")]
        [Description("Dodatkowe informacje o budynku")]
        [ColumnWidth(300)]
        public string Uwagi => eGB_Budynek?.DodatkoweInformacje;

        /// <summary>
        /// A null record converts to null; any other record gets a new wrapper on every conversion,
        /// so two conversions of the same record give distinct objects.
        /// </summary>
        public static explicit operator RejEGB_Budynek(EGB_Budynek eGB_Budynek)
        {
            return eGB_Budynek == null? null: new RejEGB_Budynek(eGB_Budynek);
        }
        /// <summary>
        /// Stores the record as given, without a null check.
        /// </summary>
        public RejEGB_Budynek(EGB_Budynek eGB_Budynek)
        {
            this.eGB_Budynek = eGB_Budynek;
        }

        public override string ToString()
        {
            // An empty string when no record is wrapped; otherwise the building number text, which
            // can still be null if NrBudynku is null.
            return eGB_Budynek == null ? string.Empty : NrBudynku?.ToString();
        }

        /// <summary>
        /// Orders by the wrapped NrBudynku values. For numbers 3 and 5, comparing 3 to 5 gives -1,
        /// 5 to 3 gives 1, and equal numbers give 0. The argument must be a RejEGB_Budynek, and
        /// both wrapped records must be non-null.
        /// </summary>
        public override int CompareTo(object o)
        {
            return eGB_Budynek.NrBudynku == ((RejEGB_Budynek)o).eGB_Budynek.NrBudynku
                ? 0
                : (eGB_Budynek.NrBudynku > ((RejEGB_Budynek)o).eGB_Budynek.NrBudynku ? 1 : -1);
        }
    }
}
