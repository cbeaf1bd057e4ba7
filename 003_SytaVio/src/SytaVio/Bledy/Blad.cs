using System.Collections.Generic;

namespace SytaVio
{
    /// <summary>
    /// One error found while reading or checking data: the catalogue entry it comes from, the
    /// object and attributes it concerns and the values found there.
    /// </summary>
    public class Blad
    {
        /// <summary>
        /// Label texts used by the feature classes; as with the other constant holders, each
        /// value is its own member name.
        /// </summary>
        public static class ETykiety
        {
            public const string ZZ_SZCZEG = nameof(ZZ_SZCZEG);
            public const string ZZ_TYP_INNY = nameof(ZZ_TYP_INNY);
            public const string ZZ_TYP_WODOC = nameof(ZZ_TYP_WODOC);
        }

        public enum ETraceLevel
        {
            WARN
        }

        protected int? nrBledu;
        protected object blednyObiekt;

        public int? NrBledu { get => nrBledu; set => nrBledu = value; }
        public object BlednyObiekt { get => blednyObiekt; set => blednyObiekt = value; }
        public object GenericBlednyObiekt => blednyObiekt;
        public List<string> BlednyAtrybut { get; set; } = new List<string>();
        public List<string> BlednaWartosc { get; set; } = new List<string>();
        public KategoriaBledu? KategoriaBledu { get; set; }
        public WagaBledu? WagaBledu { get; set; }
        public string KlasaObiektu { get; set; }
        public string SzczegolyBledu { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string BledneAtrybuty => string.Join(", ", BlednyAtrybut);
        public string BledneWartosci => string.Join(", ", BlednaWartosc);

        public Blad()
        {
        }

        /// <summary>
        /// Number, category, weight and texts come from the catalogue entry; a number missing
        /// from the catalogue (null entry) leaves them empty.
        /// </summary>
        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, List<string> blednyAtrybut, List<string> blednaWartosc)
        {
            nrBledu = bladKatalogowy?.nrBledu;
            KategoriaBledu = bladKatalogowy?.kategoriaBledu;
            WagaBledu = bladKatalogowy?.wagaBledu;
            KlasaObiektu = bladKatalogowy?.klasaObiektu;
            SzczegolyBledu = bladKatalogowy?.szczegolyBledu;
            Opis = bladKatalogowy?.opisPelnyBledu;
            Uwagi = bladKatalogowy?.uwagi;
            this.blednyObiekt = blednyObiekt;
            BlednyAtrybut = blednyAtrybut ?? new List<string>();
            BlednaWartosc = blednaWartosc ?? new List<string>();
        }

        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, string blednyAtrybut, string blednaWartosc)
            : this(bladKatalogowy, blednyObiekt, new List<string> { blednyAtrybut }, new List<string> { blednaWartosc })
        {
        }

        /// <summary>
        /// For an unexpected element: no attribute is named, the value is the element's name.
        /// </summary>
        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, ETraceLevel traceLevel, string blednaWartosc)
            : this(bladKatalogowy, blednyObiekt, new List<string>(), new List<string> { blednaWartosc })
        {
        }

        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, List<string> blednyAtrybut, List<string> blednaWartosc, KategoriaBledu kategoriaBledu, WagaBledu wagaBledu)
            : this(bladKatalogowy, blednyObiekt, blednyAtrybut, blednaWartosc)
        {
            KategoriaBledu = kategoriaBledu;
            WagaBledu = wagaBledu;
        }

        public Blad(int nrBledu, object blednyObiekt)
            : this(KatalogBledow.BladKatalogowy(nrBledu), blednyObiekt, new List<string>(), new List<string>())
        {
            this.nrBledu = nrBledu;
        }

        /// <summary>
        /// An error given outright rather than from the catalogue.
        /// </summary>
        public Blad(int nrBledu, object blednyObiekt, string blednyAtrybut, string blednaWartosc, KategoriaBledu kategoriaBledu, WagaBledu wagaBledu, string szczegolyBledu, string opis = null, string uwagi = null)
        {
            this.nrBledu = nrBledu;
            this.blednyObiekt = blednyObiekt;
            BlednyAtrybut = new List<string> { blednyAtrybut };
            BlednaWartosc = new List<string> { blednaWartosc };
            KategoriaBledu = kategoriaBledu;
            WagaBledu = wagaBledu;
            SzczegolyBledu = szczegolyBledu;
            Opis = opis;
            Uwagi = uwagi;
        }
    }

    /// <summary>
    /// An error whose object is known to be a T, for the report classes.
    /// </summary>
    public class BladGeneric<T> : Blad
    {
        protected new T blednyObiekt;

        public new T BlednyObiekt => blednyObiekt;

        public BladGeneric(Blad blad)
        {
            nrBledu = blad.NrBledu;
            base.blednyObiekt = blad.BlednyObiekt;
            blednyObiekt = (T)blad.BlednyObiekt;
            BlednyAtrybut = blad.BlednyAtrybut;
            BlednaWartosc = blad.BlednaWartosc;
            KategoriaBledu = blad.KategoriaBledu;
            WagaBledu = blad.WagaBledu;
            KlasaObiektu = blad.KlasaObiektu;
            SzczegolyBledu = blad.SzczegolyBledu;
            Opis = blad.Opis;
            Uwagi = blad.Uwagi;
        }
    }
}
