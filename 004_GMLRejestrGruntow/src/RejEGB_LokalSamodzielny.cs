/*
 * Wraps one EGB_LokalSamodzielny record as a set of read-only string properties for display. Each
 * getter reads the record held in eGB_LokalSamodzielny and formats a value, joins a list into one
 * line per item, or, for several optional values, falls back to the record's nil-reason text.
 * System.ComponentModel attributes give each property its caption, category and description, and
 * Browsable(false) hides the members that are not for display. Instances come from the constructor
 * or from the explicit conversion, which turns a null record into null. CompareTo orders instances
 * by the Numer of their registration unit.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML.Geometry;
using Raporty;
using System;
using System.ComponentModel;
using SharpMap.Layers;
using System.Linq;

namespace GMLRejestrGruntow
{
    [DisplayName("Lokal samodzielny")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_LokalSamodzielny : RejFeatureMember
    {
        /// <summary>
        /// The wrapped record that every property reads; it is set by the constructor, and because
        /// it is a public field it can be replaced later.
        /// </summary>
        public EGB_LokalSamodzielny eGB_LokalSamodzielny;

        #region Atrybuty

        /// <summary>
        /// Exposes the wrapped record as the base FeatureMember type; Browsable(false) keeps it out
        /// of property browsing.
        /// </summary>
        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember
        {
            get
            {
                return eGB_LokalSamodzielny;
            }
        }

        [Browsable(false)]
        public RejEGB_JednostkaRejestrowaLokali Jrl
        {
            get
            {
                // Typed view of the registration unit, used by CompareTo; the ?. returns null when
                // no record is wrapped.
                return (RejEGB_JednostkaRejestrowaLokali)eGB_LokalSamodzielny?.JRdlaLokalu;
            }
        }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Jednostka rejestrowa")]
        [Description("Jednostka rejestrowa lokali")]
        [ColumnWidth(80)]
        public string JRdlaLokalu
        {
            get
            {
                // Unlike Jrl, this has no ?. on the wrapped record, so it needs a non-null record.
                return ((RejEGB_JednostkaRejestrowaLokali)eGB_LokalSamodzielny.JRdlaLokalu)?.ToString();
            }
        }

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Numer")]
        [Description("Numer lokalu")]
        [ColumnWidth(80)]
        public string NumerLokalu
        {
            get
            {
                // The ?. short-circuits the whole chain, so a missing record yields null rather
                // than an exception.
                return eGB_LokalSamodzielny?.NrLokalu.ToString();
            }
        }

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Identyfikator lokalu")]
        [ColumnWidth(200)]
        public string IdLokalu
        {
            get
            {
                return eGB_LokalSamodzielny?.IdLokalu;
            }
        }

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Budynek")]
        [Description("Id budynku")]
        [ColumnWidth(150)]
        public string BudynekZWyodrebnionymLokalem
        {
            get
            {
                return eGB_LokalSamodzielny?.BudynekZWyodrebnionymLokalem?.IdBudynku;
            }
        }

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Działka")]
        [Description("Id działki")]
        [ColumnWidth(150)]
        public string DzialkaZabudowanaBudynkiem
        {
            get
            {
                // A missing building or plot list gives null; otherwise the plot ids are joined
                // one per line, e.g. ids A and B give "A" + Environment.NewLine + "B", and an
                // empty list gives an empty string.
                return eGB_LokalSamodzielny?.BudynekZWyodrebnionymLokalem?.DzialkaZabudowanaBudynkiem == null ? null :
                    string.Join(Environment.NewLine, eGB_LokalSamodzielny?.BudynekZWyodrebnionymLokalem?.DzialkaZabudowanaBudynkiem?.ConvertAll(x => x.IdDzialki));
            }
        }

        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Rodzaj lokalu")]
        [Description("Rodzaj lokalu")]
        [ColumnWidth(150)]
        public string RodzajLokalu
        {
            get
            {
                // Passes the raw kind value to Dictionaries.GetAlias and returns whatever alias it
                // supplies.
                return Dictionaries.GetAlias(eGB_LokalSamodzielny?.RodzajLokalu);
            }
        }

        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Numer KW")]
        [Description("Numer księgi wieczystej")]
        [ColumnWidth(120)]
        public string NumerKW
        {
            get
            {
                // Electronic numbers come first, then the NumerKW entries, each followed by
                // Environment.NewLine; both lists are enumerated directly, so neither may be null.
                string kw = "";
                foreach (var item in eGB_LokalSamodzielny?.NumerElektronicznejKW)
                {
                    kw += item + Environment.NewLine;
                }
                foreach (var item in eGB_LokalSamodzielny?.NumerKW)
                {
                    kw += item + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(kw))
                    kw = kw.Substring(0, kw.Length - 2);
                return kw;
            }
        }

        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("Adres")]
        [Description("Adres lokalu")]
        [ColumnWidth(300)]
        public string AdresLokalu
        {
            get
            {
                // Reads AdresLokalu without ?. on the record, so the record must be present; the
                // cast gives the address its RejEGB_Adres text form.
                return ((RejEGB_Adres)eGB_LokalSamodzielny.AdresLokalu)?.ToString();
            }
        }

        /// <summary>
        /// Has no Browsable attribute, so it is browsable by default like the properties that state
        /// it.
        /// </summary>
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("Liczba izb")]
        [Description("Liczba izb")]
        [ColumnWidth(50)]
        public string LiczbaIzb
        {
            get
            {
                // Shows the count when it is set and the nil-reason text otherwise; the floor
                // number, the value and the valuation date further down use the same pattern.
                return eGB_LokalSamodzielny?.LiczbaIzb != null ? eGB_LokalSamodzielny?.LiczbaIzb.ToString() : eGB_LokalSamodzielny?.LiczbaIzb_nilReason?.ToString();
            }
        }

        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("Liczba pom. przynal.")]
        [Description("Liczba izb")]
        [ColumnWidth(50)]
        public string LiczbaPomieszczenPrzynaleznych
        {
            get
            {
                return eGB_LokalSamodzielny?.LiczbaPomieszczenPrzynaleznych != null ? eGB_LokalSamodzielny?.LiczbaPomieszczenPrzynaleznych.ToString() : eGB_LokalSamodzielny?.LiczbaPomieszczenPrzynaleznych_nilReason?.ToString();
            }
        }

        [DisplayIndex(21)]
        [Category("Atrybuty")]
        [DisplayName("Kondygnacja")]
        [Description("Numer kondygnacji")]
        [ColumnWidth(70)]
        public string NrKondygnacji
        {
            get
            {
                return eGB_LokalSamodzielny?.NrKondygnacji != null ? eGB_LokalSamodzielny?.NrKondygnacji.ToString() : eGB_LokalSamodzielny?.NrKondygnacji_nilReason?.ToString();
            }
        }

        [Browsable(true)]
        [DisplayIndex(22)]
        [Category("Atrybuty")]
        [DisplayName("Pow. pom. przyn.")]
        [Description("Powierzchnia użytkowa lokalu")]
        [ColumnWidth(80)]
        public string PowPomieszczenPrzynaleznychDoLokalu
        {
            get
            {
                string res = "";
                // Shows the value only when both the measure and its Value are set; otherwise the
                // nil-reason text is returned, which may be null.
                if (eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu != null && eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu?.Value != null)
                {
                    // String concatenation uses the measure object's own ToString, and the unit
                    // follows in brackets only when Uom is set.
                    res += eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu;
                    if (eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu?.Uom != null)
                    {
                        res += " [" + eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu?.Uom.ToString() + "]";
                    }
                }
                else
                {
                    res = eGB_LokalSamodzielny?.PowPomieszczenPrzynaleznychDoLokalu_nilReason?.ToString();
                }
                return res;
            }
        }

        [Browsable(true)]
        [DisplayIndex(23)]
        [Category("Atrybuty")]
        [DisplayName("Pow. użytk.")]
        [Description("Powierzchnia użytkowa lokalu")]
        [ColumnWidth(80)]
        public string PowUzytkowaLokalu
        {
            get
            {
                string res = "";
                // Same formatting as the ancillary-room area, but with no nil-reason fallback: a
                // missing area yields an empty string, not null.
                if (eGB_LokalSamodzielny?.PowUzytkowaLokalu != null && eGB_LokalSamodzielny?.PowUzytkowaLokalu?.Value != null)
                {
                    res += eGB_LokalSamodzielny?.PowUzytkowaLokalu;
                    if (eGB_LokalSamodzielny?.PowUzytkowaLokalu?.Uom != null)
                    {
                        res += " [" + eGB_LokalSamodzielny?.PowUzytkowaLokalu?.Uom.ToString() + "]";
                    }
                }
                return res;
            }
        }

        [DisplayIndex(24)]
        [Category("Relacje")]
        [DisplayName("Pomieszczenia przynależne")]
        [Description("Pomieszczenia przynależne do lokalu")]
        [ColumnWidth(100)]
        public string PomieszczeniePrzynalezne2
        {
            get
            {
                // Each related item's ToString goes on its own line; ConvertAll is called without
                // ?., so the list itself must be non-null.
                return string.Join(Environment.NewLine, eGB_LokalSamodzielny?.PomieszczeniePrzynalezne2.ConvertAll(x => x.ToString()));
            }
        }

        [Browsable(true)]
        [DisplayIndex(25)]
        [Category("Atrybuty")]
        [DisplayName("Wartość")]
        [Description("Wartość lokalu")]
        [ColumnWidth(120)]
        public string WartoscLokalu
        {
            get
            {
                // A set value gets the fixed suffix " [pln]"; otherwise the nil-reason text is
                // returned.
                return eGB_LokalSamodzielny?.WartoscLokalu != null ? eGB_LokalSamodzielny?.WartoscLokalu.ToString() + " [pln]" : eGB_LokalSamodzielny?.WartoscLokalu_nilReason?.ToString();
            }
        }

        [Browsable(true)]
        [DisplayIndex(26)]
        [Category("Atrybuty")]
        [DisplayName("Data wyceny")]
        [Description("Data wyceny budynku")]
        [ColumnWidth(120)]
        public string DataWyceny
        {
            get
            {
                return eGB_LokalSamodzielny?.DataWyceny != null ? eGB_LokalSamodzielny?.DataWyceny.ToString() : eGB_LokalSamodzielny?.DataWyceny_nilReason?.ToString();
            }
        }

        [Browsable(true)]
        [DisplayIndex(27)]
        [Category("Atrybuty")]
        [DisplayName("Uwagi")]
        [Description("Dodatkowe informacje o lokalu")]
        [ColumnWidth(300)]
        public string Uwagi
        {
            get
            {
                // Reads the field without ?., so a missing record throws here.
                return eGB_LokalSamodzielny.DodatkoweInformacje;
            }
        }
        #endregion


        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="eGB_LokalSamodzielny"></param>
        public static explicit operator RejEGB_LokalSamodzielny(EGB_LokalSamodzielny eGB_LokalSamodzielny)
        {
            // Maps null to null so that casting an absent record gives null instead of a wrapper
            // around nothing.
            if (eGB_LokalSamodzielny == null)
                return null;
            else
                return new RejEGB_LokalSamodzielny(eGB_LokalSamodzielny);
        }

        /// <summary>
        /// Konstruktor obiektu
        /// </summary>
        /// <param name="eGB_LokalSamodzielny"></param>
        public RejEGB_LokalSamodzielny(EGB_LokalSamodzielny eGB_LokalSamodzielny)
        {
            this.eGB_LokalSamodzielny = eGB_LokalSamodzielny;
        }

        /// <summary>
        /// Ciąg znaków używany przy przedstawianiu obiektu na ekranie
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (eGB_LokalSamodzielny != null)
            {
                // Uses the unit number as the on-screen text; a wrapper with no record shows as an
                // empty string.
                return NumerLokalu.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Implementacja metody sortowania
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override int CompareTo(object o)
        {
            // Sorts by the Numer of the registration unit. Objects of other types, and a pair where
            // either has no unit, compare as equal.
            if (o is RejEGB_LokalSamodzielny)
            {
                RejEGB_LokalSamodzielny dp = (RejEGB_LokalSamodzielny)o;
                if (dp.Jrl != null && Jrl != null)
                {
                    // Equal numbers fall to the else branch and return 1, so this never reports
                    // equality for two numbered units: numbers 5 and 5 give 1, while other 7 and
                    // this 3 give -1.
                    if (dp.Jrl.Numer > Jrl.Numer)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 0;
            }
            return 0;
        }
    }
}
