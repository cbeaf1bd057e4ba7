/*
 * Presents a Blad about an EGB_Zmiana through the report text and data interfaces. The label pairs
 * NrZmiany with IdIIP, which is formed from LokalnyId and WersjaId. Data returns
 * DataAkceptacjiZmiany as text, and the remaining Blad fields are forwarded from BladGeneric.
 */
using SytaVio;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.GML;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY
{
    class ER_Zmiana : BladGeneric<EGB_Zmiana>, IRaportTextInterface, IRaportDataInterface
    {
        public ER_Zmiana(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // With NrZmiany 12, LokalnyId "L" and version text "V", the label is "12 (L V)".
                return blednyObiekt.NrZmiany + " (" + IdIIP + ")";
            }
        }
        /// <summary>
        /// A null IdIIP or WersjaId throws.
        /// </summary>
        public string IdIIP
        {
            get
            {
                return base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get
            {
                // GetType reports the runtime class and needs blednyObiekt to be non-null.
                return blednyObiekt.GetType();
            }
        }
        public string Data
        {
            get
            {
                // Whatever ToString gives for DataAkceptacjiZmiany becomes the Data column as it
                // is.
                return blednyObiekt.DataAkceptacjiZmiany.ToString();
            }
        }
        public int Comp
        {
            get
            {
                // A null nrBledu becomes int.MaxValue, so such entries order after the numbered
                // ones, while 3 stays 3.
                var a = nrBledu;
                if (a == null) { return int.MaxValue; }
                return (int)a;
            }
        }

        /// <summary>
        /// These explicit members are visible only through IRaportDataInterface and forward to the
        /// base members of the same name.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu { get { return base.SzczegolyBledu; } }
        List<string> IRaportDataInterface.BlednaWartosc { get { return base.BlednaWartosc; } }
        List<string> IRaportDataInterface.BlednyAtrybut { get { return base.BlednyAtrybut; } }
        WagaBledu? IRaportDataInterface.WagaBledu { get { return base.WagaBledu; } }
        KategoriaBledu? IRaportDataInterface.KategoriaBledu { get { return base.KategoriaBledu; } }
        string IRaportDataInterface.Opis { get { return base.Opis; } }
        string IRaportDataInterface.KlasaObiektu { get { return base.KlasaObiektu; } }
        string IRaportDataInterface.Uwagi { get { return base.Uwagi; } }
        string IRaportDataInterface.BledneWartosci { get { return base.BledneWartosci; } }
        string IRaportDataInterface.BledneAtrybuty { get { return base.BledneAtrybuty; } }
        int? IRaportDataInterface.NrBledu { get { return base.NrBledu; } }
        object IRaportDataInterface.GenericBlednyObiekt { get { return base.GenericBlednyObiekt; } }
    }
}
