/*
 * Exposes one SzablonPoz as a row, with display names and descriptions for views that build their
 * columns from properties. Enabled and WagaBledu write through to the wrapped SzablonPoz, so edits
 * change the template entry itself.
 */
using SytaVio;
using System.ComponentModel;

namespace ModelJakosci
{
    public class SzablonBindingListPoz
    {
        private SzablonPoz szablonPoz;

        public SzablonBindingListPoz(SzablonPoz szablonPoz)
        {
            this.szablonPoz = szablonPoz;
        }

        [DisplayName("Numer błędu")]
        [Description("Numer błędu z katalogu błędów")]
        public int NrBledu { get => szablonPoz.NrBledu; }
        [DisplayName("Włączona")]
        [Description("Sterowanie wykonaniem kontroli")]
        public bool Enabled { get => szablonPoz.Enabled; set => szablonPoz.Enabled = value; }
        [DisplayName("Waga błędu")]
        [Description("Waga błędu z katalogu błędów")]
        public WagaBledu WagaBledu { get => szablonPoz.WagaBledu; set => szablonPoz.WagaBledu = value; }
        [DisplayName("Kategoria błędu")]
        [Description("Kategoria z katalogu błędów")]
        public string KategoriaBledu { get => KatalogBledow.BladKatalogowy(szablonPoz.NrBledu).kategoriaBledu.ToString(); }
        [DisplayName("Klasa obiektu")]
        [Description("Klasa obiektu z katalogu błędów")]
        public string KlasaObiektu { get => KatalogBledow.BladKatalogowy(szablonPoz.NrBledu).klasaObiektu; }
        [DisplayName("Szczegóły błędu")]
        [Description("Szczegóły błędu z katalogu błędów")]
        public string SzczegolyBledu { get => KatalogBledow.BladKatalogowy(szablonPoz.NrBledu).szczegolyBledu; }
        [DisplayName("Opis pełny błędu")]
        [Description("Opis pełny błędu z katalogu błędów")]
        public string OpisPelnyBledu { get => KatalogBledow.BladKatalogowy(szablonPoz.NrBledu).opisPelnyBledu; }

    }
}
