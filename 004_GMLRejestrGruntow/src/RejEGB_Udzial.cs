/*
 * Wraps a single share record of one of four EGB types and presents it through one common set of
 * read-only properties, so shares of different kinds can be listed side by side. Each constructor,
 * and the matching implicit conversion, fills exactly one of the four fields and leaves the others
 * null. Most getters test the fields in the same fixed order (ownership, władanie, gospodarowanie,
 * dzierżawa) and read from the first non-null one. The three fraction-based types supply numerator
 * and denominator directly, while the lease type keeps its share as text that Licznik and
 * Mianownik parse. Properties marked Browsable(true) carry column order, width and format
 * attributes for display, and the hidden ones serve as helpers.
 */
using ExControls;
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show an instance as an expandable node under
    /// this display name and category.
    /// </summary>
    [DisplayName("Udział"), Category("Prawa do nieruchomości"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class RejEGB_Udzial : RejFeatureMember
    {
        /// <summary>
        /// The fields are public and writable, so more than one may be set from outside; the
        /// getters then use the first non-null one in declaration order.
        /// </summary>
        public EGB_UdzialWlasnosci eGB_UdzialWlasnosci;
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
        public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
        public EGB_UdzialDzierzawy eGB_UdzialDzierzawy;

        /// <summary>
        /// Returns the wrapped record typed as the FeatureMember base, or null when all four fields
        /// are null.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
                if (eGB_UdzialDzierzawy != null) return eGB_UdzialDzierzawy;
                return null;
            }
        }

        /// <summary>
        /// Numerator of the share. For the lease type the text is cut at the first '/', so "3/8"
        /// gives 3. Text with no slash is parsed whole. Text that long.TryParse rejects gives 0,
        /// because TryParse sets its out value to 0 on failure.
        /// </summary>
        [Browsable(false)]
        public long? Licznik
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.LicznikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.LicznikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.LicznikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialDzierzawy != null)
                {
                    long max;
                    // A null share string is treated as empty, which parses to 0 instead of
                    // throwing.
                    string udzial = eGB_UdzialDzierzawy.Udzial ?? "";
                    int slash = udzial.IndexOf('/');
                    long.TryParse(slash >= 0 ? udzial.Substring(0, slash) : udzial, out max);
                    return max;
                }
                return null;
            }
        }

        /// <summary>
        /// Denominator of the share. For the lease type the text after the first '/' is parsed:
        /// with "3/8" the start index is 2 and the length 1, giving 8.
        /// </summary>
        [Browsable(false)]
        public long? Mianownik
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialDzierzawy != null)
                {
                    long max;
                    string udzial = eGB_UdzialDzierzawy.Udzial ?? "";
                    // With no slash IndexOf returns -1, so the start becomes 0 and the length the
                    // whole string. "5" therefore yields 5 here as well as in Licznik, and an
                    // empty string yields 0.
                    long.TryParse(udzial.Substring(udzial.IndexOf('/') + 1, udzial.Length - udzial.IndexOf('/') - 1), out max);
                    return max;
                }
                return null;
            }
        }

        /// <summary>
        /// Subject of the share, read from the subject field that each record type names
        /// differently; null when nothing is wrapped.
        /// </summary>
        [Browsable(false)]
        public EGB_Podmiot EGB_Podmiot
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.PodmiotUdzialuWlasnosci;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.PodmiotUdzialuWeWladaniu;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.PodmiotUdzialuGZ;
                if (eGB_UdzialDzierzawy != null) return eGB_UdzialDzierzawy.PodmiotUdzialuDzierzawy;
                return null;
            }
        }

        /// <summary>
        /// Translates the type's right, holding or entitlement code through Dictionaries.GetAlias;
        /// the lease type has no such code and shows the fixed text "dzierżawa".
        /// </summary>
        [Browsable(true), DisplayIndex(11), Category("Atrybuty"), DisplayName("Forma własności"), Description("Forma własności"), ColumnWidth(80)]
        public string FormaWlasnosci
        {
            get {
                if (eGB_UdzialWlasnosci != null) return Dictionaries.GetAlias(eGB_UdzialWlasnosci.RodzajPrawa);
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return Dictionaries.GetAlias(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.RodzajWladania);
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return Dictionaries.GetAlias(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.RodzajUprawnien);
                if (eGB_UdzialDzierzawy != null) return "dzierżawa";
                return null;
            }
        }

        /// <summary>
        /// Same subject as EGB_Podmiot, cast to RejEGB_Podmiot for display; Adres and
        /// AdresDoKorespondencji are read through this property.
        /// </summary>
        [Browsable(true), DisplayIndex(12), Category("Atrybuty"), DisplayName("Osoba"), Description("Podmiot udziału"), ColumnWidth(400)]
        public RejEGB_Podmiot Osoba
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return (RejEGB_Podmiot)eGB_UdzialWlasnosci.PodmiotUdzialuWlasnosci;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return (RejEGB_Podmiot)eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.PodmiotUdzialuWeWladaniu;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return (RejEGB_Podmiot)eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.PodmiotUdzialuGZ;
                if (eGB_UdzialDzierzawy != null) return (RejEGB_Podmiot)eGB_UdzialDzierzawy.PodmiotUdzialuDzierzawy;
                return null;
            }
        }

        /// <summary>
        /// For the three fraction types the text is built as numerator + "/" + denominator. For the
        /// lease type the stored text is returned unchanged, so it is not normalised the way
        /// Licznik and Mianownik parse it.
        /// </summary>
        [Browsable(true), DisplayIndex(13), Category("Atrybuty"), DisplayName("Udział"), Description("Udział"), ColumnWidth(80)]
        public string Udzial
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialWlasnosci.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.MianownikUlamkaOkreslajacegoWartoscUdzialu;
                if (eGB_UdzialDzierzawy != null) return eGB_UdzialDzierzawy.Udzial;
                return null;
            }
        }

        /// <summary>
        /// Register subgroup looked up with Dictionaries.GetValue; the lease type carries no
        /// PodgrupaRej, so it gets null.
        /// </summary>
        [Browsable(true), DisplayIndex(14), Category("Atrybuty"), DisplayName("Grupa"), Description("Podgrupa rejestrowa"), ColumnWidth(50)]
        public string Grupa
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return Dictionaries.GetValue(eGB_UdzialWlasnosci.PodgrupaRej);
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return Dictionaries.GetValue(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.PodgrupaRej);
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return Dictionaries.GetValue(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.PodgrupaRej);
                return null;
            }
        }
        
        /// <summary>
        /// Taken from the subject returned by Osoba rather than from the share record itself.
        /// </summary>
        [Browsable(true), DisplayIndex(15), Category("Atrybuty"), DisplayName("Adres"), Description("Adres"), ColumnWidth(300)]
        public RejEGB_Adres Adres
        {
            get
            {
                return Osoba.Adres;
            }
        }

        /// <summary>
        /// Like Adres, read from the subject behind Osoba.
        /// </summary>
        [Browsable(true), DisplayIndex(16), Category("Atrybuty"), DisplayName("Adres do korespondencji"), Description("Adres do korespondencji"), ColumnWidth(300)]
        public RejEGB_Adres AdresDoKorespondencji
        {
            get
            {
                return Osoba.AdresDoKorespondencji;
            }
        }

        /// <summary>
        /// For the lease type the date comes from the lease object PrzedmiotUdzialuDzierzawy, not
        /// from the share; a missing lease object gives null through the ?. operator.
        /// </summary>
        [Browsable(true), DisplayIndex(17), Category("Atrybuty"), DisplayName("Ważność od"), Description("Ważność od udziału"), ColumnWidth(65), CellFormat("yyyy-MM-dd")]
        public DateTime? WaznoscOd
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.WaznoscOd;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.WaznoscOd;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.WaznoscOd;
                if (eGB_UdzialDzierzawy != null) return eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.WaznoscOd;
                return null;
            }
        }

        /// <summary>
        /// Mirrors WaznoscOd, using the end of validity instead of the start.
        /// </summary>
        [Browsable(true), DisplayIndex(18), Category("Atrybuty"), DisplayName("Ważność do"), Description("Ważność do udziału"), ColumnWidth(65), CellFormat("yyyy-MM-dd")]
        public DateTime? WaznoscDo
        {
            get
            {
                if (eGB_UdzialWlasnosci != null) return eGB_UdzialWlasnosci.WaznoscDo;
                if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null) return eGB_UdzialWeWladaniuNieruchomosciaSPLubJST.WaznoscDo;
                if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null) return eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST.WaznoscDo;
                if (eGB_UdzialDzierzawy != null) return eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.WaznoscDo;
                return null;
            }
        }

        /// <summary>
        /// Extra lease details as a single line of text; only the lease type fills it, and the
        /// other types return null.
        /// </summary>
        [Browsable(true), DisplayIndex(19), Category("Atrybuty"), DisplayName("Inne"), Description("Dodatkowe infromacje"), ColumnWidth(400)]
        public string Inne
        {
            get
            {
                // Every argument goes through ?., so a missing lease object or area leaves that
                // slot empty, because string.Format writes null as an empty string. The area is
                // printed with its own ToString, followed by its unit Uom in brackets.
                if (eGB_UdzialDzierzawy != null) return string.Format("Id dzierżawy: {0}; pow. gruntów dzierżawy: {1} [{2}]; opis: {3}", 
                    eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.IdDzierzawy, 
                    eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.PowGruntowDzierzawy?.ToString(), 
                    eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.PowGruntowDzierzawy?.Uom,
                    eGB_UdzialDzierzawy.PrzedmiotUdzialuDzierzawy?.OpisPrzedmiotuDzierzawy);
                return null;
            }
        }

        /// <summary>
        /// These conversions let any of the four record types be used where RejEGB_Udzial is
        /// expected. A null record converts to null rather than to a wrapper with all fields empty.
        /// </summary>
        public static implicit operator RejEGB_Udzial(EGB_UdzialWlasnosci eGB_UdzialWlasnosci) => eGB_UdzialWlasnosci != null ? new RejEGB_Udzial(eGB_UdzialWlasnosci) : null;
        public static implicit operator RejEGB_Udzial(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST) => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST != null ? new RejEGB_Udzial(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST) : null;
        public static implicit operator RejEGB_Udzial(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST != null ? new RejEGB_Udzial(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST) : null;
        public static implicit operator RejEGB_Udzial(EGB_UdzialDzierzawy eGB_UdzialDzierzawy) => eGB_UdzialDzierzawy != null ? new RejEGB_Udzial(eGB_UdzialDzierzawy) : null;

        /// <summary>
        /// Each constructor sets its own field and explicitly nulls the other three, which keeps
        /// the one-field rule that the getters' order of checks relies on.
        /// </summary>
        public RejEGB_Udzial(EGB_UdzialWlasnosci eGB_UdzialWlasnosci)
        {
            this.eGB_UdzialWlasnosci = eGB_UdzialWlasnosci;
            eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST = null;
            eGB_UdzialWeWladaniuNieruchomosciaSPLubJST = null;
            eGB_UdzialDzierzawy = null;
        }
        public RejEGB_Udzial(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
        {
            eGB_UdzialWlasnosci = null;
            this.eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST = eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
            eGB_UdzialWeWladaniuNieruchomosciaSPLubJST = null;
            eGB_UdzialDzierzawy = null;
        }
        public RejEGB_Udzial(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
        {
            eGB_UdzialWlasnosci = null;
            eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST = null;
            this.eGB_UdzialWeWladaniuNieruchomosciaSPLubJST = eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
            eGB_UdzialDzierzawy = null;
        }
        public RejEGB_Udzial(EGB_UdzialDzierzawy eGB_UdzialDzierzawy)
        {
            eGB_UdzialWlasnosci = null;
            eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST = null;
            eGB_UdzialWeWladaniuNieruchomosciaSPLubJST = null;
            this.eGB_UdzialDzierzawy = eGB_UdzialDzierzawy;
        }

        /// <summary>
        /// Prints Licznik/Mianownik. A nullable long with no value prints as an empty string, so an
        /// empty wrapper gives just "/", and a lease share such as "abc" gives "0/0".
        /// </summary>
        public override string ToString()
        {
            return "" + Licznik.ToString() + "/" + Mianownik.ToString();
        }
    }
}
