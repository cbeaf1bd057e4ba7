/*
 * Wraps an EGB_ZarzadSpolkiWspolnotyGruntowej record so it can be shown as read-only text columns.
 * Each displayed property reads the wrapped record on every access, converts related objects to
 * their Rej wrappers through explicit casts, and returns their ToString text. Null-conditional
 * access lets a missing record or relation come back as null (or an empty string for the person
 * list) instead of throwing.
 */
using ExControls;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.GML;
using System;
using System.ComponentModel;
using System.Linq;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// Zarzad spółki wspólnoty gruntowej
    /// </summary>
    [DisplayName("ZarzadSpolkiWspolnotyGruntowej")]
    [Category("Dane podmiotowe")]
    public class RejEGB_ZarzadSpolkiWspolnotyGruntowej : RejFeatureMember
    {
        /// <summary>
        /// Public and mutable: the getters below read this field on every access, so reassigning it
        /// changes every displayed value.
        /// </summary>
        public EGB_ZarzadSpolkiWspolnotyGruntowej eGB_ZarzadSpolkiWspolnotyGruntowej;

        /// <summary>
        /// Hidden from browsing; it hands the wrapped record to base-class code as a FeatureMember
        /// and may be null if the constructor got null.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                return eGB_ZarzadSpolkiWspolnotyGruntowej;
            }
        }

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa spółki")]
        [Description("Nazwa spółki powołanej do zarządzania wspólnotą gruntową (NSP)")]
        [ColumnWidth(300)]
        public String NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa
        {
            get
            {
                return eGB_ZarzadSpolkiWspolnotyGruntowej?.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa;
            }
        }

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Wspólnota gruntowa")]
        [Description("Wspólnota gruntowa")]
        [ColumnWidth(300)]
        public String WspolnotaGruntowa
        {
            get
            {
                // The trailing ?. turns a null result of the cast into a null string rather than
                // an exception.
                return ((RejEGB_Instytucja)eGB_ZarzadSpolkiWspolnotyGruntowej?.WspolnotaGruntowa)?.ToString();
            }
        }
  
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Relacje")]
        [DisplayName("Osoby fizyczne")]
        [Description("Osoba fizyczna")]
        [ColumnWidth(300)]
        public String OsobaFizyczna1
        {
            get
            {
                // With a null record, ?. yields null and ?? substitutes an empty sequence, so the
                // result is an empty string; two persons give two ToString lines separated by
                // Environment.NewLine.
                return String.Join(Environment.NewLine, eGB_ZarzadSpolkiWspolnotyGruntowej?.OsobaFizyczna1.ConvertAll(x => (RejEGB_OsobaFizyczna)x) ?? Enumerable.Empty<RejEGB_OsobaFizyczna>());
            }
        }

        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Relacje")]
        [DisplayName("Adres")]
        [Description("Adres zarządu wspólnoty gruntowej")]
        [ColumnWidth(300)]
        public String AdresInstytucji
        {
            get
            {
                return ((RejEGB_Adres)eGB_ZarzadSpolkiWspolnotyGruntowej?.AdresZarzWspolGr)?.ToString();
            }
        }
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Relacje")]
        [DisplayName("Adres do korespondencji")]
        [Description("Adres do korespondencji zarządu wspólnoty gruntowej")]
        [ColumnWidth(300)]
        public String AdresDoKoresInstytucji
        {
            get
            {
                return ((RejEGB_Adres)eGB_ZarzadSpolkiWspolnotyGruntowej?.AdresDoKoresZarzWspolGr)?.ToString();
            }
        }

        /// <summary>
        /// A null source gives null, so chained casts from related records propagate absence
        /// instead of building an empty wrapper.
        /// </summary>
        public static explicit operator RejEGB_ZarzadSpolkiWspolnotyGruntowej(EGB_ZarzadSpolkiWspolnotyGruntowej eGB_ZarzadSpolkiWspolnotyGruntowej)
        {
            if (eGB_ZarzadSpolkiWspolnotyGruntowej == null)
                return null;

            return new RejEGB_ZarzadSpolkiWspolnotyGruntowej(eGB_ZarzadSpolkiWspolnotyGruntowej);
        }

        /// <summary>
        /// Stores the reference without a null check; every getter tolerates a null field.
        /// </summary>
        public RejEGB_ZarzadSpolkiWspolnotyGruntowej(EGB_ZarzadSpolkiWspolnotyGruntowej eGB_ZarzadSpolkiWspolnotyGruntowej)
        {
            this.eGB_ZarzadSpolkiWspolnotyGruntowej = eGB_ZarzadSpolkiWspolnotyGruntowej;
        }

        public override string ToString()
        {
            return eGB_ZarzadSpolkiWspolnotyGruntowej?.ToString();
        }
    }
}
