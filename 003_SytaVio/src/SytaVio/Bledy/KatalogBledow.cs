namespace SytaVio
{
    public static partial class KatalogBledow
    {
        /// <summary>
        /// Catalogue numbers that the BDOT500 classes name; each value is its number.
        /// </summary>
        public enum enumKatalogBledow
        {
            E403003_TagJestPusty = 403003,
            E404000_TagNiestandardowyWObiekcie = 404000,
            E404002_TagJestPusty = 404002,
            E404004_TagJestPusty = 404004,
            E404005_TagJestPusty = 404005,
            E404006_TagJestPusty = 404006,
            E404007_TagJestPusty = 404007,
            E404008_NieodpowiedniaGeometria = 404008,
            E404009_NieodpowiedniaGeometria = 404009,
            E404010_NieodpowiedniaIloscPunktow = 404010,
            E404011_TagJestPusty = 404011
        }

        public static BladKatalogowy BladKatalogowy(enumKatalogBledow key)
        {
            return BladKatalogowy((int)key);
        }
    }

    public static class KatalogBledowExtensions
    {
        /// <summary>
        /// The catalogue entry for this number, as KatalogBledow.BladKatalogowy(int).
        /// </summary>
        public static BladKatalogowy BladKatalogowy(this int nrBledu)
        {
            return KatalogBledow.BladKatalogowy(nrBledu);
        }
    }
}
